using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Products.VcConfig;
using LORVINOR.Types;
using Xunit;
using static LORVINOR.Tests.VcConfigJobsTests;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The administration jobs of the configurator (010) as a user runs them from the main
    /// window against the sensor stand-in (stubs/VsxFactory): new job / change sensor (launcher),
    /// firmware update, COM-port list, calibrations, keep-alive, measurement gating, sensor
    /// errors, crash logging, user administration and the password gates. Like
    /// VcConfigJobsTests, each step clicks a menu item or button (posted, as it may open a modal
    /// window) and waits for its result; the windows left open are closed at the end.
    /// </summary>
    public class VcConfigAdminJobsTests : IDisposable
    {
        private const int TIMEOUT = 20000;
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "VcConfigAdminJobsTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // the folders the jobs choose are kept in the process's settings; they are given back,
        // as the test's folder goes
        private readonly string _oldFilePath = VCSettings.Instance.FilePath;
        private readonly string _oldFirmwarePath = VCSettings.Instance.FirmwarePath;
        private readonly string _oldSensor = Environment.GetEnvironmentVariable(PFVsxFactory.SENSOR_SETTING);
        // the control-code card (ControlCodeOpx) writes its inputs to the settings when it
        // closes; they are given back after that
        private readonly string _oldControlCodeText = VCSettings.Instance.ControlCodeText;
        private readonly string _oldControlCodeIp = VCSettings.Instance.ControlCodeIp;
        private readonly int _oldControlCodeMask = VCSettings.Instance.ControlCodeMask;
        private readonly string _oldControlCodeFunction = VCSettings.Instance.ControlCodeFunction;

        public VcConfigAdminJobsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            Directory.CreateDirectory(_configHome);
            TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.None;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            Environment.SetEnvironmentVariable(PFVsxFactory.SENSOR_SETTING, _oldSensor);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            VCSettings.Instance.ControlCodeText = _oldControlCodeText;
            VCSettings.Instance.ControlCodeIp = _oldControlCodeIp;
            VCSettings.Instance.ControlCodeMask = _oldControlCodeMask;
            VCSettings.Instance.ControlCodeFunction = _oldControlCodeFunction;
            VCSettings.Instance.FilePath = _oldFilePath;
            VCSettings.Instance.FirmwarePath = _oldFirmwarePath;
            if (Directory.Exists(_configHome))
                Directory.Delete(_configHome, true);
        }

        #region Helpers

        /// <summary>
        /// The value of a parameter on the sensor, read as the program reads it (one round trip,
        /// its own getSingleParameter); null when no answer came.
        /// </summary>
        private static string SensorValue(MainForm form, string configurationId, string parameterId)
        {
            MethodInfo read = typeof(MainForm).GetMethod("getSingleParameter", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(ushort), typeof(string), typeof(string), typeof(string).MakeByRefType() }, null);
            object[] arguments = { (ushort)1, configurationId, parameterId, null };
            return (bool)read.Invoke(form, arguments) ? (string)arguments[3] : null;
        }

        #endregion

        /// <summary>
        /// Change sensor: the configurator starts the launcher one folder above its program
        /// folder, without arguments, and closes. Under the test runner the program folder is
        /// the runner's, so the test puts the launcher stand-in there for the run.
        /// </summary>
        [Fact]
        public void ChangeSensor_StartsLauncherAndCloses()
        {
            string launcher = Path.GetFullPath(Path.Combine(Application.StartupPath, "..", "Vision Configurator.exe"));
            string built = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "..", "..", "..", "..", "..", "Programs", "VcConfig", "bin", "Debug", "Vision Configurator.exe");
            string log = Path.Combine(_configHome, "started.txt");
            // the runner's folder is shared by the test runs on the machine: one run at a time
            // puts the launcher there and takes it away (a lock left by a killed run is taken over)
            string turn = launcher + ".lock";
            DateTime end = DateTime.Now.AddMilliseconds(TIMEOUT * 3);
            while (!Take(turn) && DateTime.Now < end)
                Thread.Sleep(100);
            bool placed = !File.Exists(launcher);
            if (placed)
                File.Copy(built, launcher);
            Environment.SetEnvironmentVariable("VC_LAUNCHER_LOG", log);
            try
            {
                int reached = Run(VcConfigTests.Arguments("Ethernet"),
                    Do(f => Menu(f, "omniToolStripMenuItem_SensorWechseln").PerformClick(), null));
                Assert.True(1 == reached, State);
                end = DateTime.Now.AddMilliseconds(TIMEOUT);
                while (!(File.Exists(log) && File.ReadAllText(log).EndsWith(Environment.NewLine)) && DateTime.Now < end)
                    Thread.Sleep(100);
                Assert.Contains("with 0 arguments", File.ReadAllText(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("VC_LAUNCHER_LOG", null);
                if (placed)
                    File.Delete(launcher);
                File.Delete(turn);
            }
        }

        /// <summary>creates the file, if no one else has; true when it did</summary>
        private static bool Take(string file)
        {
            try
            {
                File.Open(file, FileMode.CreateNew).Dispose();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Exit: the menu item closes the window, which keeps its view settings for the next start.
        /// </summary>
        [Fact]
        public void Exit_ClosesAndKeepsViewSettings()
        {
            string settings = Path.Combine(_configHome, "Vision Configurator", "VCSettings.xml");
            int reached = Run(VcConfigTests.Arguments("Ethernet"),
                Do(f => { File.Delete(settings); Menu(f, "omniToolStripMenuItem_Beenden").PerformClick(); }, null));
            Assert.True(1 == reached, State);
            Assert.Contains("<ImageRangeWidth>", File.ReadAllText(settings));
        }

        /// <summary>
        /// Refresh COM ports: a serial port that appears (a pty linked as /dev/ttyUSB…, as a USB
        /// adapter shows) is offered in the COM-port list after the refresh button.
        /// </summary>
        [Fact]
        public void RefreshComPorts_ListsNewPort()
        {
            string port = "/dev/ttyUSB" + (90 + new Random().Next(9));
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0") { UseShellExecute = false });
            try
            {
                DateTime end = DateTime.Now.AddMilliseconds(5000);
                while (!File.Exists(port) && DateTime.Now < end)
                    Thread.Sleep(50);
                string[] args = VcConfigTests.Arguments("Rs485");
                int reached = Run(args,
                    Do(f => ((Button)Button(f, "omniButton_ComPortsAktualisieren")).PerformClick(),
                       f => ((ComboBox)Button(f, "omniComboBox_ComPort")).Items.Contains(port)));
                Assert.True(1 == reached, State);
            }
            finally
            {
                socat.Kill();
                socat.WaitForExit(5000);
                socat.Dispose();
            }
        }

        /// <summary>
        /// Calibrations: white balance, LED calibration, delta-near adjust, LED calibration DPM
        /// and sensor calibration, chosen in the sensor menu by an OEM user (who needs no
        /// password), reach the sensor (its function parameters were called when read next).
        /// </summary>
        [Fact]
        public void Calibrations_ReachSensor()
        {
            string[] items = { "omniToolStripMenuItem_Weissabgleich", "omniToolStripMenuItem_LedCalibration", "omniToolStripMenuItem_DeltaNearAdjust",
                               "omniToolStripMenuItem_LedKalibrierungDpm", "omniToolStripMenuItem_Sensorkalibrierung" };
            string[] parameters = { "Whitebalance", "DacValueDebug", "DeltaNearValueDebug", "DacValueDpmDebug", "0xF80001" };
            string[] values = null;
            int reached = Run(As("OEM"),
                Do(delegate (MainForm f)
                {
                    foreach (string item in items)
                        Menu(f, item).PerformClick();
                }, f => Idle(f)),
                Do(f => values = parameters.Select(p => SensorValue(f, "Toolbar", p)).ToArray(), f => Idle(f) && values != null));
            Assert.True(2 == reached, State);
            Assert.Equal(new[] { "1", "1", "1", "1", "1" }, values);
        }

        /// <summary>
        /// Password gate: the LED calibration (DPM) asks a user without the OEM role for its
        /// password; a wrong one sends nothing, the right one sends the calibration.
        /// </summary>
        [Fact]
        public void LedCalibrationDpm_NeedsPassword()
        {
            string afterWrong = null, afterRight = null;
            int reached = Run(As("Service"),
                Do(f => Menu(f, "omniToolStripMenuItem_LedKalibrierungDpm").PerformClick(), f => Open<FormPasswordInput>() != null),
                Do(f => TypePassword("wrong"), f => Idle(f)),
                Do(f => afterWrong = SensorValue(f, "Toolbar", "DacValueDpmDebug"), f => Idle(f) && afterWrong != null),
                Do(f => Menu(f, "omniToolStripMenuItem_LedKalibrierungDpm").PerformClick(), f => Open<FormPasswordInput>() != null),
                Do(f => TypePassword("MAN"), f => Idle(f)),
                Do(f => afterRight = SensorValue(f, "Toolbar", "DacValueDpmDebug"), f => Idle(f) && afterRight != null));
            Assert.True(6 == reached, State);
            Assert.Equal("0", afterWrong);
            Assert.Equal("1", afterRight);
        }

        /// <summary>types the password into the open password window and confirms it</summary>
        private static void TypePassword(string password)
        {
            Form input = Open<FormPasswordInput>();
            VcConfigTests.All(input).OfType<TextBox>().Single().Text = password;
            ((Button)input.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Change password: the user PFAdmin is told that his password cannot be changed; no
        /// password window opens.
        /// </summary>
        [Fact]
        public void ChangePassword_RefusedForPFAdmin()
        {
            string[] args = As("PF");
            args[0] = "PFAdmin";
            int reached = Run(args,
                Do(f => Menu(f, "omniToolStripMenuItem_PasswortAendern").PerformClick(),
                   f => Open<FormPassword>() == null && Answered("Information", DialogResult.OK) && Idle(f)));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// User administration: the window shows the user and his roles.
        /// </summary>
        [Fact]
        public void UserAdministration_ShowsUserAndRoles()
        {
            int reached = Run(As("Service"),
                Do(f => Menu(f, "omniToolStripMenuItem_Benutzerverwaltung").PerformClick(),
                   f => Open<FormUserAdministration>() != null
                        && VcConfigTests.All(Open<FormUserAdministration>()).OfType<ListBox>().Single().Items.Contains("Service (Service)")));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Measure error: a measurement that finds no object makes the sensor report the error;
        /// the window asks for the distance, which reaches the sensor as its measure distance
        /// (12 mm: 120 in 0.1 mm, most significant byte first, then the unit block).
        /// </summary>
        [Fact]
        public void MeasureError_AsksDistanceForSensor()
        {
            string distance = null;
            int reached = Run(VcConfigTests.Arguments("Ethernet"),
                Do(delegate (MainForm f)
                {
                    // a contrast threshold above every edge leaves no valid point of the object
                    IElement contrast = TabControlFactory.SettingsElement.ConfigurationList.SelectMany(c => c.ElementList).First(e => e.Id == "0x9F0001");
                    contrast.ValueString = "255";
                    contrast.sendValue();
                }, f => Idle(f)),
                Do(f => VcConfigTests.All(f).OfType<Button>().First(b => b.Text == "Measure").PerformClick(),
                   f => Open<FormDistanceInsert>() != null),
                Do(delegate (MainForm f)
                {
                    Form insert = Open<FormDistanceInsert>();
                    VcConfigTests.All(insert).OfType<NumericUpDown>().Single().Value = 12;
                    VcConfigTests.All(insert).OfType<Button>().Single(b => b.Name == "omniButton_Ok").PerformClick();
                }, f => Idle(f)),
                Do(f => distance = SensorValue(f, "EssentialMeasureDistance", "0xF80001"), f => Idle(f) && distance != null));
            Assert.True(4 == reached, State);
            Assert.Equal("0x0000007800000002", distance);
        }

        /// <summary>
        /// Crash logging: the configurator started with a culture that does not exist fails in
        /// its constructor; the exception is appended to the global error log, and the program
        /// waits for the user's answer (Abort/Retry/Ignore) instead of ending.
        /// </summary>
        [Fact]
        public void UnhandledException_IsLoggedAndAsked()
        {
            string program = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "..", "..", "..", "..", "..", "Programs", "VcConfig", "bin", "Debug", "net48", "VcConfig.exe");
            string[] args = VcConfigTests.Arguments("Ethernet");
            args[10] = "xx-nowhere";
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
            };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = _configHome;
            string log = VCSettings.Instance.PF_GLOBAL_ERROR_LOG_VSX;
            using (Process configurator = Process.Start(start))
            {
                try
                {
                    DateTime end = DateTime.Now.AddMilliseconds(TIMEOUT);
                    while (!(File.Exists(log) && File.ReadAllText(log).Contains("CultureNotFoundException")) && !configurator.HasExited && DateTime.Now < end)
                        Thread.Sleep(200);
                    Assert.True(File.Exists(log), "no error log");
                    Assert.Contains("xx-nowhere", File.ReadAllText(log));
                    // the question keeps it open
                    Assert.False(configurator.WaitForExit(1000));
                }
                finally
                {
                    if (!configurator.HasExited)
                        configurator.Kill();
                    configurator.WaitForExit(5000);
                }
            }
        }

        /// <summary>
        /// Accepts the folder the open folder dialog offers, if one is open (the program sets it
        /// to its current folder first); true once a folder was accepted in this test.
        /// </summary>
        private static bool FolderAccepted()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm" || f.GetType().Name.Contains("Folder"));
            if (dialog != null)
            {
                _answered.Add("folder");
                Button ok = (Button)dialog.AcceptButton ?? VcConfigTests.All(dialog).OfType<Button>().First(b => b.DialogResult == DialogResult.OK);
                ok.PerformClick();
            }
            return _answered.Contains("folder");
        }

        /// <summary>the open firmware-update wizard, or null</summary>
        private static WizardFirmwareUpdate Wizard()
        {
            return Open<WizardFirmwareUpdate>();
        }

        /// <summary>clicks the button with the name on the wizard's page of the type</summary>
        private static void WizardClick<TPage>(string name) where TPage : Control
        {
            VcConfigTests.All(Wizard()).OfType<TPage>().Single().Controls.Find(name, true).OfType<Button>().Single().PerformClick();
        }

        private static bool WizardShows<TPage>() where TPage : Control
        {
            return Wizard() != null && VcConfigTests.All(Wizard()).OfType<TPage>().Any(p => p.Visible);
        }

        /// <summary>the wizard's Next button, enabled once the page's work is done</summary>
        private static Button Next()
        {
            return (Button)typeof(WizardFormBase).GetField("buttonNext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Wizard());
        }

        /// <summary>the sensor's parameter with the id, as the window holds it</summary>
        private static IElement Parameter(string id)
        {
            return TabControlFactory.SettingsElement.ConfigurationList.SelectMany(c => c.ElementList).First(e => e.Id == id);
        }

        /// <summary>a parameter changed in its control, as the user does, goes to the sensor</summary>
        private static void Change(string id, string value)
        {
            IElement element = Parameter(id);
            element.ValueString = value;
            element.sendValue();
        }

        /// <summary>
        /// Firmware update of a PGV over Ethernet (navigation firmware, written by an outside
        /// tool), page by page: the wizard saves the sensor's settings to the chosen folder, lets
        /// the user disconnect and connect again around the update, loads the saved settings back
        /// (which undoes a change made in between), loads the firmware's job file, stores it in
        /// the sensor (it comes back when the stored settings are loaded later), and after the
        /// restart (disconnect, connect) saves the new job file beside the saved one.
        /// </summary>
        [Fact]
        public void FirmwareWizard_SavesLoadsAndStoresSettings()
        {
            string backup = Path.Combine(_configHome, "par_Job 1.PGV100_pfc");
            string firmwareJob = Path.Combine(_configHome, "firmware.PGV100_pfc");
            string exposure = null, jobName = null;
            int reached = Run(As("Entwickler"),
                Do(delegate (MainForm f)
                {
                    typeof(MainForm).GetProperty("CurrentFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, _configHome);
                    Menu(f, "omniToolStripMenuItem_Firmwareupdate").PerformClick();
                }, f => Wizard() != null && Wizard().Visible),
                Do(f => WizardClick<WP0SaveData>("omniButton_Speichern"),
                   f => FolderAccepted() && Next().Enabled && File.Exists(backup)),
                Do(f => Change("0x100001", "200"), f => Application.OpenForms.Count == 2),
                Do(f => Next().PerformClick(), f => WizardShows<WP1ExternalUpdate>()),
                Do(f => WizardClick<WP1ExternalUpdate>("omniButton_Trennen"),
                   f => Application.OpenForms.Count == 2 && Button(f, "omniButton_Verbinden").Text == "Connect"),
                Do(f => WizardClick<WP1ExternalUpdate>("omniButton_Verbinden"),
                   f => Next().Enabled && Connected(f)),
                Do(f => Next().PerformClick(), f => WizardShows<WP2LoadParameters>()),
                Do(f => WizardClick<WP2LoadParameters>("omniButton_JobOeffnen"), f => Next().Enabled),
                Do(f => exposure = SensorValue(f, "General", "0x100001"), f => exposure != null),
                Do(f => Next().PerformClick(), f => WizardShows<WP3LoadDefault>()),
                Do(delegate (MainForm f)
                {
                    File.WriteAllText(firmwareJob, File.ReadAllText(backup).Replace("Value=\"Job 1\"", "Value=\"Firmware job\""));
                    WizardClick<WP3LoadDefault>("omniButton_JobOeffnen");
                }, f => Chosen(firmwareJob) && Next().Enabled),
                Do(f => Next().PerformClick(), f => WizardShows<WP4SaveParameters>()),
                Do(f => WizardClick<WP4SaveParameters>("omniButton_Speichern"), f => Next().Enabled),
                Do(f => Next().PerformClick(), f => WizardShows<WP5RestartAndSave>()),
                Do(f => WizardClick<WP5RestartAndSave>("omniButton_Trennen"),
                   f => Application.OpenForms.Count == 2 && Button(f, "omniButton_Verbinden").Text == "Connect"),
                Do(f => WizardClick<WP5RestartAndSave>("omniButton_Verbinden"),
                   f => Application.OpenForms.Count == 2 && Connected(f)),
                Do(f => WizardClick<WP5RestartAndSave>("omniButton_Speichern"),
                   f => Application.OpenForms.Count == 2 && File.Exists(Path.Combine(_configHome, "par_Job 1_new.PGV100_pfc"))),
                Do(f => Wizard().Close(), f => Idle(f)),
                Do(f => Change("0x050001", "Other job"), f => Idle(f)),
                Do(f => ((Button)Button(f, "omniButton_LadenSensor")).PerformClick(), f => Answered("Note", DialogResult.OK) && Idle(f)),
                Do(f => jobName = SensorValue(f, "General", "0x050001"), f => jobName != null));
            Assert.True(21 == reached, State);
            Assert.Equal("100", exposure);
            Assert.Equal("Firmware job", jobName);
        }

        /// <summary>
        /// Firmware update of a PGV over a fieldbus: after the settings are saved, the wizard
        /// sends the chosen update file to the sensor, which reports how much it took.
        /// </summary>
        [Fact]
        public void FirmwareWizard_SendsUpdateFile()
        {
            string firmware = Path.Combine(_configHome, "main.PGV100_update");
            File.WriteAllBytes(firmware, Enumerable.Range(0, 9000).Select(i => (byte)(i * 7)).ToArray());
            string[] args = VcConfigTests.Arguments("Profibus");
            args[0] = args[1] = "Entwickler";
            int reached = Run(args,
                Do(delegate (MainForm f)
                {
                    typeof(MainForm).GetProperty("CurrentFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, _configHome);
                    Menu(f, "omniToolStripMenuItem_Firmwareupdate").PerformClick();
                }, f => Wizard() != null && Wizard().Visible),
                Do(f => WizardClick<WP0SaveData>("omniButton_Speichern"), f => FolderAccepted() && Next().Enabled),
                Do(f => Next().PerformClick(), f => WizardShows<WP1SendFile>()),
                Do(f => WizardClick<WP1SendFile>("omniButton_DateiAuswaehlen"), f => Chosen(firmware) && Wizard().GetFilename(1) == firmware),
                Do(f => WizardClick<WP1SendFile>("omniButton_Ok"),
                   f => Answered("Note", DialogResult.OK) && Application.OpenForms.Count == 2 && StatusLines(f).Contains("9000 bytes taken")));
            Assert.True(5 == reached, State);
        }

        /// <summary>the lines of the status window (shown or not)</summary>
        private static string StatusLines(MainForm f)
        {
            Form status = (Form)typeof(MainForm).GetField("_formFirmwareUpdate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            return VcConfigTests.All(status).OfType<TextBox>().Single().Text;
        }

        /// <summary>
        /// The stand-in plays a VC sensor (no PCV/PGV/PXV): the PGV's description under the type
        /// VC200, which also offers the DSP and common firmware updates.
        /// </summary>
        private void PlayVcSensor()
        {
            string description = Path.Combine(_configHome, "VC200.xml");
            string pgv = Path.Combine(Path.GetDirectoryName(typeof(PFVsxFactory).Assembly.Location), PFVsxFactory.SENSOR_FOLDER, "PGV100.xml");
            File.WriteAllText(description, File.ReadAllText(pgv).Replace("TYPE=\"PGV100\"", "TYPE=\"VC200\"")
                .Replace("<FEATURE Id=\"UpdateFirmware\" UserLevel=\"NNWWW\"/>",
                         "<FEATURE Id=\"UpdateFirmware\" UserLevel=\"NNWWW\"/><FEATURE Id=\"UpdateDspFirmware\" UserLevel=\"NNWWW\"/><FEATURE Id=\"UpdateCommonFirmware\" UserLevel=\"NNWWW\"/>"));
            Environment.SetEnvironmentVariable(PFVsxFactory.SENSOR_SETTING, description);
        }

        /// <summary>
        /// DSP firmware update of a VC sensor: the file chosen is sent to the sensor while the
        /// busy panel shows; when the sensor has taken it the user is asked to restart it.
        /// </summary>
        [Fact]
        public void FirmwareUpdateDsp_IsTakenBySensor()
        {
            PlayVcSensor();
            string firmware = Path.Combine(_configHome, "dsp.VC200_hex");
            File.WriteAllBytes(firmware, Enumerable.Range(0, 5000).Select(i => (byte)(i * 3)).ToArray());
            string[] args = As("Entwickler");
            args[3] = "VC200";
            int reached = Run(args,
                Do(f => Menu(f, "omniToolStripMenuItem_FirmwareupdateDsp").PerformClick(),
                   f => Chosen(firmware) && Answered("Note", DialogResult.OK) && Idle(f) && StatusLines(f).Contains("5000 bytes taken")));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Common firmware update: a file name whose part before the type is longer than 8
        /// characters is refused by the window; nothing is sent, and no busy panel waits for an
        /// update that does not run.
        /// </summary>
        [Fact]
        public void FirmwareUpdateCommon_RefusesLongName()
        {
            PlayVcSensor();
            string firmware = Path.Combine(_configHome, "fw.partnumber9.VC200_hex");
            File.WriteAllBytes(firmware, new byte[] { 1, 2, 3 });
            string[] args = As("Entwickler");
            args[3] = "VC200";
            Stopwatch refused = new Stopwatch();
            int reached = Run(args,
                Do(f => Menu(f, "omniToolStripMenuItem_FirmwareupdateCommon").PerformClick(),
                   delegate (MainForm f)
                   {
                       if (!Chosen(firmware) || !Answered("Error", DialogResult.OK))
                           return false;
                       if (!refused.IsRunning)
                           refused.Start();
                       return Idle(f);
                   }),
                Do(f => refused.Stop(), f => StatusLines(f) == string.Empty));
            Assert.True(2 == reached, State);
            Assert.True(refused.Elapsed < TimeSpan.FromSeconds(8), "busy for " + refused.Elapsed);
        }

        /// <summary>
        /// Firmware update of a sensor that is no PCV/PGV/PXV: the update file chosen in the file
        /// dialog is sent to the sensor, which reports in the status window how much it took.
        /// </summary>
        [Fact]
        public void FirmwareUpdateFile_IsTakenBySensor()
        {
            // a VC sensor: the PGV's description under another type
            PlayVcSensor();
            string firmware = Path.Combine(_configHome, "main.VC200_update");
            File.WriteAllBytes(firmware, Enumerable.Range(0, 10000).Select(i => (byte)i).ToArray());
            string[] args = As("Entwickler");
            args[3] = "VC200";
            int reached = Run(args,
                Do(f => Menu(f, "omniToolStripMenuItem_Firmwareupdate").PerformClick(),
                   f => Chosen(firmware) && Open<FormFirmwareUpdate>() != null && Open<FormFirmwareUpdate>().Visible
                        && VcConfigTests.All(Open<FormFirmwareUpdate>()).OfType<TextBox>().Single().Text.Contains("10000 bytes taken")));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Firmware error: an update file for another sensor type is refused by the sensor with
        /// a firmware error; the window tells the user that the update failed and warns with the
        /// sensor's error, and the status window shows the sensor's error line.
        /// </summary>
        [Fact]
        public void FirmwareUpdateFile_OfOtherSensorIsRefused()
        {
            PlayVcSensor();
            string firmware = Path.Combine(_configHome, "main.VC100_update");
            File.WriteAllBytes(firmware, new byte[] { 1, 2, 3 });
            string[] args = As("Entwickler");
            args[3] = "VC200";
            string warning = null;
            int reached = Run(args,
                Do(f => Menu(f, "omniToolStripMenuItem_Firmwareupdate").PerformClick(),
                   delegate (MainForm f)
                   {
                       Form box = Application.OpenForms.Cast<Form>().LastOrDefault(b => b.Text == "Warning");
                       if (box != null)
                           warning = string.Join("|", VcConfigTests.All(box).Select(c => c.Text));
                       return Chosen(firmware) && Answered("Error", DialogResult.OK) && Answered("Warning", DialogResult.OK) && Open<FormFirmwareUpdate>() != null
                           && VcConfigTests.All(Open<FormFirmwareUpdate>()).OfType<TextBox>().Single().Text.Contains("no firmware file of VC200");
                   }));
            Assert.True(1 == reached, State);
            Assert.Contains("InternalFirmwareMasterError: main.VC100_update refused", warning);
        }

        /// <summary>
        /// Keep-alive: switched off and on again in the administration menu, the factory sends
        /// keep-alives, which the sensor answers; both are in the XML data log.
        /// </summary>
        [Fact]
        public void KeepAlive_SendsKeepAlivesWhenSwitchedOn()
        {
            string log = VCSettings.Instance.PF_VSX_DATA_LOG;
            DateTime switchedOn = DateTime.MaxValue;
            int reached = Run(VcConfigTests.Arguments("Ethernet"),
                Do(f => Menu(f, "omniToolStripMenuItem_KeepAliveVerwenden").PerformClick(), f => !Menu(f, "omniToolStripMenuItem_KeepAliveVerwenden").Checked),
                Do(delegate (MainForm f)
                {
                    Menu(f, "omniToolStripMenuItem_KeepAliveVerwenden").PerformClick();
                    switchedOn = DateTime.Now;
                }, f => DateTime.Now > switchedOn.AddMilliseconds(1500)),
                Do(f => Menu(f, "omniToolStripMenuItem_AktuelleXmlDatenAnzeigen").PerformClick(),
                   f => File.Exists(log) && (Answered("Error", DialogResult.OK) || Idle(f))));
            Assert.True(3 == reached, State);
            string text = File.ReadAllText(log);
            Assert.Contains("<KEEP_ALIVE />", text);
            Assert.Contains("<ECHO />", text);
        }

        /// <summary>
        /// Measurement gating: while the measurement of the position view runs, synchronising,
        /// the XML tools and reset are disabled; after stop they are enabled again. (The sensor
        /// here is the PGV with its measurement controls in the position view.)
        /// </summary>
        [Fact]
        public void PositionMeasurement_GatesSyncXmlAndReset()
        {
            string description = Path.Combine(_configHome, "PGV100.xml");
            string pgv = Path.Combine(Path.GetDirectoryName(typeof(PFVsxFactory).Assembly.Location), PFVsxFactory.SENSOR_FOLDER, "PGV100.xml");
            File.WriteAllText(description, File.ReadAllText(pgv)
                .Replace("Name=\"Results\" Location=\"ID_Toolbar/ResultView\"", "Name=\"Results\" Location=\"ID_Toolbar/PositionView\"")
                .Replace("Name=\"Stop\" Visible=\"0\"", "Name=\"Stop\""));
            Environment.SetEnvironmentVariable(PFVsxFactory.SENSOR_SETTING, description);
            string[] gated = { "omniToolStripMenuItem_MitSensorSynchronisieren", "omniToolStripMenuItem_XmlDateiLaden", "omniToolStripMenuItem_XmlDateiSenden", "omniToolStripMenuItem_SensorZuruecksetzen" };
            int reached = Run(VcConfigTests.Arguments("Ethernet"),
                Do(delegate (MainForm f)
                {
                    VcConfigTests.All(f).OfType<OmniTabControl>().SelectMany(t => t.Panel).Single(b => (string)b.Tag == "PositionView").PerformClick();
                    VcConfigTests.All(VcConfigTests.All(f).OfType<PositionViewControl>().Single()).OfType<Button>().First(b => b.Text == "Measure").PerformClick();
                }, f => Idle(f) && gated.All(m => !Menu(f, m).Enabled) && !Button(f, "omniButton_ResetSensor").Enabled),
                Do(f => VcConfigTests.All(VcConfigTests.All(f).OfType<PositionViewControl>().Single()).OfType<Button>().First(b => b.Text == "Stop").PerformClick(),
                   f => Idle(f) && gated.All(m => Menu(f, m).Enabled) && Button(f, "omniButton_ResetSensor").Enabled));
            Assert.True(2 == reached, State);
        }

        /// <summary>
        /// VSX version: a sensor that speaks a newer VSX than the program is refused; the user is
        /// told that the program is outdated, and the window is left disconnected without
        /// parameters.
        /// </summary>
        [Fact]
        public void NewerVsxVersion_IsRefused()
        {
            string description = Path.Combine(_configHome, "PGV100.xml");
            string pgv = Path.Combine(Path.GetDirectoryName(typeof(PFVsxFactory).Assembly.Location), PFVsxFactory.SENSOR_FOLDER, "PGV100.xml");
            File.WriteAllText(description, File.ReadAllText(pgv).Replace("VSX_VERSION=\"1.2\"", "VSX_VERSION=\"2.0\""));
            Environment.SetEnvironmentVariable(PFVsxFactory.SENSOR_SETTING, description);
            string told = null;
            int reached = RunFrom(VcConfigTests.Arguments("Ethernet"), delegate (MainForm f)
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(b => b.Text == "Error");
                if (box != null)
                    told = string.Join("|", VcConfigTests.All(box).Select(c => c.Text));
                return Answered("Error", DialogResult.OK) && Idle(f) && Button(f, "omniButton_Verbinden").Text == "Connect"
                    && TabControlFactory.ParameterControl.Panel.Count == 0;
            }, Do(f => { }, f => true));
            Assert.True(1 == reached, State);
            Assert.Contains("outdated", told);
        }
    }
}
