namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Interface to create a table that hosts other controls; it has no value of its own
    /// </summary>
    internal interface IViewTable : IViewControl
    {
    }
}
