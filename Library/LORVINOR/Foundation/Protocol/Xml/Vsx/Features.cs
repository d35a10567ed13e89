namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// Features a sensor reports in its version reply, each with a state string of one character
    /// per user level (see User.GetCurrentUserRestrictions).
    /// </summary>
    public enum Features
    {
        GetImage,
        GetResult,
        GetPerformance,
        GetTrendPerformanceBuffer0,
        GetTrendPerformanceBuffer1,
        GetSettings,
        SetSettings,
        GetLog,
        UpdateDspFirmware,
        UpdateCommonFirmware,
        UpdateFirmware,
        SetNetworkSettings,
        SaveJobOnPc,
        LoadJobFromPc,
        SaveSettings,
        LoadSettings,
        ResetSettings,
        ParameterCommands,
        MultiProfile,
        WhiteBalance,
        LedAdjust,
        LedAdjustRun,
        DeltaNearAdjust,
        DiagramDownload,
        DiagramSave,
        DirectOutput,
        GetErrorStoreInfo,
    }
}
