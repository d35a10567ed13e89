/*
 * Drives the SmartRunner wizard's job features end to end. Each test starts a wizard through the
 * shared WizardJobsTests instance, walks with Next to the page that owns the feature and sets
 * values straight on the simulated sensor. It then presses the page's buttons or calls its
 * handlers and checks what results on the sensor, the pages or the written files. Modal dialogs
 * are answered by helpers that poll while the action runs: a Windows Forms timer for file dialogs
 * and the control-code card, a background thread for message boxes, and a /proc watcher for
 * started programs. Each test gets its own temp folder as the settings' file path, which Dispose
 * puts back and deletes together with the wizard snapshots.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.UI;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.Wizard;
using Xunit;
using static LORVINOR.Tests.WizardJobsTests;
using static LORVINOR.Tests.WizardTests;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The jobs the SmartRunner wizard (011) runs in its own form (job files, the 32 profiles,
    /// control codes, info points, connection, language, cancel), started through the wizard's
    /// own buttons and handlers against the sensor stand-in (stubs/VsxFactory).
    /// </summary>
    public class WizardFormJobsTests : IDisposable
    {
        /// <summary>
        /// The helper instance whose Start launches each wizard; its Dispose, called last here,
        /// restores the sensor choice and deletes the start-up snapshots it recorded.
        /// </summary>
        private readonly WizardJobsTests _jobs = new WizardJobsTests();
        /// <summary>
        /// Kept so Dispose can give the shared settings singleton its path back; otherwise later
        /// tests would open their dialogs in a folder that no longer exists.
        /// </summary>
        private readonly string _oldFilePath = VCSettings.Instance.FilePath;
        // the folder the file dialogs start in: a new empty one for each test
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "WizardFormJobs" + Guid.NewGuid().ToString("N"));

        public WizardFormJobsTests()
        {
            // The folder must exist before it becomes the dialogs' start path, so it is created
            // first.
            Directory.CreateDirectory(_folder);
            VCSettings.Instance.FilePath = _folder;
        }

        public void Dispose()
        {
            // The path is restored before the folder is deleted; the recursive delete also removes
            // the job files the tests wrote into it.
            VCSettings.Instance.FilePath = _oldFilePath;
            Directory.Delete(_folder, true);
            _jobs.Dispose();
        }

        /// <summary>
        /// Runs the action while choosing the file in each file dialog it opens, as the user does
        /// (types the name, presses the accept button); returns the number of dialogs answered.
        /// </summary>
        private static int Choosing(string file, Action action)
        {
            int chosen = 0;
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which
            // the modal file dialog's own loop does. Each tick tries to answer an open dialog, and
            // only a successful answer is counted. The timer is disposed when the action returns,
            // so no tick reaches a later step.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    if (VcConfigTests.AnswerFileDialog(file))
                        chosen++;
                };
                timer.Start();
                action();
            }
            return chosen;
        }

        /// <summary>clicks the button of the page (a field of the page's designer code)</summary>
        private static void Click(WizardPage page, string button)
        {
            // PerformClick raises Click only when the button can be selected (visible and
            // enabled), so this reaches just the buttons a user sees; Press covers the others.
            Field<Button>(page, button).PerformClick();
        }

        /// <summary>
        /// presses a button of the page through the page's own click handler (also the hidden
        /// buttons, which a user reaches through the page's commands)
        /// </summary>
        private static void Press(WizardPage page, string handler, string button)
        {
            // Looks up the private instance handler by name and calls it with the button as sender
            // and empty event args, the arguments a real click passes. A wrong handler name makes
            // GetMethod return null, and the call then throws.
            page.GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(page, new object[] { Field<Button>(page, button), EventArgs.Empty });
        }

        /// <summary>the value in the simulated sensor's stored user settings, left as it is</summary>
        private static string Stored(WizardSmartRunnerConfig wizard, string key)
        {
            return (string)CallSensor(wizard, sensor =>
            {
                // Reads the set at index 0 of the sensor's _sets dictionary directly under the
                // sensor lock. Unlike StoredOnSensor, it does not load the stored settings into
                // the current ones. A key that is not stored gives null.
                System.Collections.Generic.Dictionary<string, string> stored = Field<System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, string>>>(sensor, "_sets")[0];
                return stored.ContainsKey(key) ? stored[key] : null;
            });
        }

        /// <summary>
        /// chooses the profile in the list of the job-selection page, as the user does, and
        /// types its name and information
        /// </summary>
        private static MultiprofileViewControl Profile(WPJobSelection page, int profile, string name, string information)
        {
            MultiprofileViewControl profiles = Field<MultiprofileViewControl>(page, "multiprofileViewControl1");
            DataGridView list = Field<DataGridView>(profiles, "dataGridViewProfiles");
            // Making the cell current first selects the profile's row, which the list's commands
            // then act on; rows are zero based, so profile 4 is row 3.
            list.CurrentCell = list.Rows[profile - 1].Cells[1];
            // Column 1 takes the name and column 2 the information, as the user would type them.
            list.Rows[profile - 1].Cells[1].Value = name;
            list.Rows[profile - 1].Cells[2].Value = information;
            return profiles;
        }

        /// <summary>gives the command with the list's button (save, save into, rename, erase)</summary>
        private static void Command(MultiprofileViewControl profiles, MultiprofileViewControl.ChangeParameters command)
        {
            // The panel's buttons are taken in order and the command's enum value is used as the
            // index, so the enum order must match the button order. Single throws unless the
            // control holds exactly one FlowLayoutPanel.
            profiles.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ElementAt((int)command).PerformClick();
        }

        /// <summary>
        /// Runs the action and returns the arguments of each program it starts (a child of this
        /// process whose arguments hold the marker); each is ended at once, so none keeps running.
        /// </summary>
        private static System.Collections.Generic.List<string[]> Starting(string marker, Action action)
        {
            System.Collections.Generic.List<string[]> started = new System.Collections.Generic.List<string[]>();
            // Processes already handled, so each child is recorded and killed only once, even
            // though the watcher scans /proc again every 5 ms.
            System.Collections.Generic.HashSet<int> seen = new System.Collections.Generic.HashSet<int>();
            int self = System.Diagnostics.Process.GetCurrentProcess().Id;
            bool running = true;
            System.Threading.Thread watcher = new System.Threading.Thread(() =>
            {
                while (System.Threading.Volatile.Read(ref running))
                {
                    // The numeric folder names under /proc are process ids; other entries fail
                    // TryParse and are skipped.
                    foreach (string folder in Directory.GetDirectories("/proc"))
                    {
                        int pid;
                        if (!int.TryParse(Path.GetFileName(folder), out pid) || seen.Contains(pid))
                            continue;
                        try
                        {
                            string stat = File.ReadAllText(Path.Combine(folder, "stat"));
                            // cmdline holds the arguments separated by NUL characters, with a
                            // trailing NUL that is trimmed before the split.
                            string[] arguments = File.ReadAllText(Path.Combine(folder, "cmdline")).TrimEnd('\0').Split('\0');
                            // The command name in stat sits in parentheses and may hold spaces, so
                            // the fields are read after the last ')'. Skipping ') ' leaves the
                            // state first and the parent id second, and the parent must be this
                            // process.
                            if (stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] != self.ToString() || !arguments.Contains(marker))
                                continue;
                            seen.Add(pid);
                            // Killed at once, so the started program never runs alongside the
                            // test.
                            System.Diagnostics.Process.GetProcessById(pid).Kill();
                            // The list is shared with the pump condition on the test thread, hence
                            // the lock. The kept arguments begin three before the marker: with the
                            // marker at index 5, the copy starts at index 2.
                            lock (started)
                                started.Add(arguments.Skip(Array.IndexOf(arguments, marker) - 3).ToArray());
                        }
                        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is InvalidOperationException)
                        {
                            // the process ended while it was read
                        }
                    }
                    System.Threading.Thread.Sleep(5);
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            try
            {
                action();
                // Waits until at least one start is seen. PumpUntil's result is not checked here,
                // so with no start the empty list is returned for the caller to assert on.
                PumpUntil(() => { lock (started) return started.Count > 0; });
            }
            finally
            {
                // Stops and joins the watcher even when the action throws, so no scan outlives the
                // helper.
                System.Threading.Volatile.Write(ref running, false);
                watcher.Join();
            }
            return started;
        }

        private static object SensorCommand(WizardSmartRunnerConfig wizard, int command)
        {
            // Calls the sensor's public RunCommand under the factory lock. The tests pass the
            // profile number times 256 plus a command code, e.g. 2 * 256 + 19 = 531.
            return CallSensor(wizard, sensor => sensor.GetType().GetMethod("RunCommand").Invoke(sensor, new object[] { command }));
        }

        [Fact]
        public void JobSavedChangedAndLoadedBackRestoresTheValue()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                // The extension carries the sensor type; the file lies in the test's own folder,
                // so Dispose removes it.
                string file = Path.Combine(_folder, "line3.VC_MatcherPlus_pfc");
                SetOnSensor(wizard, "General/0xCD0001", "21");
                // One save dialog is expected and answered with the file. The write may finish
                // after the click returns, hence the wait for the file.
                Assert.Equal(1, Choosing(file, () => Click(page, "omniButtonSave")));
                Assert.True(PumpUntil(() => File.Exists(file)), "the job file is written");

                // Changed to 33 so the load is seen to bring 21 back rather than to leave the
                // value alone.
                SetOnSensor(wizard, "General/0xCD0001", "33");
                Assert.Equal(1, Choosing(file, () => Click(page, "omniButtonLoad")));
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0xCD0001") == "21"), "the loaded job restores the value");
                ControlSpinboxWizard tolerance = Field<ControlSpinboxWizard>(Chain(wizard).OfType<WPEnvelopedConfig>().Single(), "controlToleranceObject");
                Assert.True(PumpUntil(() => tolerance.Value == 21), "the envelope page shows the loaded value");
                // The loaded job also leaves General/0x510001 at 0, the value the autotrigger test
                // expects after turning it off.
                Assert.Equal("0", OnSensor(wizard, "General/0x510001"));
                wizard.Close();
            }
        }

        [Fact]
        public void AllProfilesSavedAsPfaLoadBack()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                string file = Path.Combine(_folder, "all.VC_MatcherPlus_pfa");
                // profile 2 holds 21, the active profile 1 another value
                SetOnSensor(wizard, "General/0xCD0001", "21");
                // Code 19 on profile 2 (2 * 256 + 19 = 531) saves 21 into that profile before the
                // active value is changed to 11.
                SensorCommand(wizard, 2 * 256 + 19);
                SetOnSensor(wizard, "General/0xCD0001", "11");
                Assert.Equal(1, Choosing(file, () => Click(page, "omniButtonSaveAll")));
                // The all-profiles file must hold one PARAMETERSET element per profile, 32 in all.
                Assert.Equal(32, System.Xml.Linq.XDocument.Load(file).Root.Elements("PARAMETERSET").Count());

                // profile 2 erased, then all profiles loaded back from the file
                SensorCommand(wizard, 2 * 256 + 35);
                Assert.Equal(1, Choosing(file, () => Click(page, "omniButtonLoadAll")));
                // Code 3 on profile 2 (515) puts that profile's settings on the sensor, so reading
                // 21 shows that the load restored what the erase removed.
                SensorCommand(wizard, 2 * 256 + 3);
                Assert.Equal("21", OnSensor(wizard, "General/0xCD0001"));
                wizard.Close();
            }
        }

        [Fact]
        public void ReadAllDataShowsTheSensorsValuesOnThePages()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                ControlSpinboxWizard tolerance = Field<ControlSpinboxWizard>(Chain(wizard).OfType<WPEnvelopedConfig>().Single(), "controlToleranceObject");
                SetOnSensor(wizard, "General/0xCD0001", "44");
                // The read-all button is pressed through its handler; the page must then show 44,
                // a value set only on the sensor and never through the wizard.
                Press(page, "omniButton_Click", "omniButtonGetAllData");
                Assert.True(PumpUntil(() => tolerance.Value == 44), "the envelope page shows the value read");
                wizard.Close();
            }
        }

        [Fact]
        public void TurnOffAutotriggerClearsItOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                // Set to 1 first, so a 0 afterwards can only come from the button.
                SetOnSensor(wizard, "General/0x510001", "1");
                Press(page, "omniButton_Click", "omniButtonInitSmartRunner");
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0x510001") == "0"));
                wizard.Close();
            }
        }

        [Fact]
        public void SaveOnDeviceStoresTheSettingsAndMakesThemTheRestorePoint()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPFurtherOptions page = NextTo<WPFurtherOptions>(wizard);
                SetOnSensor(wizard, "General/0xCD0001", "44");
                // The save asks for confirmation, which is answered OK. Stored reads the kept set
                // without loading it, so the check leaves the current value alone.
                Answering(DialogResult.OK, () =>
                {
                    Press(page, "omniButtonSaveOnDevice_Click", "omniButtonSaveOnDevice");
                    Assert.True(PumpUntil(() => Stored(wizard, "General/0xCD0001") == "44"), "the settings are stored on the sensor");
                });

                // Cancel with restore goes back to what was saved, not to the start
                SetOnSensor(wizard, "General/0xCD0001", "55");
                // Exactly one box must come, the restore question, and it is answered Yes.
                Assert.Equal(1, Answering(DialogResult.Yes, () => Field<Button>(wizard, "buttonCancel").PerformClick()));
                Assert.Equal("44", OnSensor(wizard, "General/0xCD0001"));
            }
        }

        [Fact]
        public void ControlCodeCardCarriesTheSmartRunnersSettings()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                // the card holds the sensor's current settings, also those set since the start
                WPFurtherOptions page = NextTo<WPFurtherOptions>(wizard);
                SetOnSensor(wizard, "General/0xCD0001", "42");

                // on the card only the envelope tolerance is chosen, then the card is closed
                string[] shown = null;
                string card = null;
                // The card opens as its own form while Press runs, and the timer handles it in two
                // ticks. The first tick records the listed parameters and checks only those
                // starting with 0xCD0001. The next tick reads the card text and closes the form.
                using (Timer timer = new Timer { Interval = 200 })
                {
                    timer.Tick += delegate
                    {
                        // Only a visible card counts; until one shows, each tick returns without
                        // doing anything.
                        FormNamingControlCode form = Application.OpenForms.OfType<FormNamingControlCode>().FirstOrDefault(f => f.Visible);
                        if (form == null)
                            return;
                        CheckedListBox parameters = Field<CheckedListBox>(Field<ControlCode>(form, "_controlCode"), "checkedListBox_Parameter");
                        if (shown == null)
                        {
                            shown = parameters.Items.Cast<object>().Select(item => item.ToString()).ToArray();
                            for (int i = 0; i < parameters.Items.Count; i++)
                                parameters.SetItemChecked(i, parameters.Items[i].ToString().StartsWith("0xCD0001"));
                            return;
                        }
                        card = Field<Label>(form, "label_Text_2").Text;
                        Field<Button>(form, "omniButton_Schliessen").PerformClick();
                    };
                    timer.Start();
                    Press(page, "omniControlCode_Click", "omniControlCode");
                }
                // The list shows each parameter as "id = value", while the card joins the chosen
                // one without spaces.
                Assert.Contains("0xCD0001 = 42", shown);
                Assert.Equal("0xCD0001=42", card);
                wizard.Close();
            }
        }

        [Fact]
        public void InfoPointOpensItsInformation()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPFurtherOptions page = NextTo<WPFurtherOptions>(wizard);
                // The info form belongs to the wizard; it is disposed in finally, so it goes even
                // when an assert fails.
                FormAdditionalInfo form = Field<FormAdditionalInfo>(wizard, "_infoForm");
                try
                {
                    // the page's own text (its file), with its info point on "Autotrigger"
                    OmniRichTextBox text = Field<OmniRichTextBox>(page, "lblMain");
                    // The point of the character two places into "Autotrigger", moved one pixel
                    // right and down, lies inside the word's info point.
                    System.Drawing.Point at = text.GetPositionFromCharIndex(text.Text.IndexOf("Autotrigger") + 2);
                    // OnMouseClick is protected, so it is called by reflection with a single left
                    // click at that point, as the control would receive it.
                    typeof(OmniRichTextBox).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(text, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 1, 0) });

                    Assert.True(form.Visible);
                    Assert.Equal("WPFurtherOptionsAutotrigger", form.Text);
                    RichTextBox info = new RichTextBox();
                    // The expected text comes from the rtf file of the current thread language,
                    // under the program's base folder.
                    info.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LORVINOR.Foundation.Localization.Language.CurrentThreadLanguage, "WPFurtherOptionsAutotrigger.rtf"));
                    // the text of its file
                    Assert.Contains("Autotrigger", info.Text);
                    Assert.Equal(info.Text, Field<OmniRichTextBox>(form, "omniRichTextBoxInfo").Text);
                }
                finally
                {
                    form.Dispose();
                }
                wizard.Close();
            }
        }

        [Fact]
        public void SavingIntoAChosenProfileNamesItAndKeepsTheSettings()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                SetOnSensor(wizard, "General/0xCD0001", "21");
                MultiprofileViewControl profiles = Profile(page, 4, "Line 4", "left part");
                // SAVE2 saves into the chosen profile 4. The sensor records 4 * 256 + 19 = 1043 in
                // Toolbar/0xF30001, together with the typed name and information.
                Command(profiles, MultiprofileViewControl.ChangeParameters.SAVE2);
                Assert.True(PumpUntil(() => OnSensor(wizard, "Toolbar/0xF30001") == (4 * 256 + 19).ToString()));
                Assert.Equal("Line 4", OnSensor(wizard, "Multiprofile/0x540001"));
                Assert.Equal("left part", OnSensor(wizard, "Multiprofile/0x560001"));
                // the list read back from the sensor names the profile
                DataGridView list = Field<DataGridView>(profiles, "dataGridViewProfiles");
                // Clearing the name cell first proves that the name shown later comes from reading
                // the sensor, not from the typing.
                list.Rows[3].Cells[1].Value = string.Empty;
                Press(page, "omniButton_Click", "omniButtonGetAllData");
                Assert.True(PumpUntil(() => (string)list.Rows[3].Cells[1].Value == "Line 4"));

                SetOnSensor(wizard, "General/0xCD0001", "33");
                // Code 3 on profile 4 (1027) brings back the saved 21 over the 33 set in between.
                SensorCommand(wizard, 4 * 256 + 3);
                Assert.Equal("21", OnSensor(wizard, "General/0xCD0001"));
                wizard.Close();
            }
        }

        [Fact]
        public void ErasingAProfileGivesItTheDefaults()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                // The value before any change; the erased profile is expected to give this start
                // value back.
                string initial = OnSensor(wizard, "General/0xCD0001");
                SetOnSensor(wizard, "General/0xCD0001", "21");
                // Profile 3 first receives 21 (3 * 256 + 19 = 787), so the erase has something to
                // remove.
                SensorCommand(wizard, 3 * 256 + 19);
                MultiprofileViewControl profiles = Profile(page, 3, "Line 3", "");
                // The erase asks one question, which is answered Yes; the sensor then records 3 *
                // 256 + 35 = 803.
                Assert.Equal(1, Answering(DialogResult.Yes, () =>
                {
                    Command(profiles, MultiprofileViewControl.ChangeParameters.ERASE);
                    Assert.True(PumpUntil(() => OnSensor(wizard, "Toolbar/0xF30001") == (3 * 256 + 35).ToString()));
                }));
                SensorCommand(wizard, 3 * 256 + 3);
                Assert.Equal(initial, OnSensor(wizard, "General/0xCD0001"));
                wizard.Close();
            }
        }

        /// <summary>
        /// Lets the next wizard build the description page of the set without sensor anew: the
        /// set keeps it once per process (a wizard runs alone in its process), and it goes with
        /// the wizard that showed it.
        /// </summary>
        private static void NewDisconnectedPages()
        {
            // Sets the private static disconnectDescriptionPage of DisconnectedWPFactory to null
            // by reflection. A renamed type or field makes the lookup return null, and the call
            // then throws.
            typeof(WPCommunication).Assembly.GetType("LORVINOR.Products.Wizard.DisconnectedWPFactory")
                .GetField("disconnectDescriptionPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void CommunicationSettingsRestartTheWizardWithTheNewConnection()
        {
            // Cleared before, so this wizard builds its own page, and again in finally, so the
            // next wizard does not get this one's.
            NewDisconnectedPages();
            WizardSmartRunnerConfig wizard = null;
            // Built inside ClosingMessageBoxes with Ethernet arguments, unlike Start, which uses
            // Rs485.
            ClosingMessageBoxes(() => wizard = new WizardSmartRunnerConfig(Arguments("Ethernet")));
            try
            {
                using (wizard)
                {
                    wizard.Show();
                    WPCommunication page = NextTo<WPCommunication>(wizard);
                    ComboBox ports = Field<ComboBox>(page, "omniComboBoxComPorts");
                    Field<Button>(page, "omniButtonRefresh").PerformClick();
                    // The machine must have at least one serial port, and the page must list
                    // exactly the ports the system reports, in the same order.
                    string[] names = System.IO.Ports.SerialPort.GetPortNames();
                    Assert.Equal(names, ports.Items.Cast<string>().ToArray());
                    Assert.NotEmpty(names);

                    // the user picks the port, the baud rate and the head address, then finishes
                    ports.SelectedItem = names[0];
                    ControlCombobox baud = Field<ControlCombobox>(page, "controlComboboxBaudRate");
                    // Each combobox takes the value, and UpdateValue hands it on as the user's
                    // choice would.
                    baud.Value = "57600";
                    baud.UpdateValue();
                    ControlCombobox head = Field<ControlCombobox>(page, "controlComboboxRS485HeadAdress");
                    head.Value = "3";
                    head.UpdateValue();
                    // Next on this page starts a new program whose arguments hold SMARTRUNNER;
                    // Starting catches it and ends it.
                    System.Collections.Generic.List<string[]> started = Starting("SMARTRUNNER", () => Field<Button>(wizard, "buttonNext").PerformClick());

                    Assert.Single(started);
                    // The kept arguments begin three before the marker and number 13; the ones at
                    // positions 7 to 9 must be the port, the baud rate and the head address.
                    Assert.Equal(13, started[0].Length);
                    Assert.Equal(new[] { names[0], "57600", "3" }, started[0].Skip(7).Take(3).ToArray());
                    // The old wizard hides once the new program is started.
                    Assert.False(wizard.Visible);
                }
            }
            finally
            {
                NewDisconnectedPages();
            }
        }

        /// <summary>chooses the language in the wizard's language switch, as the user does</summary>
        private static void ChooseLanguage(WizardSmartRunnerConfig wizard, string language)
        {
            Control languageSwitch = Field<Control>(wizard, "languageChangeControl1");
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, which Windows
            // Forms raises only for a user's choice, so its handler is then called by reflection.
            Field<ComboBox>(languageSwitch, "comboBoxLanguage").SelectedItem = language;
            languageSwitch.GetType().GetMethod("comboBoxLanguage_SelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(languageSwitch, new object[] { Field<ComboBox>(languageSwitch, "comboBoxLanguage"), EventArgs.Empty });
        }

        [Fact]
        public void LanguageChangeShowsThePageInTheNewLanguage()
        {
            // The thread's UI culture is kept so finally can restore it and the language module,
            // which spares later tests a changed language.
            System.Globalization.CultureInfo language = System.Threading.Thread.CurrentThread.CurrentUICulture;
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                try
                {
                    ChooseLanguage(wizard, "en");
                    Assert.Equal(new[] { "SMARTRUNNER setup", "Next >", "Save profile" },
                        new[] { Field<Label>(wizard, "labelTitle").Text, Field<Button>(wizard, "buttonNext").Text, Field<Button>(page, "omniButtonSave").Text });
                    Assert.StartsWith("Choose the profile", Field<OmniRichTextBox>(page, "lblMain").Text);
                    ChooseLanguage(wizard, "de");
                    Assert.Equal(new[] { "SMARTRUNNER-Setup", "Weiter >", "Profil speichern" },
                        new[] { Field<Label>(wizard, "labelTitle").Text, Field<Button>(wizard, "buttonNext").Text, Field<Button>(page, "omniButtonSave").Text });
                    Assert.StartsWith("Wählen Sie das Profil", Field<OmniRichTextBox>(page, "lblMain").Text);
                    // The language change keeps the same page object as the current page.
                    Assert.Same(page, wizard.PageChain.GetCurrentPage());
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = language;
                    LORVINOR.Foundation.Localization.Language.changeLanguage(language.Name);
                }
                wizard.Close();
            }
        }

        [Fact]
        public void CancelAnsweredWithCancelKeepsTheWizardAndTheSettings()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                SetOnSensor(wizard, "General/0xCD0001", "55");
                // (the notice of the start-up snapshot may still come, once Cancel lets notices through)
                Assert.NotEqual(0, Answering(DialogResult.Cancel, () => Field<Button>(wizard, "buttonCancel").PerformClick()));
                Assert.True(wizard.Visible);
                Assert.Equal("55", OnSensor(wizard, "General/0xCD0001"));
                wizard.Close();
            }
        }
    }
}
