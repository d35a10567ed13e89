// Stand-in for the value types of the sensor SDK LORVINOR.Foundation.VsxFactory that the
// configurator (010) and the SmartRunner wizard (011) use: image formats, status types, error
// types and the drawing results. Written from their calls.
using System.Collections.Generic;
using LORVINOR.Types;

namespace LORVINOR.Foundation.VsxFactory
{
    /// <summary>
    /// Pixel format of an image from the sensor.
    /// </summary>
    public enum ImageBitDepth
    {
        /// <summary>no known format</summary>
        None,
        /// <summary>8 bit grey</summary>
        BPP8,
        /// <summary>24 bit colour</summary>
        RGB888,
        /// <summary>12 bit grey</summary>
        Mono12,
        /// <summary>12 bit YUV 4:2:2</summary>
        YUV422_12,
        /// <summary>16 bit grey</summary>
        Mono16,
        /// <summary>raw sensor image (Bayer), as saved with its settings</summary>
        img,
    }

    /// <summary>
    /// Kind of a transfer or operation, as the sensor announces it with DataBeginReceived and as
    /// the programs show it on their status panels. The lower-case names (used by the SmartRunner
    /// wizard) are other names of the same kinds as the upper-case ones (used by the
    /// configurator); both carry the same panel texts.
    /// </summary>
    public enum StatusDataType
    {
        /// <summary>reading the settings from the sensor</summary>
        RETRIEVE_CFG,
        /// <summary>sending a file to the sensor</summary>
        LOAD,
        /// <summary>sending a match code (filter) to the sensor</summary>
        LOAD_MATCHCODE,
        /// <summary>firmware update</summary>
        LOAD_FIRMWARE,
        /// <summary>image transfer</summary>
        PICTURE,
        /// <summary>storing the settings on the sensor</summary>
        SAVE_INIT,
        /// <summary>writing the settings to the sensor</summary>
        SAVE_CFG,
        /// <summary>resetting the sensor to its defaults</summary>
        RESET,
        /// <summary>measurement data after a trigger</summary>
        MEASUREMENT_TRIGGER,
        /// <summary>receiving a data set to save it</summary>
        SAVE_DATA,
        /// <summary>loading a data set</summary>
        LOAD_DATA,

        /// <summary>= RETRIEVE_CFG</summary>
        loadSettings = RETRIEVE_CFG,
        /// <summary>= LOAD</summary>
        loadFile = LOAD,
        /// <summary>= LOAD_MATCHCODE</summary>
        loadFilter = LOAD_MATCHCODE,
        /// <summary>= LOAD_FIRMWARE</summary>
        updateFirmware = LOAD_FIRMWARE,
        /// <summary>= PICTURE</summary>
        loadPicture = PICTURE,
        /// <summary>= SAVE_INIT</summary>
        saveFilterToDevice = SAVE_INIT,
        /// <summary>= SAVE_CFG</summary>
        saveSettings = SAVE_CFG,
        /// <summary>= RESET</summary>
        resetToDefault = RESET,
        /// <summary>= MEASUREMENT_TRIGGER</summary>
        loadData = MEASUREMENT_TRIGGER,
        /// <summary>= SAVE_DATA</summary>
        saveData = SAVE_DATA,
        /// <summary>= LOAD_DATA</summary>
        loadOpenData = LOAD_DATA,

        /// <summary>connecting</summary>
        ConnectionStatus = 100,
        /// <summary>all data of the sensor</summary>
        GetAllData,
        /// <summary>idle</summary>
        StatusReady,
        /// <summary>loading a job file into the sensor</summary>
        StatusVsxLoad,
        /// <summary>saving a job file</summary>
        StatusVsxSave,
        /// <summary>loading a parameter set</summary>
        StatusVsxParameterset,
        /// <summary>saving a parameter set</summary>
        StatusVsxSaveParaset,
        /// <summary>operation succeeded</summary>
        OperationOK,
        /// <summary>operation succeeded (other spelling used by the image save)</summary>
        OperateOK,
        /// <summary>operation succeeded with remarks</summary>
        OperationConditionallyOK,
        /// <summary>reading or writing a parameter index</summary>
        ParameterIndexRW,
        /// <summary>DSP firmware update</summary>
        FirmwareUpdateDSP,
        /// <summary>saving parameters</summary>
        SaveParameter,
        /// <summary>loading parameters</summary>
        LoadParameter,
        /// <summary>waiting for an answer with a progress bar</summary>
        MessageForStatusBar_Progressbar,
        /// <summary>progress bar value</summary>
        ProgressBarValue,
        /// <summary>saving to the PC</summary>
        SaveDataOnHdd,
        /// <summary>saving on the sensor</summary>
        SaveDataOnSensor,
        /// <summary>loading profiles</summary>
        SetMultiprofile,
        /// <summary>loading a job on the sensor</summary>
        LoadJobOnSensor,
        /// <summary>loading a profile set on the sensor</summary>
        LoadMultiProfileOnSenor,
        /// <summary>a job was reset</summary>
        ResetedJob,
        /// <summary>saving the job and closing</summary>
        SaveJobAndClose,
        /// <summary>saving the job on the sensor</summary>
        SaveJobOnSensor,
    }

    /// <summary>
    /// Errors the SDK reports itself (InternalError).
    /// </summary>
    public enum ErrorTypes
    {
        /// <summary>the sensor speaks a VSX version the SDK does not support</summary>
        VSXVersionWrong,
        /// <summary>a file given to the SDK is not a valid VSX file</summary>
        BadXMLFile,
    }

    /// <summary>
    /// A closed polygon in world coordinates, one drawing of a drawing result.
    /// </summary>
    public class Polygon3DSingle
    {
        /// <summary>corners, in order</summary>
        public List<Point3D> Points { get; } = new List<Point3D>();
    }

    /// <summary>
    /// A drawing result of the sensor: the drawings (e.g. Polygon3DSingle) and the line profile
    /// they belong to.
    /// </summary>
    public class DrawingResultContainer
    {
        /// <summary>data version</summary>
        public ushort DataVersion { get; set; }
        /// <summary>status word of the measurement</summary>
        public ushort Status { get; set; }
        /// <summary>frame the result belongs to</summary>
        public uint FrameCounter { get; set; }
        /// <summary>the drawings</summary>
        public List<object> ContainerList { get; } = new List<object>();
        /// <summary>the line profile</summary>
        public LineMulti Lines { get; set; } = new LineMulti();
    }
}
