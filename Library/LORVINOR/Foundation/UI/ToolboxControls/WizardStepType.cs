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
        /// <summary>the page runs its work by itself: it was reached with Next</summary>
        Autostep = MiddleStep,
        /// <summary>a step forward, with Next</summary>
        StepForward = MiddleStep,
        /// <summary>the first step of a page's work: it was reached with Next</summary>
        Step_First = MiddleStep,
    }
}
