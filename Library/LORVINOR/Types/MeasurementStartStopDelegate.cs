namespace LORVINOR.Types
{
    /// <summary>
    /// Raised by a view that starts or stops a measurement
    /// </summary>
    /// <param name="sender">the view</param>
    /// <param name="isMeasuring">true to start, false to stop</param>
    public delegate void MeasurementStartStopDelegate(object sender, bool isMeasuring);
}
