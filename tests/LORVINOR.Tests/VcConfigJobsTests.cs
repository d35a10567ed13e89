using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.VcConfig;
using LORVINOR.Types;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The jobs of the configurator (010) as a user runs them from the main window: MainForm is
    /// started with the 13 arguments against the sensor stand-in (stubs/VsxFactory, PGV100 over
    /// Ethernet); when it is connected and idle, each step clicks a menu item or button of the
    /// window (posted, as it may open a modal window) and waits for its result. The windows the
    /// steps open are closed by the steps or at the end (VcConfigTests.RunMainForm).
    /// </summary>
    public class VcConfigJobsTests : IDisposable
    {
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "VcConfigJobsTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public VcConfigJobsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.None;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            if (Directory.Exists(_configHome))
                Directory.Delete(_configHome, true);
        }

        /// <summary>one user action and the result it must end in</summary>
        internal sealed class Step
        {
            public Action<MainForm> Act;
            public Func<MainForm, bool> Done;
        }

        internal static Step Do(Action<MainForm> act, Func<MainForm, bool> done)
        {
            return new Step { Act = act, Done = done };
        }

        /// <summary>
        /// Starts the configurator with the arguments, waits until it is connected and idle, then
        /// runs the steps in turn; returns the index of the first step whose result did not come
        /// (steps.Length when all did).
        /// </summary>
        internal static int Run(string[] args, params Step[] steps)
        {
            return RunFrom(args, f => Idle(f) && Connected(f), steps);
        }

        /// <summary>
        /// As Run, but the steps begin once the window is ready as the condition says. A step
        /// without result (Done null) is one that closes the main window.
        /// </summary>
        internal static int RunFrom(string[] args, Func<MainForm, bool> ready, params Step[] steps)
        {
            int step = -1;
            int held = 0;
            bool closedByStep = false;
            State = string.Empty;
            _answered.Clear();
            // the window's file dialogs start in the folder of the settings, which may be the
            // folder of an earlier test, gone with it: Mono's dialogs then refuse every file
            if (!Directory.Exists(VCSettings.Instance.FilePath))
                VCSettings.Instance.FilePath = Path.GetTempPath();
            VcConfigTests.RunMainForm(args, delegate (MainForm form)
            {
                State = "step " + step + "; open: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"))
                    + (Open<FormErrorLogOutput>() != null ? "; error log: " + ErrorText() : string.Empty)
                    + "; oit: " + string.Join(",", VcConfigTests.All(form).OfType<OitResultViewControl>().Select(o => o.Controls.Find("label_StatusAusgabe", true).Single().Text + "/" + o.Controls.Find("omniButton_Stopp", true).Single().Enabled))
                    + "; last: " + string.Join("|", VcConfigTests.All(Application.OpenForms.Cast<Form>().Last()).Select(c => c.Text).Where(t => t != string.Empty).Take(6));
                bool done = step < 0 ? ready(form) : steps[step].Done != null && steps[step].Done(form);
                // the next step waits until the result held on two polls, as the windows closed
                // for it end their modal loops in between
                held = done ? held + 1 : 0;
                if (held == 2 && ++step < steps.Length)
                {
                    Step next = steps[step];
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        next.Act(form);
                        closedByStep = next.Done == null && form.IsDisposed;
                    }));
                    held = 0;
                }
                return step >= steps.Length;
            });
            return closedByStep ? step + 1 : Math.Max(step, 0);
        }

        /// <summary>the step and the open windows when the last result was awaited</summary>
        internal static string State;

        internal static int Run(params Step[] steps)
        {
            return Run(VcConfigTests.Arguments("Ethernet"), steps);
        }

        /// <summary>the arguments of a start over Ethernet by a user of the level</summary>
        internal static string[] As(string userLevel)
        {
            string[] args = VcConfigTests.Arguments("Ethernet");
            args[0] = userLevel;
            args[1] = userLevel;
            return args;
        }

        internal static bool Idle(MainForm form)
        {
            return Application.OpenForms.Count == 1;
        }

        internal static bool Connected(MainForm form)
        {
            OmniTabControl parameters = TabControlFactory.ParameterControl;
            return Button(form, "omniButton_Verbinden").Text == "Disconnect"
                && parameters != null && parameters.Panel.Any(b => (string)b.Tag == "Main");
        }

        internal static Control Button(MainForm form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>the menu item of the main menu with the name, at any depth</summary>
        internal static ToolStripMenuItem Menu(MainForm form, string name)
        {
            MenuStrip menu = VcConfigTests.All(form).OfType<MenuStrip>().First();
            return Items(menu.Items).First(i => i.Name == name);
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in Items(item.DropDownItems))
                    yield return child;
            }
        }

        /// <summary>the open window of the type, or null</summary>
        internal static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>the text box of the parameter control showing the value</summary>
        internal static TextBox ParameterTextBox(string value)
        {
            return VcConfigTests.All(TabControlFactory.ParameterControl).OfType<TextBox>().FirstOrDefault(t => t.Text == value);
        }

        /// <summary>
        /// Types a new job name into the text box showing the old one and leaves it, as the user
        /// does: the parameter control hands the value on.
        /// </summary>
        private static Step TypeJobName(string from, string to)
        {
            return Do(delegate (MainForm f)
            {
                TextBox jobName = ParameterTextBox(from);
                f.ActiveControl = jobName;
                jobName.Text = to;
                f.ActiveControl = Button(f, "omniButton_LadenSensor");
            },
                f => Idle(f));
        }

        /// <summary>
        /// Change language: the German entry of the language menu switches the window's texts and
        /// those of the message type filter, made at start.
        /// </summary>
        [Fact]
        public void ChangeLanguage_SwitchesTexts()
        {
            int reached = Run(As("Service"),
                Do(f => Items(Menu(f, "omniToolStripMenuItem_Sprache").DropDownItems).First(i => (string)i.Tag == "de").PerformClick(),
                   f => Button(f, "omniButton_Verbinden").Text == "Trennen" && Menu(f, "omniToolStripMenuItem_Sprache").Text == "Sprache"),
                Filter("Fehler"));
            Assert.True(2 == reached, State);
        }

        /// <summary>
        /// Connect button: disconnects from the sensor, empties the tabs, and connects again.
        /// </summary>
        [Fact]
        public void ConnectButton_DisconnectsAndReconnects()
        {
            int reached = Run(
                Do(f => ((Button)Button(f, "omniButton_Verbinden")).PerformClick(),
                   f => Button(f, "omniButton_Verbinden").Text == "Connect" && Idle(f)),
                Do(f => ((Button)Button(f, "omniButton_Verbinden")).PerformClick(),
                   f => Idle(f) && Connected(f)));
            Assert.True(2 == reached, State);
        }

        /// <summary>
        /// Edit a parameter: a job name typed into its text box reaches the sensor; synchronising
        /// rebuilds the tabs from the sensor and shows it.
        /// </summary>
        [Fact]
        public void EditParameter_ReachesSensor()
        {
            int reached = Run(
                TypeJobName("Job 1", "Inspection 7"),
                Do(f => Menu(f, "omniToolStripMenuItem_MitSensorSynchronisieren").PerformClick(),
                   f => Idle(f) && ParameterTextBox("Inspection 7") != null));
            Assert.True(2 == reached, State);
        }

        /// <summary>
        /// Error memory: a value the sensor refuses is entered in it; the window shows the entry,
        /// and after clearing it is empty.
        /// </summary>
        [Fact]
        public void ErrorMemory_ShowsEntriesAndClears()
        {
            int reached = Run(
                Do(delegate (MainForm f)
                {
                    IElement exposure = TabControlFactory.SettingsElement.ConfigurationList.SelectMany(c => c.ElementList).First(e => e.Id == "0x100001");
                    exposure.ValueString = "long";
                    exposure.sendValue();
                },
                   f => Answered("Error", DialogResult.OK) && Idle(f)),
                Do(f => Menu(f, "omniToolStripMenuItem_FehlerspeicherAnzeigen").PerformClick(),
                   f => Open<FormErrorLogOutput>() != null && ErrorText().Contains("not a number")),
                Do(f => Open<FormErrorLogOutput>().Controls.Find("omniButton_SpeicherLoeschen", true).OfType<Button>().Single().PerformClick(),
                   f => Answered("Question", DialogResult.Yes) && Open<FormErrorLogOutput>() != null && Application.OpenForms.Count == 2 && ErrorText() == string.Empty));
            Assert.True(3 == reached, State);
        }

        /// <summary>titles of the message boxes answered in this test</summary>
        internal static readonly List<string> _answered = new List<string>();

        /// <summary>
        /// Answers the message box with the title, if one is open, with its button of the result,
        /// as the user does; true once such a box was answered in this test.
        /// </summary>
        internal static bool Answered(string title, DialogResult result)
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Text == title);
            if (box != null)
            {
                _answered.Add(title);
                Button button = VcConfigTests.All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            }
            return _answered.Contains(title);
        }

        private static string ErrorText()
        {
            return VcConfigTests.All(Open<FormErrorLogOutput>()).OfType<TextBox>().Single(t => t.Name == "textBox_Ausgabe").Text;
        }
    
        /// <summary>
        /// Parameter-set commands: the user settings saved on the sensor come back with "load
        /// current parameter set" after a later change.
        /// </summary>
        [Fact]
        public void ParameterCommands_SaveAndLoadUserSettings()
        {
            int reached = Run(As("Service"),
                TypeJobName("Job 1", "Saved job"),
                Do(f => ParameterCommand(f, "omniToolStripMenuItem_BenutzereinstellungenSpeichern"), f => Idle(f)),
                TypeJobName("Saved job", "Changed job"),
                Do(f => ParameterCommand(f, "omniToolStripMenuItem_AktuellenParametersatzLaden"),
                   f => Idle(f) && ParameterTextBox("Saved job") != null));
            Assert.True(4 == reached, State);
        }

        /// <summary>
        /// Clicks the parameter-commands button and, in the menu it opens, the item.
        /// </summary>
        private static void ParameterCommand(MainForm f, string item)
        {
            ((Button)Button(f, "omniButton_ParameterKommandos")).PerformClick();
            // the menu the button shows is the form's own field
            ContextMenuStrip commands = (ContextMenuStrip)typeof(MainForm).GetField("omniContextMenuStrip_ParameterKommandos",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
            ToolStripItem command = commands.Items.Cast<ToolStripItem>().First(i => i.Name == item);
            commands.Close();
            command.PerformClick();
        }

        /// <summary>
        /// Reset: after the question is answered Yes, the sensor's defaults are shown again and
        /// the user is told so.
        /// </summary>
        [Fact]
        public void ResetSensor_RestoresDefaults()
        {
            int reached = Run(
                TypeJobName("Job 1", "Temporary"),
                Do(f => ((Button)Button(f, "omniButton_ResetSensor")).PerformClick(),
                   f => Answered("Question", DialogResult.Yes) && Answered("Note", DialogResult.OK) && Idle(f) && ParameterTextBox("Job 1") != null));
            Assert.True(2 == reached, State);
        }

        /// <summary>
        /// Reboot: after the question is answered Yes, the sensor restarts and the window takes
        /// its disconnected layout.
        /// </summary>
        [Fact]
        public void Reboot_Disconnects()
        {
            int reached = Run(
                Do(f => Menu(f, "neustartDurchToolStripMenuItem").PerformClick(),
                   f => Answered("Restart ?", DialogResult.Yes) && Idle(f) && Button(f, "omniButton_Verbinden").Text == "Connect"));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Sensor status: the status window opens and shows the sensor's state line.
        /// </summary>
        [Fact]
        public void SensorStatus_ShowsStateLine()
        {
            int reached = Run(As("OEM"),
                Do(f => Menu(f, "omniToolStripMenuItem_SensorstatusAnzeigen").PerformClick(),
                   f => Open<FormFirmwareUpdate>() != null && Open<FormFirmwareUpdate>().Visible
                        && VcConfigTests.All(Open<FormFirmwareUpdate>()).OfType<TextBox>().Single().Text.Contains("Type PGV100")));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Network settings: an address entered and confirmed is the sensor's address when the
        /// settings are opened again.
        /// </summary>
        [Fact]
        public void NetworkSettings_AreKeptBySensor()
        {
            int reached = Run(As("Service"),
                Do(f => Menu(f, "omniToolStripMenuItem_NetzwerkeinstellungenAendern").PerformClick(),
                   f => NetworkAddress() == "127.0.0.1"),
                Do(delegate (MainForm f)
                {
                    Form network = Open<FormSetNetworkParameters>();
                    VcConfigTests.All(network).OfType<TextBox>().First(t => t.Text == "127.0.0.1").Text = "127.0.0.2";
                    ((Button)network.AcceptButton).PerformClick();
                },
                   f => Idle(f)),
                Do(f => Menu(f, "omniToolStripMenuItem_NetzwerkeinstellungenAendern").PerformClick(),
                   f => NetworkAddress() == "127.0.0.2"));
            Assert.True(3 == reached, State);
        }

        /// <summary>
        /// User levels stay in force: the sensor lets an administrator see the network settings
        /// but not change them, and hides the sensor status and parameter-set commands from him.
        /// </summary>
        [Fact]
        public void Administrator_IsRestrictedBySensorFeatures()
        {
            bool restricted = false;
            int reached = Run(
                Do(delegate (MainForm f)
                {
                    restricted = !Menu(f, "omniToolStripMenuItem_NetzwerkeinstellungenAendern").Enabled
                        && Menu(f, "omniToolStripMenuItem_NetzwerkeinstellungenAendern").Available
                        && !Menu(f, "omniToolStripMenuItem_SensorstatusAnzeigen").Available
                        && !Button(f, "omniButton_ParameterKommandos").Visible;
                    Menu(f, "omniToolStripMenuItem_NetzwerkeinstellungenAendern").PerformClick();
                },
                   f => Idle(f)));
            Assert.True(1 == reached, State);
            Assert.True(restricted);
        }

        /// <summary>the address the open network-settings window shows, or null</summary>
        private static string NetworkAddress()
        {
            Form network = Open<FormSetNetworkParameters>();
            return network == null ? null : VcConfigTests.All(network).OfType<TextBox>().First().Text;
        }
    
        /// <summary>
        /// Job files: the settings saved to a _pfc file, changed, and loaded back from it are the
        /// saved ones again.
        /// </summary>
        [Fact]
        public void JobFile_SavedChangedAndLoadedBack()
        {
            string file = Path.Combine(_configHome, "line3.PGV100_pfc");
            Directory.CreateDirectory(_configHome);
            int reached = Run(
                TypeJobName("Job 1", "Line 3"),
                Do(f => ((Button)Button(f, "omniButton_SpeichernPc")).PerformClick(),
                   f => Chosen(file) && Idle(f) && File.Exists(file)),
                TypeJobName("Line 3", "Line 4"),
                Do(f => ((Button)Button(f, "omniButton_LadenPc")).PerformClick(),
                   f => Chosen(file) && Idle(f) && ParameterTextBox("Line 3") != null));
            Assert.True(4 == reached, State);
        }

        /// <summary>
        /// Chooses the file in the open file dialog, if one is open, as the user does (types the
        /// name, presses the accept button); true once a file was chosen in this test step.
        /// </summary>
        internal static bool Chosen(string file)
        {
            if (VcConfigTests.AnswerFileDialog(file))
                _answered.Add(file);
            bool chosen = _answered.Contains(file);
            return chosen;
        }
    
        /// <summary>
        /// Log messages: only the message types chosen in the filter reach the live log in the
        /// main window; a parameter change (information) is logged there once information is
        /// chosen, not while warnings alone are.
        /// </summary>
        [Fact]
        public void LogFilter_LetsChosenMessagesIntoLiveLog()
        {
            string log = null;
            int reached = Run(As("Service"),
                Filter("Warning"),
                TypeJobName("Job 1", "Quiet job"),
                Filter("Information"),
                TypeJobName("Quiet job", "Logged job"),
                Do(f => { }, f => (log = VcConfigTests.All(f).OfType<FormLogOutput>().Single().Controls.OfType<TextBox>().Single().Text).Contains("0x050001 = Logged job")));
            Assert.True(5 == reached, State);
            Assert.DoesNotContain("Quiet job", log);
        }

        /// <summary>
        /// Opens the filter from the menu; once it is shown, ticks the message type and confirms.
        /// </summary>
        private static Step Filter(string type)
        {
            return Do(f => Menu(f, "omniToolStripMenuItem_AngezeigteMeldungstypen").PerformClick(), delegate (MainForm f)
            {
                Form filter = Open<FormLogMessageFilter>();
                CheckBox box = filter == null ? null : VcConfigTests.All(filter).OfType<CheckBox>().SingleOrDefault(c => c.Text == type);
                if (box != null && filter.Visible && !_answered.Contains(type))
                {
                    _answered.Add(type);
                    box.Checked = true;
                    ((Button)filter.AcceptButton).PerformClick();
                }
                return _answered.Contains(type) && Idle(f);
            });
        }

        /// <summary>
        /// Current XML data: the messages exchanged with the sensor are written to the XML data
        /// log, oldest first.
        /// </summary>
        [Fact]
        public void CurrentXmlData_WritesExchangedMessages()
        {
            string log = VCSettings.Instance.PF_VSX_DATA_LOG;
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_AktuelleXmlDatenAnzeigen").PerformClick(),
                   f => File.Exists(log) && (Answered("Error", DialogResult.OK) || Idle(f))));
            Assert.True(1 == reached, State);
            string text = File.ReadAllText(log);
            Assert.Contains("to sensor", text);
            Assert.Contains("from sensor", text);
            Assert.True(text.IndexOf("<GET_ALL", StringComparison.Ordinal) >= 0 && text.IndexOf("<GET_ALL", StringComparison.Ordinal) < text.IndexOf("<SETTINGS", StringComparison.Ordinal), text.Substring(0, Math.Min(400, text.Length)));
        }

        /// <summary>
        /// Generate control code: the parameters are read again and the control-code window opens;
        /// its card saved as an image is a PNG of the default printer's page less 40 each way.
        /// </summary>
        [Fact]
        public void ControlCode_OpensAndSavesCardAsImage()
        {
            string file = Path.Combine(_configHome, "card.png");
            string folder = VCSettings.Instance.FilePath;
            Directory.CreateDirectory(_configHome);
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_SteuercodeErzeugen").PerformClick(),
                   f => Open<FormNamingControlCode>() != null && Open<FormNamingControlCode>().Visible),
                Do(f => ((Button)Open<FormNamingControlCode>().Controls.Find("omniButton_Speichern", true).Single()).PerformClick(),
                   f => Chosen(file) && File.Exists(file)));
            // the window remembers the folder of the image, which this test deletes
            VCSettings.Instance.FilePath = folder;
            Assert.True(2 == reached, State);
            System.Drawing.Printing.PaperSize paper = new System.Drawing.Printing.PrintDocument().DefaultPageSettings.PaperSize;
            using (System.Drawing.Bitmap card = new System.Drawing.Bitmap(file))
                Assert.Equal(new System.Drawing.Size(paper.Width - 40, paper.Height - 40), card.Size);
        }
    
        /// <summary>
        /// Extended state: the view opens its own link to the sensor's PortOut and shows the state
        /// of its telegrams, which follows the frames the sensor takes.
        /// </summary>
        [Fact]
        public void ExtendedState_ShowsSensorTelegrams()
        {
            int reached = Run(
                Do(delegate (MainForm f)
                {
                    // the tab of the view is chosen first, then its start button
                    VcConfigTests.All(f).OfType<OmniTabControl>().SelectMany(t => t.Panel).Single(b => (string)b.Tag == "OitResultView").PerformClick();
                    OitButton(f, "omniButton_Start").PerformClick();
                },
                   f => Idle(f) && OitState(f) == "0x00" && OitButton(f, "omniButton_Stopp").Enabled),
                Do(f => VcConfigTests.All(f).OfType<Button>().First(b => b.Text == "Trigger").PerformClick(),
                   f => Idle(f) && OitState(f) == "0x01"),
                Do(f => OitButton(f, "omniButton_Stopp").PerformClick(),
                   f => OitButton(f, "omniButton_Start").Enabled));
            Assert.True(3 == reached, State);
        }

        private static Button OitButton(MainForm f, string name)
        {
            return (Button)VcConfigTests.All(f).OfType<OitResultViewControl>().Single().Controls.Find(name, true).Single();
        }

        private static string OitState(MainForm f)
        {
            return VcConfigTests.All(f).OfType<OitResultViewControl>().Single().Controls.Find("label_StatusAusgabe", true).Single().Text;
        }
    
        /// <summary>
        /// Image menu: a raw image (bitmap with the raw marker after it) is uploaded to the sensor
        /// and loaded; saved again it keeps the raw marker, with its view beside it, and loads
        /// again as raw.
        /// </summary>
        [Fact]
        public void RawImage_UploadedSavedAndLoadedKeepsRawMarker()
        {
            Directory.CreateDirectory(_configHome);
            string rawFile = Path.Combine(_configHome, "scene.bmp");
            string savedFile = Path.Combine(_configHome, "saved.bmp");
            using (System.Drawing.Bitmap scene = new System.Drawing.Bitmap(64, 48, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            using (MemoryStream bytes = new MemoryStream())
            {
                for (int y = 0; y < 48; y++)
                    for (int x = 0; x < 64; x++)
                        scene.SetPixel(x, y, System.Drawing.Color.FromArgb(x * 4, y * 5, 128));
                scene.Save(bytes, System.Drawing.Imaging.ImageFormat.Bmp);
                byte[] marker = System.Text.Encoding.ASCII.GetBytes("<vdr bitdepth=\"img\" />");
                bytes.Write(marker, 0, marker.Length);
                File.WriteAllBytes(rawFile, bytes.ToArray());
            }
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_BildHochladen").PerformClick(),
                   f => Chosen(rawFile) && Idle(f)),
                Do(f => Menu(f, "omniToolStripMenuItem_BildLaden").PerformClick(),
                   f => Chosen(rawFile) && Idle(f) && ResultView(f).OriginalImage != null),
                Do(f => Menu(f, "omniToolStripMenuItem_BildSpeichern").PerformClick(),
                   f => Chosen(savedFile) && Idle(f) && File.Exists(Path.Combine(_configHome, "saved.view.bmp"))),
                Do(f => ResultView(f).OriginalImage = null, f => true),
                Do(f => Menu(f, "omniToolStripMenuItem_BildLaden").PerformClick(),
                   f => Chosen(savedFile) && Idle(f) && ResultView(f).OriginalImage != null));
            Assert.True(5 == reached, State);
            Assert.EndsWith("<vdr bitdepth=\"img\" />", File.ReadAllText(savedFile));
        }

        internal static PictureResultViewControl ResultView(MainForm f)
        {
            return VcConfigTests.All(f).OfType<PictureResultViewControl>().First();
        }
    
        /// <summary>
        /// Info: the about box opens with the program's version.
        /// </summary>
        [Fact]
        public void Info_ShowsAboutBox()
        {
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_Info").PerformClick(),
                   f => Open<FormAbout>() != null && VcConfigTests.All(Open<FormAbout>()).Any(c => c.Text.Contains("6.0.0"))));
            Assert.True(1 == reached, State);
        }
    
        /// <summary>
        /// Save settings on the sensor and load them from it: the stored settings come back after
        /// a later change, and the user is told each time.
        /// </summary>
        [Fact]
        public void SensorSettings_SavedAndLoadedBack()
        {
            int reached = Run(
                TypeJobName("Job 1", "Stored job"),
                Do(f => ((Button)Button(f, "omniButton_SpeichernSensor")).PerformClick(),
                   f => Answered("Note", DialogResult.OK) && Idle(f)),
                TypeJobName("Stored job", "Unsaved job"),
                Do(f => ((Button)Button(f, "omniButton_LadenSensor")).PerformClick(),
                   f => Answered("Note", DialogResult.OK) && Idle(f) && ParameterTextBox("Stored job") != null));
            Assert.True(4 == reached, State);
        }

        /// <summary>
        /// Live image: the sensor's image asked for with its toolbar button is shown in the result
        /// view.
        /// </summary>
        [Fact]
        public void GetImage_ShowsSensorImage()
        {
            int reached = Run(
                Do(f => VcConfigTests.All(f).OfType<Button>().First(b => b.Text == "Get image").PerformClick(),
                   f => Idle(f) && ResultView(f).Image != null && ResultView(f).Image.Width == 320 && ResultView(f).Image.Height == 240));
            Assert.True(1 == reached, State);
        }
    
        /// <summary>
        /// Firmware update of a PGV: for a developer (whose roles need no password) it opens the
        /// update wizard of 006.
        /// </summary>
        [Fact]
        public void FirmwareUpdate_OpensWizard()
        {
            int reached = Run(As("Entwickler"),
                Do(f => Menu(f, "omniToolStripMenuItem_Firmwareupdate").PerformClick(),
                   f => Open<LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV.WizardFirmwareUpdate>() != null
                        && Open<LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV.WizardFirmwareUpdate>().Visible));
            Assert.True(1 == reached, State);
        }
    
        /// <summary>
        /// View option "show default buttons": switched off, the panel of the default buttons
        /// shrinks to its fixed height; switched on, it takes its full size again.
        /// </summary>
        [Fact]
        public void ShowDefaultButtons_ShrinksAndRestoresPanel()
        {
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_StandardschaltflaecheAnzeigen").PerformClick(),
                   f => !Menu(f, "omniToolStripMenuItem_StandardschaltflaecheAnzeigen").Checked && !Button(f, "panel_ButtonsStatic").AutoSize && Button(f, "panel_ButtonsStatic").Height == 75),
                Do(f => Menu(f, "omniToolStripMenuItem_StandardschaltflaecheAnzeigen").PerformClick(),
                   f => Button(f, "panel_ButtonsStatic").AutoSize && Button(f, "panel_ButtonsStatic").Height > 75));
            Assert.True(2 == reached, State);
        }
    }
}
