/*
 * Wraps a native sensor-reader library through P/Invoke, behind one lazily created instance.
 * Construction creates a hardware detector, whose callback either selects a device or drops the
 * handle depending on the message, and a device handle for the serial port named by
 * Connection.CurrentPortName. That shared _currentDevice handle is the state every operation works
 * on. Most operations first rebuild it from a serial-port XML descriptor when it is zero. The
 * three file transfers store the native error code in errCode on a zero result, for GetLastError
 * to turn into text. Native progress callbacks are relayed to the two public events, and
 * connection changes go to Connection.SensorEventDetected.
 */
using System;
using System.Linq;
using System.Text;
using LORVINOR.Foundation.Communication.Cyririo;
using System.IO;
using System.Runtime.InteropServices;


namespace LORVINOR.SensorDevice
{
    /// <summary>
    /// Raised with the percentage reported by the native image/file transfer started in
    /// DownloadImage.
    /// </summary>
    public delegate void FileDownloadStatusReceivedHandler(int percent);
    /// <summary>
    /// Raised from FileUploadCallback with the native status code cast to CodeDownloadStatus, so
    /// values outside the enum arrive as unnamed numbers.
    /// </summary>
    public delegate void FileUploadStatusReceivedHandler(CodeDownloadStatus status, int percent);

    public class SensorDeviceWrapper
    {
        public event FileDownloadStatusReceivedHandler FileDownloadStatusReceived;
        public event FileUploadStatusReceivedHandler FileUploadStatusReceived;
        /// <summary>
        /// Native detector handle, created once in the constructor and read by SelectDevice.
        /// </summary>
        nint _hardwareDetector;
        /// <summary>
        /// Zero means no device; the disconnect handler sets it to zero, and later calls rebuild it
        /// from the serial-port descriptor.
        /// </summary>
        nint _currentDevice;

        /// <summary>
        /// Kept in a field because native code holds the delegate after Code_CreateHardwareDetector
        /// returns; a delegate reachable only from native code could be garbage-collected.
        /// </summary>
        DetectCallBackDef _detectCallback;
        /// <summary>
        /// The terminal's data delegate, held in a field for the same reason: native code calls it
        /// after Code_TerminalStart has returned.
        /// </summary>
        DataCallBackDef _dataCallback;
        /// <summary>
        /// Single shared instance; GetInstance creates it on first use.
        /// </summary>
        static SensorDeviceWrapper _currentDeviceWrapper;


        /// <summary>
        /// Assigned from Code_GetLastError after a failed transfer, and from Code_DestroyDevice's
        /// result on disconnect; it is not reset on success, so GetLastError can report an earlier
        /// failure.
        /// </summary>
        private int errCode;

        /// <summary>
        /// These three imports state Cdecl and Auto charset; the remaining imports use the
        /// platform's default calling convention.
        /// </summary>
        [DllImport("CodeUtil.dll", CallingConvention = CallingConvention.Cdecl,   CharSet = CharSet.Auto)]
        public static extern nint Code_CreateHardwareDetector(DetectCallBackDef cb);

        /// <summary>
        /// Writes the detected hardware list into the caller's unmanaged buffer of the given byte
        /// size.
        /// </summary>
        [DllImport("CodeUtil.dll")]
        public static extern int Code_DetectHardwareXML(nint handle, nint list,uint size);

