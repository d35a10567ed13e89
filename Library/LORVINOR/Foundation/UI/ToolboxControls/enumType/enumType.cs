namespace LORVINOR.Foundation.UI.ToolboxControls.enumType
{
    /// <summary>
    /// Outline of an OmniButton
    /// </summary>
    public enum BtnShape
    {
        Standard,
        Normal,
        Rectangle
    }

    /// <summary>
    /// Look of an OmniButton
    /// </summary>
    public enum XPStyle
    {
        Default,
        Flat,
        FlatGreen,
        Custom,
        Silver,
        None,
        CaptionClose,
        OmniStyle,
        White,
        Temlate
    }
}
