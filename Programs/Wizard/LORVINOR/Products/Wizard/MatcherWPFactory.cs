/*
 * Builds the page array for this wizard: a welcome page, exposure description and setting, ROI,
 * position tolerance, envelope, good and bad component pages, final test and further options.
 * Description pages come from static helpers, and all others are new instances created per call
 * for the given parent form.
 */
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI;
namespace LORVINOR.Products.Wizard
{
    class MatcherWPFactory : WPFactory
    {
        protected override WizardPage[] getWizardPages(LORVINOR.Foundation.UI.ToolboxControls.WizardFormBase wpBase)
        {
            WizardPage[] wp = null;

            wp = new WizardPage[]{
                createWelcomPage(wpBase),
                LORVINOR.Foundation.UI.WPExposureTime.createDiscriptionPage(wpBase),
                new WPExposureTime2(wpBase),
                new WPROIAdjustment(wpBase),
                new WPPostionTolerance(wpBase),
                new WPEnvelopedConfig(wpBase),
                WPGoodComp.createDiscriptionPage(wpBase),
                new WPGoodComp(wpBase),
                WPBadComp.createDiscriptionPage(wpBase),
                new WPBadComp(wpBase),
                new WPFinalTestMatcher(wpBase),
                new WPFurtherOptions(wpBase)
            };
            
            return wp;
        }
    }
}
