/*
 * Runs a step-by-step configuration wizard for a sensor reached through a SmartRunner object that
 * the form builds from its command-line arguments. The constructor connects to the device and
 * picks the wizard pages by device name and sensor type. It links those pages into a chain, shows
 * one LED per step, and saves a snapshot of the sensor's settings to a temp file. Device events
 * (configuration, image and line data) are marshalled onto the UI thread and pushed to every
 * XML-based page. Button handlers move through the page chain and keep the LED colours in step.
 * Save and load run through file dialogs. The final step either writes the settings to the device,
 * restores the snapshot, or restarts the program with new connection parameters.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using LORVINOR.Products.Wizard;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.VC_PxV_Plugin;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Types;
using StatusBar = LORVINOR.Products.Wizard.StatusBar;

namespace LORVINOR.Foundation.UI
{
    public class WizardSmartRunnerConfig : WizardFormBase
    {
        /// <summary>
        /// Single and All double as 1-based dialog filter indices: 1 selects the config-file filter
        /// and 2 selects the complete-parameter-set filter.
        /// </summary>
        private enum SaveLoadFlags { Single = 1, All };

        #region private members        

        /// <summary>
        /// Starts empty and is replaced in the constructor by the factory's pages, in step order;
        /// index i here equals each page's PageIndex.
        /// </summary>
        private WizardPage[] _WPpages = new WizardPage[0];
        private FormNamingControlCode _controlCodeForm;
        private FormAdditionalInfo _infoForm;
        /// <summary>
        /// Thirteen step LEDs; only a centred block of them, starting at _ledIdxOffset, is made
        /// visible for the actual pages.
        /// </summary>
        private LedBulb[] _leds;
        /// <summary>
        /// Starts true, so save notices from the device stay silent until saveJob finishes or
        /// Cancel is pressed.
        /// </summary>
        private bool _ignoreCalling = true;
        private WizardPage _currentPage;
        private IWizzardVSXDevice _smartRunnerObj;
        private string _checkFilename = string.Empty;
        private StatusBar _statusBarMng;
        /// <summary>
        /// Kept so RestartWizardWithNewConnectionParas can relaunch with the same arguments after
        /// overwriting the connection fields.
        /// </summary>
        private string[] _programmArgs;
        /// <summary>
        /// Index of the LED for page 0; setLedColor adds it to every page index.
        /// </summary>
        private int _ledIdxOffset;
        private string _tempFilePath;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Checks;
        private LORVINOR.Products.Wizard.Templates.LanguageChangeControl languageChangeControl1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Checks;

        #endregion private members  

        #region constructor
        public WizardSmartRunnerConfig(string[] args)
        {
            // Sets the language before InitializeComponent, so translated texts use the system
            // setting when the controls are built.
            LORVINOR.Foundation.Localization.Language.CurrentThreadLanguage = "System";
            // Reads args[0] and args[1], so at least two arguments are required here; the restart
            // path further down needs at least ten.
            setUserAccessRights(args);
            _programmArgs = args;
            InitializeComponent();

            _smartRunnerObj = new SmartRunner(args);
            _smartRunnerObj.ConfigReceived += new EventHandler<ConfigurationEventArgs>(_smartRunnerObj_ConfigReceived);
            _smartRunnerObj.ImageReceived += new ImageDataReceivedEventHandler(_smartRunnerObj_ImageDataReceived);
            _smartRunnerObj.LineReceived += new LineDataReceivedEventHandler(_smartRunnerObj_LineDataReceived);
            _smartRunnerObj.SaveDataOnHddReceived += new SaveDataOnHddReceivedEventHandler(_smartRunnerObj_SaveDataOnHddReceived);
            _smartRunnerObj.SaveDataOnSensorReceived += new SaveDataOnSensorReceivedEventHandler(_smartRunnerObj_SaveDataOnSensorReceived);

            _statusBarMng = new StatusBar(this);
            _statusBarMng.setupStatusBar(_smartRunnerObj);
            // The connection is started inside the status bar's long-operation display.
            _statusBarMng.showStatusBarForLongOperation(StatusDataType.GetAllData, _smartRunnerObj.StartConnection);
            
            // The set and order of pages depend on the device name and sensor type reported by the
            // SmartRunner object.
            _WPpages = WPFactory.Factory(_smartRunnerObj.DeviceName, _smartRunnerObj.SensorType).create(this);

            _smartRunnerObj.GetAllDataFromSensor();
            // Snapshot of the sensor's settings at startup. Cancel and ResetSensor restore from
            // this file. It is only written when connected.
            _tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), _smartRunnerObj.SensorType + ".pfc");
            if (_smartRunnerObj.Connected)
            {
                _smartRunnerObj.saveToFile(_tempFilePath);
            }

            _leds = new LedBulb[] { ledBulb_Step0, ledBulb_Step1, ledBulb_Step2, ledBulb_Step3, ledBulb_Step4, ledBulb_Step5, ledBulb_Step6, ledBulb_Step7, ledBulb_Step8, ledBulb_Step9, ledBulb_Step10, ledBulb_Step11, ledBulb_Step12 };

            Label[] labels = new Label[] { 
                label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12
            };

            // Centres the steps among the 13 LEDs; with 5 pages, (13 - 5) / 2 = 4, so LEDs 4 to 8
            // are used. There must be at least one page, because the last-page lines below index
            // with _WPpages.Length - 1.
            _ledIdxOffset = (_leds.Length - (_WPpages.Length)) / 2;
            // Shows an LED and the label after it for every page but the last. With offset 4 and 5
            // pages, LEDs and labels 4 to 7 are shown; the last page's LED (index 8) is shown
            // next, without a label.
            for (int i = _ledIdxOffset; i < _ledIdxOffset + _WPpages.Length - 1; ++i)
            {
                _leds[i].Visible = true;
                labels[i].Visible = true;
            }

            _leds[_ledIdxOffset + _WPpages.Length - 1].Visible = true;

            setLedColor(Color.Yellow, 0);
            buttonBack.DefaultText = "_zurueck";

            buttonBack.Click += new EventHandler(ButtonBack_Click);
            buttonNext.Click += new EventHandler(ButtonNext_Click);
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
            buttonStart.Click += new EventHandler(ButtonStart_Click);

            foreach (var page in _WPpages)
            {
                page.WizardPageActivated += new WizardPageActivateHandler(Page_WizardPageActivated);
                page.WizardButtonClickedEvent += new WizardButtonClickedHandler(Page_WizardButtonClickedEvent);
            }
            // Links each page to its successor so PageChain can move forward. The loop stops one
            // short because the last page has no next page.
            for (int i = 0; i < _WPpages.Length - 1; ++i)
            {
                _WPpages[i].AddNextPage(_WPpages[i + 1]);
                _WPpages[i].PageIndex = i;
            }

            // The loop above never reaches the last page, so its index is set here.
            _WPpages[_WPpages.Length - 1].PageIndex = _WPpages.Length - 1;

            GraphicPanelGradientColor = DefaultColors.pfDarkGreen;
            GraphicPanelBackgroundColor = DefaultColors.pfDarkGreen;
            _controlCodeForm = new FormNamingControlCode(1);
            _infoForm = new FormAdditionalInfo();

            Title = Language.getTranslation("smartrunner_setup");
            Title += getVersionName();

            // The device is initialised only when the connection succeeded; otherwise the wizard
            // opens without it.
            if (_smartRunnerObj.Connected)
            {
                _smartRunnerObj.initSmartRunner();
            }

            Language.languageChangedEvent += new LanguageChangedEventHandler(Language_languageChangedEvent);
            // Called last, after pages, events and LEDs are all wired, so the first page
            // activation finds everything ready.
            StartWizard();
        }
        #endregion

        private void Language_languageChangedEvent(LanguageChangedEventArgs lcea)
        {
            // Re-raises a page change for the page already shown so its texts are redrawn in the
            // new language; this relies on a page having been activated.
            Raise_WizardPageChangeEvent(new WizardPageChangeArgs(_currentPage, _currentPage.WpStepType));
        }

        private string getVersionName()
        {
            string version = "- v";
            try
            {
                string[] versionValue = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                if (versionValue.Length == 4)
                    version += "6.0.0." + versionValue[3];
                else
                    version += "6";
            }
            catch
            {
                version += "5";
            }
            return version;
        }

        private void setUserAccessRights(string[] args)
        {
            // args[0] is the user name and args[1] the level string. When the user has no roles
            // list, User.Instance is left unchanged.
            UserType user = new UserType(args[0], string.Empty, User.Instance.ParseUserLevel(args[1]));
            string[] strs = user.AllUserRoles();
            if (strs == null)
                return;

            User.Instance.AllRoles = strs;
            User.Instance.UserName = user.Name;
        }

        #region event handling
        /// <summary>
        /// Shows the confirmation only while _ignoreCalling is false, that is, after a saveJob or
        /// after Cancel was pressed.
        /// </summary>
        private void _smartRunnerObj_SaveDataOnSensorReceived()
        {
            if (_ignoreCalling == false)
            {
                MessageBoxExManager.Show(this, Language.getTranslation("einstellungen_gespeichert"), Language.getTranslation("hinweis"), MessageBoxExButtons.OK, MessageBoxExIcon.Information);
            }
        }
        private void _smartRunnerObj_SaveDataOnHddReceived()
        {
            if (_ignoreCalling == false)
            {
                MessageBoxExManager.Show(this, Language.getTranslation("job_gespeichert"), Language.getTranslation("hinweis"), MessageBoxExButtons.OK, MessageBoxExIcon.Information);
            }
        }

        private void _smartRunnerObj_ConfigReceived(object sender, ConfigurationEventArgs e)
        {
            // Device events may arrive on another thread, so the handler re-enters itself on the
            // UI thread before touching any control.
            if (this.InvokeRequired) { Invoke(new EventHandler<ConfigurationEventArgs>(_smartRunnerObj_ConfigReceived), new object[] { sender, e }); return; }

            // Only configuration or full-data messages carry the node for the control-code form. A
            // node the form rejects with ArgumentOutOfRangeException is reported in a message box
            // instead of ending the handler.
            if ((e.ConfigurationDataType == ConfigurationEventArgs.ConfigType.ConfigData) || (e.ConfigurationDataType == ConfigurationEventArgs.ConfigType.AllData))
            {
                try
                {
                    _controlCodeForm.SrNode = e.Node;
                }
                catch (ArgumentOutOfRangeException wrongXMLContent)
                {
                    MessageBox.Show(this, wrongXMLContent.Message);
                }
            }

            // Every XML-based page receives the value whatever the message type; other page types
            // are skipped.
            foreach (var page in _WPpages)
            {
                if (page as WPBaseXML != null)
                {
                    (page as WPBaseXML).updateControls(e.Value);
                }
            }
        }

        private void _smartRunnerObj_ImageDataReceived(ushort version,
                                    ushort status,
                                    ushort frameCounter,
                                    ImageBitDepth imageFormat,
                                    Bitmap image,
                                    byte[] imageRawData)
        {
            // Same UI-thread marshalling as for configuration data; the bitmap is then handed to
            // each XML-based page.
            if (this.InvokeRequired) { this.Invoke(new ImageDataReceivedEventHandler(_smartRunnerObj_ImageDataReceived), new object[] { version, status, frameCounter, imageFormat, image, imageRawData }); return; }

            foreach (var page in _WPpages)
            {
                if (page as WPBaseXML != null)
                {
                    (page as WPBaseXML).updateControls(image);
                }
            }
        }

        private void _smartRunnerObj_LineDataReceived(ushort version, ushort status, ushort frameCounter, LineMulti lines)
        {
            // Marshals to the UI thread, then hands the line data to each XML-based page.
            if (this.InvokeRequired) { this.Invoke(new LineDataReceivedEventHandler(_smartRunnerObj_LineDataReceived), new object[] { version, status, frameCounter, lines }); return; }

            foreach (var page in _WPpages)
            {
                if (page as WPBaseXML != null)
                {
                    (page as WPBaseXML).updateControls(lines);
                }
            }
        }
        #endregion
        #region clean up
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region vs windows forms designer code
        /// <summary>
        /// Designer layout. LEDs 2 to 8 and labels 3 to 8 start hidden, and the constructor reveals
        /// only those the page count needs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSmartRunnerConfig));
            this.saveFileDialog_Checks = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_Checks = new System.Windows.Forms.OpenFileDialog();
            this.languageChangeControl1 = new LORVINOR.Products.Wizard.Templates.LanguageChangeControl();
            this.graphicPanelTop.SuspendLayout();
            this.panel_Steps.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagePanel
            // 
            this.pagePanel.Margin = new System.Windows.Forms.Padding(5);
            this.pagePanel.Size = new System.Drawing.Size(1266, 660);
            // 
            // labelTopSeparatorLine
            // 
            this.labelTopSeparatorLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTopSeparatorLine.Size = new System.Drawing.Size(1266, 2);
            // 
            // graphicPanelTop
            // 
            this.graphicPanelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(158)))), ((int)(((byte)(150)))));
            this.graphicPanelTop.Controls.Add(this.languageChangeControl1);
            this.graphicPanelTop.Margin = new System.Windows.Forms.Padding(5);
            this.graphicPanelTop.Size = new System.Drawing.Size(1266, 92);
            this.graphicPanelTop.Controls.SetChildIndex(this.labelTitle, 0);
            this.graphicPanelTop.Controls.SetChildIndex(this.labelSubtitle, 0);
            this.graphicPanelTop.Controls.SetChildIndex(this.languageChangeControl1, 0);
            // 
            // labelBottomSeparatorLine
            // 
            this.labelBottomSeparatorLine.Location = new System.Drawing.Point(0, 733);
            this.labelBottomSeparatorLine.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.labelBottomSeparatorLine.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelBottomSeparatorLine.Size = new System.Drawing.Size(1266, 2);
            // 
            // ledBulb_Step7
            // 
            this.ledBulb_Step7.Location = new System.Drawing.Point(571, 0);
            this.ledBulb_Step7.Visible = false;
            // 
            // ledBulb_Step6
            // 
            this.ledBulb_Step6.Visible = false;
            // 
            // ledBulb_Step5
            // 
            this.ledBulb_Step5.Visible = false;
            // 
            // ledBulb_Step8
            // 
            this.ledBulb_Step8.Location = new System.Drawing.Point(647, -1);
            this.ledBulb_Step8.Visible = false;
            // 
            // ledBulb_Step4
            // 
            this.ledBulb_Step4.Visible = false;
            // 
            // ledBulb_Step3
            // 
            this.ledBulb_Step3.Visible = false;
            // 
            // ledBulb_Step2
            // 
            this.ledBulb_Step2.Color = System.Drawing.Color.IndianRed;
            this.ledBulb_Step2.Location = new System.Drawing.Point(170, 0);
            this.ledBulb_Step2.Visible = false;
            // 
            // label3
            // 
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.Visible = false;
            // 
            // panel_Steps
            // 
            this.panel_Steps.Location = new System.Drawing.Point(140, 111);
            // 
            // ledBulb_Step0
            // 
            this.ledBulb_Step0.Color = System.Drawing.Color.Yellow;
            // 
            // openFileDialog_Checks
            // 
            this.openFileDialog_Checks.FileName = "openFileDialog1";
            // 
            // languageChangeControl1
            // 
            this.languageChangeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.languageChangeControl1.BackColor = System.Drawing.Color.Transparent;
            this.languageChangeControl1.Location = new System.Drawing.Point(979, 65);
            this.languageChangeControl1.Name = "languageChangeControl1";
            this.languageChangeControl1.Size = new System.Drawing.Size(220, 24);
            this.languageChangeControl1.TabIndex = 4;
            // 
            // WizardSmartRunnerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1266, 798);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(529, 373);
            this.Name = "WizardSmartRunnerConfig";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.graphicPanelTop.ResumeLayout(false);
            this.panel_Steps.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion  

        private void setLedColor(Color color, int index)
        {
            // index is a page index, not an LED index; the offset maps it to the matching LED.
            _leds[_ledIdxOffset + index].Color = color;
        }

        private void setupFileDialog(FileDialog dialog, SaveLoadFlags filterIndex)
        {
            if (dialog != null)
            {
                string extention = _smartRunnerObj.SensorType;
                // The basic extension is the text before the first underscore; for a sensor type
                // "A_B" the filter accepts *.A_B_pfc and *.A_pfc.
                string basicExtention = extention.Split('_')[0];
                // IO sensors and save-all or load-all requests get both filters; FilterIndex then
                // preselects 1 (config) or 2 (complete set) from the flag.
                if (_smartRunnerObj.SensorType == SensorEnum.IO.ToString() || filterIndex == SaveLoadFlags.All)
                {
                    dialog.Filter = "Dordevel+Quadalio Config Files (*." + extention + "_pfc)|*." + extention + "_pfc;*." + basicExtention + "_pfc|Dordevel+Quadalio Complete Parameter Set (*." + extention + "_pfa)|*." + extention + "_pfa;*." + basicExtention + "_pfa";
                    dialog.FilterIndex = (int)filterIndex;
                }
                else
                {
                // When the device name matches the sensor type, only the device-name pattern is
                // offered; otherwise the basic-extension pattern is accepted as well.
                if(_smartRunnerObj.DeviceName != extention)  
                    dialog.Filter = "Dordevel+Quadalio Config Files (*." + extention + "_pfc)|*." + extention + "_pfc;*." + basicExtention + "_pfc";
                else
                    dialog.Filter = "Dordevel+Quadalio Config Files (*." + _smartRunnerObj.DeviceName + "_pfc)|*." + _smartRunnerObj.DeviceName + "_pfc";
                }
                // Opens in the folder remembered from the last save, and the file name is cleared
                // so no earlier name is offered again.
                dialog.InitialDirectory = VCSettings.Instance.FilePath;
                dialog.FileName = string.Empty;
            }
        }

        private void saveJob(SaveLoadFlags flag)
        {
            setupFileDialog(saveFileDialog_Checks, flag);

            if (DialogResult.OK == saveFileDialog_Checks.ShowDialog(this))
            {
                // Remembers the chosen folder for the next file dialog.
                VCSettings.Instance.FilePath = System.IO.Path.GetDirectoryName(saveFileDialog_Checks.FileName);

                _checkFilename = saveFileDialog_Checks.FileName;
                // Suppresses the save notice while this save runs, then re-enables notices for
                // later saves.
                _ignoreCalling = true;
                _statusBarMng.showStatusBarForLongOperation(StatusDataType.SaveJobOnSensor, _smartRunnerObj.saveToFile, _checkFilename);
                _ignoreCalling = false;
            }
        }

        private void loadJob(SaveLoadFlags flag)
        {
            setupFileDialog(openFileDialog_Checks, flag);

            if (DialogResult.OK == openFileDialog_Checks.ShowDialog(this))
            {
                _checkFilename = openFileDialog_Checks.FileName;
                // The branch follows the filter the user actually picked, not the flag. An IO
                // sensor offered both filters through loadJob(Single) can therefore still load a
                // complete set.
                switch (openFileDialog_Checks.FilterIndex)
                {
                    case (int)SaveLoadFlags.Single:
                        // Parameters are always applied from the file, then read back for the pages,
                        // but the load status is only shown when a sensor is connected.
                        _smartRunnerObj.SetAllParameters(_checkFilename);
                        _smartRunnerObj.GetAllDataFromSensor();
                        if (_smartRunnerObj.Connected)
                            _statusBarMng.showStatusBar(StatusDataType.LoadJobOnSensor);
                        break;
                    case (int)SaveLoadFlags.All:
                        // A complete parameter set is applied as a multiprofile set under the
                        // long-operation status bar.
                        _statusBarMng.showStatusBarForLongOperation(StatusDataType.LoadMultiProfileOnSenor, _smartRunnerObj.SetMultiprofileSet, _checkFilename);
                        break;
                   
                }
            }
        }

        void Page_WizardButtonClickedEvent(object sender, WizardButtonClickedArgs e)
        {
            string buttonText = e.ClickedButton.Text;

            // Dispatches on the control's Name; any unlisted name opens the info form.
            switch (e.ClickedButton.Name)
            {
                case "omniControlCode":
                    // The sensor's current settings arrive while the card is shown and replace
                    // those read before.
                    _smartRunnerObj.GetConfigDataFromSensor();
                    _controlCodeForm.ShowDialog(this);
                    break;
                case "omniButtonInitSmartRunner":
                    _smartRunnerObj.initSmartRunner();
                    break;
                case "omniButtonSave":
                    saveJob(SaveLoadFlags.Single);
                    break;
                case "omniButtonSaveAll":
                    saveJob(SaveLoadFlags.All);
                    break;
                case "omniButtonLoad":
                    loadJob(SaveLoadFlags.Single);
                    // initSmartRunner runs after loadJob returns, whether or not a file was
                    // chosen.
                    _smartRunnerObj.initSmartRunner();
                    break;
                case "omniButtonLoadAll":
                    loadJob(SaveLoadFlags.All);
                    _smartRunnerObj.initSmartRunner();
                    break;
                case "omniButtonGetAllData":
                    _smartRunnerObj.GetAllDataFromSensor();
                    _statusBarMng.showStatusBar(StatusDataType.GetAllData);
                    break;
                case "omniButtonSaveOnDevice":
                     // Refreshes the temp snapshot before writing to the device. A later Cancel or
                     // ResetSensor then restores these saved settings, not the startup ones.
                     _smartRunnerObj.saveToFile(_tempFilePath);
                    _smartRunnerObj.saveToDevice();
                    break;
                case "omniButtonTestConnection":
                    // Nothing is done here; the click is still passed on below.
                    break;
                default:
                    // The info form is titled with the current page's type name followed by the
                    // button text.
                    _infoForm.Text = _currentPage.GetType().Name + buttonText;
                    _infoForm.Show();
                    break;
            }

            // Every click, handled or not, is passed on to the base form's listeners.
            this.Raise_WizardButtonClickedEvent(e);
        }


        void Page_WizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            PaintTitle();
            // Back is disabled only on the start page. The Next caption below switches to the
            // finish text on the stop page.
            buttonBack.Enabled = (e.ActivatedPage.WizardPageType != WizardPageType.StartPage);

            if (e.ActivatedPage.WizardPageType == WizardPageType.StopPage)
            {
                buttonNext.DefaultText = "fertig";
            }
            else
            {
                buttonNext.DefaultText = "weiter_";
            }

            // Recorded for the language handler and the info form, which both read the page last
            // activated.
            _currentPage = e.ActivatedPage;
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            // Restarts at the first page and resets the LEDs: the first turns yellow and every
            // later one red. With offset 4 the loop colours LEDs 5 to 12, including hidden ones.
            WizardPage activePage = PageChain.GoFirst();

            setLedColor(Color.Yellow, 0);

            for (int i = 1; i < (_leds.Length - _ledIdxOffset); ++i)
            {
                setLedColor(Color.IndianRed, i);
            }

            Raise_WizardPageChangeEvent(new WizardPageChangeArgs(activePage, WizardStepType.FirstStep));
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Turns save notices on, so messages raised by the restore below are shown.
            _ignoreCalling = false;

            // Yes restores the startup snapshot and closes, No closes without restoring, and
            // Cancel keeps the wizard open.
            DialogResult result = MessageBoxExManager.Show(this, Language.getTranslation("einstellungen_verwerfen"), Language.getTranslation("hinweis"), MessageBoxExButtons.YesNoCancel, MessageBoxExIcon.Question);
            if (DialogResult.Yes == result)
            {
                if (_smartRunnerObj.loadData(_tempFilePath) == false)
                {
                    MessageBoxExManager.Show(this, Language.getTranslation("fehler_beim_laden_der_datei_sensor"), Language.getTranslation("error"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
                // sleep until loading is finished
                System.Threading.Thread.Sleep(1000);
            }
            else if (DialogResult.Cancel == result)
            {
                return;
            }

            this.Close();
        }

        private void ButtonNext_Click(object sender, EventArgs e)
        {
            // On any page but the last, the next step's LED turns yellow and the current one green
            // before advancing; on the stop page Next means finish.
            if (PageChain.GetCurrentPage().WizardPageType != WizardPageType.StopPage)
            {
                setLedColor(System.Drawing.Color.Yellow, PageChain.GetCurrentPage().GetNextPage().PageIndex);
                setLedColor(DefaultColors.pfDarkGreen, PageChain.GetCurrentPage().PageIndex);

                WizardPage activePage = PageChain.GoNext(PageChain.GetCurrentPage().GetNextPage());
                Raise_WizardPageChangeEvent(new WizardPageChangeArgs(activePage, WizardStepType.MiddleStep));
            }
            else
            {
                this.HandleStopPage();
            }
        }

        private void HandleStopPage()
        {
            // Finishing on the communication page relaunches the program with the new connection
            // settings; the form then closes without a save prompt.
            if (PageChain.GetCurrentPage() is WPCommunication)
            {
                this.RestartWizardWithNewConnectionParas();
            }
            else
            {
                StatusDataType type;
                // Yes writes the settings to the device and No restores the snapshot; both show a
                // status and close. Cancel returns and leaves the wizard open.
                DialogResult result = MessageBoxExManager.Show(this, Language.getTranslation("parameter_sepichern_alles_verwerfen"), Language.getTranslation("hinweis"), MessageBoxExButtons.YesNoCancel, MessageBoxExIcon.Question);
                if (DialogResult.Yes == result)
                {
                    _smartRunnerObj.saveToDevice();
                    type = StatusDataType.SaveJobAndClose;
                }

                else if (DialogResult.No == result)
                {
                    type = ResetSensor();
                }

                else return;

                _statusBarMng.showStatusBar(type);
            }

            this.Close();
        }

        private StatusDataType ResetSensor()
        {
            // Restores the snapshot taken at startup or at the last save-on-device. A failed load
            // is reported, but ResetedJob is still returned.
            if (_smartRunnerObj.loadData(_tempFilePath) == false)
            {
                MessageBoxExManager.Show(this, Language.getTranslation("fehler_beim_laden_der_datei_sensor"), Language.getTranslation("error"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
            }

            return StatusDataType.ResetedJob;
        }

        private void RestartWizardWithNewConnectionParas()
        {
            // The connection is dropped first so the new process can open the port.
            _smartRunnerObj.disconnect();
            string args = "";

            // Positions 7, 8 and 9 of the original arguments hold COM port, baud rate and head
            // address, which the new values overwrite. Fewer than ten arguments would fail here.
            _programmArgs[8] = _smartRunnerObj.BaudRate;
            _programmArgs[9] = _smartRunnerObj.HeadAdress;
            _programmArgs[7] = _smartRunnerObj.ComPort;

            // Each argument is quoted and followed by a space so values containing spaces survive
            // the relaunch.
            foreach (string s in _programmArgs)
            {
                args += "\"" + s + "\" ";
            }
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath, args);
        }

        private void ButtonBack_Click(object sender, EventArgs e)
        {
            // The page being left turns red and the page returned to turns yellow, undoing what
            // ButtonNext_Click set.
            setLedColor(System.Drawing.Color.IndianRed, PageChain.GetCurrentPage().PageIndex);
            WizardPage activePage = PageChain.GoBack();
            setLedColor(System.Drawing.Color.Yellow, PageChain.GetCurrentPage().PageIndex);

            Raise_WizardPageChangeEvent(new WizardPageChangeArgs(activePage, WizardStepType.FirstStep));
        }

        public void wizardPage_ParameterChanged(object sender, ElementChangedEventHandlerArg elArg)
        {
            // Only changes from the page currently shown are forwarded to the device; events from
            // other pages are ignored.
            if (sender as WPBaseXML == PageChain.GetCurrentPage())
            {
                _smartRunnerObj.setParameter(elArg.Element);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Disconnects on every close path, including Cancel, finish and relaunch, before the
            // base class handles closing.
            _smartRunnerObj.disconnect();
            base.OnClosing(e);
        }
    }
}
