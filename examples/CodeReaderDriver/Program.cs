using System;
using System.IO;
using System.IO.Ports;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Foundation.Communication.Cyririo.Device;
using LORVINOR.SensorDevice;

namespace LORVINOR.Examples
{
    /// <summary>
    /// Detects the code reader on its port through the native driver, downloads the file given as
    /// argument to it and reads the file back from the reader into "&lt;file&gt;.readback". The port is
    /// CODEUTIL_READER_PORT (default /tmp/codeutil/ttyReader), the one the driver stand-in watches.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string port = Environment.GetEnvironmentVariable("CODEUTIL_READER_PORT") ?? "/tmp/codeutil/ttyReader";
            Connection.SetClient(CyririoClient.CreateDevice(new SerialPort(port)));
            Connection.SensorConnected += connected => Console.WriteLine(connected ? "reader detected on " + port : "reader removed");

            SensorDeviceWrapper reader = SensorDeviceWrapper.GetInstance();
            reader.SelectDevice(false);
            reader.FileUploadStatusReceived += (status, percent) => Console.WriteLine("download: {0} {1}%", status, percent);
            reader.FileDownloadStatusReceived += percent => Console.WriteLine("read back: {0}%", percent);

            string copy = args[0] + ".readback";
            if (!reader.UploadNonCrbFile(args[0]) || !reader.DownloadImage(copy, Path.GetFileName(args[0])))
            {
                Console.WriteLine("no reader found or transfer failed: " + reader.GetLastError());
                return 1;
            }
            Console.WriteLine("{0}: {1} bytes read back", copy, new FileInfo(copy).Length);
            return 0;
        }
    }
}
