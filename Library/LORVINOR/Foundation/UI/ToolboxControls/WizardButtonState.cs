using System;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// State of a wizard navigation button: bit 1 enabled, bit 2 default button (Enter presses
    /// it), bit 4 pressed at once, bit 8 hidden
    /// </summary>
    [Flags]
    public enum WizardButtonState
    {
        /// <summary>the button can be pressed</summary>
        Enabled = 1,
        /// <summary>enabled and the form's default button</summary>
        EnabledAndDefault = Enabled | 2,
        /// <summary>enabled, default, and pressed as soon as the form is updated</summary>
        EnabledAndDefaultAndExecute = EnabledAndDefault | 4,
        /// <summary>the button is hidden</summary>
        Hide = 8,
        /// <summary>the button is shown and enabled</summary>
        Show = Enabled,
    }
}
