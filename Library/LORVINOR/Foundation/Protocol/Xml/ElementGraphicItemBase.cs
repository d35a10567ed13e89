namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// An item of the user interface that gets no control of its own: a host panel (ParameterLayout, ParameterResult, ParameterPositionView, ParameterSharpnessView, ParameterDiagramView) or the ParameterClearDraw command.
    /// </summary>
    public class ElementGraphicItemBase : ElementBase
    {
    }
}
