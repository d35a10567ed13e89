using System;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Handler of WizardFormBase.WizardPageChangeEvent
    /// </summary>
    public delegate void WizardPageChangeHandler(object sender, WizardPageChangeArgs e);

    /// <summary>
    /// The wizard shows another page
    /// </summary>
    public class WizardPageChangeArgs : EventArgs
    {
        /// <summary>
        /// The page to show and how it is reached
        /// </summary>
        public WizardPageChangeArgs(WizardPage page, WizardStepType stepType)
        {
            Page = page;
            StepType = stepType;
        }

        /// <summary>the page to show</summary>
        public WizardPage Page { get; private set; }

        /// <summary>how it is reached</summary>
        public WizardStepType StepType { get; private set; }
    }
}
