namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Button that triggers a function of the sensor; pressing it sends the value "1".
    /// </summary>
    public class ElementFunctionCall : ElementBase
    {
    }
}
