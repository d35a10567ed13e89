namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// Error ids a sensor reports. The first member, InternalWorkbenchError, is what
    /// VsxProtocol.GetEnumFromString gives for an id that names no member.
    /// </summary>
    public enum SensorErrors
    {
        /// <summary>an error of this program, or an error id it does not know</summary>
        InternalWorkbenchError,
        /// <summary>the master firmware failed</summary>
        InternalFirmwareMasterError,
        /// <summary>the slave firmware failed</summary>
        InternalFirmwareSalveError,
        /// <summary>the current object could not be measured</summary>
        CurrentObjectMeasureError,
        /// <summary>the last object could not be measured</summary>
        LastObjectMeasureError,
    }
}
