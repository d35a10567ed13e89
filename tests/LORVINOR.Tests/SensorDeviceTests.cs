/*
 * Drives the sensor reader through SensorDeviceWrapper against a reader that lives on plain files
 * in a temporary folder. CodeReaderFixture creates that folder and points the environment
 * variables and Connection at it, and xUnit shares one fixture across all SensorDeviceTests. The
 * tests send files to the reader and read them back, checking content and progress reports. They
 * also install a configuration, check error texts, switch keyboard mode, and delete and recreate
 * the port file to unplug and replug the reader. CodeBtModemTests separately switches a Bluetooth
 * station kept in a text file named by BTMODEM_STATION.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using CodeModemInterface;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Foundation.Communication.Cyririo.Device;
using LORVINOR.SensorDevice;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// One reader on a port file of a temporary folder, with its storage beside it (the CodeUtil
    /// stand-in's settings), and Connection naming that port; shared because SensorDeviceWrapper
    /// is a singleton.
    /// </summary>
    public class CodeReaderFixture : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named folder per fixture keeps parallel or leftover runs from sharing a
        /// port or storage.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sensordevice-" + Guid.NewGuid().ToString("N"));
        public string Port { get { return Path.Combine(Folder, "ttyReader"); } }
        public string Storage { get { return Path.Combine(Folder, "storage"); } }

        public CodeReaderFixture()
        {
            Directory.CreateDirectory(Storage);
            // An empty file at the port path is enough for the reader to count as present, and
            // deleting it later unplugs the reader.
            File.WriteAllText(Port, string.Empty);
            Environment.SetEnvironmentVariable("CODEUTIL_READER_PORT", Port);
            Environment.SetEnvironmentVariable("CODEUTIL_READER_STORAGE", Storage);
            // Connection gets a Cyririo client on a serial port named by the port file's path.
            Connection.SetClient(CyririoClient.CreateDevice(new SerialPort(Port)));
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
            // The detector reports the removal and the wrapper handles it a second later.
            Thread.Sleep(1500);
        }
    }

    /// <summary>
    /// IClassFixture gives every test in this class the same CodeReaderFixture instance, created
    /// once before the first test and disposed after the last.
    /// </summary>
    public class SensorDeviceTests : IClassFixture<CodeReaderFixture>
    {
        private readonly CodeReaderFixture _reader;

        public SensorDeviceTests(CodeReaderFixture reader)
        {
            _reader = reader;
        }

        private string HostFile(string name, int length)
        {
            string path = Path.Combine(_reader.Folder, name);
            byte[] data = new byte[length];
            // The random generator is seeded with the length, so a given length always yields the
            // same bytes and reruns write identical files.
            new Random(length).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }

        [Fact]
        public void A_file_downloaded_to_the_detected_reader_reads_back_the_same_with_progress()
        {
            SensorDeviceWrapper wrapper = SensorDeviceWrapper.GetInstance();
            wrapper.SelectDevice(false);
            string firmware = HostFile("firmware.bin", 70000);
            List<Tuple<CodeDownloadStatus, int>> sent = new List<Tuple<CodeDownloadStatus, int>>();
            List<int> read = new List<int>();
            FileUploadStatusReceivedHandler onSent = (status, percent) => sent.Add(Tuple.Create(status, percent));
            FileDownloadStatusReceivedHandler onRead = percent => read.Add(percent);
            wrapper.FileUploadStatusReceived += onSent;
            wrapper.FileDownloadStatusReceived += onRead;
            try
            {
                Assert.True(wrapper.UploadNonCrbFile(firmware));
                string copy = Path.Combine(_reader.Folder, "firmware.copy");
                Assert.True(wrapper.DownloadImage(copy, "firmware.bin"));

                Assert.Equal(File.ReadAllBytes(firmware), File.ReadAllBytes(copy));
                // Only the DownloadingFile reports count as sending progress. There must be more
                // than two of them, they must end at 100, and equality with the sorted copy proves
                // they never go down.
                int[] sending = sent.Where(s => s.Item1 == CodeDownloadStatus.DownloadingFile).Select(s => s.Item2).ToArray();
                Assert.True(sending.Length > 2 && sending.Last() == 100);
                Assert.Equal(sending.OrderBy(p => p), sending);
                // The last report of all is expected to be Ready at 100.
                Assert.Equal(Tuple.Create(CodeDownloadStatus.Ready, 100), sent.Last());
                Assert.True(read.Count > 2 && read.Last() == 100);
                Assert.Equal(read.OrderBy(p => p), read);
            }
            finally
            {
                wrapper.FileUploadStatusReceived -= onSent;
                wrapper.FileDownloadStatusReceived -= onRead;
            }
        }

        [Fact]
        public void A_crb_configuration_is_installed_on_the_reader_and_other_files_are_refused()
        {
            SensorDeviceWrapper wrapper = SensorDeviceWrapper.GetInstance();
            string crb = Path.Combine(_reader.Folder, "setup.crb");
            // A .crb file is written on the host and sent with UploadCrbFile. It is expected to
            // land under the same name in the reader's storage folder with its content unchanged.
            File.WriteAllText(crb, "symbology=code128\n");
            Assert.True(wrapper.UploadCrbFile(crb));
            Assert.Equal("symbology=code128\n", File.ReadAllText(Path.Combine(_reader.Storage, "setup.crb")));

            // A file without the .crb extension is refused, and the reason is read back with
            // GetLastError.
            Assert.False(wrapper.UploadCrbFile(HostFile("setup.txt", 10)));
            Assert.Equal("The specified file is not supported by the reader.", wrapper.GetLastError());
        }

        [Fact]
        public void Reading_a_file_the_reader_does_not_hold_fails_with_its_message()
        {
            SensorDeviceWrapper wrapper = SensorDeviceWrapper.GetInstance();
            Assert.False(wrapper.DownloadImage(Path.Combine(_reader.Folder, "none.copy"), "none.bin"));
            Assert.Equal("The selected file could not be opened. Make sure the file exists and retry the operation.", wrapper.GetLastError());
        }

        [Fact]
        public void The_reader_switches_to_keyboard_mode_and_back_once()
        {
            SensorDeviceWrapper wrapper = SensorDeviceWrapper.GetInstance();
            Assert.True(wrapper.SwitchToKeyboardMode());
            Assert.True(wrapper.SwitchFromKeyboardMode());
            // A second switch back fails because the reader is no longer in keyboard mode.
            Assert.False(wrapper.SwitchFromKeyboardMode());
        }

        [Fact]
        public void An_unplugged_reader_is_not_found_and_is_reached_again_once_plugged_back()
        {
            SensorDeviceWrapper wrapper = SensorDeviceWrapper.GetInstance();
            wrapper.SelectDevice(false);
            string file = HostFile("replug.bin", 100);
            // Deleting the port file unplugs the reader while the fixture's folder stays.
            File.Delete(_reader.Port);
            // The detector polls the port and the wrapper waits a second before it drops the device.
            Thread.Sleep(2000);
            Assert.False(wrapper.UploadNonCrbFile(file));

            using (ManualResetEvent attached = new ManualResetEvent(false))
            {
                // The handler is attached before the port file is recreated, so the reconnect
                // notification cannot be missed.
                SensorConnectedHandler onAttach = connected => { if (connected) attached.Set(); };
                Connection.SensorConnected += onAttach;
                try
                {
                    // Recreating the port file plugs the reader back. The upload must succeed and
                    // SensorConnected(true) must be raised within five seconds.
                    File.WriteAllText(_reader.Port, string.Empty);
                    Assert.True(wrapper.UploadNonCrbFile(file));
                    Assert.True(attached.WaitOne(5000));
                }
                finally
                {
                    Connection.SensorConnected -= onAttach;
                }
            }
        }
    }

    public class CodeBtModemTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own station file path
        /// under the temp folder.
        /// </summary>
        private readonly string _station = Path.Combine(Path.GetTempPath(), "btstation-" + Guid.NewGuid().ToString("N"));

        public CodeBtModemTests()
        {
            Environment.SetEnvironmentVariable("BTMODEM_STATION", _station);
        }

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, which covers the test that never
            // creates it.
            File.Delete(_station);
        }

        [Fact]
        public void The_bluetooth_station_leaves_vcom_mode_for_usb_keyboard_mode()
        {
            File.WriteAllText(_station, "VCOM\n");
            using (CodeBtModem modem = new CodeBtModem())
            {
                Assert.True(modem.SwitchToUSBKeyboardMode());
            }
            // The station file's mode line is expected to read "USB keyboard" after the switch
            // from "VCOM".
            Assert.Equal("USB keyboard\n", File.ReadAllText(_station));
        }

        [Fact]
        public void Without_a_station_the_switch_to_usb_keyboard_mode_fails()
        {
            using (CodeBtModem modem = new CodeBtModem())
            {
                Assert.False(modem.SwitchToUSBKeyboardMode());
            }
            // A failed switch must not create the station file.
            Assert.False(File.Exists(_station));
        }
    }
}
