using System;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Handler of WizardPage.WizardPageActivated
    /// </summary>
    public delegate void WizardPageActivateHandler(object sender, WizardPageActivateArgs e);

    /// <summary>
    /// A wizard page has been shown
    /// </summary>
    public class WizardPageActivateArgs : EventArgs
    {
        /// <summary>
        /// The page shown and how it was reached
        /// </summary>
        public WizardPageActivateArgs(WizardPage activatedPage, WizardStepType stepType)
        {
            ActivatedPage = activatedPage;
            StepType = stepType;
        }

        /// <summary>the page shown</summary>
        public WizardPage ActivatedPage { get; private set; }

        /// <summary>how it was reached</summary>
        public WizardStepType StepType { get; private set; }
    }
}
