/*
 * Drives the WinForms dialogs and control-code panels in-process. Each test builds a form, shows
 * it and sets its inputs by control name through Controls.Find. It then checks the data-matrix
 * images the form renders, decoded with ZXing, or the events and files it produces.
 * XDG_CONFIG_HOME points at a per-instance temporary folder, and the VCSettings singleton's
 * control-code values are blanked for each test and restored in Dispose. Modal message boxes are
 * answered by a WinForms timer that ticks inside the dialog's own message loop and clicks the
 * button carrying the wanted DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.VcConfig;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The forms of part 006: control-code cards, distance input, error log and the
    /// firmware-update wizard. The settings the forms save go to a temporary folder.
    /// </summary>
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own folder and
        /// its own snapshot of the earlier values.
        /// </summary>
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "FormsTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can restore the variable, null included.
        /// </summary>
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // the control-code cards write their inputs to the settings when they close: a test's
        // cards start with the functions and IP of first use, and the settings are given back
        private readonly string _oldControlCodeText = VCSettings.Instance.ControlCodeText;
        private readonly string _oldControlCodeIp = VCSettings.Instance.ControlCodeIp;
        private readonly int _oldControlCodeMask = VCSettings.Instance.ControlCodeMask;
        private readonly string _oldControlCodeFunction = VCSettings.Instance.ControlCodeFunction;
        private readonly string _oldControlCodeFunctionPxV = VCSettings.Instance.ControlCodeFunctionPxV;

        public FormsTests()
        {
            // Set before any form is built, so the settings the forms save land in the temporary
            // folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            VCSettings.Instance.ControlCodeIp = string.Empty;
            VCSettings.Instance.ControlCodeFunction = string.Empty;
            VCSettings.Instance.ControlCodeFunctionPxV = string.Empty;
        }

        public void Dispose()
        {
            // Values go back first, then the environment variable; the folder is deleted only if a
            // form created it.
            VCSettings.Instance.ControlCodeText = _oldControlCodeText;
            VCSettings.Instance.ControlCodeIp = _oldControlCodeIp;
            VCSettings.Instance.ControlCodeMask = _oldControlCodeMask;
            VCSettings.Instance.ControlCodeFunction = _oldControlCodeFunction;
            VCSettings.Instance.ControlCodeFunctionPxV = _oldControlCodeFunctionPxV;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            if (Directory.Exists(_configHome))
                Directory.Delete(_configHome, true);
        }

        private static T Find<T>(Control owner, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name is missing or appears twice,
            // so a renamed control fails the test.
            return (T)owner.Controls.Find(name, true).Single();
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static string Decode(Image image)
        {
            // Only data matrix is tried, with TryHarder; a null result fails the test instead of
            // yielding empty text. The cast requires the image to be a Bitmap.
            ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
            reader.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.DATA_MATRIX };
            reader.Options.TryHarder = true;
            ZXing.Result result = reader.Decode((Bitmap)image);
            Assert.NotNull(result);
            return result.Text;
        }

        /// <summary>
        /// Runs the action on the next modal dialog that opens while the caller blocks
        /// </summary>
        private static Timer OnNextDialog(Action<Form> action)
        {
            // A WinForms Timer ticks on the UI thread's message loop, which keeps running while a
            // modal dialog blocks the caller, so the tick can reach the dialog. The timer stops at
            // the first hit and runs the action once. Callers dispose it with using, which also
            // stops it if no dialog opened.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Modal and Visible single out the dialog from the test's own shown, non-modal
                // forms.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    action(dialog);
                }
            };
            timer.Start();
            return timer;
        }

        private static void Answer(Form dialog, DialogResult answer)
        {
            // Clicks every button in the dialog, nested containers included, whose DialogResult
            // matches.
            foreach (Button button in AllControls(dialog).OfType<Button>())
                if (button.DialogResult == answer)
                    button.PerformClick();
        }

        private static IEnumerable<Control> AllControls(Control owner)
        {
            // Depth-first, yielding each parent before its children.
            foreach (Control child in owner.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// The function control on a shown form, reporting each code it builds
        /// </summary>
        private static Form Host(ControlCode control, List<string> codes)
        {
            Form form = new Form();
            // Each CodeTextChanged appends the code's content, so codes.Last() is always the most
            // recent card.
            control.CodeTextChanged += delegate (object sender, string text, string codeContent) { codes.Add(codeContent); };
            form.Controls.Add(control);
            // Show followed by DoEvents lets the control build its first code before the test
            // reads the list.
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Naming_form_makes_enable_function_and_save_cards_for_each_index_and_a_card_decodes_to_its_command()
        {
            // the card reads the mask from the settings
            VCSettings.Instance.ControlCodeMask = 24;
            // For each index, pictureBox151 holds the enable card and pictureBox351 the save card;
            // only the function card in pictureBox251 changes with the index.
            for (int index = 0; index < 3; index++)
            {
                using (FormNamingControlCode form = new FormNamingControlCode(index))
                {
                    form.Show();
                    Application.DoEvents();

                    // Decoded texts end in a NUL, so the checks match the command together with
                    // its terminator.
                    Assert.EndsWith("ACONFIG\0", Decode(Find<PictureBox>(form, "pictureBox151").Image));
                    Assert.NotNull(Find<PictureBox>(form, "pictureBox251").Image);
                    Assert.EndsWith("ASTOREUSER\0", Decode(Find<PictureBox>(form, "pictureBox351").Image));
                    if (index == 0)
                        Assert.EndsWith("ALOADCUST\0", Decode(Find<PictureBox>(form, "pictureBox251").Image));
                    if (index == 2)
                    {
                        // No IP is saved, since the constructor cleared it, so the IP card carries
                        // only the mask 24 set above.
                        Assert.EndsWith("DDIP=/24\0", Decode(Find<PictureBox>(form, "pictureBox251").Image));
                        // Typed here and saved when the form is disposed at the end of the using
                        // block.
                        Find<TextBox>(form, "textBox_Geraetename").Text = "Line 4 reader";
                    }
                }
            }
            // the card's entries are kept when the form goes
            Assert.Equal("Line 4 reader", VCSettings.Instance.ControlCodeText);
        }

        [Fact]
        public void Smartrunner_card_sets_the_parameters_of_the_settings_node_and_a_node_without_values_is_refused()
        {
            XmlDocument settings = new XmlDocument();
            // Two parameters with values give one assignment each, joined by ';' in document
            // order.
            settings.LoadXml("<SETTINGS><CONFIGURATION Id=\"General\"><PARAMETER Id=\"0x200001\" Value=\"3\"/><PARAMETER Id=\"0x230001\" Value=\"4\"/></CONFIGURATION></SETTINGS>");
            XmlDocument broken = new XmlDocument();
            broken.LoadXml("<SETTINGS><CONFIGURATION Id=\"General\"><PARAMETER Id=\"0x200001\"/></CONFIGURATION></SETTINGS>");

            using (FormNamingControlCode form = new FormNamingControlCode(1))
            {
                form.Show();
                Application.DoEvents();
                form.SrNode = settings.DocumentElement;
                Assert.EndsWith("DD0x200001=3;0x230001=4\0", Decode(Find<PictureBox>(form, "pictureBox251").Image));

                // A PARAMETER without a Value makes the setter throw, and the card keeps the
                // command built from the previous node.
                Assert.Throws<ArgumentOutOfRangeException>(() => form.SrNode = broken.DocumentElement);
                Assert.EndsWith("DD0x200001=3;0x230001=4\0", Decode(Find<PictureBox>(form, "pictureBox251").Image));
            }
        }

        [Fact]
        public void Pcv_builds_the_configure_command_with_its_checksum_modulo_256_and_the_reset_command()
        {
            List<string> codes = new List<string>();
            ControlCodePcv pcv = new ControlCodePcv();
            // Host has shown the panel, so its first code, the reset command, is already in the
            // list.
            using (Form form = Host(pcv, codes))
            {
                Assert.EndsWith("ALOADCUST\0", codes.Last());

                // Option B, then a zero-based choice in every combo box; clicking the check boxes
                // afterwards makes each field take part in the command.
                Find<RadioButton>(pcv, "omniRadioButton_ConfigureB").PerformClick();
                Find<ComboBox>(pcv, "omniComboBox_Rs485Adresse").SelectedIndex = 3;
                Find<ComboBox>(pcv, "omniComboBox_Aufloesung").SelectedIndex = 2;
                Find<ComboBox>(pcv, "omniComboBox_Trigger").SelectedIndex = 2;
                Find<ComboBox>(pcv, "omniComboBox_Baudrate").SelectedIndex = 4;
                Find<ComboBox>(pcv, "omniComboBox_BreiteCodeband").SelectedIndex = 1;
                Find<ComboBox>(pcv, "omniComboBox_Grauwertbereich").SelectedIndex = 2;
                Find<ComboBox>(pcv, "omniComboBox_Orientierung").SelectedIndex = 3;
                foreach (string name in new[] { "omniCheckBox_Rs485Adresse", "omniCheckBox_Aufloesung", "omniCheckBox_trigger", "omniCheckBox_Baudrate", "omniCheckBox_BreiteCodeband", "omniCheckBox_Grauwertbereich", "omniCheckBox_Orientierung" })
                    Click(Find<CheckBox>(pcv, name));

                // address 4, resolution 3, trigger 3: 0x9B; baud 5, band 2: 0x52; gray range 3,
                // orientation 4: 0x34; the bytes add up to 0x121, so the checksum is 0x21
                Assert.EndsWith("B9B5200000000003421\0", codes.Last());

                // Choosing DEFAULTS switches back to the reset command whatever fields were
                // configured before.
                Find<RadioButton>(pcv, "omniRadioButton_DEFAULTS").PerformClick();
                Assert.EndsWith("ALOADCUST\0", codes.Last());
            }
        }

        [Fact]
        public void Opx_builds_the_ip_and_the_name_commands_and_refuses_a_name_over_16_characters()
        {
            List<string> codes = new List<string>();
            ControlCodeOpx opx = new ControlCodeOpx();
            using (Form form = Host(opx, codes))
            {
                // Address and mask combine into one IP=address/mask command, and the mask change
                // alone rebuilds it.
                Find<OmniIpTextBox>(opx, "omniIpTextBox").Text = "10.0.0.7";
                Find<NumericUpDown>(opx, "numericUpDown_Maske").Value = 16;
                Assert.EndsWith("DDIP=10.0.0.7/16\0", codes.Last());

                Find<RadioButton>(opx, "omniRadioButton_Geraetename").PerformClick();
                TextBox name = Find<TextBox>(opx, "textBox_Geraetename");
                name.Text = "Line 4 reader";
                Assert.EndsWith("DDNAME=Line 4 reader\0", codes.Last());

                bool told = false;
                using (OnNextDialog(dialog => { told = true; Answer(dialog, DialogResult.OK); }))
                    name.Text = "Line 4 reader left";
                Assert.True(told);
                Assert.Equal("Line 4 reader le", name.Text);
                Assert.EndsWith("DDNAME=Line 4 reader le\0", codes.Last());
            }
        }

        [Fact]
        public void Distance_form_accepts_10_to_200_mm_and_refuses_a_value_outside()
        {
            // Pairs of input and expected value: 150 is kept, 250 ends at the 200 maximum and 5 at
            // the 10 minimum, and OK closes the form with OK each time.
            foreach (var entry in new[] { Tuple.Create("150", 150), Tuple.Create("250", 200), Tuple.Create("5", 10) })
            {
                using (FormDistanceInsert form = new FormDistanceInsert())
                {
                    form.Show();
                    // Text is set rather than Value, because the Value setter's range check would
                    // throw for 250 and 5.
                    Find<NumericUpDown>(form, "omniNumericUpDown_Value").Text = entry.Item1;
                    Find<Button>(form, "omniButton_Ok").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal(entry.Item2, form.DistanceValue);
                }
            }
        }

        [Fact]
        public void Error_log_raises_refresh_and_delete_only_after_yes_and_saves_its_text()
        {
            // A unique file in the temp folder, deleted in finally whether or not the save
            // happened.
            string file = Path.Combine(Path.GetTempPath(), "FormsTests-log-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                using (FormErrorLogOutput form = new FormErrorLogOutput())
                {
                    List<FormErrorLogOutput.EventType> events = new List<FormErrorLogOutput.EventType>();
                    form.ButtonClicked += delegate (FormErrorLogOutput.EventType type, EventArgs e) { events.Add(type); };
                    form.LogMessageText = "1 - E042" + Environment.NewLine + "2 - E007";
                    form.Show();

                    // Refresh raises DisplayAll at once; delete asks first, and answering No
                    // raises nothing.
                    Find<Button>(form, "omniButton_Aktualisieren").PerformClick();
                    using (OnNextDialog(dialog => Answer(dialog, DialogResult.No)))
                        Find<Button>(form, "omniButton_SpeicherLoeschen").PerformClick();
                    Assert.Equal(new[] { FormErrorLogOutput.EventType.DisplayAll }, events.ToArray());
                    using (OnNextDialog(dialog => Answer(dialog, DialogResult.Yes)))
                        Find<Button>(form, "omniButton_SpeicherLoeschen").PerformClick();
                    Assert.Equal(new[] { FormErrorLogOutput.EventType.DisplayAll, FormErrorLogOutput.EventType.ClearAll }, events.ToArray());

                    // The private saveFileDialog field is pointed at the temp file beforehand, so
                    // accepting the dialog writes there without a typed path.
                    SaveFileDialog saveFileDialog = (SaveFileDialog)typeof(FormErrorLogOutput).GetField("saveFileDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    saveFileDialog.InitialDirectory = Path.GetDirectoryName(file);
                    saveFileDialog.FileName = file;
                    using (OnNextDialog(dialog => dialog.AcceptButton.PerformClick()))
                        Find<Button>(form, "omniButton_InDateiSpeichern").PerformClick();
                    // The file holds exactly LogMessageText, newline included, with nothing added.
                    Assert.Equal("1 - E042" + Environment.NewLine + "2 - E007", File.ReadAllText(file));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Firmware_wizard_walks_its_pages_and_raises_each_page_button_with_its_page_index()
        {
            using (WizardFirmwareUpdate wizard = new WizardFirmwareUpdate(false))
            {
                List<Tuple<int, string>> clicks = new List<Tuple<int, string>>();
                wizard.WizardButtonClickedEvent += delegate (object sender, WizardButtonClickedArgs e)
                {
                    // The handler plays the owner: it records each click as page index and button
                    // tag and gives page 0, and the SelectFile button of page 1, a filename. It
                    // enables Next on every page but page 1, where Next must become enabled
                    // through SetFilename alone.
                    clicks.Add(Tuple.Create(e.PageIndex, (string)e.ClickedButton.Tag));
                    // what the owner answers when its work has succeeded
                    if (e.PageIndex == 0)
                        wizard.SetFilename("/tmp/par_1.PGV100_pfc", 0);
                    if (e.PageIndex == 1 && (string)e.ClickedButton.Tag == "SelectFile")
                        wizard.SetFilename("/tmp/fw.PGV100_update", 1);
                    else if (e.PageIndex != 1)
                        wizard.NextEnabled = true;
                };
                wizard.Show();
                Button next = Find<Button>(wizard, "buttonNext");

                // Six pages, indexes 0 to 5; on each one Next starts disabled, and the page's
                // clicks must enable it.
                for (int index = 0; index < 6; index++)
                {
                    WizardPage page = wizard.PageChain.GetCurrentPage();
                    Assert.Equal(index, page.PageIndex);
                    Assert.False(next.Enabled);

                    // each button of the page in the order the page enables them
                    List<Button> clicked = new List<Button>();
                    Button button;
                    // Each pass takes the first enabled, tagged button not yet clicked, so buttons
                    // that a click enables are picked up on later passes, while untagged buttons
                    // are skipped.
                    while ((button = AllControls(page).OfType<Button>().FirstOrDefault(b => b.Enabled && b.Tag != null && !clicked.Contains(b))) != null)
                    {
                        clicked.Add(button);
                        button.PerformClick();
                        Assert.Equal(Tuple.Create(index, (string)button.Tag), clicks.Last());
                    }
                    Assert.NotEmpty(clicked);
                    Assert.True(next.Enabled);
                    next.PerformClick();
                }

                // After page 5 the chain stands on the finished page, where Next stays disabled.
                Assert.IsType<WP6Finished>(wizard.PageChain.GetCurrentPage());
                Assert.False(next.Enabled);
                Assert.Equal("/tmp/par_1.PGV100_pfc", wizard.GetFilename(2));
                Assert.Equal("/tmp/fw.PGV100_update", wizard.GetFilename(1));
                // Page 5's buttons must come in the order Disconnect, Connect, SaveJobFile, which
                // is the order the page enables them.
                Assert.Equal(new[] { "Disconnect", "Connect", "SaveJobFile" }, clicks.Where(c => c.Item1 == 5).Select(c => c.Item2));
            }
        }
    }
}
