namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Kind of a wizard page. StartPage has no way back and StopPage finishes the wizard with
    /// Next; the other kinds only tell the pages apart for their hosts.
    /// </summary>
    public enum WizardPageType
    {
        /// <summary>first page: Back is disabled</summary>
        StartPage,
        /// <summary>last page: Next finishes the wizard</summary>
        StopPage,
        /// <summary>ordinary page, the default</summary>
        Normal,
        /// <summary>page inside the wizard's frame</summary>
        INTERIOR,
        /// <summary>welcome or completion page</summary>
        Exterior,
        /// <summary>page between start and stop</summary>
        Middle,
        /// <summary>standard page</summary>
        Standard,
        /// <summary>standard page</summary>
        WP_standard,
        /// <summary>description page</summary>
        WPT_Description,
        /// <summary>page working on measured lines</summary>
        WPLineMaker,
        /// <summary>page setting parameters</summary>
        Parameter,
        /// <summary>page teaching the sensor</summary>
        AutoTeach,
        /// <summary>page of optional functions</summary>
        PmOptionalFunctions,
        /// <summary>page finding the connection</summary>
        DiscoverConnection,
    }
}