        /// <summary>
        /// The descriptor is marshalled as an ANSI string, and callers pass StringBuilder.Length,
        /// the character count without a terminator.
        /// </summary>
        [DllImport("CodeUtil.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern nint Code_CreateDevice([MarshalAs(UnmanagedType.LPStr)]StringBuilder deviceInfo, int deviceSize);

        [DllImport("CodeUtil.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern int Code_GetReaderInfo(nint handle, [MarshalAs(UnmanagedType.LPStr)]StringBuilder infoBuffer, int infoBufferLength);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_UploadImage(nint handle, nint imageData, ref int imageSize, int compressionLevel, int imageField, ImageCallBackDef cb);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_UploadFile(nint handle, [MarshalAs(UnmanagedType.LPStr)]StringBuilder fileName, int fileNameLength, nint imageData, ref int imageSize, ImageCallBackDef cb);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_TerminalStop(nint handle);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_DownloadCrbFile(nint handle, [MarshalAs(UnmanagedType.LPStr)]StringBuilder fileName, int fileNameLength);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_DownloadFile(nint handle, [MarshalAs(UnmanagedType.LPStr)]StringBuilder fileName, int fileNameLength, FileCallBackDef progressCallback);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_SwitchToKeyboard(nint handle);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_SwitchKeyboardToHidNative();

        [DllImport("CodeUtil.dll")]
        public static extern int Code_TerminalSendCommand(nint handle, [MarshalAs(UnmanagedType.LPStr)]StringBuilder command, int commandLength);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_GetLastError(nint handle);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_TerminalStart(nint handle, DataCallBackDef cb, bool stripHeaders);

        [DllImport("CodeUtil.dll")]
        public static extern int Code_DestroyDevice(nint handle);


        /// <summary>
        /// Delegate signatures the native library calls back through; instances passed to it must
        /// outlive the native use.
        /// </summary>
        public delegate void DetectCallBackDef(int msg);
        public delegate int DataCallBackDef(nint handle, StringBuilder data, int dataLength);
        public delegate int ImageCallBackDef(nint handle, int percent);
        public delegate int FileCallBackDef(nint handle, int status, int percent);

        /// <summary>
        /// Private so instances come only from GetInstance; the detector is created before the
        /// device handle.
        /// </summary>
        private SensorDeviceWrapper()
        {
            _detectCallback = new DetectCallBackDef(HardwareDetectorCallback);
            _hardwareDetector = Code_CreateHardwareDetector(_detectCallback);
            // For port "COM3" this yields
            // "<device><type>Serial_Port</type><path>COM3</path></device>", the same descriptor
            // every fallback below builds.
            StringBuilder builder = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
            _currentDevice = Code_CreateDevice(builder, builder.Length);
        }

        /// <summary>
        /// Lazy creation: the first call runs the constructor, which opens the native detector and
        /// device, and later calls return the same object.
        /// </summary>
        public static SensorDeviceWrapper GetInstance()
        {
            if (_currentDeviceWrapper == null)
            {
                _currentDeviceWrapper = new SensorDeviceWrapper();
            }
            return _currentDeviceWrapper;
        }


        public void HardwareDetectorCallback(int msg)
        {

        #region LibCodeUtil
            // Every detector message waits one second before being handled, blocking the thread
            // that delivered the callback.
            System.Threading.Thread.Sleep(1000);
            // This message triggers device selection only while Connection reports no connection;
            // messages other than the two handled here are ignored.
            if (msg == 32772 && !Connection.Connected)
            {
               SelectDevice(false);
            }
            else if (msg == 32768)
            {
                //Disconnected
                try
                {
                    // The handle is cleared with the device, so the next call rebuilds it.
                    errCode = Code_DestroyDevice(_currentDevice);
                    _currentDevice = 0;
                }
                catch
                {
                }
                // Disconnection is reported even when destroying the device threw, because the
                // empty catch lets execution continue.
                Connection.SensorEventDetected(false);

            }

        }

        /// <summary>
        /// Builds the device handle from the detector's hardware list, falling back to the serial
        /// port, and reports a connection only when one of the two succeeds.
        /// </summary>
        public void SelectDevice(bool selectFromList)
        {

            string xml = string.Empty;
            // The 6000-byte unmanaged buffer is released in the finally block even if the native
            // call or the string read throws.
            IntPtr memoryPtr = Marshal.AllocHGlobal(6000);
            try
            {
                Code_DetectHardwareXML(_hardwareDetector, memoryPtr, 6000u);
                xml = Marshal.PtrToStringAnsi(memoryPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(memoryPtr);
            }
            // Removing the wrapper turns "<codedevices><device>…</device></codedevices>" into
            // "<device>…</device>", the single-device form Code_CreateDevice is also given
            // elsewhere.
            xml = xml.Replace("<codedevices>", string.Empty);
            xml = xml.Replace("</codedevices>", string.Empty);

            StringBuilder builder = new StringBuilder(xml);

            _currentDevice = Code_CreateDevice(builder, builder.Length);
            
            if (_currentDevice == 0)
            {
                StringBuilder comdevice = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
                _currentDevice = Code_CreateDevice(comdevice, comdevice.Length);
                if (_currentDevice == 0)
                {

                    // When both attempts fail the handle stays zero and no connection event is
                    // raised.
                    return; 
                }
            }
            Connection.SensorEventDetected(true);

                      


            #endregion

        }

        /// <summary>
        /// Fills a 1,228,800-byte unmanaged buffer through Code_UploadFile, then writes the
        /// reported number of bytes to path; the result is true when the native call returns
        /// nonzero.
        /// </summary>
        public bool DownloadImage(string path, string fileName)
        {

            #region LibCodeUtil
            //Image
            if (_currentDevice == 0)
            {
                StringBuilder comdevice = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
                _currentDevice = Code_CreateDevice(comdevice, comdevice.Length);
                if (_currentDevice == 0)
                {

                    return false;
                }
            }
            //Create space for image
            IntPtr imagePointer = Marshal.AllocHGlobal(1228800);
            // Passed by ref, so after the call it holds the byte count the native side reports;
            // Marshal.Copy copies exactly that many bytes.
            int imgSize = 0;

            StringBuilder fileNameBuf = new StringBuilder(fileName);

            FileStream sFile = null;
            int success = 0;
            try
            {

                // The callback forwards each progress percentage to FileDownloadStatusReceived.
                success = Code_UploadFile(_currentDevice, fileNameBuf, fileNameBuf.Length, imagePointer, ref imgSize, new ImageCallBackDef(ImageDownloadCallback));
                //Copy the image from memory into a managed byte[]
                byte[] bytImgArr = new byte[imgSize];
                Marshal.Copy(imagePointer, bytImgArr, 0, imgSize);


                // FileMode.Create replaces any existing file at path, and this happens before
                // success is checked.
                sFile = new FileStream(path, FileMode.Create);
                sFile.Write(bytImgArr, 0, bytImgArr.Length);

            }
            finally
            {
                // Free the unmanaged memory space for the image and file stream
                // after we are done with it
                Marshal.FreeHGlobal(imagePointer);
                // An exception in the try block still frees the buffer and closes the stream here,
                // then propagates to the caller.
                if (sFile != null)
                {
                    sFile.Close();
                }
            }

            if (success == 0)
            {
                errCode = Code_GetLastError(_currentDevice);
            }

            
                
            return (success != 0);

            #endregion



        }

        /// <summary>
        /// Sends the named file through Code_DownloadCrbFile; any exception from the native call
        /// returns false without touching errCode.
        /// </summary>
        public bool UploadCrbFile(string fileName)
        {
            #region LibCodeUtil

            StringBuilder crbBuff = new StringBuilder(fileName);
            int uploadRes = 0;
            try
            {
                if (_currentDevice == 0)
                {
                    StringBuilder comdevice = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
                    _currentDevice = Code_CreateDevice(comdevice, comdevice.Length);
                    if (_currentDevice == 0)
                    {

                        return false;

                    }

                }
               uploadRes = Code_DownloadCrbFile(_currentDevice, crbBuff, crbBuff.Length);

            }
            catch
            {
               
                return false;
            }

            if (uploadRes == 0)
            {
                errCode = Code_GetLastError(_currentDevice);
            }

            return (uploadRes != 0);


            #endregion



        }

        /// <summary>
        /// Same flow as UploadCrbFile, but through Code_DownloadFile, whose status and percent
        /// callbacks reach FileUploadStatusReceived.
        /// </summary>
        public bool UploadNonCrbFile(string fileName)
        {
            #region LibCodeUtil


            StringBuilder fileNameBuf = new StringBuilder(fileName);
            int uploadRes = 0;
            try
            {
                if (_currentDevice == 0)
                {

                    StringBuilder comdevice = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
                    _currentDevice = Code_CreateDevice(comdevice, comdevice.Length);

                    if (_currentDevice == 0)
                    {

                        return false;
                    }


                }
                  uploadRes = Code_DownloadFile(_currentDevice, fileNameBuf, fileNameBuf.Length, new FileCallBackDef(FileUploadCallback));

             }
            catch
            {
               
                return false;
            }
            if (uploadRes == 0)
            {
                errCode = Code_GetLastError(_currentDevice);
            }
                
            return (uploadRes != 0);
           

            #endregion
        }


        /// <summary>
        /// Stops the terminal session only; the handle is neither destroyed nor cleared, so later
        /// calls reuse it.
        /// </summary>
        public void DisconnectReader()
        {

            try
            {
                Code_TerminalStop(_currentDevice);
            }
            catch 
            {
            }

        }

        #region Callbacks
        // * Callback functions for file and image transfer
        public int ImageDownloadCallback(nint handle, int percent)
        {
            // The value returned to the native caller is 1 whether or not anyone subscribes.
            if (FileDownloadStatusReceived != null)
            {
                FileDownloadStatusReceived(percent);
            }

            return 1;
        }

        public int FileUploadCallback(nint handle, int status, int percent)
        {
            if (FileUploadStatusReceived != null)
            {
                FileUploadStatusReceived((CodeDownloadStatus)status, percent);
            }

            return 0;
        }

        /// <summary>
        /// Terminal data callback: the first data received stops the terminal and reports the
        /// sensor as connected; with a zero handle only the report happens.
        /// </summary>
        public int DataReceivedCallback(nint handle, StringBuilder data, int dataLength)
        {

            if (_currentDevice != 0)
            {
                Code_TerminalStop(_currentDevice);
            }
            Connection.SensorEventDetected(true);
            return 0;

        }
        #endregion


        /// <summary>
        /// Uses no device handle, and succeeds only when the native call returns exactly 1; any
        /// other value gives false.
        /// </summary>
        public bool SwitchFromKeyboardMode()
        {

            return (Code_SwitchKeyboardToHidNative() == 1);


        }


        public bool SwitchToKeyboardMode()
        {
            if (_currentDevice == 0)
            {
                StringBuilder comdevice = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
                _currentDevice = Code_CreateDevice(comdevice, comdevice.Length);
                if (_currentDevice == 0)
                {

                    return false;

                }

            }


            // Stored before the terminal starts so the delegate stays reachable while native code
            // may call DataReceivedCallback.
            _dataCallback = new DataCallBackDef(DataReceivedCallback);
            // The order is start terminal, switch to keyboard, query the error, stop terminal.
            Code_TerminalStart(_currentDevice, _dataCallback, false);
            Code_SwitchToKeyboard(_currentDevice);
            Code_GetLastError(_currentDevice);

            Code_TerminalStop(_currentDevice);

            // Returns true whenever a handle is available, regardless of what the native calls
            // returned.
            return true;


        }


        /// <summary>
        /// Translates errCode into a message; it first ensures a device handle exists and returns
        /// an empty string if none can be created.
        /// </summary>
        public string GetLastError()
        {

            try
            {
                if (_currentDevice == 0)
                {
                    StringBuilder comdevice = new StringBuilder(string.Format("<device><type>Serial_Port</type><path>{0}</path></device>", Connection.CurrentPortName));
                    _currentDevice = Code_CreateDevice(comdevice, comdevice.Length);
                    if (_currentDevice == 0)
                    {

                        return string.Empty;
                    }
                }

            }
            catch
            {

                return string.Empty;

            }


            // Only codes 1000 to 1010 have text; for example, 1005 gives the file-open message,
            // while 0 or any other value falls through to an empty string.
            switch (errCode)
            {
                case 1000:
                    return "Unknown fatal error. Please restart Software.";
                case 1001:
                    return "Device appears to be in use by another application, or it has been removed from the system.";
                case 1002:
                    return "Unable to communicate with the reader.";
                case 1003:
                    return "An error occured while attempting to intall the firmware file.";
                case 1004:
                    return "The reader had to reboot as part of the firmware upgrade, but Software could not communicate with the reader after the reboot.";
                case 1005:
                    return "The selected file could not be opened. Make sure the file exists and retry the operation.";
                case 1006:
                    return "Invalid length.";
                case 1007:
                    return "The specified file is not supported by the reader.";
                case 1008:
                    return "An attempt was made to send a command to the reader, but communication failed.";
                case 1009:
                    return "The command file could not be downloaded to the reader because the reader rejected the file. Maybe the file is invalid for the reader.";
                case 1010:
                    return "The file download was canceled before it could be completed.";
            }

            return string.Empty;

        }


    }
}
