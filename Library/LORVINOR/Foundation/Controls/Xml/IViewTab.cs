namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Interface to create a tab page that hosts sub-tabs; it has no value of its own
    /// </summary>
    internal interface IViewTab : IViewControl
    {
    }
}
