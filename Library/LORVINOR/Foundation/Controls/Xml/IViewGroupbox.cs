namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Interface to create a group box that hosts other controls; it has no value of its own
    /// </summary>
    internal interface IViewGroupbox : IViewControl
    {
    }
}
