namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// How a wizard page was reached; the host names it when it raises the page change, and the
    /// page reads it from its activation
    /// </summary>
    public enum WizardStepType
    {
        /// <summary>the wizard started or went back</summary>
        FirstStep,
        /// <summary>the user went on with Next</summary>
        MiddleStep,
        /// <summary>the page runs its work by itself</summary>
        Autostep,
        /// <summary>a step forward</summary>
        StepForward,
        /// <summary>the first step of a page's work</summary>
        Step_First,
    }
}
