namespace LORVINOR.VC_PxV_Plugin
{
    /// <summary>
    /// Sensor types the VSX plugin reports (PFVsxFactoryVC.SensorType is the member's name); the
    /// wizard picks its page set by it (WPFactory).
    /// </summary>
    public enum SensorEnum
    {
        /// <summary>no sensor answered</summary>
        ER_FWSNone,
        /// <summary>a sensor type the wizard does not know</summary>
        ER_Sensor,
        /// <summary>IO sensor</summary>
        IO,
        /// <summary>SmartRunner Detector</summary>
        VC_Detector,
        /// <summary>SmartRunner Matcher</summary>
        VC_Matcher,
        /// <summary>SmartRunner Matcher Plus</summary>
        VC_MatcherPlus,
        /// <summary>SmartRunner Matcher XL</summary>
        VC_MatcherXL,
    }
}
