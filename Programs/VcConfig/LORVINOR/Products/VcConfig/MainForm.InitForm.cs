/*
 * Builds the main form's result tabs (image or result, diagram, position, sharpness and extended
 * state) and the parameter tab control, then hands them to TabControlFactory as the targets for
 * values delivered by the protocol. Saved VCSettings values are applied to those controls, to the
 * menu toggles, to the splitter and to the window placement. After a connect operation finishes,
 * the dynamically created parameter controls are torn down and rebuilt, and all parameters are
 * requested again. Window moves and resizes write the current bounds back to VCSettings, but only
 * after PlaceMainWindow has run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LORVINOR.Types;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Common;
using System.Threading;
using System.IO.Ports;
using LORVINOR.Foundation.UI.ToolboxControls;
using System.Collections.Generic;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Products.VcConfig
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Init

        /// <summary>
        /// Call on initial creation of form
        /// </summary>
        private void InitForm()
        {
            // The communication counter starts at zero each time the form is initialised.
            _communicationCounter = 0;
            

            //PictureBox/PictureResultView//
            PictureResultViewControl resultView = new PictureResultViewControl();
            resultView.OnImageClicked += new OnImageClickedEventHandler(_scalablePictureBox_Main_OnImageClicked);
            resultView.Name = "ResultView";
            resultView.Dock = DockStyle.Fill;
            // Only the tab caption depends on the protocol type. The key stays "ResultView" in
            // both cases, so lookups by key are unaffected.
            if (TheSensor.Instance.CurrentProtocolType == TheSensor.ProtocolType.PfProtocolPort)
            {
                _omniTabControl_Results.addTab(resultView, "Image View", "ResultView", true);
            }
            else
            {
                _omniTabControl_Results.addTab(resultView, "Result View", "ResultView", true);
            }
            // PictureResultView//

            panel_Results.Controls.Add(_omniTabControl_Results);

            // If reading any of these settings throws, the remaining assignments in this block are
            // skipped and the controls keep their defaults.
            try
            {
                resultView.ImageVisible = VCSettings.Instance.ShowImage;
                resultView.ResultVisible = VCSettings.Instance.ShowResults;
                resultView.ImageRangeWidth = VCSettings.Instance.ImageRangeWidth;
                this.splitContainer_Parameter.SplitterDistance = VCSettings.Instance.ParameterMainSplitterPos;
            }
            catch { }            

            //DiagramView
            DiagramViewControl diagView = new DiagramViewControl();
            diagView.Dock = DockStyle.Fill;
            diagView.Name = "DiagramView";
            // Exactly one of these two flags is true: sensors whose type starts with "SMARTRUNNER"
            // get the ROI toggle, and all others get the valid-points toggle.
            diagView.ValidPointsVisible = !TheSensor.Instance.Sensortype.StartsWith("SMARTRUNNER");
            diagView.ShowROIsVisible = TheSensor.Instance.Sensortype.StartsWith("SMARTRUNNER");
            _omniTabControl_Results.addTab(diagView, "Diagram View", "DiagramView", true);

            //PositionView
            PositionViewControl posView = new PositionViewControl();
            posView.Dock = DockStyle.Fill;
            posView.Name = "PositionView";
            // The position view and the sharpness view share one start/stop handler, so either tab
            // can start or stop a measurement.
            posView.MeasurementStartStopEvent += new MeasurementStartStopDelegate(this._positionViewControl_MeasurementStartStopEvent);
            if (TheSensor.Instance.Sensortype.StartsWith("SMARTRUNNER"))
            {
                _omniTabControl_Results.addTab(posView, "Result View", "PositionView", true);
            }
            else
            {
                _omniTabControl_Results.addTab(posView, "Position View", "PositionView", true);
            }
            //MultiProfile View
            _multiProfileMng = new MultiprofilManager(this);
            _multiProfileMng.VSXDataSend += new EventHandler<VSXData>(_multiProfileMng_VSXDataSend);
            _multiProfileMng.VSXDataRequest += new EventHandler<VSXData>(_multiProfileMng_VSXDataRequest);
            //Sharpness View
            Sharpness sharpness = new Sharpness();
            sharpness.Dock = DockStyle.Fill;
            sharpness.Name = "Sharpness";
            sharpness.MeasurementStartStopEvent += new MeasurementStartStopDelegate(this._positionViewControl_MeasurementStartStopEvent);
            _omniTabControl_Results.addTab(sharpness, "Sharpness View", "Sharpness", true);            

            //OitResultView
            OitResultViewControl oitResultViewControl = new OitResultViewControl();
            oitResultViewControl.Dock = DockStyle.Fill;
            oitResultViewControl.Name = "OitResultView";
            oitResultViewControl.OitStartEvent += new MeasurementStartStopDelegate(this._oitResultViewControl_OitStartEvent);
            // The key "OitResultView" is the one _oitResultViewControl_OitStartEvent uses to find
            // this control again in AllControls.
            _omniTabControl_Results.addTab(oitResultViewControl, "Extended State", "OitResultView", true);
            
            //MeasurementView subtabs disabled
            _omniTabControl_Results.ShowSubtabs = false;
            //MeasurementView selected initial
            _omniTabControl_Results.SelectedIndex = 0;


            //TabControl for Parametrierung//
            _omniTabControl_Checks = new OmniTabControl();
            _omniTabControl_Checks.Dock = DockStyle.Fill;
            panel_Check.Controls.Add(_omniTabControl_Checks);

            setVsxVisibilities(false);

            //Tab- and ButtonControl sets the VSXTool controls for setting its Values when the protocol delivers values
            TabControlFactory.ParameterControl = _omniTabControl_Checks;
            TabControlFactory.ButtonLayoutPanel = this.flowLayoutPanel2;
            TabControlFactory.PictureResultViewControl = resultView;
            TabControlFactory.PositionViewLayoutPanel = posView;
            TabControlFactory.SharpnessControl = sharpness;
            TabControlFactory.MultiprofileViewControl = _multiProfileMng.MultiprofileViewControl; 
            
            //Restore UI States
            try
            {
                omniToolStripMenuItem_GrafikEinschalten.Checked = VCSettings.Instance.PictureBoxShowGraphic;
                // Each Checked value is restored first, and then the click handler is invoked
                // directly, so the same code path as a user click runs with the restored state.
                omniToolStripMenuItem_GrafikEinschalten_Click(this, EventArgs.Empty);
                omniToolStripMenuItem_StandardschaltflaecheAnzeigen.Checked = VCSettings.Instance.MainShowDefaultButtons;
                omniToolStripMenuItem_StandardschaltflaecheAnzeigen_Click(this, EventArgs.Empty);
                omniToolStripMenuItem_SensordatenAnzeigen.Checked = VCSettings.Instance.MainShowSensorData;
                omniToolStripMenuItem_SensordatenAnzeigen_Click(this, EventArgs.Empty);
            }
            catch { }         
           

            try
            {
                diagView.ShowOnlyValidPoints = VCSettings.Instance.ShowOnlyValidPoints;
                // Going through the property also passes the saved path to the log output form.
                CurrentFilePath = VCSettings.Instance.FilePath;
            }
            catch { }            
        }

        
        /// <summary>
        /// Starts OIT (extended state) connection
        /// </summary>
        /// <param name="sender">Sender of the object</param>
        /// <param name="isMeasuring">Is measurement running</param>
        private void _oitResultViewControl_OitStartEvent(object sender, bool isMeasuring)
        {
            string portOut;
            // Connecting needs three steps to succeed: reading parameter PortOut, parsing it as an
            // integer, and StartConnection. If any of them fails, for example a value of "abc"
            // that TryParse rejects, the error message at the end is shown.
            if (getSingleParameter(1, "System", "PortOut", out portOut)){
                int portOutL = 0;
                if (int.TryParse(portOut, out portOutL))
                {
                    // The "as" cast yields null if the control stored under this key is not an
                    // OitResultViewControl.
                    OitResultViewControl ctrl = _omniTabControl_Results.AllControls["OitResultView"] as OitResultViewControl;
                    if (ctrl.StartConnection(omniIpTextBox_Ip.Text, portOutL))
                    {
                        return;
                    }
                }
            }
            MessageBoxExManager.Show(this, Language.getTranslation("verbinden_mit_sensor_nicht_moeglich"), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
        }
	    #endregion

        #region Protocol / VSXFactory
        
        /// <summary>
        /// Clear all dynamic created form controls
        /// </summary>
        private void clearAllDynamicControls()
        {
            // Leaf controls are disposed recursively first. The Clear call then detaches the
            // top-level controls that remain.
            clearControls(flowLayoutPanel2.Controls);
            flowLayoutPanel2.Controls.Clear();

            panel_Check.Controls.Clear();
            // The old parameter tab control is disposed and replaced by a fresh one, so no
            // parameter tabs from the previous connection survive.
            _omniTabControl_Checks.Dispose();
            _omniTabControl_Checks = new OmniTabControl();
            _omniTabControl_Checks.Dock = DockStyle.Fill;
            panel_Check.Controls.Add(_omniTabControl_Checks);

            //clear all multiprofile settins
            setVsxVisibilities(false);
            //reset tabcontrols for VSXFactory
            TabControlFactory.ParameterControl = _omniTabControl_Checks;
            TabControlFactory.ButtonLayoutPanel = this.flowLayoutPanel2;
            // The manager is cleared before its view control is handed back to the factory.
            _multiProfileMng.clear();
            TabControlFactory.MultiprofileViewControl = _multiProfileMng.MultiprofileViewControl; 
        }

        /// <summary>
        /// Clears the controls in the given control collection
        /// </summary>
        /// <param name="controls">controls to clear</param>
        private void clearControls(Control.ControlCollection controls)
        {
            // Only controls without children are removed and disposed. Containers are recursed
            // into but stay in their collection. After each removal, i is decremented because the
            // following control shifts down to the same index; with leaves [A, B], removing A at
            // i=0 sets i to -1, and the loop's increment then processes B at 0.
            for (int i = 0; i < controls.Count; i++)
            {
                if (controls[i].Controls.Count > 0)
                    clearControls(controls[i].Controls);
                else
                {
                    Control controlToDispose = controls[i];
                    controls.Remove(controlToDispose);
                    controlToDispose.Dispose();
                    i--;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current file path.
        /// </summary>
        /// <value>
        /// The current file path.
        /// </value>
        private string CurrentFilePath
        {
            get
            {
                // The log output form's path wins. If it differs from the saved setting, the
                // setting is updated before the path is returned.
                if (_formLogOutput.FilePath != VCSettings.Instance.FilePath)
                {
                    VCSettings.Instance.FilePath = _formLogOutput.FilePath;
                }
                return VCSettings.Instance.FilePath;
            }
            set
            {
                // The log output form and the settings are both updated, so the getter finds them
                // equal.
                _formLogOutput.FilePath = value;
                VCSettings.Instance.FilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets the current firmware path.
        /// </summary>
        /// <value>
        /// The current firmware path.
        /// </value>
        private string CurrentFirmwarePath
        {
            get => VCSettings.Instance.FirmwarePath;
            set => VCSettings.Instance.FirmwarePath = value;
        }

        #endregion

        #region Event-Handler

        /// <summary>
        /// Initializes statusbar after 3sec delay
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e"/>
        private void backgroundWorker_StatusBar_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // DoWork runs on a worker thread, so sleeping here delays the status reset without
            // blocking the UI thread.
            Thread.Sleep(3000);

            if (this.InvokeRequired)
            {
                EventHandler helper = (object senderHelper, EventArgs eHelper) =>
                {
                    toolStripStatusLabel1.Text = Language.getTranslation("bereit");
                    toolStripStatusLabel2.Text = string.Empty;

                };
                // BeginInvoke queues the label updates on the UI thread without waiting for them
                // to finish.
                this.BeginInvoke(helper);
            }
            else
            {
                toolStripStatusLabel1.Text = Language.getTranslation("bereit");
                toolStripStatusLabel2.Text = string.Empty;
            }
        }

        private void _statusbarMng_OperationFinished(object sender, OperationResultEventArgs e)
        {
            // Factory controls are cleared whether the operation succeeded or failed.
            TabControlFactory.clearAllControls();
            if (e.Result)
            {
                // On success the dynamic controls are rebuilt. The version request is then sent
                // before the request for all parameters.
                clearAllDynamicControls();
                connectSettings(true);
                (_vsxFactory as PFVsxFactoryVC).sendGetVersionMessage();
                _vsxFactory.GetAllParametersFromSensor();
            }
            else
            {
                _vsxFactory.Disconnect();
                // The button text is set before the click handler is invoked directly, so the
                // handler sees this state.
                omniButton_Verbinden.DefaultText = "trennen";
                omniButton_Verbinden_Click(this, EventArgs.Empty);
            }

        }

        private void _formStatusPanel_CancelClicked()
        {
            // Cancelling restores the button text and drops the connection.
            omniButton_Verbinden.DefaultText = "verbinden";
            _vsxFactory.Disconnect();
        }

        /// <summary>
        /// Moves the main window to screen, ensures visibility on any monitor
        /// </summary>
        private void PlaceMainWindow()
        {
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.WindowsDefaultBounds;


            // The saved bounds are restored only if they are non-empty and overlap some screen's
            // working area. For example, bounds at X=5000 on a monitor that is no longer attached
            // fail this test.
            if (VCSettings.Instance.WindowPosition != Rectangle.Empty && this.IsVisibleOnAnyScreen(VCSettings.Instance.WindowPosition))
            {
                this.StartPosition = FormStartPosition.Manual;
                this.DesktopBounds = VCSettings.Instance.WindowPosition;
                // The saved window state is stored as a number and cast back to FormWindowState.
                this.WindowState = (FormWindowState)VCSettings.Instance.WindowState;
            }
            else
            {

                // When the saved bounds are off every screen, the system picks the location, but a
                // saved size is still kept.
                this.StartPosition = FormStartPosition.WindowsDefaultLocation;
                if (VCSettings.Instance.WindowPosition != Rectangle.Empty)
                {
                    this.Size = VCSettings.Instance.WindowPosition.Size;
                }
            }

            // Until this flag is set, TrackWindowState ignores the moves and resizes caused by the
            // placement above.
            windowInitialized = true;
        }

        /// <summary>
        /// Checks whether a rectangle is visible on any monitor
        /// </summary>
        /// <param name="rect">The rectangle</param>
        /// <returns><c>true</c> if it is visible, <c>false</c> otherwise</returns>
        private bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                // Any overlap with a screen's working area counts, even a partial one.
                if (screen.WorkingArea.IntersectsWith(rect))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.TrackWindowState();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            this.TrackWindowState();
        }

        /// <summary>
        /// Tracks window state by remembering its coordinates during move/resize operations
        /// </summary>
        private void TrackWindowState()
        {
            if (!this.windowInitialized)
            {
                return;
            }

            // Only the bounds are stored here. The window state is not updated by this method.
            VCSettings.Instance.WindowPosition = this.DesktopBounds;
        }

        private void omniButton_ComPortsAktualisieren_Click(object sender, EventArgs e)
        {
            omniComboBox_ComPort.Items.Clear();
            // The combo box is refilled from the serial ports currently present. If none exist, it
            // is left empty with no selection.
            omniComboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
            if (omniComboBox_ComPort.Items.Count > 0)
            {
                omniComboBox_ComPort.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
