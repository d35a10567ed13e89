/*
 * Returns the pages for an unsupported device: a description page with an under-construction image
 * and the device name as subtitle, then the further options page. The description page is built
 * and cached on the first call only. Its parent and Subtitle therefore stay as they were at that
 * call, even if DEVICENAME differs later.
 */
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI;
namespace LORVINOR.Products.Wizard
{
    class NotSupportedWPFactory : WPFactory
    {
        static WPDescription notSupportDescriptionPage;
        protected override WizardPage[] getWizardPages(LORVINOR.Foundation.UI.ToolboxControls.WizardFormBase wpBase)
        {
            WizardPage[] wp = null;
            wp = new WizardPage[]
            {
                createDiscriptionPage(wpBase),
                new WPFurtherOptions(wpBase)
            };
            return wp;
        }
        public static WPDescription createDiscriptionPage(LORVINOR.Foundation.UI.ToolboxControls.WizardFormBase parent)
        {
            if (notSupportDescriptionPage == null)
            {
                notSupportDescriptionPage = new WPDescription(parent, LORVINOR.Foundation.UI.ToolboxControls.WizardPageType.Middle,
                    "NotSupported", "-");
                notSupportDescriptionPage.Image = Wizard.Properties.Resources.SmartRunnerUnderConstruction;
                notSupportDescriptionPage.Subtitle = DEVICENAME;
            }
            return notSupportDescriptionPage;
        }
    }
}
