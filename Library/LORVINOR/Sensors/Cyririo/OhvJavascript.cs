/*
 * Builds, previews, sends and stores reading rules and button assignments for a code reader. Every
 * edit to the rule grid, the sample text or a special-character insert calls createJavascriptText.
 * That method checks each row, collects the valid rules, replays them on the sample text for the
 * preview and stores the framed script in CyririoParameters. The same button and rule text is
 * written to a temp file and pushed to the sensor in chunks on a BackgroundWorker, wrapped into
 * printable control codes, or saved and loaded as XML. While the worker runs, one shared message
 * form stays modal until the completion handler closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Resources;
using System.Xml;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using enumType = LORVINOR.Foundation.UI.ToolboxControls.enumType;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Types;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Settings panel for the reader's decode rules and button assignments. Each row of
    /// dataGridView_Javascript is one rule. Valid rules are collected in _allCommands, replayed on
    /// the sample code as a preview, and turned into script text. That text is used three ways:
    /// written to a temp file and sent, wrapped into control-code text, or saved and loaded as a
    /// .pfs XML file.
    /// </summary>
    public class OhvJavascript : Subtabs
    {
        /// <summary>
        /// Holds only the rows that passed OhvJavascriptCommands.CheckCommand, in grid order.
        /// createJavascriptText clears and refills it, and createFunctionText, the preview and the
        /// control-code listing all read it.
        /// </summary>
        private List<OhvJavascriptCommands.Commands> _allCommands;
        /// <summary>
        /// Refers to the most recently opened special-character window. Each of the three opener
        /// handlers replaces it with a new instance, so only the newest window is referenced here,
        /// while older windows that are still open keep their own subscriptions.
        /// </summary>
        private FormSpecialSigns _formSpecialSigns;
        /// <summary>
        /// Set in dataGridView_Javascript_CellValidating, so it is null until a Description cell
        /// has been edited once; formSpecialSigns_OnInsertClicked does nothing while it is null.
        /// </summary>
        private SyntaxTextBoxEditingControl _lastSelectedTextbox;
        /// <summary>
        /// Set by the Click handler shared by the three button text boxes, and null until one of
        /// them has been clicked. _formSpecialSigns_OnInsertClickedButtons returns at once while it
        /// is null, so an insert before any click is silently dropped.
        /// </summary>
        private TextBox _lastSelectedButtonTextbox;

        /// <summary>
        /// Values equal the column positions in dataGridView_Commands. The constructor names the
        /// columns from these, and CellMouseEnter tests the Insert column as index 0, so the order
        /// must follow the designer's column order.
        /// </summary>
        private enum CommandsColumns
        {
            Insert = 0,
            Code = 1,
            Description = 2,
            /// <summary>
            /// Column that shows each command's parameter list as plain text, for example "x: int,
            /// abc: string", taken from CommandViews.Codomain.
            /// </summary>
            Codomain = 3,
            /// <summary>
            /// The designer makes this column invisible and two pixels wide. It still carries the
            /// regex string bound from CommandViews.Pattern.
            /// </summary>
            Pattern = 4
        }

        /// <summary>
        /// The first four values equal the column positions in dataGridView_Javascript.
        /// formSpecialSigns_OnInsertClicked compares ColumnIndex against (int)Symbology and
        /// (int)Description, so these must stay in step. Command is not a grid column; its name is
        /// the XML element written per rule row in .pfs files.
        /// </summary>
        private enum JavascriptColumns
        {
            Symbology = 0,
            Prefix = 1,
            /// <summary>
            /// The designer names this column PrefixCurrentCode. It only matches the CurrentPrefix
            /// name after the constructor renames it, which every later lookup by this enum depends
            /// on.
            /// </summary>
            CurrentPrefix = 2,
            /// <summary>
            /// The designer names this column Instruction, a SyntaxTextBoxColumn. Once it is
            /// renamed it holds the command text that createJavascriptText reads and CellFormatting
            /// colours.
            /// </summary>
            Description = 3,
            Command = 4,
            /// <summary>
            /// An XML child element with this name parses successfully in the load routine and then
            /// matches no case in its switch, so its content is skipped rather than raising an
            /// error.
            /// </summary>
            Unknown = 5
        }

        /// <summary>
        /// One instance is reused for both the send and the restart progress display;
        /// RunWorkerCompleted closes it.
        /// </summary>
        private FormMessage _formMessage = new FormMessage(TheSensor.Instance.Image);
        /// <summary>
        /// Runs the send or restart step off the UI thread, and its handlers are attached in the
        /// constructor. RunWorkerAsync throws while a previous run is still busy. The modal message
        /// form opened right after each start is what keeps the user from starting a second run
        /// meanwhile.
        /// </summary>
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Passed as the BackgroundWorker argument and echoed back in the result array, so the
        /// completion handler knows which message to show.
        /// </summary>
        private enum StatusType
        {
            /// <summary>
            /// Makes DoWork call SendJavascriptFile and the completion handler show the file-sent
            /// messages.
            /// </summary>
            SendFile,
            /// <summary>
            /// Makes DoWork call SensorNeuStarten and the completion handler show the restart
            /// messages.
            /// </summary>
            RestartSensor
        }

        /// <summary>
        /// Row object bound to dataGridView_Commands. Property names must match the
        /// DataPropertyName strings set in createBindingSource. Description keeps its key in a
        /// StringTranslator and returns that object's ToString() on every read, so the value is
        /// produced at read time rather than stored.
        /// </summary>
        internal class CommandViews
        {
            private string _command = string.Empty;
            /// <summary>
            /// Holds the description as a translation key. The grid therefore gets text through the
            /// getter on each read, and a repaint after a language change shows the new wording
            /// without rebinding the list.
            /// </summary>
            private StringTranslator _description = new StringTranslator(string.Empty);
            private string _codomain = string.Empty;
            private string _pattern = string.Empty;

            /// <summary>
            /// Bound to the Code column. Its lower-cased value is also appended to "js_exp_" to
            /// form the tooltip key in dataGridView_Commands_CellMouseEnter, so changing a command
            /// text also changes which translation is looked up.
            /// </summary>
            public string Command
            {
                set { _command = value; }
                get { return _command; }
            }
            /// <summary>
            /// The setter wraps every assigned key in a new StringTranslator, and the getter
            /// returns that object's ToString(). Reading the property back therefore gives the
            /// translator's text, not necessarily the key that was assigned.
            /// </summary>
            public string Description
            {
                set { _description = new StringTranslator(value); }
                get { return _description.ToString(); }
            }
            /// <summary>
            /// Display text for the parameter list, shown unchanged in the Codomain column.
            /// </summary>
            public string Codomain
            {
                set { _codomain = value; }
                get { return _codomain; }
            }
            /// <summary>
            /// The regex string from JavascriptSyntaxHighlightingTextBox for this command, bound to
            /// the hidden Pattern column.
            /// </summary>
            public string Pattern
            {
                set { _pattern = value; }
                get { return _pattern; }
            }
            /// <summary>
            /// Assigns through the properties rather than the fields, so the description passes
            /// through the StringTranslator setter like any later assignment.
            /// </summary>
            public CommandViews(string command, string description, string codomain, string pattern)
            {
                Command = command;
                Description = description;
                Codomain = codomain;
                Pattern = pattern;
            }

        }
        /// <summary>
        /// Matches exactly 100 characters followed by one whitespace character. Replacing with
        /// "$1\n" breaks long tooltip texts after that whitespace, so every wrapped line holds at
        /// least 101 characters. '.' does not match a newline, so existing line breaks restart the
        /// count.
        /// </summary>
        private Regex rgx = new Regex("(.{100}\\s)");
        /// <summary>
        /// Keyed by the command text, which is also the Command value shown in the Code column.
        /// dataGridView_Commands_CellClick looks entries up by that cell value, so key and Command
        /// must stay identical.
        /// </summary>
        private Dictionary<string, CommandViews> allRegexEntries = new Dictionary<string, CommandViews>();
        /// <summary>
        /// Used only to fetch the "Plus" image painted into the Insert column.
        /// </summary>
        ResourceManager pfImageResources = new ResourceManager("LORVINOR.Sensors.Cyririo.Properties.Resources", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Kept so createJavascriptText never enables the send button while setOnline(false) is in
        /// effect.
        /// </summary>
        private bool _isOnline = true;
        
        
        /// <summary>
        /// The order here matters. Columns are named before anything addresses them by name, the
        /// command dictionary is filled before it is bound, and the rule grid must exist before
        /// createJavascriptText reads it.
        /// </summary>
        public OhvJavascript()
        {
            // Creates every control and attaches the designer's event handlers. Until it returns,
            // neither grid exists, so all following steps depend on it coming first.
            InitializeComponent();
            // Replaces the designer's 571 by 506 starting size with 512 by 224.
            this.Size = new System.Drawing.Size(512, 224);

            // Grid-Spalten
            dataGridView_Commands.Columns[0].Name = CommandsColumns.Insert.ToString();
            // The designer already gave this grid's columns the same names as CommandsColumns.
            // These assignments keep the names tied to the enum if the designer names ever change.
            dataGridView_Commands.Columns[1].Name = CommandsColumns.Code.ToString();
            dataGridView_Commands.Columns[2].Name = CommandsColumns.Description.ToString();
            dataGridView_Commands.Columns[3].Name = CommandsColumns.Codomain.ToString();
            dataGridView_Commands.Columns[4].Name = CommandsColumns.Pattern.ToString();


            // Column 2 is renamed from PrefixCurrentCode to CurrentPrefix and column 3 from
            // Instruction to Description. Column lookup by name returns null for an unknown name,
            // so without this step every later access by JavascriptColumns name would fail with a
            // null reference.
            dataGridView_Javascript.Columns[0].Name = JavascriptColumns.Symbology.ToString();
            dataGridView_Javascript.Columns[1].Name = JavascriptColumns.Prefix.ToString();
            dataGridView_Javascript.Columns[2].Name = JavascriptColumns.CurrentPrefix.ToString();
            dataGridView_Javascript.Columns[3].Name = JavascriptColumns.Description.ToString();

            (dataGridView_Javascript.Columns[JavascriptColumns.Symbology.ToString()] as DataGridViewComboBoxColumn).ValueType = typeof(OhvJavascriptCommands.Codesymbologies);
            (dataGridView_Javascript.Columns[JavascriptColumns.Symbology.ToString()] as DataGridViewComboBoxColumn).DataSource = Enum.GetValues(typeof(OhvJavascriptCommands.Codesymbologies));
            // Presets the grid's initial row, because createJavascriptText casts the Symbology
            // value and the save routine calls ToString() on it.
            dataGridView_Javascript[JavascriptColumns.Symbology.ToString(), 0].Value = OhvJavascriptCommands.Codesymbologies.none;
            // Cancellation is permitted, but DoWork runs its chosen step to the end without
            // polling CancellationPending.
            _backgroundWorker.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread and only calls the connection methods.
            // RunWorkerCompleted is raised back on the thread that started the worker, which is
            // where the message form can be closed and message boxes shown.
            _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);

            // Ereignis-Handler
            Language.languageChangedEvent += new LanguageChangedEventHandler(Language_languageChangedEvent);
            // Called once with null to set the translated header texts before the panel is shown.
            Language_languageChangedEvent(null);
            // The Disposed handler undoes the language subscription and stores the sample text and
            // splitter position. Without the unsubscribe, the event source would keep a reference
            // to this panel after it is gone.
            this.Disposed += new EventHandler(OhvJavascript_Disposed);
            // Must exist before the first createJavascriptText call below, which clears and
            // refills it.
            _allCommands = new List<OhvJavascriptCommands.Commands>();
            // The preview starts as the unchanged sample; createJavascriptText overwrites it.
            label_AusgabeText.Text = textBox_BeispielEingabe.Text;

            // Must run before createBindingSource, which copies the dictionary's values into the
            // binding list shown by the command grid.
            fillDictionary();
            createBindingSource();
            // First build. The only row is the grid's new row, whose Description is null, so
            // _allCommands stays empty and both buttons are enabled. javascriptText then gets the
            // framing around whatever button text the current parameters produce.
            createJavascriptText();
            // Mono keeps no value set on the grid's new row and stores the first value typed into
            // it only after CellEndEdit; it raises UserAddedRow once that value is in, so the row's
            // symbology is preset and the script rebuilt then.
            dataGridView_Javascript.UserAddedRow += delegate
            {
                // Every non-new row without a symbology is preset, not only the row just added, so
                // a row that was missed earlier is repaired here as well.
                foreach (DataGridViewRow row in dataGridView_Javascript.Rows)
                    if (!row.IsNewRow && row.Cells[JavascriptColumns.Symbology.ToString()].Value == null)
                        row.Cells[JavascriptColumns.Symbology.ToString()].Value = OhvJavascriptCommands.Codesymbologies.none;
                // Rebuilds so the preview and the stored script include the value just entered
                // into the new row.
                createJavascriptText();
            };

            // Row 0 of tableLayoutPanel3 holds the button-assignment group. Any sensor type other
            // than the three listed hides it by collapsing the row to height 0.
            if (TheSensor.Instance.Sensortype != "OHV200" && TheSensor.Instance.Sensortype != "OHV2000" && TheSensor.Instance.Sensortype != "OHV300")
            {
                // A height of 0 keeps the group box in the layout but gives it no space. setValues
                // below still fills and selects the hidden combo boxes.
                tableLayoutPanel3.RowStyles[0].Height = 0;
            }
            // OHV300 uses different label keys for the two single buttons; all other types keep
            // the designer keys.
            omniLabel_ObereTaste.DefaultText = TheSensor.Instance.Sensortype == "OHV300" ? "linke_taste" : "obere_taste";
            omniLabel_UntereTaste.DefaultText = TheSensor.Instance.Sensortype == "OHV300" ? "rechte_taste" : "untere_taste";
        
            // The minimum sizes are set before the stored splitter position is applied.
            // SplitterDistance throws when a value conflicts with them or with the container size,
            // and the empty catch then keeps the designer distance.
            splitContainer1.Panel1MinSize = 80;
            // With the horizontal orientation set in the designer, the panels are stacked, so
            // these are the minimum pixel heights of the upper and lower halves.
            splitContainer1.Panel2MinSize = 235;
            try
            {
                splitContainer1.SplitterDistance = VCSettings.Instance.ParameterJavascriptSplitterPos;
            }
            catch { }

            // Fills and selects the three button combo boxes from the stored parameters. It must
            // come after InitializeComponent, and it runs again after a reset and after loading a
            // .pfs file.
            setValues();
        }
        
        /// <summary>
        /// Maps each stored button value to a combo index: 0–3 map to themselves, 5–8 map to 4–7,
        /// and every other value (including 4 and the script values 25, 26, 27) maps to index 8.
        /// This must remain the inverse of the three SelectionChangeCommitted handlers.
        /// ComboBoxEntries.tastenbelegungOhv must supply at least nine items.
        /// </summary>
        public override void setValues()
        {
            // Each box is cleared before its entries are added, because setValues runs more than
            // once. Adding the entries to a filled box would list them twice and shift every index
            // that the switches below rely on.
            omniComboBox_ObereTaste.Items.Clear();
            omniComboBox_ObereTaste.Items.AddRange(ComboBoxEntries.tastenbelegungOhv);
            omniComboBox_ObereTaste.ResizeBox();

            omniComboBox_UntereTaste.Items.Clear();
            omniComboBox_UntereTaste.Items.AddRange(ComboBoxEntries.tastenbelegungOhv);
            omniComboBox_UntereTaste.ResizeBox();

            omniComboBox_BeideTasten.Items.Clear();
            omniComboBox_BeideTasten.Items.AddRange(ComboBoxEntries.tastenbelegungOhv);
            omniComboBox_BeideTasten.ResizeBox();

            // Value 4 has no case of its own and lands on the default entry, index 8.
            switch (CyririoParameters.Instance.obereTaste.Value)
            {
                // Tasteneinheit
                case 0:
                    omniComboBox_ObereTaste.SelectedIndex = 0;
                    break;
                // Taste links
                case 1:
                    omniComboBox_ObereTaste.SelectedIndex = 1;
                    break;
                // Taste rechts
                case 2:
                    omniComboBox_ObereTaste.SelectedIndex = 2;
                    break;
                // Taste rund
                case 3:
                    omniComboBox_ObereTaste.SelectedIndex = 3;
                    break;
                // Taste flach
                case 5:
                    omniComboBox_ObereTaste.SelectedIndex = 4;
                    break;
                // Griff links
                case 6:
                    omniComboBox_ObereTaste.SelectedIndex = 5;
                    break;
                // Alle Tasten
                case 7:
                    omniComboBox_ObereTaste.SelectedIndex = 6;
                    break;
                // Keine Taste
                case 8:
                    omniComboBox_ObereTaste.SelectedIndex = 7;
                    break;
                // Javascript
                default:
                    // For example, a stored 25 from the script option, or an unlisted value such
                    // as 4 or 9, selects the ninth entry, which the handler maps back to 25.
                    omniComboBox_ObereTaste.SelectedIndex = 8;
                    break;
            }
            // Same table for the lower button. Its script value 26 also reaches the default branch
            // and selects index 8.
            switch (CyririoParameters.Instance.untereTaste.Value)
            {
                // Tasteneinheit
                case 0:
                    omniComboBox_UntereTaste.SelectedIndex = 0;
                    break;
                // Taste links
                case 1:
                    omniComboBox_UntereTaste.SelectedIndex = 1;
                    break;
                // Taste rechts
                case 2:
                    omniComboBox_UntereTaste.SelectedIndex = 2;
                    break;
                // Taste rund
                case 3:
                    omniComboBox_UntereTaste.SelectedIndex = 3;
                    break;
                // Taste flach
                case 5:
                    omniComboBox_UntereTaste.SelectedIndex = 4;
                    break;
                // Griff links
                case 6:
                    omniComboBox_UntereTaste.SelectedIndex = 5;
                    break;
                // Alle Tasten
                case 7:
                    omniComboBox_UntereTaste.SelectedIndex = 6;
                    break;
                // Keine Tasten
                case 8:
                    omniComboBox_UntereTaste.SelectedIndex = 7;
                    break;
                // Javascript
                default:
                    omniComboBox_UntereTaste.SelectedIndex = 8;
                    break;
            }
            // Same table for pressing both buttons. Its script value 27 reaches the default branch
            // and selects index 8.
            switch (CyririoParameters.Instance.beideTasten.Value)
            {
                // Tasteneinheit
                case 0:
                    omniComboBox_BeideTasten.SelectedIndex = 0;
                    break;
                // Taste links
                case 1:
                    omniComboBox_BeideTasten.SelectedIndex = 1;
                    break;
                // Taste rechts
                case 2:
                    omniComboBox_BeideTasten.SelectedIndex = 2;
                    break;
                // Taste rund
                case 3:
                    omniComboBox_BeideTasten.SelectedIndex = 3;
                    break;
                // Taste flach
                case 5:
                    omniComboBox_BeideTasten.SelectedIndex = 4;
                    break;
                // Griff links
                case 6:
                    omniComboBox_BeideTasten.SelectedIndex = 5;
                    break;
                // Alle Tasten
                case 7:
                    omniComboBox_BeideTasten.SelectedIndex = 6;
                    break;
                // Keine Tasten
                case 8:
                    omniComboBox_BeideTasten.SelectedIndex = 7;
                    break;
                // Javascript
                default:
                    omniComboBox_BeideTasten.SelectedIndex = 8;
                    break;
            }
        }

        /// <summary>
        /// Pushes all three button values to the sensor, one blocking command each.
        /// </summary>
        public override void sendValues()
        {
            // Runs in the order upper, lower, both. Each call waits for its reply before the next
            // one starts, and the returned success values are not evaluated here.
            sendObereTaste();
            sendUntereTaste();
            sendBeideTasten();
        }

        /// <summary>
        /// Register 3A is the upper button, 39 the lower button and 3B both buttons. The same
        /// numbers appear in createButtonsText (0x3A/0x39/0x3B) and in the reset control code, so
        /// all three places must change together.
        /// </summary>
        private void sendObereTaste()
        {
            // The payload is the register in parentheses, a '#' and the decimal value, sent with
            // the command letter 'P'. For example, a stored 25 sends "(3A)#25".
            Connection.SendCommandDataBlocking('P', "(3A)#" + CyririoParameters.Instance.obereTaste.Value.ToString());
        }
        private void sendUntereTaste()
        {
            // Same format for the lower button, for example "(39)#6" for a stored 6.
            Connection.SendCommandDataBlocking('P', "(39)#" + CyririoParameters.Instance.untereTaste.Value.ToString());
        }
        private void sendBeideTasten()
        {
            // Same format for both buttons, for example "(3B)#27" when the script value is chosen.
            Connection.SendCommandDataBlocking('P', "(3B)#" + CyririoParameters.Instance.beideTasten.Value.ToString());
        }

        /// <summary>
        /// The Pattern column is hidden and gets no header. Column 2 is the Description column and
        /// is invalidated so its contents repaint in the new language.
        /// </summary>
        void Language_languageChangedEvent(LanguageChangedEventArgs lcea)
        {
            // Columns are looked up by name, so the constructor's renaming must have happened
            // before this runs. The constructor's own call comes after the renaming.
            dataGridView_Commands.Columns[CommandsColumns.Code.ToString()].HeaderText = Language.getTranslation("befehl"); 
            dataGridView_Commands.Columns[CommandsColumns.Description.ToString()].HeaderText = Language.getTranslation("beschreibung");
            dataGridView_Commands.Columns[CommandsColumns.Codomain.ToString()].HeaderText = Language.getTranslation("wertebereich");
            dataGridView_Commands.Columns[CommandsColumns.Insert.ToString()].HeaderText = Language.getTranslation("einfuegen"); 
            dataGridView_Commands.InvalidateColumn(2);

            // The rule grid's headers use their own translation keys. Its Description column is
            // labelled with the same key as the Code column of the command grid.
            dataGridView_Javascript.Columns[JavascriptColumns.Symbology.ToString()].HeaderText = Language.getTranslation("codesymbologie"); 
            dataGridView_Javascript.Columns[JavascriptColumns.Prefix.ToString()].HeaderText = Language.getTranslation("praefix_gelesener_code");
            dataGridView_Javascript.Columns[JavascriptColumns.CurrentPrefix.ToString()].HeaderText = Language.getTranslation("praefix_aktueller_code"); 
            dataGridView_Javascript.Columns[JavascriptColumns.Description.ToString()].HeaderText = Language.getTranslation("befehl"); 
        }

        /// <summary>
        /// Enables or disables only the buttons that talk to the sensor. The stored flag is also
        /// checked whenever createJavascriptText re-enables the send button.
        /// </summary>
        public void setOnline(bool isOnline)
        {
            // Stored before the buttons change, so a later createJavascriptText that re-enables
            // the send button sees the new state.
            _isOnline = isOnline;
            // Only the three buttons that reach the sensor follow the online state. Opening,
            // saving and control-code generation stay usable offline, and the control-code button
            // is governed by rule validity instead.
            omniButton_AnSensorSenden.Enabled = isOnline;
            omniButton_Zuruecksetzen.Enabled = isOnline;
            omniButton_SensorNeuStarten.Enabled = isOnline;
        }

        /// <summary>
        /// A new delegate for the same target and method compares equal to the subscribed one, so
        /// this removes the handler added in the constructor. The sample text and splitter position
        /// are then persisted for the next session.
        /// </summary>
        void OhvJavascript_Disposed(object sender, EventArgs e)
        {
            Language.languageChangedEvent -= new LanguageChangedEventHandler(Language_languageChangedEvent);
            
            // Stored so that OhvJavascript_Load can put the same sample back in the next session.
            VCSettings.Instance.CyririoJavascriptExampleCode = textBox_BeispielEingabe.Text;
            // The splitter position read here is what the constructor tries to restore next time,
            // inside its empty catch.
            VCSettings.Instance.ParameterJavascriptSplitterPos = splitContainer1.SplitterDistance;
            VCSettings.SaveParameters();
        }


        /// <summary>
        /// An empty stored sample falls back to "123456789". Assigning Text raises TextChanged,
        /// which reruns createJavascriptText with the restored sample.
        /// </summary>
        private void OhvJavascript_Load(object sender, EventArgs e)
        {
            // Any exception while reading the stored sample leaves the designer's sample
            // "1234567890" in place. Note that the empty-value fallback "123456789" is one digit
            // shorter.
            try
            {
                textBox_BeispielEingabe.Text = VCSettings.Instance.CyririoJavascriptExampleCode == string.Empty ? "123456789" : VCSettings.Instance.CyririoJavascriptExampleCode;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Entries, how they'll appear in the DataGridView
        /// description: x char. of string ABC 
        /// codomain: x: int, y: string
        /// </summary>
        private void fillDictionary()
        {
            // Cleared first because Dictionary.Add throws on an existing key, so a second call
            // would otherwise fail on the first entry.
            allRegexEntries.Clear();
            // Each entry pairs a command text, a description translation key, a codomain text and
            // a regex. Because the command text is also the key, any two equal command constants
            // would make Add throw when the second one is added.
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringFromOriginalPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringFromOriginalPattern,
                                                 "ausgabe_aller_zeichen_des_original_codes_nach_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringFromOriginalPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._appendSubstringBetweenFromOriginalPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._appendSubstringBetweenFromOriginalPattern,
                                                 "ausgabe_aller_zeichen_des_original_codes_zwischen_abc_und_def",
                                                 "abc: string, def: string",
                                                 JavascriptSyntaxHighlightingTextBox._appendSubstringBetweenFromOriginalPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringFromOriginalPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringFromOriginalPattern,
                                                 "ausgabe_von_x_zeichen_des_original_codes_nach_abc",
                                                 "x: int, abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringFromOriginalPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._appendStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._appendStringPattern,
                                                 "anhaengen_von_string_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._appendStringPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._deleteAfterPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._deleteAfterPattern,
                                                 "loeschen_aller_zeichen_nach_string_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._deleteAfterPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._deleteBeforePattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._deleteBeforePattern,
                                                 "loeschen_aller_zeichen_vor_string_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._deleteBeforePatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._deleteStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._deleteStringPattern,
                                                 "loeschen_von_y_zeichen_ab_stelle_x_nullbasiert",
                                                 "x: int, y: int",
                                                 JavascriptSyntaxHighlightingTextBox._deleteStringPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._deleteLengthPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._deleteLengthPattern,
                                                 "loeschen_der_letzten_x_zeichen",
                                                 "x: int",
                                                 JavascriptSyntaxHighlightingTextBox._deleteLengthPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._deleteSubstringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._deleteSubstringPattern,
                                                 "loeschen_von_string_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._deleteSubstringPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputStringStringDepPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputStringStringDepPattern,
                                                 "ausgabe_zeichenkette_def_falls_zeichenkette_abc_in_code",
                                                 "abc: string, def: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputStringStringDepPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputStringOutputPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputStringOutputPattern,
                                                 "ausgabe_zeichenkette_abc_bei_gutlesung",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputStringOutputPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._insertStringAfterStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._insertStringAfterStringPattern,
                                                 "einfuegen_von_zeichenkette_abc_hinter_zeichenkette_def",
                                                 "abc: string, def: string",
                                                 JavascriptSyntaxHighlightingTextBox._insertStringAfterStringPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._inputStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._inputStringPattern,
                                                 "einfuegen_von_zeichenkette_abc_an_stelle_x_nullbasiert",
                                                 "x: int, abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._inputStringPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringPattern,
                                                 "ausgabe_aller_zeichen_nach_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputAllCharsAfterStringPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputAllCharsBeforeStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputAllCharsBeforeStringPattern,
                                                 "ausgabe_aller_zeichen_vor_abc",
                                                 "abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputAllCharsBeforeStringPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputAllCharsBetweenCharAndCharPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputAllCharsBetweenCharAndCharPattern,
                                                 "ausgabe_aller_zeichen_zwischen_abc_und_def",
                                                 "abc: string, def: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputAllCharsBetweenCharAndCharPatternRegex));

            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._substringLengthPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._substringLengthPattern,
                                                 "ausgabe_der_letzten_x_zeichen",
                                                 "x: int",
                                                 JavascriptSyntaxHighlightingTextBox._substringLengthPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringPattern,
                                                 "ausgabe_von_x_zeichen_nach_abc",
                                                 "x: int, abc: string",
                                                 JavascriptSyntaxHighlightingTextBox._outputXCharsAfterStringPatternRegex));
            // The only entry with three parameters. Its codomain order abc, def, x lines up with
            // the ReplaceAll preview, which uses Parameter1 as search text, Parameter2 as
            // replacement and Parameter3 as start index.
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._replaceAllPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._replaceAllPattern,
                                                 "ersetze_alle_abc_nach_position_x_durch_def",
                                                 "abc: string, def: string, x: int",
                                                 JavascriptSyntaxHighlightingTextBox._replaceAllPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._replacePattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._replacePattern,
                                                 "ersetze_abc_durch_def",
                                                 "abc: string, def: string",
                                                 JavascriptSyntaxHighlightingTextBox._replacePatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._substringAllPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._substringAllPattern,
                                                 "ausgabe_von_allen_zeichen_ab_stelle_x_nullbasiert",
                                                 "x: int",
                                                 JavascriptSyntaxHighlightingTextBox._substringAllPatternRegex));
            allRegexEntries.Add(JavascriptSyntaxHighlightingTextBox._substringPattern,
                                new CommandViews(JavascriptSyntaxHighlightingTextBox._substringPattern,
                                                 "ausgabe_von_y_zeichen_ab_stelle_x_nullbasiert",
                                                 "x: int, y: int",
                                                 JavascriptSyntaxHighlightingTextBox._substringPatternRegex));
        }
        /// <summary>
        /// Fülle das BindingSource mit den Einträgen aus dem Dictionary
        /// </summary>
        private void createBindingSource()
        {
            
            // The grid shows the entries in the order the dictionary enumerates them. The Insert
            // column has no DataPropertyName and is only painted and clicked.
            BindingList<CommandViews> bindingList = new BindingList<CommandViews>();
            // The binding list holds the same CommandViews instances as the dictionary, not
            // copies, so both refer to the same objects.
            foreach (string key in allRegexEntries.Keys)
            {
                bindingList.Add(allRegexEntries[key]);
            }
            // Every public property of CommandViews is claimed by a designer column here.
            // Automatic column generation, which is on by default, therefore adds no extra
            // columns, while a new public property would appear as an extra column after binding.
            dataGridView_Commands.Columns[CommandsColumns.Code.ToString()].DataPropertyName = "Command";
            dataGridView_Commands.Columns[CommandsColumns.Description.ToString()].DataPropertyName = "Description";
            dataGridView_Commands.Columns[CommandsColumns.Codomain.ToString()].DataPropertyName = "Codomain";
            dataGridView_Commands.Columns[CommandsColumns.Pattern.ToString()].DataPropertyName = "Pattern";
            // Binding fills the Code, Description, Codomain and Pattern columns. The Insert button
            // column has no bound value and keeps its designer position as column 0.
            dataGridView_Commands.DataSource = bindingList;
        }

        private void dataGridView_Commands_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click is handled only in the Insert column, not on the header row (RowIndex -1),
            // and only while some cell of the rule grid is selected. The first selected cell
            // decides which rule row receives the command.
            if (e.ColumnIndex == dataGridView_Commands.Columns[CommandsColumns.Insert.ToString()].Index &&
                e.RowIndex >= 0 &&
                dataGridView_Javascript.SelectedCells.Count > 0)
            {
                // The Code cell's value is the key back into allRegexEntries. The rule row's
                // Description cell then receives that command text, replacing any instruction it
                // held before.
                dataGridView_Javascript.Rows[dataGridView_Javascript.SelectedCells[0].RowIndex].Cells[JavascriptColumns.Description.ToString()].Value = allRegexEntries[dataGridView_Commands[CommandsColumns.Code.ToString(), e.RowIndex].Value.ToString()].Command;
                // Marks the edit as pending so the grid treats the programmatic value like a user
                // edit; the script is then rebuilt right away.
                dataGridView_Javascript.NotifyCurrentCellDirty(true);
                createJavascriptText();
            }
            
        }
        /// <summary>
        /// Writes the script to %AppData%\Vision Configurator\tmp\.rules.PFCustom.js, with button
        /// text first and rule text second. The separating newline is written only when both parts
        /// are non-empty. SendJavascriptFile rebuilds the same path and name, so both must change
        /// together.
        /// </summary>
        private void omniButton_DateiErzeugen_Click(object sender, EventArgs e)
        {
            string tmpfolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string javatmp = ".rules.PFCustom.js"; // javascript

            // The separators are written as backslashes, so the path is built in Windows form.
            // SendJavascriptFile builds the same string independently.
            tmpfolder += @"\Vision Configurator\tmp";
            if (!Directory.Exists(tmpfolder))
            {
                try
                {
                    // CreateDirectory also creates any missing parent folders. If it fails, the
                    // send is abandoned before any file is written or the worker starts.
                    Directory.CreateDirectory(tmpfolder);
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(this, "Error creating file: " + ex.Message, Brandlabels.SoftwareName, MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    return;
                }
            }
            tmpfolder += @"\";

            StreamWriter myWriter = null;
            try
            {
                // Passing false overwrites a file left by an earlier send instead of appending to
                // it.
                myWriter = new StreamWriter(tmpfolder + javatmp, false);

                string buttonText = createButtonsText();
                string functionText = createFunctionText();
                myWriter.Write(buttonText);
                if (buttonText != string.Empty && functionText != string.Empty)
                    myWriter.WriteLine();
                myWriter.Write(functionText);
            }
            catch (Exception ex)
            {
                MessageBoxExManager.Show(this, "Error creating file: " + ex.Message, Brandlabels.SoftwareName, MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                return;
            }
  
            // Closing flushes the buffered text to disk. This must happen before RunWorkerAsync
            // below, because the worker reopens and reads the same file.
            if (myWriter != null)
                myWriter.Close();

            // The worker starts before the modal message form opens, because ShowDialog blocks
            // this thread until RunWorkerCompleted closes the form.
            _backgroundWorker.RunWorkerAsync(StatusType.SendFile);
            showMessageForm("sende_datei_an_sensor");
        }

        /// <summary>
        /// überträgt das erzeugte Javscript ans Gerät
        /// </summary>
        private bool SendJavascriptFile()
        {
            // Starts false. It can only become true through the reply to the '1' command sent
            // next.
            bool dataWasSent = false;
            string tmpfolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Vision Configurator\tmp\";
            string javatmp = ".rules.PFCustom.js";
            // Löschen aller Custom Rules
            dataWasSent = Connection.SendCommandDataBlocking('1', string.Empty);

            // The file goes out in 240-byte chunks. For example, a 600-byte file becomes packets
            // of 240, 240 and 120 bytes. Each chunk is decoded with Encoding.Default, the system
            // ANSI code page.
            FileStream javascriptFile = null;
            try
            {
                // A missing file throws here, which skips both the chunk loop and the final '5'
                // command.
                javascriptFile = new FileStream(tmpfolder + javatmp, FileMode.Open);
                int sendreadvalue = 0;
                // One buffer is reused for every chunk. GetString decodes only the bytes just
                // read, so leftovers from a longer earlier chunk are never sent.
                byte[] chunk = new byte[240];
                // Progress is counted by the bytes each Read actually returned, not by 240 per
                // pass, so the final shorter chunk ends the loop exactly at the file length.
                while (sendreadvalue < javascriptFile.Length)
                {
                    int read = javascriptFile.Read(chunk, 0, 240);
                    string str = Encoding.Default.GetString(chunk, 0, read);
                    // Each chunk goes out with command '2' and no wait for a reply, so the chunks
                    // are queued back to back.
                    Connection.SendCommandDataNonBlocking('2', str);
                    sendreadvalue += read;
                }
                // The returned value combines only the '1' and '5' replies; the non-blocking chunk
                // sends do not contribute. If an exception leaves the loop early, the '5' step is
                // skipped and the result reflects only the '1' reply.
                dataWasSent &= Connection.SendCommandDataBlocking('5', javatmp);
 
            }
            catch{}
            finally
            {
                if (javascriptFile != null)
                    javascriptFile.Close();
            }
            try
            {
                // The temp file is removed after every attempt, successful or not. A failed delete
                // is ignored and the file is overwritten on the next send.
                File.Delete(tmpfolder + javatmp);
            }
            catch { }

            return dataWasSent;
        }

        /// <summary>
        /// Produces the text for a printable control code. The fixed byte sequences are placed
        /// around the same button and rule text written by omniButton_DateiErzeugen_Click, followed
        /// by the file name. omniButton_SteuercodeAusDatei_Click uses identical framing, so any
        /// change to these sequences belongs in both places. createJavascriptText stores the result
        /// in javascriptText.
        /// </summary>
        public string createControlCodeText()
        {
            byte[] start = { 0x01, 0x58, 0x1d, 0x02, 0x31, 0x04, 0x01, 0x58, 0x1d, 0x02, 0x32 };
            byte[] code = { 0x04, 0x01, 0x58, 0x1d, 0x02, 0x33, 0x01, 0x01, 0x04, 0x01, 0x58, 0x1d, 0x02, 0x35 };
            byte[] ende = { 0x00, 0x04, 0x01, 0x58, 0x1d, 0x02, 0x5a, 0x04 };
            // Button text comes first and rule text second, in the same order used for the file
            // written by omniButton_DateiErzeugen_Click.
            string buttonText = createButtonsText();
            string functionText = createFunctionText();
            string control = string.Empty;
            control += Encoding.Default.GetString(start);
            control += buttonText;
            if (buttonText != string.Empty && functionText != string.Empty)
                control += "\n";
            control += functionText;
            control += Encoding.Default.GetString(code);
            // The file name sits between the code and ende sequences. It is the same name that
            // SendJavascriptFile passes with '5' and that the reset sends with '9'.
            control += ".rules.PFCustom.js";
            control += Encoding.Default.GetString(ende);
            return control;
        }

        /// <summary>
        /// Funktion erzeugt den Tastencode für das Javascript
        /// </summary>
        /// <returns></returns>
        private string createButtonsText()
        {
            // Starts empty. With all three buttons at their defaults and none using a script
            // value, the result stays empty, and callers then leave out the separating newline.
            string buttonText = string.Empty;
            // Only a button changed from its default emits a reader.writeSetting call, so the
            // script leaves default settings untouched. For example, an upper button value of 6
            // gives reader.writeSetting(0x3A,"6");.
            if (CyririoParameters.Instance.obereTaste.Value != CyririoParameters.Instance.obereTaste.Default)
            {
                buttonText += string.Format("reader.writeSetting(0x3A,\"{0}\");", CyririoParameters.Instance.obereTaste.Value.ToString());
            }
            if (CyririoParameters.Instance.untereTaste.Value != CyririoParameters.Instance.untereTaste.Default)
            {
                buttonText += string.Format("reader.writeSetting(0x39,\"{0}\");", CyririoParameters.Instance.untereTaste.Value.ToString());
            }
            if (CyririoParameters.Instance.beideTasten.Value != CyririoParameters.Instance.beideTasten.Default)
            {
                buttonText += string.Format("reader.writeSetting(0x3B,\"{0}\");", CyririoParameters.Instance.beideTasten.Value.ToString());
            }

            // The event numbers tested in the generated script are the same values the combo
            // handlers store for index 8, so each button answers only to its own number.
            if (CyririoParameters.Instance.obereTaste.Value == 25 ||
                CyririoParameters.Instance.untereTaste.Value == 26 ||
                CyririoParameters.Instance.beideTasten.Value == 27)
            {
                // One rules_onEvent function is generated when at least one button uses its script
                // value, with one if-block per such button and nothing for the others.
                buttonText += "rules_onEvent=function(n)";
                buttonText += "{";
                if (CyririoParameters.Instance.obereTaste.Value == 25)
                {
                    string ot = textBox_ObereTaste.Text;
                    FormSpecialSigns.ReplaceSpecialCharsWithFormat(ref ot);
                    buttonText += "if(n==25)";
                    buttonText += "{";
                    // For example, upper-button text ABC without special characters becomes
                    // if(n==25){comm.sendPacket('z',"ABC");} inside the generated function.
                    buttonText += string.Format("comm.sendPacket('z',\"{0}\");", ot);
                    buttonText += "}";
                }
                if (CyririoParameters.Instance.untereTaste.Value == 26)
                {
                    string ut = textBox_UntereTaste.Text;
                    FormSpecialSigns.ReplaceSpecialCharsWithFormat(ref ut);
                    buttonText += "if(n==26)";
                    buttonText += "{";
                    buttonText += string.Format("comm.sendPacket('z',\"{0}\");", ut);
                    buttonText += "}";
                }
                if (CyririoParameters.Instance.beideTasten.Value == 27)
                {
                    string bt = textBox_BeideTasten.Text;
                    FormSpecialSigns.ReplaceSpecialCharsWithFormat(ref bt);
                    buttonText += "if(n==27)";
                    buttonText += "{";
                    buttonText += string.Format("comm.sendPacket('z',\"{0}\");", bt);
                    buttonText += "}";
                }
                buttonText += "}";
            }
                
            return buttonText;
        }

        /// <summary>
        /// Funktion erzeugt die Funktionen für das Javascript
        /// inkl. Rückgabe aller Commands
        /// </summary>
        /// <returns></returns>
        private String createFunctionText()
        {
            // Stays empty when no rule passed the check, in which case callers emit only the
            // button text and no rules_onDecode function.
            string functionText = string.Empty;
            if (_allCommands.Count > 0)
            {
                // The generated function receives d, lets the command lines work on it in order
                // and returns it, as the closing return d; shows.
                functionText += "rules_onDecode=function(d)";
                functionText += "{";
                // od is assigned before any command line runs. It is declared when a rule reads
                // from the original data, either through a FromOriginal command type or through a
                // non-empty original-code prefix.
                if (allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterStringFromOriginal) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputXCharsAfterStringFromOriginal) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.AppendAllCharsBetweenCharAndCharFromOriginal))
                {
                    functionText += "var od=d.data;";
                }
                else
                {
                    for (int i = 0; i < _allCommands.Count; i++)
                    {
                        if (_allCommands[i].CodePrefix != string.Empty)
                        {
                            functionText += "var od=d.data;";
                            break;
                        }
                    }
                }
                // p is declared only when a search-based command type is present.
                if (allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputAllCharsBeforeString) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterString) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputXCharsAfterString) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputAllCharsBetweenCharAndChar) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterStringFromOriginal) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.OutputXCharsAfterStringFromOriginal) ||
                    allCommandsIncludes(OhvJavascriptCommands.CommandTypes.AppendAllCharsBetweenCharAndCharFromOriginal))
                {
                    functionText += "var p;";
                }
                for (int i = 0; i < _allCommands.Count; i++)
                {
                    // Command lines are emitted in grid order, which is also the order the preview
                    // applies them. Special characters are converted into their script notation
                    // first.
                    string fText = _allCommands[i].CommandLine;
                    FormSpecialSigns.ReplaceSpecialCharsWithFormat(ref fText);
                    functionText += fText;
                }
                // The return is emitted after all command lines, so a rule that does not apply
                // leaves d as the previous lines left it.
                functionText += "return d;";
                functionText += "}";
            }
            return functionText;
        }

        /// <summary>
        /// The text shown below the control code lists each button that differs from its default,
        /// plus its custom text when it uses its script value. It then lists one line per valid
        /// rule, preceded by its symbology and prefix conditions.
        /// </summary>
        private void omniButton_CodeErzeugen_Click(object sender, EventArgs e)
        {
            // The using block disposes the form as soon as its modal dialog closes.
            using (FormShowControlCode frmCode = new FormShowControlCode())
            {
                // Builds the code afresh instead of reading javascriptText, so it always reflects
                // the current buttons and rule list.
                frmCode.CodeText = createControlCodeText();
                if (CyririoParameters.Instance.obereTaste.Value != CyririoParameters.Instance.obereTaste.Default)
                { 
                    // Uses the combo box's display text, so the listing names the option as the
                    // user sees it rather than the stored number.
                    frmCode.UnderlineText += Language.getTranslation("obere_taste") + ": " + omniComboBox_ObereTaste.SelectedItem.ToString();
                    if (CyririoParameters.Instance.obereTaste.Value == 25)
                    {
                        // The custom text is shown exactly as typed, without the special-character
                        // conversion applied when the script is generated.
                        frmCode.UnderlineText += ": " + textBox_ObereTaste.Text;
                    }
                    frmCode.UnderlineText += "\n";
                }
                if (CyririoParameters.Instance.untereTaste.Value != CyririoParameters.Instance.untereTaste.Default)
                { 
                    frmCode.UnderlineText += Language.getTranslation("untere_taste") + ": " + omniComboBox_UntereTaste.SelectedItem.ToString();
                    if (CyririoParameters.Instance.untereTaste.Value == 26)
                    {
                        frmCode.UnderlineText += ": " + textBox_UntereTaste.Text;
                    }
                    frmCode.UnderlineText += "\n";
                }
                if (CyririoParameters.Instance.beideTasten.Value != CyririoParameters.Instance.beideTasten.Default)
                { 
                    frmCode.UnderlineText += Language.getTranslation("beide_tasten") + ": " + omniComboBox_BeideTasten.SelectedItem.ToString();
                    if (CyririoParameters.Instance.beideTasten.Value == 27)
                    {
                        frmCode.UnderlineText += ": " + textBox_BeideTasten.Text;
                    }
                    frmCode.UnderlineText += "\n";
                }
                for (int i = 0; i < _allCommands.Count; i++)
                {
                    // All conditions of one rule share a line. For example, a rule with a
                    // symbology, original prefix AB and current prefix C lists "If code is type
                    // …", "If original code starts with AB" and "If current code starts with C",
                    // followed by its description.
                    if (_allCommands[i].CodeSymbology != OhvJavascriptCommands.Codesymbologies.none)
                        frmCode.UnderlineText += "If code is type " + _allCommands[i].CodeSymbology.ToString() + " ";

                    if (_allCommands[i].CodePrefix != string.Empty)
                        frmCode.UnderlineText += "If original code starts with " + _allCommands[i].CodePrefix + " ";

                    if (_allCommands[i].CurrentPrefix != string.Empty)
                        frmCode.UnderlineText += "If current code starts with " + _allCommands[i].CurrentPrefix + " ";

                    // The description comes from the checked command object in _allCommands, so
                    // rows that failed the check never appear in this listing.
                    frmCode.UnderlineText += _allCommands[i].Description + "\n";
                }
                frmCode.ShowDialog(this);
            }

        }

        /// <summary>
        /// After confirmation, deletes the rule file on the sensor with '9'. The buttons are then
        /// reset to their defaults locally and on the sensor, and the rule grid is cleared, even
        /// when the delete reply failed.
        /// </summary>
        private void omniButton_SensorZuruecksetzen_Click(object sender, EventArgs e)
        {
            // Nothing is deleted or reset unless the user answers Yes.
            if (MessageBoxExManager.Show(this, Language.getTranslation("sollen_aktuelle_leseregeln_zurueckgesetzt_werden"),
                                Language.getTranslation("frage"),
                                MessageBoxExButtons.YesNo,
                                MessageBoxExIcon.Help) == DialogResult.Yes)
            {
                if (!Connection.SendCommandDataBlocking('9', ".rules.PFCustom.js"))
                    MessageBoxExManager.Show(this, "Error deleting file on sensor, please try again", Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);

                // The defaults are written back before setValues, so the combo boxes show them.
                // sendValues then pushes the three registers with blocking calls.
                CyririoParameters.Instance.obereTaste.Value = CyririoParameters.Instance.obereTaste.Default;
                CyririoParameters.Instance.untereTaste.Value = CyririoParameters.Instance.untereTaste.Default;
                CyririoParameters.Instance.beideTasten.Value = CyririoParameters.Instance.beideTasten.Default;
                setValues();
                sendValues();
                // Clearing the rows leaves the grid's new row; RowsAdded presets its Symbology
                // again.
                dataGridView_Javascript.Rows.Clear();
            }

        }
        /// <summary>
        /// Builds a control code that resets the sensor without a connection. Each command is
        /// framed by the start and stop bytes. It sets the three button registers to their
        /// defaults, deletes the rule file three times, and ends with W and Z, the same pair
        /// SensorNeuStarten sends.
        /// </summary>
        private void omniButton_PerSteuercodeZuruecksetzen_Click(object sender, EventArgs e)
        {
            // Each command is framed as start, command text, stop. The four start bytes and one
            // stop byte are reused for every line below.
            byte[] start = { 0x01, 0x58, 0x1d, 0x02 };
            byte[] stop = { 0x04 };

            string controlText = string.Empty;
            // Here the default value follows the register text directly, for example P(39) and
            // then the value, with no '#' between them. The lower button comes first, then upper,
            // then both.
            controlText += Encoding.Default.GetString(start) + "P(39)" + CyririoParameters.Instance.untereTaste.Default.ToString() + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "P(3A)" + CyririoParameters.Instance.obereTaste.Default.ToString() + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "P(3B)" + CyririoParameters.Instance.beideTasten.Default.ToString() + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "9.rules.PFCustom.js" + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "9.rules.PFCustom.js" + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "9.rules.PFCustom.js" + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "W" + Encoding.Default.GetString(stop);
            controlText += Encoding.Default.GetString(start) + "Z" + Encoding.Default.GetString(stop);

            using (FormShowControlCode frmCode = new FormShowControlCode())
            {
                // The text is only displayed in FormShowControlCode; nothing is sent to the sensor
                // by this handler.
                frmCode.CodeText = controlText;
                frmCode.UnderlineText = "Reset PFCustom File";
                frmCode.ShowDialog(this);
            }
        }

        /// <summary>
        /// Wraps an arbitrary .js file, unchecked, in the same framing createControlCodeText uses.
        /// The filter on the shared open dialog is overwritten here, and
        /// omniButton_SkriptOeffnen_Click sets its own filter before use.
        /// </summary>
        private void omniButton_SteuercodeAusDatei_Click(object sender, EventArgs e)
        {
            // Opens in the folder last used by any of the open or save dialogs in this panel.
            openFileDialog.InitialDirectory = VCSettings.Instance.FilePath;
            openFileDialog.Filter = "Javascript (*.js)|*.js";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string programAsV400 = string.Empty;
                StreamReader myReader = null;
                try
                {
                    // StreamReader recognises a byte-order mark and otherwise reads the file as
                    // UTF-8, and the whole file is read into one string.
                    myReader = new StreamReader(openFileDialog.FileName);
                    programAsV400 = myReader.ReadToEnd();
                    // The folder is remembered only after the file was read successfully; a failed
                    // read returns before this point.
                    VCSettings.Instance.FilePath = Path.GetDirectoryName(openFileDialog.FileName);
                    VCSettings.SaveParameters();
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(this, "Error loading file: " + ex.Message, Brandlabels.SoftwareName, MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    return;
                }

                if (myReader != null)
                    myReader.Close();

                using (FormShowControlCode frmCode = new FormShowControlCode())
                {
                    // The same three sequences as in createControlCodeText. The file content takes
                    // the place of the generated button and rule text, and no separator is added.
                    byte[] start = { 0x01, 0x58, 0x1d, 0x02, 0x31, 0x04, 0x01, 0x58, 0x1d, 0x02, 0x32 };
                    byte[] code = { 0x04, 0x01, 0x58, 0x1d, 0x02, 0x33, 0x01, 0x01, 0x04, 0x01, 0x58, 0x1d, 0x02, 0x35 };
                    byte[] ende = { 0x00, 0x04, 0x01, 0x58, 0x1d, 0x02, 0x5a, 0x04 };
                    string controlText = string.Empty;
                    controlText += Encoding.Default.GetString(start);
                    controlText += programAsV400;
                    controlText += Encoding.Default.GetString(code);
                    controlText += ".rules.PFCustom.js";
                    controlText += Encoding.Default.GetString(ende);
                    frmCode.CodeText = controlText;
                    // SafeFileName is the bare file name without its folder, shown beneath the
                    // code.
                    frmCode.UnderlineText = openFileDialog.SafeFileName;
                    frmCode.ShowDialog(this);
                }
            }
        }


        /// <summary>
        /// The restart runs on the worker thread, and the modal message form stays up until
        /// RunWorkerCompleted closes it.
        /// </summary>
        private void omniButton_SensorNeuStarten_Click(object sender, EventArgs e)
        {
            _backgroundWorker.RunWorkerAsync(StatusType.RestartSensor);
            showMessageForm("starte_sensor_neu");
        }

        /// <summary>
        /// Runs on the worker thread. It sends W and Z, then polls with '&gt;' "restarted" up to
        /// ten times, one second apart, so waiting is bounded by about ten seconds. On success it
        /// reloads all parameters.
        /// </summary>
        private bool SensorNeuStarten()
        {
            // Starts true, so that each following &= can only lower it.
            bool dataWasSent = true;
            dataWasSent &= Connection.SendCommandDataBlocking('W', string.Empty);
            dataWasSent &= Connection.SendCommandDataBlocking('Z', string.Empty);


            bool restarted = false;
            int i = 0;
            // i counts the attempts made. For example, a reply on the third attempt stops the loop
            // with restarted true and i equal to 3.
            for (; !restarted && i < 10; i++)
            {
                // The one-second sleep follows every attempt, including a successful one.
                restarted = Connection.SendCommandDataBlocking('>', "restarted");
                System.Threading.Thread.Sleep(1000);
            }
            // i reaches 10 only when the loop ran all ten attempts.
            if (i == 10)
                dataWasSent = false;

            if (restarted)
            {
                string receivedString;
                // The ',' command returns its reply through receivedString, which is then handed
                // to CyririoParameters.setData.
                dataWasSent &= Connection.SendCommandDataBlocking(',', string.Empty, out receivedString);
                // The raw reply is prefixed with "mahdata" before it is passed to
                // CyririoParameters.setData.
                receivedString = "mahdata" + receivedString;
                CyririoParameters.setData(receivedString);
            }
            return dataWasSent;
        }

        /// <summary>
        /// erzeugt den Quelltext anhand der im DataGridView angegebenen Befehle
        /// </summary>
        private void createJavascriptText()
        {
            
            // Cleared on every call, so rules from a previous build never survive into this one.
            _allCommands.Clear();
            // Emptied before the rows are processed and set again once the valid rules are known.
            CyririoParameters.Instance.javascriptText.Value = string.Empty;
            // Starts true; the combination below can only keep it true or turn it false.
            bool allCommandsValid = true;
            bool isCommandValid = false;
            // The preview restarts from the raw sample on every call, so rules are never applied
            // to an already processed text.
            label_AusgabeText.Text = textBox_BeispielEingabe.Text;
            // Rows are visited in the order of the rows collection, which sets the rule order for
            // both the preview and the generated script.
            foreach (DataGridViewRow row in dataGridView_Javascript.Rows)
            {
                // A row with a null Description is skipped entirely, which covers the grid's blank
                // new row.
                if (row.Cells[JavascriptColumns.Description.ToString()].Value != null &&
                    row.Cells[JavascriptColumns.Symbology.ToString()].Value != null)
                {
                    string description = row.Cells[JavascriptColumns.Description.ToString()].Value.ToString();
                    // The cast relies on the cell holding a Codesymbologies value. The
                    // constructor, RowsAdded, the UserAddedRow handler and the load routine all
                    // put one there.
                    OhvJavascriptCommands.Codesymbologies codesymbology = (OhvJavascriptCommands.Codesymbologies)row.Cells[JavascriptColumns.Symbology.ToString()].Value;
                    // A null prefix means no condition and becomes an empty string, which any text
                    // starts with.
                    string prefix = row.Cells[JavascriptColumns.Prefix.ToString()].Value == null ? string.Empty : row.Cells[JavascriptColumns.Prefix.ToString()].Value.ToString();
                    string currentPrefix = row.Cells[JavascriptColumns.CurrentPrefix.ToString()].Value == null? string.Empty : row.Cells[JavascriptColumns.CurrentPrefix.ToString()].Value.ToString();

                    OhvJavascriptCommands.Commands validCommand;
                    // Rows that fail the check stay out of _allCommands and never reach the script
                    // or the preview.
                    isCommandValid = OhvJavascriptCommands.CheckCommand(codesymbology, prefix, currentPrefix, description, out validCommand);
                    if (isCommandValid)
                    {
                        _allCommands.Add(validCommand);
                    }

                    // && binds tighter than ||, so this reads (ok && valid) || (ok && description
                    // empty). Once any non-empty invalid row is seen, the flag stays false for all
                    // later rows.
                    allCommandsValid = allCommandsValid && isCommandValid || (allCommandsValid && description == string.Empty);
                    // Wenn eine nicht angegebene Zeile auftaucht, soll trz. gesendet werden
                }
            }
            // Sending also requires the online state; generating a control code needs only valid
            // rules.
            omniButton_AnSensorSenden.Enabled = allCommandsValid && _isOnline;
            omniButton_CodeErzeugen.Enabled = allCommandsValid;

            // Stored whether or not all rows are valid; rows that failed the check are simply
            // absent from the stored script.
            CyririoParameters.Instance.javascriptText.Value = createControlCodeText();
            // str is the sample exactly as typed and plays the role of the original code, while
            // the label text is the current code after earlier rules. CodePrefix is always tested
            // against str and CurrentPrefix against the current text. An empty prefix matches
            // everything, because StartsWith("") is true.
            string str = label_AusgabeText.Text;
            foreach (OhvJavascriptCommands.Commands command in _allCommands)
            {
                try
                {
                    // Every case first tests both prefixes, so a rule whose prefixes do not match
                    // leaves the preview as it was.
                    switch (command.CommandType)
                    {
                        // Parameter1 is the start index and Parameter2 the end index, exclusive,
                        // with the length clamped to what remains. For example, "123456789" with 2
                        // and 5 gives "345".
                        case OhvJavascriptCommands.CommandTypes.Substring:
                            // A start index past the end of the text makes the length argument
                            // negative, Substring throws, and the catch clears the preview.
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                label_AusgabeText.Text = label_AusgabeText.Text.Substring(int.Parse(command.Parameter1), Math.Min(int.Parse(command.Parameter2) - int.Parse(command.Parameter1), label_AusgabeText.Text.Length - int.Parse(command.Parameter1)));
                            break;
                        // For example, "123456789" with 3 gives "456789".
                        case OhvJavascriptCommands.CommandTypes.SubstringAll:
                            // A start equal to the text length gives an empty text, and a larger
                            // start throws and clears the preview.
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                label_AusgabeText.Text = label_AusgabeText.Text.Substring(int.Parse(command.Parameter1));
                            break;
                        // Keeps the text before index Parameter1 and the text from index
                        // Parameter2 on, with Parameter2 clamped to the length. For example,
                        // "123456789" with 2 and 5 gives "126789".
                        case OhvJavascriptCommands.CommandTypes.DeleteString:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                label_AusgabeText.Text = label_AusgabeText.Text.Substring(0, int.Parse(command.Parameter1)) + label_AusgabeText.Text.Substring(Math.Min(int.Parse(command.Parameter2), label_AusgabeText.Text.Length));
                            break;
                        // Inserts Parameter2 at index Parameter1. An index past the end throws,
                        // and the catch below clears the preview.
                        case OhvJavascriptCommands.CommandTypes.InputString:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                label_AusgabeText.Text = label_AusgabeText.Text.Insert(int.Parse(command.Parameter1), command.Parameter2);
                            break;
                        // Inserts Parameter1 directly after the first occurrence of Parameter2,
                        // and leaves the text unchanged when Parameter2 is empty or absent. For
                        // example, "123456789" with "X" and "34" gives "1234X56789".
                        case OhvJavascriptCommands.CommandTypes.InsertAfterString:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                // IndexOf returns 0 for an empty search string, which is why the
                                // empty check below is needed to stop an insert at the very start.
                                int index = label_AusgabeText.Text.IndexOf(command.Parameter2);
                                if (command.Parameter2 != string.Empty && index >= 0)
                                    label_AusgabeText.Text = label_AusgabeText.Text.Insert(index + command.Parameter2.Length, command.Parameter1);
                            }
                            break;
                        // Replaces the whole current text with Parameter1.
                        case OhvJavascriptCommands.CommandTypes.OutputStringOutput:
                            // For example, "123" with "OK" gives "OK".
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                label_AusgabeText.Text = command.Parameter1;
                            break;
                        // Takes the text between the first Parameter1 and the next Parameter2
                        // after it, otherwise empties the preview. The end marker must not close
                        // the text. For example, "A12B3" with "A" and "B" gives "12", while "A12B"
                        // gives an empty result.
                        case OhvJavascriptCommands.CommandTypes.OutputAllCharsBetweenCharAndChar:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                // When Parameter1 is missing, startIndex is -1. The check below
                                // then fails and the preview is emptied.
                                int startIndex = label_AusgabeText.Text.IndexOf(command.Parameter1);
                                // The search for the end marker starts just past the start marker
                                // so the two cannot overlap. For example, "AB12B3" with "AB" and
                                // "B" searches from index 2, finds index 4 and gives "12".
                                int endIndex = label_AusgabeText.Text.IndexOf(command.Parameter2, startIndex + command.Parameter1.Length);

                                if (startIndex >= 0 && endIndex >= startIndex + command.Parameter1.Length && (endIndex + command.Parameter2.Length) < label_AusgabeText.Text.Length)
                                {
                                    label_AusgabeText.Text = label_AusgabeText.Text.Substring(startIndex + command.Parameter1.Length, endIndex - startIndex - command.Parameter1.Length);
                                }
                                else
                                    label_AusgabeText.Text = string.Empty;
                            }
                            break;
                        // Applies the same search to the original sample and appends the found
                        // part to the current text. When nothing is found, the current text is
                        // left unchanged rather than cleared.
                        case OhvJavascriptCommands.CommandTypes.AppendAllCharsBetweenCharAndCharFromOriginal:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                string referenceString = str;
                                int startIndex = referenceString.IndexOf(command.Parameter1);
                                int endIndex = referenceString.IndexOf(command.Parameter2, startIndex + command.Parameter1.Length);

                                if (startIndex >= 0 && endIndex >= startIndex + command.Parameter1.Length && (endIndex + command.Parameter2.Length) < referenceString.Length)
                                {
                                    label_AusgabeText.Text += referenceString.Substring(startIndex + command.Parameter1.Length, endIndex - startIndex - command.Parameter1.Length);
                                }
                            }
                            break;
                        // Keeps everything before the first occurrence of Parameter1, and empties
                        // the preview when it is absent. For example, "123456789" with "45" gives
                        // "123".
                        case OhvJavascriptCommands.CommandTypes.OutputAllCharsBeforeString:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                // An empty Parameter1 is always contained and found at index 0,
                                // which gives an empty preview.
                                if (label_AusgabeText.Text.Contains(command.Parameter1))
                                    label_AusgabeText.Text = label_AusgabeText.Text.Substring(0, label_AusgabeText.Text.IndexOf(command.Parameter1));
                                else
                                    label_AusgabeText.Text = string.Empty;
                            }
                            break;
                        // Both variants share the search and cut; only the X variant trims the
                        // result afterwards.
                        case OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterString:
                        case OhvJavascriptCommands.CommandTypes.OutputXCharsAfterString:
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                if (label_AusgabeText.Text.Contains(command.Parameter1))
                                {
                                    // Splitting and joining every part after the first drops
                                    // everything up to the first match and also removes every
                                    // later occurrence of Parameter1. For example, "12A34A56" with
                                    // "A" gives "3456".
                                    string[] splitted = label_AusgabeText.Text.Split(new string[] { command.Parameter1 }, StringSplitOptions.None);
                                    label_AusgabeText.Text = string.Empty;
                                    for (int i = 1; i < splitted.Length; i++)
                                        label_AusgabeText.Text += splitted[i];
                                    if (command.CommandType == OhvJavascriptCommands.CommandTypes.OutputXCharsAfterString)
                                    { 
                                        // Keeps the first Parameter2 characters. Remove throws
                                        // when fewer remain, and the catch then clears the
                                        // preview.
                                        label_AusgabeText.Text = label_AusgabeText.Text.Remove(int.Parse(command.Parameter2));
                                    }
                                }
                                else
                                    label_AusgabeText.Text = string.Empty;
                            }
                            break;
                        case OhvJavascriptCommands.CommandTypes.OutputAllCharsAfterStringFromOriginal:
                        case OhvJavascriptCommands.CommandTypes.OutputXCharsAfterStringFromOriginal:
                            // Unlike the other cases, the original sample must contain Parameter1
                            // as part of the condition, so when it does not, the current text is
                            // left as is.
                            if (str.StartsWith(command.CodePrefix) &&
                                label_AusgabeText.Text.StartsWith(command.CurrentPrefix) &&
                                str.Contains(command.Parameter1))
                            {
                                // Splits the original sample, not the current text, and appends
                                // the pieces. preTextLen marks where the appended part starts, so
                                // the X variant trims only that part, and only when it is longer
                                // than Parameter2.
                                string[] splitted = str.Split(new string[] { command.Parameter1 }, StringSplitOptions.None);
                                int preTextLen = label_AusgabeText.Text.Length;
                                for (int i = 1; i < splitted.Length; i++)
                                    label_AusgabeText.Text += splitted[i];
                                // For example, current text "AB" and original "12X345" with "X"
                                // and 2 first append "345" to give "AB345". Because 5 is more than
                                // 2 + 2, the text is cut at 4, leaving "AB34".
                                if (command.CommandType == OhvJavascriptCommands.CommandTypes.OutputXCharsAfterStringFromOriginal &&
                                    label_AusgabeText.Text.Length > preTextLen + int.Parse(command.Parameter2))
                                { 
                                    label_AusgabeText.Text = label_AusgabeText.Text.Remove(preTextLen + int.Parse(command.Parameter2));
                                }
                            }
                            break;
                        // Replaces the current text with Parameter2 when it contains Parameter1
                        // anywhere; otherwise it is left as is.
                        case OhvJavascriptCommands.CommandTypes.OutputStringStringDep:
                                // For example, "123" with "2" and "OK" gives "OK", while "123"
                                // with "9" keeps "123".
                                if(str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                    label_AusgabeText.Text = label_AusgabeText.Text.Contains(command.Parameter1) ?
                                        command.Parameter2 : label_AusgabeText.Text;
                            break;
                        // An exact match with Parameter1 gives Parameter2, and anything else gives
                        // Parameter3.
                        case OhvJavascriptCommands.CommandTypes.Matchcode:
                            // For example, "123" with "123", "A" and "B" gives "A", and "124"
                            // gives "B".
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                    label_AusgabeText.Text = label_AusgabeText.Text == command.Parameter1 ?
                                        command.Parameter2 : command.Parameter3;
                            break;
                        // Keeps the last Parameter1 characters. A count larger than the text
                        // throws, and the catch clears the preview.
                        case OhvJavascriptCommands.CommandTypes.SubstringLength:
                            // For example, "123456789" with 3 gives "789".
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                    label_AusgabeText.Text = label_AusgabeText.Text.Substring(label_AusgabeText.Text.Length - int.Parse(command.Parameter1));
                            break;
                        // Drops the last Parameter1 characters, clamped so the result is at worst
                        // empty.
                        case OhvJavascriptCommands.CommandTypes.DeleteLength:
                            // For example, "123456789" with 3 gives "123456", and with 20 gives an
                            // empty text instead of throwing.
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                    label_AusgabeText.Text = label_AusgabeText.Text.Substring(0, Math.Max(label_AusgabeText.Text.Length-int.Parse(command.Parameter1), 0));
                            break;
                        // Keeps the text from the first occurrence of Parameter1 on, including the
                        // match. For example, "123456789" with "45" gives "456789".
                        case OhvJavascriptCommands.CommandTypes.DeleteBefore:
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix) &&
                                    label_AusgabeText.Text.IndexOf(command.Parameter1) >=0)
                                    label_AusgabeText.Text = label_AusgabeText.Text.Substring(label_AusgabeText.Text.IndexOf(command.Parameter1));
                            break;
                        // Keeps the text up to and including the first occurrence of Parameter1.
                        // For example, "123456789" with "45" gives "12345".
                        case OhvJavascriptCommands.CommandTypes.DeleteAfter:
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix) &&
                                    label_AusgabeText.Text.IndexOf(command.Parameter1) >=0)
                                label_AusgabeText.Text = label_AusgabeText.Text.Substring(0, label_AusgabeText.Text.IndexOf(command.Parameter1) + command.Parameter1.Length);
                            break;
                        // Replaces only the first occurrence.
                        case OhvJavascriptCommands.CommandTypes.Replace:
                            // Remove and Insert work at the same index. For example, "1212" with
                            // "1" and "X" gives "X212".
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                int ocstart = label_AusgabeText.Text.IndexOf(command.Parameter1);
                                if (ocstart >= 0)
                                {
                                    label_AusgabeText.Text = label_AusgabeText.Text.Remove(ocstart, command.Parameter1.Length);
                                    label_AusgabeText.Text = label_AusgabeText.Text.Insert(ocstart, command.Parameter2);
                                }
                            }
                            break;
                        // Removes only the first occurrence.
                        case OhvJavascriptCommands.CommandTypes.DeleteSubstring:
                            // For example, "1212" with "21" finds index 1 and gives "12".
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                int ocstart = label_AusgabeText.Text.IndexOf(command.Parameter1);
                                if (ocstart >= 0)
                                    label_AusgabeText.Text = label_AusgabeText.Text.Remove(ocstart, command.Parameter1.Length);
                            }
                            break;
                        // Replaces every occurrence from index Parameter3 on and leaves the part
                        // before it untouched. For example, "1212" with "1", "X" and 2 gives
                        // "12X2".
                        case OhvJavascriptCommands.CommandTypes.ReplaceAll:
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                            {
                                // A start index beyond the text length throws in Substring, and
                                // the catch clears the preview.
                                int start = int.Parse(command.Parameter3);
                                string stringStart = label_AusgabeText.Text.Substring(0, start);
                                string stringEnd = label_AusgabeText.Text.Substring(start);
                                stringEnd = stringEnd.Replace(command.Parameter1, command.Parameter2);
                                label_AusgabeText.Text = stringStart + stringEnd;
                            }
                            break;
                        // Needs no search. For example, "123" with "X" gives "123X".
                        case OhvJavascriptCommands.CommandTypes.Append:
                            if (str.StartsWith(command.CodePrefix) &&
                                    label_AusgabeText.Text.StartsWith(command.CurrentPrefix))
                                label_AusgabeText.Text += command.Parameter1;
                            break;

                       
                    }
                    // The sample has no symbology, so the first rule bound to one ends the preview
                    // with a placeholder. This break leaves the foreach, not a switch.
                    if (command.CodeSymbology != OhvJavascriptCommands.Codesymbologies.none)
                    {
                        label_AusgabeText.Text = "<" + Language.getTranslation("symbologieabhaengig") + ">";
                        break;
                    }
                }
                catch
                {
                    // A failing rule empties the preview, and the following rules keep running on
                    // that empty text.
                    label_AusgabeText.Text = string.Empty;
                }
            }
            // Special characters are replaced by display symbols only after all rules ran, so the
            // rules work on the unconverted text.
            string outputText = label_AusgabeText.Text;
            FormSpecialSigns.ReplaceSpecialCharsWithSymbol(ref outputText);
            label_AusgabeText.Text = outputText;
        }


        /// <summary>
        /// Anzeigen einer Übertragungsanzeige
        /// </summary>
        /// <param name="defaultText"></param>
        private void showMessageForm(string defaultText)
        {
            // The one shared form is reconfigured before each use, because the send and restart
            // paths show different texts.
            _formMessage.TextColor = System.Drawing.Color.Black;
            _formMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _formMessage.Messagetext = Language.getTranslation(defaultText) + "...";
            _formMessage.StartPosition = FormStartPosition.CenterParent;
            _formMessage.ShowDialog(this);
        }

        /// <summary>
        /// Paints the Plus image centred in each Insert cell; header cells are painted by the grid.
        /// For example, a 39-pixel-wide cell and a 16-pixel image put the image 11 pixels from the
        /// left edge. A missing image is swallowed, and the cell is still marked as handled.
        /// </summary>
        private void dataGridView_Commands_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dataGridView_Commands.Columns[e.ColumnIndex].Name == CommandsColumns.Insert.ToString())
            {
                // Header cells return without setting Handled, so the grid paints their text
                // itself.
                if (e.ColumnIndex == -1 || e.RowIndex == -1)
                    return;
                // Paints the cell background, borders and content first, so the image below is
                // drawn on top.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                try
                {
                    Image plusImage = pfImageResources.GetObject("Plus") as Image;
                    e.Graphics.DrawImage(plusImage, e.CellBounds.Left + e.CellBounds.Width / 2 - plusImage.Width / 2, e.CellBounds.Top + e.CellBounds.Height / 2 - plusImage.Height / 2);
                }
                catch
                {

                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// Loads a .pfs file. Trigger1 feeds the lower button, Trigger2 the upper button and
        /// Trigger3 both buttons, each with an Index and a String child. Every Command element
        /// becomes one rule row. The grid is cleared before parsing, so a failed load leaves only
        /// the rows read up to the error.
        /// </summary>
        private void omniButton_SkriptOeffnen_Click(object sender, EventArgs e)
        {
            // The filter is set here because the same dialog is also used with a .js filter by the
            // control-code-from-file handler.
            openFileDialog.InitialDirectory = VCSettings.Instance.FilePath;
            openFileDialog.Filter = "Sensorscript (*.pfs)|*.pfs";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                dataGridView_Javascript.Rows.Clear();

                XmlReader xmlFile = null;
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    // Creating the reader with a path opens the file. It is closed after the
                    // catch, whether or not parsing succeeded.
                    xmlFile = XmlReader.Create(openFileDialog.FileName);
                    xmlDoc.Load(xmlFile);
                    XmlNode rootNode = xmlDoc.DocumentElement;
                    // Only direct children of the root are inspected. Unknown child names at this
                    // level are ignored, unlike unknown names inside a Command element.
                    foreach (XmlNode childNode in rootNode.ChildNodes)
                    {
                        if (childNode.Name == TriggerStrings.Trigger1.ToString())
                        {
                            foreach (XmlNode node in childNode.ChildNodes)
                            {
                                if (node.Name == TriggerStrings.Index.ToString())
                                {
                                    // Convert.ToInt32 throws on non-numeric text, which ends the
                                    // load at this element through the catch.
                                    CyririoParameters.Instance.untereTaste.Value = Convert.ToInt32(node.InnerText);
                                }
                                else
                                if (node.Name == TriggerStrings.String.ToString())
                                {
                                    // The text box is filled directly. The matching combo box is
                                    // updated later by setValues from the loaded parameter value.
                                    textBox_UntereTaste.Text = node.InnerText;
                                }
                            }
                            
                        }
                        else
                        if (childNode.Name == TriggerStrings.Trigger2.ToString())
                        {
                            foreach (XmlNode node in childNode.ChildNodes)
                            {
                                if (node.Name == TriggerStrings.Index.ToString())
                                {
                                    CyririoParameters.Instance.obereTaste.Value = Convert.ToInt32(node.InnerText);
                                }
                                else
                                if (node.Name == TriggerStrings.String.ToString())
                                {
                                    textBox_ObereTaste.Text = node.InnerText;
                                }
                            }
                        }
                        else
                        if (childNode.Name == TriggerStrings.Trigger3.ToString())
                        {
                            foreach (XmlNode node in childNode.ChildNodes)
                            {
                                if (node.Name == TriggerStrings.Index.ToString())
                                {
                                    CyririoParameters.Instance.beideTasten.Value = Convert.ToInt32(node.InnerText);
                                }
                                else
                                if (node.Name == TriggerStrings.String.ToString())
                                {
                                    textBox_BeideTasten.Text = node.InnerText;
                                }
                            }
                        }
                        else
                        if (childNode.Name == JavascriptColumns.Command.ToString())
                        {
                            // The grid keeps its blank new row last, so the row just added sits at
                            // Count-2.
                            dataGridView_Javascript.Rows.Add();
                            foreach (XmlNode node in childNode.ChildNodes)
                            {
                                // Element names are parsed into JavascriptColumns. An unknown name
                                // throws and ends the load through the catch below.
                                JavascriptColumns j = (JavascriptColumns)Enum.Parse(typeof(JavascriptColumns), node.Name);
                                switch (j)
                                {
                                    case JavascriptColumns.Symbology:
                                        // The text must equal a Codesymbologies member name
                                        // exactly, because Enum.Parse is case-sensitive here and
                                        // throws otherwise.
                                        dataGridView_Javascript.Rows[dataGridView_Javascript.Rows.Count-2].Cells[JavascriptColumns.Symbology.ToString()].Value = (OhvJavascriptCommands.Codesymbologies)Enum.Parse(typeof(OhvJavascriptCommands.Codesymbologies), node.InnerText);
                                        break;
                                    case JavascriptColumns.Prefix:
                                    case JavascriptColumns.CurrentPrefix:
                                    case JavascriptColumns.Description:
                                        // The enum member name is used directly as the cell's
                                        // column name, which works only because the constructor
                                        // renamed the columns after these members.
                                        dataGridView_Javascript.Rows[dataGridView_Javascript.Rows.Count-2].Cells[j.ToString()].Value = node.InnerText;
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(this, "Error loading file: " + ex.Message, Brandlabels.SoftwareName, MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }

                // The folder is remembered and the preview rebuilt even when loading failed, so
                // buttons and preview reflect whatever was read.
                VCSettings.Instance.FilePath = Path.GetDirectoryName(openFileDialog.FileName);
                VCSettings.SaveParameters();
                if (xmlFile != null)
                    xmlFile.Close();
                // setValues selects the combo entries for the button values just loaded. Nothing
                // is sent to the sensor here.
                setValues();
                createJavascriptText();
            }
        }
        /// <summary>
        /// Writes the format omniButton_SkriptOeffnen_Click reads, with the same Trigger-to-button
        /// mapping (Trigger1 lower, Trigger2 upper, Trigger3 both). A rule row is written only when
        /// at least one of its fields differs from its empty state.
        /// </summary>
        private void omniButton_SkriptSpeichern_Click(object sender, EventArgs e)
        {
            // The save dialog keeps its designer filter for .pfs files.
            saveFileDialog.InitialDirectory = VCSettings.Instance.FilePath;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                XmlWriter xmlFile = null;
                try
                {
                    // With default settings the writer produces UTF-8, and WriteStartDocument adds
                    // the XML declaration.
                    xmlFile = XmlWriter.Create(saveFileDialog.FileName);
                    xmlFile.WriteStartDocument();
                    // The load routine never checks the root element's name and only walks its
                    // children.
                    xmlFile.WriteStartElement("OhvJavascriptCommands");

                    xmlFile.WriteStartElement(TriggerStrings.Trigger1.ToString());
                    xmlFile.WriteElementString(TriggerStrings.Index.ToString(), CyririoParameters.Instance.untereTaste.Value.ToString());
                    xmlFile.WriteElementString(TriggerStrings.String.ToString(), textBox_UntereTaste.Text);
                    xmlFile.WriteEndElement();
                    xmlFile.WriteStartElement(TriggerStrings.Trigger2.ToString());
                    xmlFile.WriteElementString(TriggerStrings.Index.ToString(), CyririoParameters.Instance.obereTaste.Value.ToString());
                    xmlFile.WriteElementString(TriggerStrings.String.ToString(), textBox_ObereTaste.Text);
                    xmlFile.WriteEndElement();
                    xmlFile.WriteStartElement(TriggerStrings.Trigger3.ToString());
                    xmlFile.WriteElementString(TriggerStrings.Index.ToString(), CyririoParameters.Instance.beideTasten.Value.ToString());
                    xmlFile.WriteElementString(TriggerStrings.String.ToString(), textBox_BeideTasten.Text);
                    xmlFile.WriteEndElement();

                    foreach (DataGridViewRow row in dataGridView_Javascript.Rows)
                    {
                        if (row.IsNewRow) continue;
                        // Symbology is read with ToString without a null check. This relies on
                        // every row having been preset by RowsAdded or the constructor.
                        if (row.Cells[JavascriptColumns.Symbology.ToString()].Value.ToString() != OhvJavascriptCommands.Codesymbologies.none.ToString() ||
                            row.Cells[JavascriptColumns.Prefix.ToString()].Value != null ||
                            row.Cells[JavascriptColumns.CurrentPrefix.ToString()].Value != null ||
                            (row.Cells[JavascriptColumns.Description.ToString()].Value != null && row.Cells[JavascriptColumns.Description.ToString()].Value.ToString() != string.Empty))
                        {
                            xmlFile.WriteStartElement(JavascriptColumns.Command.ToString());
                            xmlFile.WriteElementString(JavascriptColumns.Symbology.ToString(), row.Cells[JavascriptColumns.Symbology.ToString()].Value.ToString());
                            xmlFile.WriteElementString(JavascriptColumns.Prefix.ToString(), row.Cells[JavascriptColumns.Prefix.ToString()].Value != null ? row.Cells[JavascriptColumns.Prefix.ToString()].Value.ToString() : string.Empty);
                            xmlFile.WriteElementString(JavascriptColumns.CurrentPrefix.ToString(), row.Cells[JavascriptColumns.CurrentPrefix.ToString()].Value != null ? row.Cells[JavascriptColumns.CurrentPrefix.ToString()].Value.ToString() : string.Empty);
                            xmlFile.WriteElementString(JavascriptColumns.Description.ToString(), row.Cells[JavascriptColumns.Description.ToString()].Value != null ? row.Cells[JavascriptColumns.Description.ToString()].Value.ToString() : string.Empty);

                            xmlFile.WriteEndElement();
                        }
                    }
                    
                    xmlFile.WriteEndElement();
                    xmlFile.WriteEndDocument();

                    VCSettings.Instance.FilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                    VCSettings.SaveParameters();
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(this, "Error saving file: " + ex.Message, Brandlabels.SoftwareName, MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }

                // Close flushes the buffered XML to the file and runs after both success and
                // error.
                if (xmlFile != null)
                    xmlFile.Close();

            }
        }

        /// <summary>
        /// The member names are the XML element names in .pfs files; renaming one stops existing
        /// files from loading.
        /// </summary>
        private enum TriggerStrings
        {
            Trigger1,
            Trigger2,
            Trigger3,
            Index,
            /// <summary>
            /// Index holds the stored numeric button value and String holds the custom text of that
            /// button.
            /// </summary>
            String
        }


        #region BackgroundWorker
        /// <summary>
        /// Versenden der Javascript-Datei bzw. Neustart des Sensors als Background Worker.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits 100 milliseconds before the chosen step runs, while the UI thread goes on to
            // open the modal message form.
            System.Threading.Thread.Sleep(100);
            // The argument is the StatusType passed to RunWorkerAsync by one of the two start
            // handlers.
            StatusType status = (StatusType)e.Argument;
            bool resultWasSuccesful = false;
            switch (status)
            {
                case StatusType.SendFile:
                    resultWasSuccesful = SendJavascriptFile();
                    break;
                case StatusType.RestartSensor:
                    resultWasSuccesful = SensorNeuStarten();
                    break;
            }
            // Status and outcome travel back together as a two-element array, which the completion
            // handler unpacks.
            e.Result = new object[] { status, resultWasSuccesful };
        }

        /// <summary>
        /// Nach beenden des Background Worker Threads aufrufen.
        /// </summary>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the form ends the ShowDialog call in showMessageForm, which returns control
            // to the button handler that started the worker.
            if (_formMessage.Visible)
                _formMessage.Close();

            // The array's shape is checked before its elements are cast, and a missing or wrong
            // result shows no message.
            if (e.Result == null)
                return;
            object[] result = e.Result as object[];
            if (result.Length != 2)
                return;
            StatusType statusType = (StatusType)result[0];
            bool isSuccesful = (bool)result[1];
            switch (statusType)
            {
                case StatusType.SendFile:
                        if (isSuccesful)
                        {
                            MessageBoxExManager.Show(this, Language.getTranslation("datei_an_sensor_gesendet"),
                                                  Language.getTranslation("hinweis"),
                                                  MessageBoxExButtons.OK,
                                                  MessageBoxExIcon.Information);
                        }
                        else
                        {
                            MessageBoxExManager.Show(this, Language.getTranslation("fehler_bei_der_datenuebertragung_leer"),
                                                  Language.getTranslation("fehler"),
                                                  MessageBoxExButtons.OK,
                                                  MessageBoxExIcon.Error);
                        }
                    break;
                case StatusType.RestartSensor:
                    if (isSuccesful)
                    {
                        MessageBoxExManager.Show(this, Language.getTranslation("sensorneustart_abgeschlossen"),
                                              Language.getTranslation("hinweis"),
                                              MessageBoxExButtons.OK,
                                              MessageBoxExIcon.Information);
                    }
                    else
                    {
                        MessageBoxExManager.Show(this, Language.getTranslation("fehler_beim_neustarten_des_sensors"),
                                              Language.getTranslation("fehler"),
                                              MessageBoxExButtons.OK,
                                              MessageBoxExIcon.Error);
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Größenanpassung bei Neuskalieren des Fensters
        /// </summary>
        private void OhvJavascript_Resize(object sender, EventArgs e)
        {
            // For example, a group box 500 pixels wide gives 8-point text, while 450 or less gives
            // 7-point text.
            float fontSize = omniGroupBox_Uebertragung.Width > 450 ? 8 : 7;
            // One Font object is created and shared by the five buttons on each resize.
            Font helpFont = new Font("Microsoft Sans Serif", fontSize);
            omniButton_AnSensorSenden.Font = helpFont;
            omniButton_Zuruecksetzen.Font = helpFont;
            omniButton_SensorNeuStarten.Font = helpFont;
            omniButton_CodeErzeugen.Font = helpFont;
            omniButton_SteuercodeZuruecksetzen.Font = helpFont;
        }

        /// <summary>
        /// Opens a new special-character window each time, showing the Unicode table. Its height
        /// follows the first open form minus 50 pixels, or 100 when none is open.
        /// </summary>
        private void omniButton_SonderzeichenEinfuegen_Click(object sender, EventArgs e)
        {
            // The second argument is true when the current connection is serial; the third is the
            // window height computed from the first open form.
            _formSpecialSigns = new FormSpecialSigns(true, TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Serial,
                Application.OpenForms.Count == 0 ? 100 : Application.OpenForms[0].Height - 50);
            // Every open adds a subscription on a new window, so inserts from an older window that
            // is still open also reach this handler.
            _formSpecialSigns.OnInsertClicked += new FormSpecialSigns.OnInsertClickedEventHandler(formSpecialSigns_OnInsertClicked);
            _formSpecialSigns.CurrentTableContent = FormSpecialSigns.TableContent.Unicode;
            _formSpecialSigns.Show(this);
        }

        /// <summary>
        /// Same window as above but with the symbology table, inserting into the same rule-grid
        /// cell.
        /// </summary>
        private void omniButton_CodesymbologieEinfuegen_Click(object sender, EventArgs e)
        {
            _formSpecialSigns = new FormSpecialSigns(true, TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Serial,
                Application.OpenForms.Count == 0 ? 100 : Application.OpenForms[0].Height - 50);
            _formSpecialSigns.OnInsertClicked += new FormSpecialSigns.OnInsertClickedEventHandler(formSpecialSigns_OnInsertClicked);
            _formSpecialSigns.CurrentTableContent = FormSpecialSigns.TableContent.Symbology;
            _formSpecialSigns.Show(this);
        }

        /// <summary>
        /// Einfügen der speziellen Zeichen in den ausgewählten Textblock im dataGridView_Javascript
        /// </summary>
        /// <param name="value"></param>
        private void formSpecialSigns_OnInsertClicked(string value)
        {
            if (_lastSelectedTextbox == null)
                return;
            // Nothing is inserted when no cell is selected or when the selected cell is the
            // Symbology combo box.
            if (dataGridView_Javascript.SelectedCells.Count == 0 ||
                dataGridView_Javascript.SelectedCells[0].ColumnIndex == (int)JavascriptColumns.Symbology)
                return;

            // Description cells are written through the kept SyntaxTextBox editor, which still
            // exists after the cell's edit has ended.
            if (dataGridView_Javascript.SelectedCells[0].ColumnIndex == (int)JavascriptColumns.Description)
            {
                try
                {
                    int selectionStart = _lastSelectedTextbox.SelectionStart;
                    // The caret position is saved before the text is replaced. For example, "AB"
                    // with the caret at 1 and value "X" gives "AXB" and moves the caret to 2.
                    _lastSelectedTextbox.Text = _lastSelectedTextbox.Text.Insert(_lastSelectedTextbox.SelectionStart, value);
                    _lastSelectedTextbox.SelectionStart = value.Length + selectionStart;
                    // Writes the editor text back into the cell, so the grid and
                    // createJavascriptText see the inserted characters.
                    dataGridView_Javascript.SelectedCells[0].Value = _lastSelectedTextbox.Text;
                }
                catch { }
            }
            else
            {
                // Prefix cells use the grid's plain TextBox editor, which exists only while a cell
                // is in edit mode; otherwise nothing is inserted.
                TextBox textBox = dataGridView_Javascript.EditingControl as TextBox;
                if (textBox == null)
                    return;
                int selectionStart = textBox.SelectionStart;
                textBox.Text = textBox.Text.Insert(textBox.SelectionStart, value);
                textBox.SelectionStart = value.Length + selectionStart;
                dataGridView_Javascript.SelectedCells[0].Value = textBox.Text;
            }
            // Rebuilds so the preview, the button states and the stored script include the
            // inserted characters.
            createJavascriptText();
        }

        /// <summary>
        /// Überprüft ob ein bestimmter Command in der Liste aller gültigen Commands ist
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        private bool allCommandsIncludes( OhvJavascriptCommands.CommandTypes commandType)
        {
            // Returns at the first command of the requested type; the order of _allCommands does
            // not matter here.
            foreach (OhvJavascriptCommands.Commands command in _allCommands)
            {
                if (command.CommandType == commandType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Column 0 is the Insert column. Other columns get the translation of "js_exp_" plus the
        /// lower-cased command, wrapped by rgx. SetToolTip applies to the whole grid, so the text
        /// changes as the mouse enters each cell.
        /// </summary>
        private void dataGridView_Commands_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The header row leaves the current tooltip unchanged.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == 0)
            {
                toolTip_Cells.SetToolTip(dataGridView_Commands, Language.getTranslation("einfuegen"));
                return;
            }
            // For example, a command text ABC is looked up under the key "js_exp_abc", and the
            // translated text is then wrapped by rgx.
            string tt = rgx.Replace(Language.getTranslation(("js_exp_" + dataGridView_Commands.Rows[e.RowIndex].Cells[CommandsColumns.Code.ToString()].Value.ToString()).ToLower()), "$1\n");
            toolTip_Cells.SetToolTip(dataGridView_Commands, tt);
        }
        /// <summary>
        /// The Description column has no case here, so the tooltip stays as last set.
        /// </summary>
        private void dataGridView_Javascript_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The indices are fixed here and correspond to JavascriptColumns Symbology, Prefix and
            // CurrentPrefix.
            if (e.ColumnIndex == 0)
            {
                toolTip_Cells.SetToolTip(dataGridView_Javascript, Language.getTranslation("js_exp_column_symbologie"));
                return;
            }
            if (e.ColumnIndex == 1)
            {
                toolTip_Cells.SetToolTip(dataGridView_Javascript, Language.getTranslation("js_exp_column_code_prefix"));
                return;
            }
            if (e.ColumnIndex == 2)
            {
                toolTip_Cells.SetToolTip(dataGridView_Javascript, Language.getTranslation("js_exp_column_current_code_prefix"));
                return;
            }
        }
        /// <summary>
        /// Quelltext erzeugen, wenn sich eine Zelle im dataGridView_Javascript ändert
        /// </summary>
        private void dataGridView_Javascript_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after every committed cell edit and is the main trigger for rebuilding the
            // preview and script.
            createJavascriptText();
        }

        /// <summary>
        /// Quelltext erzeugen, wenn Beispielcode geändert wird
        /// </summary>
        private void textBox_BeispielEingabe_TextChanged(object sender, EventArgs e)
        {
            createJavascriptText();
        }

        /// <summary>
        /// Symbology vorbelegen mit OhvJavascriptCommands.Codesymbologies.none
        /// </summary>
        private void dataGridView_Javascript_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
                // Only the row at e.RowIndex is preset, which covers the single-row adds used in
                // this class, including the grid's new row.
                dataGridView_Javascript[JavascriptColumns.Symbology.ToString(), e.RowIndex].Value = OhvJavascriptCommands.Codesymbologies.none;
        }

        /// <summary>
        /// Colours the Description text by OhvJavascriptCommands.CheckCommandString: green when it
        /// passes, red otherwise. Under Mono cells are formatted while InitializeComponent still
        /// runs, before the column is named Description; then there is nothing to colour.
        /// </summary>
        private void dataGridView_Javascript_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && 
                e.ColumnIndex == dataGridView_Javascript.Columns[JavascriptColumns.Description.ToString()]?.Index &&
                dataGridView_Javascript[e.ColumnIndex, e.RowIndex].Value != null)
            {
                // Evaluated on every formatting pass, so the colour follows the text whenever the
                // cell is repainted.
                e.CellStyle.ForeColor = OhvJavascriptCommands.CheckCommandString(dataGridView_Javascript[e.ColumnIndex, e.RowIndex].Value.ToString()) ? DefaultColors.pfDarkGreen : System.Drawing.Color.Red;

            }
        }

        /// <summary>
        /// Inverse of the mapping in setValues, with index 4 storing 5 and index 8 storing 25. The
        /// new value is sent to the sensor immediately.
        /// </summary>
        private void omniComboBox_ObereTaste_SelectionChangeCommitted(object sender, EventArgs e)
        {
            switch (omniComboBox_ObereTaste.SelectedIndex)
            {
                // Tasteneinheit
                case 0:
                    CyririoParameters.Instance.obereTaste.Value = 0;
                    break;
                // Taste links
                case 1:
                    CyririoParameters.Instance.obereTaste.Value = 1;
                    break;
                // Taste rechts
                case 2:
                    CyririoParameters.Instance.obereTaste.Value = 2;
                    break;
                // Taste rund
                case 3:
                    CyririoParameters.Instance.obereTaste.Value = 3;
                    break;
                // Taste flach
                case 4:
                    CyririoParameters.Instance.obereTaste.Value = 5;
                    break;
                // Griff links
                case 5:
                    CyririoParameters.Instance.obereTaste.Value = 6;
                    break;
                // Alle Tasten
                case 6:
                    CyririoParameters.Instance.obereTaste.Value = 7;
                    break;
                // Keine Taste
                case 7:
                    CyririoParameters.Instance.obereTaste.Value = 8;
                    break;
                // Javascript-Index 25
                case 8:
                    CyririoParameters.Instance.obereTaste.Value = 25;
                    break;
            }
            // Sent at once with a blocking call, so the UI waits for the sensor's reply before the
            // handler returns.
            sendObereTaste();
        }

        /// <summary>
        /// Same mapping as for the upper button, except that index 8 stores 26.
        /// </summary>
        private void omniComboBox_UntereTaste_SelectionChangeCommitted(object sender, EventArgs e)
        {
            switch (omniComboBox_UntereTaste.SelectedIndex)
            {
                // Tasteneinheit
                case 0:
                    CyririoParameters.Instance.untereTaste.Value = 0;
                    break;
                // Taste links
                case 1:
                    CyririoParameters.Instance.untereTaste.Value = 1;
                    break;
                // Taste rechts
                case 2:
                    CyririoParameters.Instance.untereTaste.Value = 2;
                    break;
                // Taste rund
                case 3:
                    CyririoParameters.Instance.untereTaste.Value = 3;
                    break;
                // Taste flach
                case 4:
                    CyririoParameters.Instance.untereTaste.Value = 5;
                    break;
                // Griff links
                case 5:
                    CyririoParameters.Instance.untereTaste.Value = 6;
                    break;
                // Alle Tasten
                case 6:
                    CyririoParameters.Instance.untereTaste.Value = 7;
                    break;
                // Keine Taste
                case 7:
                    CyririoParameters.Instance.untereTaste.Value = 8;
                    break;
                // Javascript-Index 26
                case 8:
                    CyririoParameters.Instance.untereTaste.Value = 26;
                    break;
            }
            // Sent at once with a blocking call, as for the upper button.
            sendUntereTaste();
        }

        /// <summary>
        /// Same mapping as for the upper button, except that index 8 stores 27.
        /// </summary>
        private void omniComboBox_BeideTasten_SelectionChangeCommitted(object sender, EventArgs e)
        {
            switch (omniComboBox_BeideTasten.SelectedIndex)
            {
                // Tasteneinheit
                case 0:
                    CyririoParameters.Instance.beideTasten.Value = 0;
                    break;
                // Taste links
                case 1:
                    CyririoParameters.Instance.beideTasten.Value = 1;
                    break;
                // Taste rechts
                case 2:
                    CyririoParameters.Instance.beideTasten.Value = 2;
                    break;
                // Taste rund
                case 3:
                    CyririoParameters.Instance.beideTasten.Value = 3;
                    break;
                // Taste flach
                case 4:
                    CyririoParameters.Instance.beideTasten.Value = 5;
                    break;
                // Griff links
                case 5:
                    CyririoParameters.Instance.beideTasten.Value = 6;
                    break;
                // Alle Tasten
                case 6:
                    CyririoParameters.Instance.beideTasten.Value = 7;
                    break;
                // Keine Taste
                case 7:
                    CyririoParameters.Instance.beideTasten.Value = 8;
                    break;
                // Javascript-Index 27
                case 8:
                    CyririoParameters.Instance.beideTasten.Value = 27;
                    break;
            }
            // Sent at once with a blocking call, as for the other two buttons.
            sendBeideTasten();
        }

        /// <summary>
        /// Einfügen der speziellen Zeichen in die zuletzt ausgewählte Textbox der Tastenbelegung
        /// </summary>
        /// <param name="value"></param>
        private void _formSpecialSigns_OnInsertClickedButtons(string value)
        {
            if (_lastSelectedButtonTextbox == null)
                return;
                
            int selectionStart = _lastSelectedButtonTextbox.SelectionStart;
            // The caret position is saved before the text changes. For example, "12" with the
            // caret at 2 and value "X" gives "12X" and puts the caret at 3.
            _lastSelectedButtonTextbox.Text = _lastSelectedButtonTextbox.Text.Insert(_lastSelectedButtonTextbox.SelectionStart, value);
            _lastSelectedButtonTextbox.SelectionStart = value.Length + selectionStart;
            
        }

        /// <summary>
        /// Special-character window for the button text boxes; its handler writes to the last
        /// clicked text box, not to the rule grid.
        /// </summary>
        private void omniButton_SonderzeichenTasten_Click(object sender, EventArgs e)
        {
            _formSpecialSigns = new FormSpecialSigns(true, TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Serial,
                Application.OpenForms.Count == 0 ? 100 : Application.OpenForms[0].Height - 50);
            _formSpecialSigns.OnInsertClicked += new FormSpecialSigns.OnInsertClickedEventHandler(_formSpecialSigns_OnInsertClickedButtons);
            _formSpecialSigns.CurrentTableContent = FormSpecialSigns.TableContent.Unicode;
            _formSpecialSigns.Show(this);
        }

        /// <summary>
        /// Shared Click handler for all three button text boxes; it records which one the
        /// special-character window should write into.
        /// </summary>
        private void textBox_ObereTaste_Click(object sender, EventArgs e)
        {
            // sender is the clicked box. The as-cast gives null only for a sender that is not a
            // TextBox.
            _lastSelectedButtonTextbox = sender as TextBox;
        }

        /// <summary>
        /// The Description editor is kept here so the special-character insert can still reach it
        /// after the cell's edit has ended.
        /// </summary>
        private void dataGridView_Javascript_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        { 
            if (dataGridView_Javascript.EditingControl is SyntaxTextBoxEditingControl)
                _lastSelectedTextbox = (SyntaxTextBoxEditingControl)dataGridView_Javascript.EditingControl;
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Holds the components created with this container, including the tooltip, so Dispose can
        /// release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components, then lets the base class dispose the controls,
        /// which also raises the Disposed event handled by OhvJavascript_Disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The upper split panel holds the button-assignment group and the command list; the lower
        /// one holds the rule grid, the example row and the transfer buttons. Event wiring for the
        /// grids, buttons and text boxes is also set up here, so handler names must keep matching.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OhvJavascript));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.omniButton_AnSensorSenden = new OmniButton();
            this.omniButton_SensorNeuStarten = new OmniButton();
            this.omniGroupBox_Quelltext = new OmniGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabel_SonderzeichenEinfuegen = new OmniLabel();
            this.omniButton_SonderzeichenEinfuegen = new OmniButton();
            this.dataGridView_Javascript = new System.Windows.Forms.DataGridView();
            this.Symbology = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrefixCurrentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Instruction = new SyntaxTextBoxColumn();
            this.omniButton_SkriptOeffnen = new OmniButton();
            this.omniButton_SkriptSpeichern = new OmniButton();
            this.omniButton_Zuruecksetzen = new OmniButton();
            this.omniButton_CodeErzeugen = new OmniButton();
            this.omniButton_SteuercodeZuruecksetzen = new OmniButton();
            this.omniGroupBox_Beispiel = new OmniGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabel_GelesenerCode = new OmniLabel();
            this.textBox_BeispielEingabe = new System.Windows.Forms.TextBox();
            this.omniLabel_Ausgabe = new OmniLabel();
            this.label_AusgabeText = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.omniGroupBox_Uebertragung = new OmniGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.omniButton_SteuercodeAusDatei = new OmniButton();
            this.toolTip_Cells = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.omniGroupBox_Eingabecodes = new OmniGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView_Commands = new System.Windows.Forms.DataGridView();
            this.Insert = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codomain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.omniGroupBox_Tastenbelegung = new OmniGroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabel_ObereTaste = new OmniLabel();
            this.omniComboBox_ObereTaste = new OmniComboBox();
            this.omniLabel_UntereTaste = new OmniLabel();
            this.omniLabel_BeideTastenGleichzeitig = new OmniLabel();
            this.omniComboBox_UntereTaste = new OmniComboBox();
            this.omniComboBox_BeideTasten = new OmniComboBox();
            this.textBox_ObereTaste = new System.Windows.Forms.TextBox();
            this.textBox_UntereTaste = new System.Windows.Forms.TextBox();
            this.textBox_BeideTasten = new System.Windows.Forms.TextBox();
            this.omniLabel_SonderzeichenTasten = new OmniLabel();
            this.omniButton_SonderzeichenTasten = new OmniButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.syntaxTextBoxColumn1 = new SyntaxTextBoxColumn();
            this.omniGroupBox_Quelltext.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Javascript)).BeginInit();
            this.omniGroupBox_Beispiel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.omniGroupBox_Uebertragung.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.omniGroupBox_Eingabecodes.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Commands)).BeginInit();
            this.omniGroupBox_Tastenbelegung.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // omniButton_AnSensorSenden
            // 
            this.omniButton_AnSensorSenden.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_AnSensorSenden.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_AnSensorSenden.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_AnSensorSenden.DefaultText = "skript_an_sensor_senden";
            this.omniButton_AnSensorSenden.HelpText = null;
            this.omniButton_AnSensorSenden.IsCancelButton = false;
            this.omniButton_AnSensorSenden.Location = new System.Drawing.Point(157, 20);
            this.omniButton_AnSensorSenden.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.omniButton_AnSensorSenden.Name = "omniButton_AnSensorSenden";
            this.omniButton_AnSensorSenden.Size = new System.Drawing.Size(71, 42);
            this.omniButton_AnSensorSenden.TabIndex = 1;
            this.omniButton_AnSensorSenden.Text = "Skript an Sensor senden";
            this.omniButton_AnSensorSenden.UseVisualStyleBackColor = true;
            this.omniButton_AnSensorSenden.Value = null;
            this.omniButton_AnSensorSenden.Click += new System.EventHandler(this.omniButton_DateiErzeugen_Click);
            // 
            // omniButton_SensorNeuStarten
            // 
            this.omniButton_SensorNeuStarten.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SensorNeuStarten.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SensorNeuStarten.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SensorNeuStarten.DefaultText = "sensor_neustart";
            this.omniButton_SensorNeuStarten.HelpText = null;
            this.omniButton_SensorNeuStarten.IsCancelButton = false;
            this.omniButton_SensorNeuStarten.Location = new System.Drawing.Point(311, 20);
            this.omniButton_SensorNeuStarten.Margin = new System.Windows.Forms.Padding(3, 20, 13, 3);
            this.omniButton_SensorNeuStarten.Name = "omniButton_SensorNeuStarten";
            this.omniButton_SensorNeuStarten.Size = new System.Drawing.Size(71, 42);
            this.omniButton_SensorNeuStarten.TabIndex = 21;
            this.omniButton_SensorNeuStarten.Text = "Speichern und neu starten";
            this.omniButton_SensorNeuStarten.UseVisualStyleBackColor = true;
            this.omniButton_SensorNeuStarten.Value = null;
            this.omniButton_SensorNeuStarten.Click += new System.EventHandler(this.omniButton_SensorNeuStarten_Click);
            // 
            // omniGroupBox_Quelltext
            // 
            this.omniGroupBox_Quelltext.AutoHide = false;
            this.omniGroupBox_Quelltext.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Quelltext.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Quelltext.BorderVisible = true;
            this.omniGroupBox_Quelltext.CaptionHeight = 15;
            this.omniGroupBox_Quelltext.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Quelltext.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Quelltext.Collapsed = false;
            this.omniGroupBox_Quelltext.Controls.Add(this.tableLayoutPanel1);
            this.omniGroupBox_Quelltext.DefaultText = "quelltext";
            this.omniGroupBox_Quelltext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGroupBox_Quelltext.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Quelltext.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Quelltext.isCollapsable = false;
            this.omniGroupBox_Quelltext.Location = new System.Drawing.Point(3, 3);
            this.omniGroupBox_Quelltext.Name = "omniGroupBox_Quelltext";
            this.omniGroupBox_Quelltext.Size = new System.Drawing.Size(565, 166);
            this.omniGroupBox_Quelltext.SmoothCollapse = false;
            this.omniGroupBox_Quelltext.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Quelltext.TabIndex = 25;
            this.omniGroupBox_Quelltext.Text = "Quelltext";
            this.omniGroupBox_Quelltext.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_SonderzeichenEinfuegen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniButton_SonderzeichenEinfuegen, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView_Javascript, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(565, 166);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // omniLabel_SonderzeichenEinfuegen
            // 
            this.omniLabel_SonderzeichenEinfuegen.AutoEllipsis = true;
            this.omniLabel_SonderzeichenEinfuegen.AutoSize = true;
            this.omniLabel_SonderzeichenEinfuegen.DefaultText = "sonderzeichen_einfuegen";
            this.omniLabel_SonderzeichenEinfuegen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_SonderzeichenEinfuegen.Location = new System.Drawing.Point(503, 18);
            this.omniLabel_SonderzeichenEinfuegen.Name = "omniLabel_SonderzeichenEinfuegen";
            this.omniLabel_SonderzeichenEinfuegen.Size = new System.Drawing.Size(59, 39);
            this.omniLabel_SonderzeichenEinfuegen.TabIndex = 29;
            this.omniLabel_SonderzeichenEinfuegen.Text = "Sonder- zeichen einfügen";
            // 
            // omniButton_SonderzeichenEinfuegen
            // 
            this.omniButton_SonderzeichenEinfuegen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SonderzeichenEinfuegen.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SonderzeichenEinfuegen.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SonderzeichenEinfuegen.DefaultText = "...";
            this.omniButton_SonderzeichenEinfuegen.HelpText = null;
            this.omniButton_SonderzeichenEinfuegen.IsCancelButton = false;
            this.omniButton_SonderzeichenEinfuegen.Location = new System.Drawing.Point(503, 60);
            this.omniButton_SonderzeichenEinfuegen.Name = "omniButton_SonderzeichenEinfuegen";
            this.omniButton_SonderzeichenEinfuegen.Size = new System.Drawing.Size(59, 32);
            this.omniButton_SonderzeichenEinfuegen.TabIndex = 30;
            this.omniButton_SonderzeichenEinfuegen.Text = "...";
            this.omniButton_SonderzeichenEinfuegen.UseVisualStyleBackColor = true;
            this.omniButton_SonderzeichenEinfuegen.Value = null;
            this.omniButton_SonderzeichenEinfuegen.Click += new System.EventHandler(this.omniButton_SonderzeichenEinfuegen_Click);
            // 
            // dataGridView_Javascript
            // 
            this.dataGridView_Javascript.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Javascript.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Symbology,
            this.Prefix,
            this.PrefixCurrentCode,
            this.Instruction});
            this.dataGridView_Javascript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Javascript.Location = new System.Drawing.Point(3, 21);
            this.dataGridView_Javascript.Name = "dataGridView_Javascript";
            this.tableLayoutPanel1.SetRowSpan(this.dataGridView_Javascript, 2);
            this.dataGridView_Javascript.ShowCellToolTips = false;
            this.dataGridView_Javascript.Size = new System.Drawing.Size(494, 142);
            this.dataGridView_Javascript.TabIndex = 33;
            this.dataGridView_Javascript.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Javascript_CellEndEdit);
            this.dataGridView_Javascript.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_Javascript_CellFormatting);
            this.dataGridView_Javascript.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Javascript_CellMouseEnter);
            this.dataGridView_Javascript.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_Javascript_CellValidating);
            this.dataGridView_Javascript.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_Javascript_RowsAdded);
            // 
            // Symbology
            // 
            this.Symbology.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Symbology.HeaderText = "Symbology";
            this.Symbology.Name = "Symbology";
            this.Symbology.Width = 64;
            // 
            // Prefix
            // 
            this.Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Prefix.HeaderText = "Prefix read code";
            this.Prefix.Name = "Prefix";
            this.Prefix.Width = 150;
            // 
            // PrefixCurrentCode
            // 
            this.PrefixCurrentCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.PrefixCurrentCode.HeaderText = "Prefix current code";
            this.PrefixCurrentCode.Name = "PrefixCurrentCode";
            this.PrefixCurrentCode.Width = 150;
            // 
            // Instruction
            // 
            this.Instruction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Instruction.HeaderText = "Instruction";
            this.Instruction.Name = "Instruction";
            // 
            // omniButton_SkriptOeffnen
            // 
            this.omniButton_SkriptOeffnen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SkriptOeffnen.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SkriptOeffnen.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SkriptOeffnen.DefaultText = "";
            this.omniButton_SkriptOeffnen.HelpText = null;
            this.omniButton_SkriptOeffnen.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_SkriptOeffnen.Image")));
            this.omniButton_SkriptOeffnen.IsCancelButton = false;
            this.omniButton_SkriptOeffnen.Location = new System.Drawing.Point(3, 20);
            this.omniButton_SkriptOeffnen.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.omniButton_SkriptOeffnen.Name = "omniButton_SkriptOeffnen";
            this.omniButton_SkriptOeffnen.Size = new System.Drawing.Size(71, 42);
            this.omniButton_SkriptOeffnen.TabIndex = 27;
            this.omniButton_SkriptOeffnen.UseVisualStyleBackColor = true;
            this.omniButton_SkriptOeffnen.Value = null;
            this.omniButton_SkriptOeffnen.Click += new System.EventHandler(this.omniButton_SkriptOeffnen_Click);
            // 
            // omniButton_SkriptSpeichern
            // 
            this.omniButton_SkriptSpeichern.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SkriptSpeichern.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SkriptSpeichern.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SkriptSpeichern.DefaultText = "";
            this.omniButton_SkriptSpeichern.HelpText = null;
            this.omniButton_SkriptSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_SkriptSpeichern.Image")));
            this.omniButton_SkriptSpeichern.IsCancelButton = false;
            this.omniButton_SkriptSpeichern.Location = new System.Drawing.Point(80, 20);
            this.omniButton_SkriptSpeichern.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.omniButton_SkriptSpeichern.Name = "omniButton_SkriptSpeichern";
            this.omniButton_SkriptSpeichern.Size = new System.Drawing.Size(71, 42);
            this.omniButton_SkriptSpeichern.TabIndex = 28;
            this.omniButton_SkriptSpeichern.UseVisualStyleBackColor = true;
            this.omniButton_SkriptSpeichern.Value = null;
            this.omniButton_SkriptSpeichern.Click += new System.EventHandler(this.omniButton_SkriptSpeichern_Click);
            // 
            // omniButton_Zuruecksetzen
            // 
            this.omniButton_Zuruecksetzen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Zuruecksetzen.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_Zuruecksetzen.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_Zuruecksetzen.DefaultText = "skript_von_sensor_löschen";
            this.omniButton_Zuruecksetzen.HelpText = null;
            this.omniButton_Zuruecksetzen.IsCancelButton = false;
            this.omniButton_Zuruecksetzen.Location = new System.Drawing.Point(234, 20);
            this.omniButton_Zuruecksetzen.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.omniButton_Zuruecksetzen.Name = "omniButton_Zuruecksetzen";
            this.omniButton_Zuruecksetzen.Size = new System.Drawing.Size(71, 42);
            this.omniButton_Zuruecksetzen.TabIndex = 24;
            this.omniButton_Zuruecksetzen.Text = "Skript von Sensor löschen";
            this.omniButton_Zuruecksetzen.UseVisualStyleBackColor = true;
            this.omniButton_Zuruecksetzen.Value = null;
            this.omniButton_Zuruecksetzen.Click += new System.EventHandler(this.omniButton_SensorZuruecksetzen_Click);
            // 
            // omniButton_CodeErzeugen
            // 
            this.omniButton_CodeErzeugen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_CodeErzeugen.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_CodeErzeugen.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_CodeErzeugen.DefaultText = "steuercode_erzeugen";
            this.omniButton_CodeErzeugen.HelpText = null;
            this.omniButton_CodeErzeugen.IsCancelButton = false;
            this.omniButton_CodeErzeugen.Location = new System.Drawing.Point(3, 85);
            this.omniButton_CodeErzeugen.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.omniButton_CodeErzeugen.Name = "omniButton_CodeErzeugen";
            this.omniButton_CodeErzeugen.Size = new System.Drawing.Size(71, 42);
            this.omniButton_CodeErzeugen.TabIndex = 23;
            this.omniButton_CodeErzeugen.Text = "Steuercode erzeugen";
            this.omniButton_CodeErzeugen.UseVisualStyleBackColor = true;
            this.omniButton_CodeErzeugen.Value = null;
            this.omniButton_CodeErzeugen.Click += new System.EventHandler(this.omniButton_CodeErzeugen_Click);
            // 
            // omniButton_SteuercodeZuruecksetzen
            // 
            this.omniButton_SteuercodeZuruecksetzen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SteuercodeZuruecksetzen.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SteuercodeZuruecksetzen.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SteuercodeZuruecksetzen.DefaultText = "mit_steuercode_zuruecksetzen";
            this.omniButton_SteuercodeZuruecksetzen.HelpText = null;
            this.omniButton_SteuercodeZuruecksetzen.IsCancelButton = false;
            this.omniButton_SteuercodeZuruecksetzen.Location = new System.Drawing.Point(398, 20);
            this.omniButton_SteuercodeZuruecksetzen.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.omniButton_SteuercodeZuruecksetzen.Name = "omniButton_SteuercodeZuruecksetzen";
            this.omniButton_SteuercodeZuruecksetzen.Size = new System.Drawing.Size(71, 42);
            this.omniButton_SteuercodeZuruecksetzen.TabIndex = 25;
            this.omniButton_SteuercodeZuruecksetzen.Text = "Mit Steuercode zurücksetzen";
            this.omniButton_SteuercodeZuruecksetzen.UseVisualStyleBackColor = true;
            this.omniButton_SteuercodeZuruecksetzen.Value = null;
            this.omniButton_SteuercodeZuruecksetzen.Click += new System.EventHandler(this.omniButton_PerSteuercodeZuruecksetzen_Click);
            // 
            // omniGroupBox_Beispiel
            // 
            this.omniGroupBox_Beispiel.AutoHide = false;
            this.omniGroupBox_Beispiel.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Beispiel.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Beispiel.BorderVisible = true;
            this.omniGroupBox_Beispiel.CaptionHeight = 15;
            this.omniGroupBox_Beispiel.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Beispiel.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Beispiel.Collapsed = false;
            this.omniGroupBox_Beispiel.Controls.Add(this.tableLayoutPanel2);
            this.omniGroupBox_Beispiel.DefaultText = "beispiel";
            this.omniGroupBox_Beispiel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGroupBox_Beispiel.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Beispiel.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Beispiel.isCollapsable = false;
            this.omniGroupBox_Beispiel.Location = new System.Drawing.Point(3, 175);
            this.omniGroupBox_Beispiel.Name = "omniGroupBox_Beispiel";
            this.omniGroupBox_Beispiel.Size = new System.Drawing.Size(565, 49);
            this.omniGroupBox_Beispiel.SmoothCollapse = false;
            this.omniGroupBox_Beispiel.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Beispiel.TabIndex = 26;
            this.omniGroupBox_Beispiel.Text = "Beispiel";
            this.omniGroupBox_Beispiel.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.omniLabel_GelesenerCode, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox_BeispielEingabe, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniLabel_Ausgabe, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_AusgabeText, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(565, 49);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // omniLabel_GelesenerCode
            // 
            this.omniLabel_GelesenerCode.AutoEllipsis = true;
            this.omniLabel_GelesenerCode.AutoSize = true;
            this.omniLabel_GelesenerCode.DefaultText = "gelesener_code";
            this.omniLabel_GelesenerCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_GelesenerCode.Location = new System.Drawing.Point(3, 10);
            this.omniLabel_GelesenerCode.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.omniLabel_GelesenerCode.Name = "omniLabel_GelesenerCode";
            this.omniLabel_GelesenerCode.Size = new System.Drawing.Size(83, 39);
            this.omniLabel_GelesenerCode.TabIndex = 2;
            this.omniLabel_GelesenerCode.Text = "Gelesener Code";
            this.omniLabel_GelesenerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BeispielEingabe
            // 
            this.textBox_BeispielEingabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_BeispielEingabe.Location = new System.Drawing.Point(92, 21);
            this.textBox_BeispielEingabe.Margin = new System.Windows.Forms.Padding(3, 21, 3, 3);
            this.textBox_BeispielEingabe.Name = "textBox_BeispielEingabe";
            this.textBox_BeispielEingabe.Size = new System.Drawing.Size(187, 20);
            this.textBox_BeispielEingabe.TabIndex = 5;
            this.textBox_BeispielEingabe.Text = "1234567890";
            this.textBox_BeispielEingabe.TextChanged += new System.EventHandler(this.textBox_BeispielEingabe_TextChanged);
            // 
            // omniLabel_Ausgabe
            // 
            this.omniLabel_Ausgabe.AutoEllipsis = true;
            this.omniLabel_Ausgabe.AutoSize = true;
            this.omniLabel_Ausgabe.DefaultText = "ausgabe";
            this.omniLabel_Ausgabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_Ausgabe.Location = new System.Drawing.Point(286, 10);
            this.omniLabel_Ausgabe.Margin = new System.Windows.Forms.Padding(4, 10, 3, 0);
            this.omniLabel_Ausgabe.Name = "omniLabel_Ausgabe";
            this.omniLabel_Ausgabe.Size = new System.Drawing.Size(82, 39);
            this.omniLabel_Ausgabe.TabIndex = 3;
            this.omniLabel_Ausgabe.Text = "Ausgabe";
            this.omniLabel_Ausgabe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AusgabeText
            // 
            this.label_AusgabeText.AutoEllipsis = true;
            this.label_AusgabeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_AusgabeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AusgabeText.Location = new System.Drawing.Point(371, 10);
            this.label_AusgabeText.Margin = new System.Windows.Forms.Padding(0, 10, 3, 0);
            this.label_AusgabeText.Name = "label_AusgabeText";
            this.label_AusgabeText.Size = new System.Drawing.Size(191, 39);
            this.label_AusgabeText.TabIndex = 6;
            this.label_AusgabeText.Text = "1234567890";
            this.label_AusgabeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Sensorscript (*.pfs)|*.pfs";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Sensorscript (*.pfs)|*.pfs";
            // 
            // omniGroupBox_Uebertragung
            // 
            this.omniGroupBox_Uebertragung.AutoHide = false;
            this.omniGroupBox_Uebertragung.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Uebertragung.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Uebertragung.BorderVisible = true;
            this.omniGroupBox_Uebertragung.CaptionHeight = 15;
            this.omniGroupBox_Uebertragung.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Uebertragung.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Uebertragung.Collapsed = false;
            this.omniGroupBox_Uebertragung.Controls.Add(this.flowLayoutPanel1);
            this.omniGroupBox_Uebertragung.DefaultText = "skript_uebertragen";
            this.omniGroupBox_Uebertragung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGroupBox_Uebertragung.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Uebertragung.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Uebertragung.isCollapsable = false;
            this.omniGroupBox_Uebertragung.Location = new System.Drawing.Point(3, 230);
            this.omniGroupBox_Uebertragung.Name = "omniGroupBox_Uebertragung";
            this.omniGroupBox_Uebertragung.Size = new System.Drawing.Size(565, 68);
            this.omniGroupBox_Uebertragung.SmoothCollapse = false;
            this.omniGroupBox_Uebertragung.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Uebertragung.TabIndex = 27;
            this.omniGroupBox_Uebertragung.Text = "Skript übertragen";
            this.omniGroupBox_Uebertragung.TimeToAutoHide = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.omniButton_SkriptOeffnen);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_SkriptSpeichern);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_AnSensorSenden);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_Zuruecksetzen);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_SensorNeuStarten);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_SteuercodeZuruecksetzen);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_CodeErzeugen);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_SteuercodeAusDatei);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(565, 68);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // omniButton_SteuercodeAusDatei
            // 
            this.omniButton_SteuercodeAusDatei.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SteuercodeAusDatei.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SteuercodeAusDatei.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SteuercodeAusDatei.DefaultText = "steuercode_aus_datei_erzeugen";
            this.omniButton_SteuercodeAusDatei.HelpText = null;
            this.omniButton_SteuercodeAusDatei.IsCancelButton = false;
            this.omniButton_SteuercodeAusDatei.Location = new System.Drawing.Point(80, 85);
            this.omniButton_SteuercodeAusDatei.Margin = new System.Windows.Forms.Padding(3, 20, 0, 3);
            this.omniButton_SteuercodeAusDatei.Name = "omniButton_SteuercodeAusDatei";
            this.omniButton_SteuercodeAusDatei.Size = new System.Drawing.Size(71, 42);
            this.omniButton_SteuercodeAusDatei.TabIndex = 26;
            this.omniButton_SteuercodeAusDatei.Text = "Steuercode aus Datei erzeugen";
            this.omniButton_SteuercodeAusDatei.UseVisualStyleBackColor = true;
            this.omniButton_SteuercodeAusDatei.Value = null;
            this.omniButton_SteuercodeAusDatei.Click += new System.EventHandler(this.omniButton_SteuercodeAusDatei_Click);
            // 
            // toolTip_Cells
            // 
            this.toolTip_Cells.AutoPopDelay = 20000;
            this.toolTip_Cells.InitialDelay = 500;
            this.toolTip_Cells.ReshowDelay = 100;
            this.toolTip_Cells.UseAnimation = false;
            this.toolTip_Cells.UseFading = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.omniGroupBox_Quelltext, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.omniGroupBox_Uebertragung, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.omniGroupBox_Beispiel, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(571, 301);
            this.tableLayoutPanel4.TabIndex = 28;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.splitContainer1.Size = new System.Drawing.Size(571, 506);
            this.splitContainer1.SplitterDistance = 201;
            this.splitContainer1.TabIndex = 29;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.omniGroupBox_Eingabecodes, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.omniGroupBox_Tastenbelegung, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(571, 201);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // omniGroupBox_Eingabecodes
            // 
            this.omniGroupBox_Eingabecodes.AutoHide = false;
            this.omniGroupBox_Eingabecodes.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Eingabecodes.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Eingabecodes.BorderVisible = true;
            this.omniGroupBox_Eingabecodes.CaptionHeight = 15;
            this.omniGroupBox_Eingabecodes.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Eingabecodes.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Eingabecodes.Collapsed = false;
            this.omniGroupBox_Eingabecodes.Controls.Add(this.panel1);
            this.omniGroupBox_Eingabecodes.DefaultText = "eingabecodes";
            this.omniGroupBox_Eingabecodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGroupBox_Eingabecodes.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Eingabecodes.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Eingabecodes.isCollapsable = false;
            this.omniGroupBox_Eingabecodes.Location = new System.Drawing.Point(3, 106);
            this.omniGroupBox_Eingabecodes.Name = "omniGroupBox_Eingabecodes";
            this.omniGroupBox_Eingabecodes.Size = new System.Drawing.Size(565, 92);
            this.omniGroupBox_Eingabecodes.SmoothCollapse = false;
            this.omniGroupBox_Eingabecodes.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Eingabecodes.TabIndex = 25;
            this.omniGroupBox_Eingabecodes.Text = "Eingabecodes";
            this.omniGroupBox_Eingabecodes.TimeToAutoHide = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView_Commands);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.panel1.Size = new System.Drawing.Size(565, 92);
            this.panel1.TabIndex = 8;
            // 
            // dataGridView_Commands
            // 
            this.dataGridView_Commands.AllowUserToAddRows = false;
            this.dataGridView_Commands.AllowUserToDeleteRows = false;
            this.dataGridView_Commands.AllowUserToResizeRows = false;
            this.dataGridView_Commands.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView_Commands.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_Commands.BackgroundColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.dataGridView_Commands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_Commands.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView_Commands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Commands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Insert,
            this.Code,
            this.Description,
            this.Codomain,
            this.Pattern});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Commands.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Commands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Commands.EnableHeadersVisualStyles = false;
            this.dataGridView_Commands.Location = new System.Drawing.Point(0, 15);
            this.dataGridView_Commands.Margin = new System.Windows.Forms.Padding(3, 23, 3, 3);
            this.dataGridView_Commands.MultiSelect = false;
            this.dataGridView_Commands.Name = "dataGridView_Commands";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(158, 168, 181);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(85, 100, 116);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Commands.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Commands.RowHeadersVisible = false;
            this.dataGridView_Commands.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_Commands.RowTemplate.Height = 24;
            this.dataGridView_Commands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_Commands.ShowCellErrors = false;
            this.dataGridView_Commands.ShowCellToolTips = false;
            this.dataGridView_Commands.ShowEditingIcon = false;
            this.dataGridView_Commands.ShowRowErrors = false;
            this.dataGridView_Commands.Size = new System.Drawing.Size(565, 77);
            this.dataGridView_Commands.TabIndex = 22;
            this.dataGridView_Commands.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Commands_CellClick);
            this.dataGridView_Commands.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Commands_CellMouseEnter);
            this.dataGridView_Commands.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_Commands_CellPainting);
            // 
            // Insert
            // 
            this.Insert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Insert.HeaderText = "Insert";
            this.Insert.Name = "Insert";
            this.Insert.UseColumnTextForButtonValue = true;
            this.Insert.Width = 39;
            // 
            // Code
            // 
            this.Code.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Code.DefaultCellStyle = dataGridViewCellStyle3;
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Description.DefaultCellStyle = dataGridViewCellStyle4;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // Codomain
            // 
            this.Codomain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Codomain.DefaultCellStyle = dataGridViewCellStyle5;
            this.Codomain.HeaderText = "Codomain";
            this.Codomain.Name = "Codomain";
            this.Codomain.ReadOnly = true;
            this.Codomain.Width = 79;
            // 
            // Pattern
            // 
            this.Pattern.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Pattern.HeaderText = "Pattern";
            this.Pattern.MinimumWidth = 2;
            this.Pattern.Name = "Pattern";
            this.Pattern.ReadOnly = true;
            this.Pattern.Visible = false;
            this.Pattern.Width = 2;
            // 
            // omniGroupBox_Tastenbelegung
            // 
            this.omniGroupBox_Tastenbelegung.AutoHide = false;
            this.omniGroupBox_Tastenbelegung.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Tastenbelegung.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Tastenbelegung.BorderVisible = true;
            this.omniGroupBox_Tastenbelegung.CaptionHeight = 15;
            this.omniGroupBox_Tastenbelegung.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Tastenbelegung.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Tastenbelegung.Collapsed = false;
            this.omniGroupBox_Tastenbelegung.Controls.Add(this.tableLayoutPanel5);
            this.omniGroupBox_Tastenbelegung.DefaultText = "tastenbelegung";
            this.omniGroupBox_Tastenbelegung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniGroupBox_Tastenbelegung.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Tastenbelegung.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Tastenbelegung.isCollapsable = false;
            this.omniGroupBox_Tastenbelegung.Location = new System.Drawing.Point(3, 3);
            this.omniGroupBox_Tastenbelegung.Name = "omniGroupBox_Tastenbelegung";
            this.omniGroupBox_Tastenbelegung.Size = new System.Drawing.Size(565, 97);
            this.omniGroupBox_Tastenbelegung.SmoothCollapse = false;
            this.omniGroupBox_Tastenbelegung.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Tastenbelegung.TabIndex = 26;
            this.omniGroupBox_Tastenbelegung.Text = "Tastenbelegung";
            this.omniGroupBox_Tastenbelegung.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoScroll = true;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 218F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel5.Controls.Add(this.omniLabel_ObereTaste, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.omniComboBox_ObereTaste, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.omniLabel_UntereTaste, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.omniLabel_BeideTastenGleichzeitig, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.omniComboBox_UntereTaste, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.omniComboBox_BeideTasten, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.textBox_ObereTaste, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBox_UntereTaste, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.textBox_BeideTasten, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.omniLabel_SonderzeichenTasten, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.omniButton_SonderzeichenTasten, 3, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(565, 97);
            this.tableLayoutPanel5.TabIndex = 32;
            // 
            // omniLabel_ObereTaste
            // 
            this.omniLabel_ObereTaste.AutoEllipsis = true;
            this.omniLabel_ObereTaste.AutoSize = true;
            this.omniLabel_ObereTaste.DefaultText = "obere_taste";
            this.omniLabel_ObereTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_ObereTaste.Location = new System.Drawing.Point(3, 18);
            this.omniLabel_ObereTaste.Margin = new System.Windows.Forms.Padding(3, 18, 3, 0);
            this.omniLabel_ObereTaste.Name = "omniLabel_ObereTaste";
            this.omniLabel_ObereTaste.Size = new System.Drawing.Size(183, 24);
            this.omniLabel_ObereTaste.TabIndex = 8;
            this.omniLabel_ObereTaste.Text = "Obere Taste";
            this.omniLabel_ObereTaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniComboBox_ObereTaste
            // 
            this.omniComboBox_ObereTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniComboBox_ObereTaste.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_ObereTaste.DropDownWidth = 121;
            this.omniComboBox_ObereTaste.FormattingEnabled = true;
            this.omniComboBox_ObereTaste.Location = new System.Drawing.Point(192, 18);
            this.omniComboBox_ObereTaste.Margin = new System.Windows.Forms.Padding(3, 18, 3, 0);
            this.omniComboBox_ObereTaste.Name = "omniComboBox_ObereTaste";
            this.omniComboBox_ObereTaste.Size = new System.Drawing.Size(212, 21);
            this.omniComboBox_ObereTaste.TabIndex = 17;
            this.omniComboBox_ObereTaste.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_ObereTaste_SelectionChangeCommitted);
            // 
            // omniLabel_UntereTaste
            // 
            this.omniLabel_UntereTaste.AutoEllipsis = true;
            this.omniLabel_UntereTaste.AutoSize = true;
            this.omniLabel_UntereTaste.DefaultText = "untere_taste";
            this.omniLabel_UntereTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_UntereTaste.Location = new System.Drawing.Point(3, 42);
            this.omniLabel_UntereTaste.Name = "omniLabel_UntereTaste";
            this.omniLabel_UntereTaste.Size = new System.Drawing.Size(183, 27);
            this.omniLabel_UntereTaste.TabIndex = 9;
            this.omniLabel_UntereTaste.Text = "Untere Taste";
            this.omniLabel_UntereTaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniLabel_BeideTastenGleichzeitig
            // 
            this.omniLabel_BeideTastenGleichzeitig.AutoEllipsis = true;
            this.omniLabel_BeideTastenGleichzeitig.AutoSize = true;
            this.omniLabel_BeideTastenGleichzeitig.DefaultText = "beide_tasten_gleichzeitig";
            this.omniLabel_BeideTastenGleichzeitig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_BeideTastenGleichzeitig.Location = new System.Drawing.Point(3, 69);
            this.omniLabel_BeideTastenGleichzeitig.Name = "omniLabel_BeideTastenGleichzeitig";
            this.omniLabel_BeideTastenGleichzeitig.Size = new System.Drawing.Size(183, 28);
            this.omniLabel_BeideTastenGleichzeitig.TabIndex = 10;
            this.omniLabel_BeideTastenGleichzeitig.Text = "Beide Tasten gleichzeitig";
            this.omniLabel_BeideTastenGleichzeitig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniComboBox_UntereTaste
            // 
            this.omniComboBox_UntereTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniComboBox_UntereTaste.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_UntereTaste.DropDownWidth = 121;
            this.omniComboBox_UntereTaste.FormattingEnabled = true;
            this.omniComboBox_UntereTaste.Location = new System.Drawing.Point(192, 45);
            this.omniComboBox_UntereTaste.Name = "omniComboBox_UntereTaste";
            this.omniComboBox_UntereTaste.Size = new System.Drawing.Size(212, 21);
            this.omniComboBox_UntereTaste.TabIndex = 12;
            this.omniComboBox_UntereTaste.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_UntereTaste_SelectionChangeCommitted);
            // 
            // omniComboBox_BeideTasten
            // 
            this.omniComboBox_BeideTasten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniComboBox_BeideTasten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_BeideTasten.DropDownWidth = 121;
            this.omniComboBox_BeideTasten.FormattingEnabled = true;
            this.omniComboBox_BeideTasten.Location = new System.Drawing.Point(192, 72);
            this.omniComboBox_BeideTasten.Name = "omniComboBox_BeideTasten";
            this.omniComboBox_BeideTasten.Size = new System.Drawing.Size(212, 21);
            this.omniComboBox_BeideTasten.TabIndex = 13;
            this.omniComboBox_BeideTasten.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_BeideTasten_SelectionChangeCommitted);
            // 
            // textBox_ObereTaste
            // 
            this.textBox_ObereTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_ObereTaste.Location = new System.Drawing.Point(410, 18);
            this.textBox_ObereTaste.Margin = new System.Windows.Forms.Padding(3, 18, 3, 0);
            this.textBox_ObereTaste.Name = "textBox_ObereTaste";
            this.textBox_ObereTaste.Size = new System.Drawing.Size(89, 20);
            this.textBox_ObereTaste.TabIndex = 14;
            this.textBox_ObereTaste.Click += new System.EventHandler(this.textBox_ObereTaste_Click);
            // 
            // textBox_UntereTaste
            // 
            this.textBox_UntereTaste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_UntereTaste.Location = new System.Drawing.Point(410, 45);
            this.textBox_UntereTaste.Name = "textBox_UntereTaste";
            this.textBox_UntereTaste.Size = new System.Drawing.Size(89, 20);
            this.textBox_UntereTaste.TabIndex = 15;
            this.textBox_UntereTaste.Click += new System.EventHandler(this.textBox_ObereTaste_Click);
            // 
            // textBox_BeideTasten
            // 
            this.textBox_BeideTasten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_BeideTasten.Location = new System.Drawing.Point(410, 72);
            this.textBox_BeideTasten.Name = "textBox_BeideTasten";
            this.textBox_BeideTasten.Size = new System.Drawing.Size(89, 20);
            this.textBox_BeideTasten.TabIndex = 16;
            this.textBox_BeideTasten.Click += new System.EventHandler(this.textBox_ObereTaste_Click);
            // 
            // omniLabel_SonderzeichenTasten
            // 
            this.omniLabel_SonderzeichenTasten.AutoEllipsis = true;
            this.omniLabel_SonderzeichenTasten.DefaultText = "sonderzeichen_einfuegen";
            this.omniLabel_SonderzeichenTasten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_SonderzeichenTasten.Location = new System.Drawing.Point(505, 18);
            this.omniLabel_SonderzeichenTasten.Margin = new System.Windows.Forms.Padding(3, 18, 3, 0);
            this.omniLabel_SonderzeichenTasten.Name = "omniLabel_SonderzeichenTasten";
            this.tableLayoutPanel5.SetRowSpan(this.omniLabel_SonderzeichenTasten, 2);
            this.omniLabel_SonderzeichenTasten.Size = new System.Drawing.Size(57, 51);
            this.omniLabel_SonderzeichenTasten.TabIndex = 30;
            this.omniLabel_SonderzeichenTasten.Text = "Sonder- zeichen einfügen";
            // 
            // omniButton_SonderzeichenTasten
            // 
            this.omniButton_SonderzeichenTasten.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SonderzeichenTasten.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_SonderzeichenTasten.BtnStyle = enumType.XPStyle.Silver;
            this.omniButton_SonderzeichenTasten.DefaultText = "...";
            this.omniButton_SonderzeichenTasten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SonderzeichenTasten.HelpText = null;
            this.omniButton_SonderzeichenTasten.IsCancelButton = false;
            this.omniButton_SonderzeichenTasten.Location = new System.Drawing.Point(505, 72);
            this.omniButton_SonderzeichenTasten.Name = "omniButton_SonderzeichenTasten";
            this.omniButton_SonderzeichenTasten.Size = new System.Drawing.Size(57, 22);
            this.omniButton_SonderzeichenTasten.TabIndex = 31;
            this.omniButton_SonderzeichenTasten.Text = "...";
            this.omniButton_SonderzeichenTasten.UseVisualStyleBackColor = true;
            this.omniButton_SonderzeichenTasten.Value = null;
            this.omniButton_SonderzeichenTasten.Click += new System.EventHandler(this.omniButton_SonderzeichenTasten_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.HeaderText = "Prefix";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // syntaxTextBoxColumn1
            // 
            this.syntaxTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.syntaxTextBoxColumn1.HeaderText = "Instruction";
            this.syntaxTextBoxColumn1.Name = "syntaxTextBoxColumn1";
            // 
            // OhvJavascript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "OhvJavascript";
            this.Size = new System.Drawing.Size(571, 506);
            this.Load += new System.EventHandler(this.OhvJavascript_Load);
            this.Resize += new System.EventHandler(this.OhvJavascript_Resize);
            this.omniGroupBox_Quelltext.ResumeLayout(false);
            this.omniGroupBox_Quelltext.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Javascript)).EndInit();
            this.omniGroupBox_Beispiel.ResumeLayout(false);
            this.omniGroupBox_Beispiel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.omniGroupBox_Uebertragung.ResumeLayout(false);
            this.omniGroupBox_Uebertragung.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.omniGroupBox_Eingabecodes.ResumeLayout(false);
            this.omniGroupBox_Eingabecodes.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Commands)).EndInit();
            this.omniGroupBox_Tastenbelegung.ResumeLayout(false);
            this.omniGroupBox_Tastenbelegung.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private OmniButton omniButton_AnSensorSenden;
        private OmniButton omniButton_SensorNeuStarten;
        private OmniGroupBox omniGroupBox_Quelltext;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private OmniGroupBox omniGroupBox_Beispiel;
        private OmniLabel omniLabel_GelesenerCode;
        /// <summary>
        /// The sample input; its TextChanged handler rebuilds the preview.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_BeispielEingabe;
        private OmniLabel omniLabel_Ausgabe;
        /// <summary>
        /// Shows the preview result. createJavascriptText also uses its Text as the working string
        /// while the rules run.
        /// </summary>
        private System.Windows.Forms.Label label_AusgabeText;
        private OmniButton omniButton_CodeErzeugen;
        private OmniButton omniButton_Zuruecksetzen;
        private OmniButton omniButton_SteuercodeZuruecksetzen;
        private OmniButton omniButton_SkriptOeffnen;
        private OmniButton omniButton_SkriptSpeichern;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private OmniGroupBox omniGroupBox_Uebertragung;
        private OmniLabel omniLabel_SonderzeichenEinfuegen;
        private OmniButton omniButton_SteuercodeAusDatei;
        /// <summary>
        /// One tooltip serves both grids, and its text is replaced on every cell entry.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip_Cells;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// The rule grid; the constructor renames its columns to the JavascriptColumns names.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_Javascript;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private SyntaxTextBoxColumn syntaxTextBoxColumn1;
        private OmniButton omniButton_SonderzeichenEinfuegen;
        private System.Windows.Forms.DataGridViewComboBoxColumn Symbology;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrefixCurrentCode;
        /// <summary>
        /// The column later renamed Description, holding each rule's command text.
        /// </summary>
        private SyntaxTextBoxColumn Instruction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private OmniGroupBox omniGroupBox_Eingabecodes;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The command list bound to CommandViews through createBindingSource.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_Commands;
        /// <summary>
        /// Painted with an image by CellPainting instead of showing button text, and handled by
        /// CellClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn Insert;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codomain;
        /// <summary>
        /// Hidden column bound to CommandViews.Pattern.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern;
        private OmniGroupBox omniGroupBox_Tastenbelegung;
        private OmniComboBox omniComboBox_BeideTasten;
        private OmniComboBox omniComboBox_UntereTaste;
        private OmniLabel omniLabel_BeideTastenGleichzeitig;
        private OmniLabel omniLabel_UntereTaste;
        private OmniLabel omniLabel_ObereTaste;
        private System.Windows.Forms.TextBox textBox_BeideTasten;
        private System.Windows.Forms.TextBox textBox_UntereTaste;
        private System.Windows.Forms.TextBox textBox_ObereTaste;
        private OmniComboBox omniComboBox_ObereTaste;
        private OmniButton omniButton_SonderzeichenTasten;
        private OmniLabel omniLabel_SonderzeichenTasten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;

        #endregion
    }
}
