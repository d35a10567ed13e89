namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// The group box of the Omni controls
    /// </summary>
    public class OmniGroupBox : CollapsableGroupBox
    {
    }
}
