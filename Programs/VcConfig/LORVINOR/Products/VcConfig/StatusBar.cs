/*
 * Wraps a modal FormStatusPanel that shows progress for sensor transfers and long operations.
 * showStatusBar turns a StatusDataType into two translation keys, fills the panel, and opens it
 * modally over MainForm if it is not already visible. hideStatusBar closes the panel and,
 * depending on the stored status type and on success, shows a hint or an error box. Sensor events
 * arrive off the UI thread and are passed to it through the parent's Invoke/BeginInvoke, where
 * they open, advance or close the panel. A one-shot timer, restarted by each show and each begin
 * or progress event, closes the panel as failed when it runs out.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.Forms;
using System.Drawing;
using LORVINOR.Types;



namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Carries the bool outcome of a long operation to OperationFinished subscribers.
    /// </summary>
    public class OperationResultEventArgs : System.EventArgs
    {
        private bool _result;

        public OperationResultEventArgs(bool result)
        {
            _result = result;
        }

        public bool Result
        {
            get
            {
                return _result;
            }
        }
    }

    public class StatusBar
    {
        public delegate T PFFunc<T>();

        /// <summary>
        /// Subscriptions go straight to the panel's event, so StatusBar keeps no handler list of
        /// its own.
        /// </summary>
        public event FormStatusPanel.CancelClickedEventHandler CancelClicked
        {
            add { _formStatusPanel.CancelClicked += value; }
            remove { _formStatusPanel.CancelClicked -= value; }
        }

        public event EventHandler<OperationResultEventArgs> OperationFinished;

        private FormStatusPanel _formStatusPanel = new FormStatusPanel();
        private BackgroundWorker backgroundWorker_LongOperation = new BackgroundWorker();

        /// <summary>
        /// Set on the calling thread just before RunWorkerAsync and invoked on the worker thread.
        /// </summary>
        private PFFunc<bool> _longOperation;
        private MainForm _parent;
        private System.Timers.Timer _statusTimer = new System.Timers.Timer();                      // timer to set progressbar invisible

        /// <summary>
        /// Last type passed to showStatusBar; hideStatusBar and the sensor handlers read it to
        /// choose the message and whether to close.
        /// </summary>
        private StatusDataType _currentStatusType;

        public StatusBar (MainForm parent)
        {
            _parent = parent;

            backgroundWorker_LongOperation.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_LongOperation_RunWorkerCompleted);
            backgroundWorker_LongOperation.DoWork += new DoWorkEventHandler(backgroundWorker_LongOperation_DoWork);
            // The timer is configured and then stopped; it only counts once showStatusBar or a
            // begin/progress event starts it. With AutoReset false, it fires at most once per
            // start.
            _statusTimer.Enabled = true;
            _statusTimer.AutoReset = false;
            _statusTimer.Interval = 20000;
            _statusTimer.Elapsed += new System.Timers.ElapsedEventHandler(_statusTimer_Elapsed);
            _statusTimer.Stop();
        }

        /// <summary>
        /// A null sensor is ignored. Calling this twice for the same sensor subscribes every
        /// handler twice.
        /// </summary>
        public void registerDataReceivedEvents(PFVsxFactoryVC vsxSensor)
        {
            if (vsxSensor != null)
            {
                vsxSensor.DataBeginReceived += new DataBeginReceivedEventHandler(DataBeginReceived);
                vsxSensor.DataProgressReceived += new DataProgressReceivedEventHandler(DataProgressReceived);
                vsxSensor.DataEndReceived += new DataEndReceivedEventHandler(DataEndReceived);
                vsxSensor.AcceptDataReceived += new AcceptDataReceivedEventHandler(AcceptDataReceived);
            }
        }


        public void showStatusBarForLongOperation (StatusDataType type, bool slowSensor, PFFunc<bool> longOperationFunction)
        {
            // While the worker is busy, the new delegate is dropped and never runs, but the panel
            // is still shown. The worker starts before showStatusBar because ShowDialog there
            // blocks until the panel closes.
            if (!backgroundWorker_LongOperation.IsBusy)
            {
                _longOperation = longOperationFunction;
                backgroundWorker_LongOperation.RunWorkerAsync();
            }

            showStatusBar(type, slowSensor);
        }

        public void showStatusBar(StatusDataType statusType, bool slowSensor = false, params object[] args)
        {
            // Stop followed by Start restarts the countdown from the full interval.
            _statusTimer.Stop();
            _statusTimer.Start();

            _currentStatusType = statusType;
            string label1 = string.Empty;
            string label2 = string.Empty;
            // Types not listed leave both keys empty.
            switch (statusType)
            {
                case StatusDataType.ConnectionStatus:
                    label1 = "verbinden";
                    label2 = "lade_sensoreinstellungen";
                break;

                case StatusDataType.RETRIEVE_CFG:
                case StatusDataType.StatusVsxLoad:
                case StatusDataType.ParameterIndexRW:
                case StatusDataType.MessageForStatusBar_Progressbar:
                    label1 = "lade_sensoreinstellungen";
                    label2 = "lade_sensoreinstellungen";
                break;

                case StatusDataType.LOAD:
                case StatusDataType.LOAD_MATCHCODE:
                case StatusDataType.StatusVsxParameterset:
                case StatusDataType.LoadParameter:
                    label1 =  "lade_datei";
                    label2 = "lade_datei";
                break;

                case StatusDataType.LOAD_FIRMWARE:
                case StatusDataType.FirmwareUpdateDSP:
                    label1 = "firmware_update_wird_durchgefuehrt";
                    label2 = "firmware_update_wird_durchgefuehrt";
                break;

                case StatusDataType.PICTURE:
                    label1 = "lade_bild_vom_sensor";
                    label2 = "lade_bild_vom_sensor";
                break;

                case StatusDataType.SAVE_INIT:
                case StatusDataType.SAVE_CFG:
                case StatusDataType.StatusVsxSave:
                case StatusDataType.StatusVsxSaveParaset:
                case StatusDataType.SaveParameter:
                    label1 = "speichere_sensoreinstellungen";
                    label2 = "speichere_sensoreinstellungen";
                break;

                case StatusDataType.RESET:
                    label1 = "setze_sensor_zurueck";
                    label2 = "setze_sensor_zurueck";
                break;

                case StatusDataType.MEASUREMENT_TRIGGER:
                    label1 = "empfange_daten";
                    label2 = "empfange_daten";
                    break;

                case StatusDataType.SAVE_DATA:
                    label1 = "empfange_daten";
                    label2 = "speichere_datensatz";
                    break;

                case StatusDataType.LOAD_DATA:
                    label1 = "lade_datei";
                    label2 = "lade_datensatz";
                    break;
            }

            _formStatusPanel.Text = Language.getTranslation(label1);
            try
            {
                // The second translation is used as a format string filled from args. If
                // formatting throws, such as a "{0}" placeholder with no args giving
                // FormatException, the unformatted translation is used instead.
                _formStatusPanel.LabelText = string.Format(Language.getTranslation(label2), args) + "...";
            }
            catch
            {
                _formStatusPanel.LabelText = Language.getTranslation(label2) + "...";
            }
            _formStatusPanel.ShowCustomText = true;
            _formStatusPanel.CurrentScore = 0;
            _formStatusPanel.SensorImage = TheSensor.Instance.Image;
            _formStatusPanel.ProgressbarVisible = slowSensor;
            // Cancel is offered only for slow sensors whose protocol is not XML.
            _formStatusPanel.CancelVisible = slowSensor && (TheSensor.Instance.CurrentProtocolType != TheSensor.ProtocolType.XML);
            _formStatusPanel.OperationResult = FormStatusPanel.Result.OK;

            // ShowDialog blocks until the panel is closed, so the call that opens it returns only
            // after hideStatusBar closes it. Its modal loop still processes the BeginInvoke calls
            // from the sensor handlers. Calls made while the panel is visible only update it and
            // return.
            if (!_formStatusPanel.Visible)
            {
                _formStatusPanel.ShowDialog (_parent);
            }
        }

        public FormStatusPanel.Result OperationResult
        {
            get
            {
                return _formStatusPanel.OperationResult;
            }
        }

        /// <summary>
        /// Replaces the 20000 ms default for every later start of the timer.
        /// </summary>
        public int MaxIntervallToWaitinMs
        {
            set
            {
                _statusTimer.Interval = value;
            }
        }

        public void hideStatusBar(StatusDataType stType)
        {
            // Success only when the type matches the current one. For example, with PICTURE
            // current, hideStatusBar(LOAD) becomes hideStatusBar(false), which closes the panel
            // and shows the picture-transfer error.
            hideStatusBar(_currentStatusType == stType);
        }

        public void hideStatusBar(bool succ)
        {
            _statusTimer.Stop();

            if (_formStatusPanel.Visible)
            {
                _formStatusPanel.Close();
            }
            else
            {
                // A success for a panel that is already closed does nothing more. A failure still
                // shows its error box, for example on a timeout after the panel was closed.
                if (succ)
                {
                    return;
                }
            }

            string label = string.Empty;
            // An empty key for success, and any type not listed, shows no box.
            switch (_currentStatusType)
            {
                case StatusDataType.RETRIEVE_CFG:
                    label = succ ? string.Empty : "fehler_bei_der_datenuebertragung_verbindung";
                break;

                case StatusDataType.LOAD:
                    label = succ ? "datei_an_sensor_gesendet" : "fehler_beim_laden_der_datei_sensor";
                break;

                case StatusDataType.LOAD_MATCHCODE:
                    label = succ ? string.Empty : "fehler_bei_der_datenuebertragung_verbindung";
                break;


                case StatusDataType.LOAD_FIRMWARE:
                    label = succ ? "sensor_neu_starten" : "firmwareupdate_fehlgeschlagen";
                break;

                case StatusDataType.PICTURE:
                    label = succ ? string.Empty : "fehler_bei_der_bilduebertragung";
                break;

                case StatusDataType.SAVE_INIT:
                    label = succ ? "einstellungen_gespeichert" : "fehler_beim_speichern_der_daten";
                break;
                    
                case StatusDataType.SAVE_CFG:
                    label = succ ? string.Empty : "fehler_beim_speichern_der_daten";
                break;

                case StatusDataType.MEASUREMENT_TRIGGER:
                    label = succ ? string.Empty : "fehler_beim_empfangen_der_daten";
                break;

                case StatusDataType.SAVE_DATA:
                    label = succ ? string.Empty : "fehler_beim_speichern_der_daten";
                    break;

                case StatusDataType.LOAD_DATA:
                    label = succ ? string.Empty : "fehler_beim_laden_der_datei_sensor";
                    break;
            }
            if (label != string.Empty)
            {
                if (succ)
                {
                    MessageBoxExManager.Show(_parent, Language.getTranslation(label), Language.getTranslation("hinweis"), MessageBoxExButtons.OK, MessageBoxExIcon.Information);
                }
                else
                {
                    MessageBoxExManager.Show(_parent, Language.getTranslation(label), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
            }

            // Stored last, so callers reading OperationResult after ShowDialog returns see the
            // outcome of this call.
            _formStatusPanel.OperationResult = succ ? FormStatusPanel.Result.OK : FormStatusPanel.Result.ERRORS_OCCURED;
        }

        protected void RaiseOperationFinished(bool result)
        {
            if (OperationFinished != null)
            {
                OperationFinished(this, new OperationResultEventArgs(result));
            }
        }

        private void DataBeginReceived(StatusDataType dataType)
        {
            _statusTimer.Stop();
            _statusTimer.Start();
            // BeginInvoke posts without waiting. Invoke would hold the sensor thread until the
            // modal ShowDialog inside showStatusBar returned.
            _parent.BeginInvoke(new EventHandler(delegate
            {
                showStatusBar(dataType, true);
            }));
        }

        private void DataProgressReceived(short notUsed, int currentSize, int completeSize)
        {
            _statusTimer.Stop();
            _statusTimer.Start();
            _parent.BeginInvoke(new EventHandler(delegate
            {
                // Integer percentage: 300 of 1200 gives 30000 / 1200 = 25. A completeSize of zero
                // throws DivideByZeroException on the UI thread.
                _formStatusPanel.CurrentScore = (currentSize * 100) / completeSize;
            }));
        }

        private void DataEndReceived()
        {
            // Invoke holds the sensor thread until the check below has run on the UI thread.
            _parent.Invoke(new EventHandler(delegate
            {
                // Don't close statusbar on upload data
                if ((_currentStatusType != StatusDataType.LOAD) && 
                    (_currentStatusType != StatusDataType.LOAD_MATCHCODE) && 
                    (_currentStatusType != StatusDataType.SAVE_CFG) &&
                    (_currentStatusType != StatusDataType.RETRIEVE_CFG) &&
                    (_currentStatusType != StatusDataType.SAVE_DATA))
                {
                    // The excluded types stay open until a caller closes them through
                    // hideStatusBar or the timer runs out.
                    hideStatusBar(true);
                }

                              
            })); 
        }

        void _statusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _parent.BeginInvoke(new EventHandler(delegate
            {
                // The timer fires on a thread-pool thread; a timeout counts as failure, so the
                // error box for the current type appears.
                hideStatusBar(false);
            }));
        }

        private void AcceptDataReceived()
        {
            _parent.Invoke(new EventHandler(delegate
            {
                // LOAD_DATA is not excluded in DataEndReceived, so either event may close the
                // panel first. The second call then finds the panel closed with success and
                // returns early.
                if (_currentStatusType == StatusDataType.LOAD_DATA)
                {
                    hideStatusBar(true);
                }

            }));
        }

        void backgroundWorker_LongOperation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }

            // Cancelled runs, exceptions other than ArgumentNullException from the delegate (left
            // in e.Error), and null results raise no OperationFinished.
            if (e.Error != null || e.Result == null)
            {
                return;
            }
            object[] returnedArray = e.Result as object[];
            if (e.Result != null && returnedArray.Length == 1)
            {
                // On failure the panel is closed here before the connection error box, and it is
                // marked ERRORS_OCCURED.
                bool result = (bool)returnedArray[0];
                if (!result)
                {
                    // Closes the panel without a result message so no second error box follows the
                    // connection error shown next.
                    _statusTimer.Stop();
                    if (_formStatusPanel.Visible)
                    {
                        _formStatusPanel.Close();
                    }
                    _formStatusPanel.OperationResult = FormStatusPanel.Result.ERRORS_OCCURED;
                    MessageBoxExManager.Show(_parent, Language.getTranslation("verbindung_kann_nicht_hergestellt_werden"), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }

                // Raised for both outcomes, after any failure box has been dismissed.
                RaiseOperationFinished (result);
            }
        }

        void backgroundWorker_LongOperation_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread while the modal panel is showing.
                bool result = _longOperation();
                e.Result = new object[] { result };
                if (!result)
                {
                    Language.updateThreadLanguage();
                    // On failure this box comes from the worker thread, and the connection box in
                    // RunWorkerCompleted follows it. The text is the panel's current label plus
                    // the translated failure word.
                    MessageBoxExManager.Show(_parent, _formStatusPanel.LabelText + " " + Language.getTranslation("fehlgeschlagen") + "!", Language.getTranslation("error"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
            }
            catch (System.ArgumentNullException )
            {
            }
        }
    }
}
