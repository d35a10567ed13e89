using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Button of a wizard page that triggers the sensor; the page sends the trigger in its Click
    /// handler.
    /// </summary>
    public class OmniTriggerButton : OmniButton
    {
    }
}
