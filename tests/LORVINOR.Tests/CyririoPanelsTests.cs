using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Sensors.Cyririo;
using LORVINOR.Types;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The code reader's setting panels of part 009, hosted as examples/CyririoPanels does, against
    /// the reader stand-in of CyririoReaderFixture (one reader per test class, the tests of the
    /// Connection collection one after another). Modal boxes the panels open are answered by a
    /// timer, so no test waits on one.
    /// </summary>
    [Collection("Connection")]
    public class CyririoPanelsTests : IClassFixture<CyririoReaderFixture>, IDisposable
    {
        /// <summary>
        /// Holds the settings home; the decode-rule panel writes its script beside that, into
        /// "&lt;home&gt;\Vision Configurator\tmp" (a Windows path, one name here)
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CyririoPanelsTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly List<Form> _hosts = new List<Form>();

        /// <summary>texts of the message boxes answered during the test</summary>
        private readonly List<string> _messages = new List<string>();

        public CyririoPanelsTests(CyririoReaderFixture line)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_folder, "config"));
            TheSensor.Instance.Sensortype = "OHV200";
            TheSensor.Instance.CurrentFirmware = 456;
            TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Serial;
            ReadParameters();
        }

        public void Dispose()
        {
            foreach (Form host in _hosts)
                host.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        #region Helpers
        /// <summary>As the host: the reader's ',' dump into CyririoParameters</summary>
        private static string[] ReadParameters()
        {
            string dump;
            Assert.True(Connection.SendCommandDataBlocking(',', string.Empty, out dump));
            CyririoParameters.setData(dump);
            return dump.Split('\t');
        }

        /// <summary>The panel on a shown form, its setValues called, as the host's tab shows it</summary>
        private T Host<T>(T panel) where T : Subtabs
        {
            Form form = new Form { Width = 900, Height = 640 };
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            _hosts.Add(form);
            panel.setValues();
            form.Show();
            Application.DoEvents();
            return panel;
        }

        private static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static IEnumerable<Control> AllControls(Control owner)
        {
            foreach (Control child in owner.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Runs the action on the modal dialogs that open while the action runs: a dialog the
        /// handler takes is given to it, any other box is recorded and closed with its default
        /// button. After 20 s every modal dialog is closed, so the test fails instead of hanging.
        /// </summary>
        private void AnswerDialogs(Action action, Func<Form, bool> handler = null)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (handler != null && handler(dialog))
                        continue;
                    if (dialog is FormMessage && DateTime.Now < end)
                        continue; // closed by the panel when its transfer ends
                    if (dialog.AcceptButton != null)
                    {
                        _messages.Add(string.Join(" ", AllControls(dialog).OfType<Label>().Select(l => l.Text)));
                        dialog.AcceptButton.PerformClick();
                    }
                    else if (DateTime.Now >= end)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>Types text into a cell of the grid as the user does and ends the edit</summary>
        private static void TypeIntoCell(DataGridView grid, int column, int row, string text)
        {
            grid.CurrentCell = grid[column, row];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            grid.NotifyCurrentCellDirty(true);
            Assert.True(grid.EndEdit());
        }

        private static string Decode(Image image)
        {
            ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
            reader.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.DATA_MATRIX };
            reader.Options.TryHarder = true;
            ZXing.Result result = reader.Decode((Bitmap)image);
            Assert.NotNull(result);
            return result.Text;
        }
        #endregion

        [Fact]
        public void SymbologySwitchedOnInGrid_IsOnInNextDump()
        {
            OhvCodesymbologien1DCodes panel = Host(new OhvCodesymbologien1DCodes());
            DataGridView grid = Find<DataGridView>(panel, "dataGridView_Codes");
            int row = Enumerable.Range(0, grid.Rows.Count).Single(i => (string)grid[2, i].Value == Language.getTranslation("code_93"));
            Assert.Equal("false", grid[1, row].Value);

            // a click on the check box, then the grid commits the cell
            grid.CurrentCell = grid[1, row];
            typeof(DataGridViewCell).GetMethod("OnContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid[1, row], new object[] { new DataGridViewCellEventArgs(1, row) });
            Assert.True(grid.EndEdit());

            Assert.Equal("true", grid[1, row].Value);
            Assert.Contains("(09)1", ReadParameters());
            Assert.True(CyririoParameters.Instance.codeValues[9].Value);
        }

        [Fact]
        public void DecodeRuleWrittenInGrid_IsCheckedSentAndListedOnReader()
        {
            OhvJavascript panel = Host(new OhvJavascript());
            DataGridView rules = Find<DataGridView>(panel, "dataGridView_Javascript");
            Find<TextBox>(panel, "textBox_BeispielEingabe").Text = "123456789";

            TypeIntoCell(rules, 3, 0, "append(\";X\")");

            Assert.Equal("123456789;X", Find<Label>(panel, "label_AusgabeText").Text);
            Control send = Find<Control>(panel, "omniButton_AnSensorSenden");
            Assert.True(send.Enabled);

            AnswerDialogs(() => Click(send));
            Assert.Contains(_messages, m => m.Contains(Language.getTranslation("datei_an_sensor_gesendet")));

            List<string> files;
            Assert.True(Connection.GetFileList(true, out files));
            Assert.Contains(".rules.PFCustom.js", files);
            MemoryStream script;
            Assert.True(Connection.SnapFile(".rules.PFCustom.js", out script));
            Assert.Contains("d.data=d.data+\";X\";", Encoding.Default.GetString(script.ToArray()));
        }

        [Fact]
        public void RuleWithParametersNotFilledIn_IsRefusedAndNotSendable()
        {
            OhvJavascript panel = Host(new OhvJavascript());
            DataGridView rules = Find<DataGridView>(panel, "dataGridView_Javascript");
            Find<TextBox>(panel, "textBox_BeispielEingabe").Text = "123456789";

            // the command as the command list inserts it, x and y not yet replaced by numbers
            TypeIntoCell(rules, 3, 0, JavascriptSyntaxHighlightingTextBox._substringPattern);

            Assert.False(Find<Control>(panel, "omniButton_AnSensorSenden").Enabled);
            Assert.False(Find<Control>(panel, "omniButton_CodeErzeugen").Enabled);
            Assert.Equal("123456789", Find<Label>(panel, "label_AusgabeText").Text);
        }

        [Fact]
        public void RestartOnDecodeRulesPanel_ReadsEveryParameterOfTheAnswerBack()
        {
            // the lower key function, whose entry comes first in the reader's answer
            Assert.True(Connection.SendCommandDataBlocking('P', "(39)#2"));
            Assert.Equal(0, CyririoParameters.Instance.untereTaste.Value);
            OhvJavascript panel = Host(new OhvJavascript());

            AnswerDialogs(() => Click(Find<Control>(panel, "omniButton_SensorNeuStarten")));

            Assert.Contains(_messages, m => m.Contains(Language.getTranslation("sensorneustart_abgeschlossen")));
            Assert.Equal(2, CyririoParameters.Instance.untereTaste.Value);
        }

        [Fact]
        public void PrefixAndSuffixSetOnReadResultPanel_ReachReaderAndAreShownAfterRestart()
        {
            OhvLeseergebnis panel = Host(new OhvLeseergebnis());

            Find<TextBox>(panel, "textBox_Praefix").Text = "ID:";
            Find<TextBox>(panel, "textBox_Suffix").Text = "END%0d%09";

            // as the host after a restart: the parameters read again, a new panel shows them
            ReadParameters();
            panel = Host(new OhvLeseergebnis());
            Assert.Equal("ID:", Find<TextBox>(panel, "textBox_Praefix").Text);
            Assert.Equal("END%0d%09", Find<TextBox>(panel, "textBox_Suffix").Text);
            Assert.Contains("(suffix)END%0d%09", ReadParameters());
        }

        [Fact]
        public void DefaultSettingsPanel_ListsChangedSettingAndMakesItsControlCode()
        {
            Assert.True(Connection.SendCommandDataBlocking('P', "(0C)1"));
            Assert.True(Connection.SendCommandDataBlocking('P', "(27)1"));
            ReadParameters();
            CyririoDefaulteinstellungen panel = Host(new CyririoDefaulteinstellungen());

            DataGridView list = Find<DataGridView>(panel, "dataGridView_NichtDefaultParameter");
            DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == Language.getTranslation("telepen"));
            Assert.Equal(new[] { "telepen", "codesymbologien1dcodes", "ausgeschaltet", "eingeschaltet" }.Select(Language.getTranslation),
                row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));

            string code = null;
            AnswerDialogs(() => Click(Find<Control>(panel, "omniButton_SteuercodeEigeneEinstellungen")), dialog =>
            {
                if (!(dialog is FormShowControlCode))
                    return false;
                code = Decode(AllControls(dialog).OfType<PictureBox>().Single().Image);
                dialog.Close();
                return true;
            });
            // reset first (the box is checked at start), a block per changed setting, save
            Assert.StartsWith("\x01X\x1D\x02J\x04", code);
            Assert.Contains("\x01X\x1D\x02(0C)1\x04", code);
            Assert.Contains("\x01X\x1D\x02(27)1\x04", code);
            Assert.EndsWith("\x01X\x1D\x02W\x04", code);
        }
    }
}
