/*
 * Returns the two-page sequence used when there is no device connection: a description page
 * showing the not-connected image, followed by a communication page. The description page is
 * created on the first call and kept in a static field. Every later call returns that same
 * instance, so its parent is whichever form asked first.
 */
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI;
namespace LORVINOR.Products.Wizard
{
    class DisconnectedWPFactory : WPFactory
    {
        static WPDescription disconnectDescriptionPage;
        protected override WizardPage[] getWizardPages(LORVINOR.Foundation.UI.ToolboxControls.WizardFormBase wpBase)
        {
            WizardPage[] wp = null;

            wp = new WizardPage[]{
                createDiscriptionPage(wpBase),
                new WPCommunication(wpBase)
            };
            
            return wp;
        }
        public static WPDescription createDiscriptionPage(LORVINOR.Foundation.UI.ToolboxControls.WizardFormBase parent)
        {
            if (disconnectDescriptionPage == null)
            {
                disconnectDescriptionPage = new WPDescription(parent, LORVINOR.Foundation.UI.ToolboxControls.WizardPageType.Middle,
                    "Verbindungsprobleme", "-");
                disconnectDescriptionPage.Image = Wizard.Properties.Resources.SmartRunnerNotConnected;
            }
            return disconnectDescriptionPage;
        }
    }
}
