/*
 * Shows a modal progress panel over a parent form while a device transfer or a background
 * operation runs, and closes it when the work ends, fails or goes quiet. Device events subscribed
 * in setupStatusBar are posted to the parent's thread with BeginInvoke, where they open the panel
 * with translated texts, set its percentage and close it. The operation run by the
 * BackgroundWorker reports back through its completion handler. A one-shot 20-second timer,
 * restarted on every show, begin and progress event, closes the panel if nothing arrives for that
 * long. Because the panel is shown with ShowDialog, showStatusBar does not return until one of
 * these paths closes it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using LORVINOR.Foundation;

using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.IO;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.TypeExtension;


namespace LORVINOR.Products.Wizard
{
    public class StatusBar
    {
        #region Events

        #endregion

        #region Variablen

        /// <summary>
        /// Panel shown modally over _parent; each open, text change, progress update and close of
        /// it happens on the parent's thread.
        /// </summary>
        private FormStatusPanel _formStatusPanel = new FormStatusPanel();
        private Form _parent;
        /// <summary>
        /// Runs _longOperation off the UI thread; its result comes back to
        /// backgroundWorker_Connect_RunWorkerCompleted as a one-element object array.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_LongOperation = new System.ComponentModel.BackgroundWorker();
        public delegate T PFFunc<T>();
        /// <summary>
        /// Operation handed from showStatusBarForLongOperation to DoWork; it is replaced only while
        /// the worker is idle.
        /// </summary>
        private PFFunc<bool> _longOperation;
        public delegate T PFFunc<U, T>(U para);
        /// <summary>
        /// With AutoReset off it fires once, 20 seconds after its last restart; each caller
        /// restarts that countdown with Stop followed by Start.
        /// </summary>
        System.Timers.Timer _statusTimer = new System.Timers.Timer();
        #endregion

        #region Constructors

        public StatusBar(Form parent)
        {
            _parent = parent;
            // The device's events are posted to the parent, which needs its handle for that even
            // before it is shown (the connection runs from the wizard's constructor).
            IntPtr parentHandle = _parent.Handle;
            // Wired once for the life of the instance, so every RunWorkerAsync call reuses the
            // same handlers.
            backgroundWorker_LongOperation.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_Connect_RunWorkerCompleted);
            backgroundWorker_LongOperation.DoWork += new DoWorkEventHandler(backgroundWorker_Connect_DoWork);
            _statusTimer.Enabled = true;
            _statusTimer.AutoReset = false;
            _statusTimer.Interval = 20000;
            _statusTimer.Elapsed+=new System.Timers.ElapsedEventHandler(_statusTimer_Elapsed);
            _formStatusPanel.ShowCustomText = true;
            _formStatusPanel.SensorImage = LORVINOR.Products.Wizard.Properties.Resources.SmartRunnerAlone;


            _formStatusPanel.ProgressbarVisible = true;
            _formStatusPanel.CancelVisible = false;
            _formStatusPanel.OperationResult = FormStatusPanel.Result.None;
            _formStatusPanel.TextVisible = false;
        }

        /// <summary>
        /// Subscribes to the device's transfer events, which drive the panel from then on, and
        /// restarts the timeout countdown.
        /// </summary>
        public void setupStatusBar(IWizzardVSXDevice sr)
        {
            sr.DataBeginReceived += new LORVINOR.Foundation.VsxFactory.DataBeginReceivedEventHandler(DataBeginReceived);
            sr.DataProgressRecived += new DataProgressReceivedEventHandler(DataProgressReceived);
            sr.DataEndRecived += new DataEndReceivedEventHandler(DataEndReceived);
            _statusTimer.Stop();
            _statusTimer.Start();
        }

        public void showStatusBarForLongOperation(StatusDataType type, PFFunc<string, bool> longOperationFunction, string OperationParam)
        {
            // The anonymous delegate captures longOperationFunction and OperationParam, turning
            // the one-argument call into the parameterless form the worker runs.
            showStatusBarForLongOperation(type, delegate() { return longOperationFunction(OperationParam); });
        }

        public void showStatusBarForLongOperation(StatusDataType type, PFFunc<bool> longOperationFunction)
        {
            // If an operation is still running, the new function is not started, but the panel is
            // still shown for the new type.
            if (!backgroundWorker_LongOperation.IsBusy)
            {
                _longOperation = longOperationFunction;
                // The worker starts before showStatusBar because ShowDialog blocks this thread;
                // the operation then runs while the modal panel is up.
                backgroundWorker_LongOperation.RunWorkerAsync();
            }
            showStatusBar(type);
        }

        /// <summary>
        /// Sets headline and label from translation keys chosen by the type, resets progress to 45,
        /// restarts the timeout and opens the panel modally if it is not already showing.
        /// </summary>
        public void showStatusBar(StatusDataType statusType)
        {
            string transHeadline = string.Empty;
            string transText = string.Empty;

            // Several types share one key pair, and types with no case keep both keys empty.
            // saveData, SaveJobOnSensor and SaveDataOnHdd pair a receiving headline with a saving
            // label.
            switch (statusType)
            {
                case StatusDataType.loadSettings:
                    transHeadline = "lade_sensoreinstellungen";
                    transText = "lade_sensoreinstellungen";
                    break;
                case StatusDataType.loadFile:
                case StatusDataType.loadFilter:
                case StatusDataType.LoadJobOnSensor:
                case StatusDataType.LoadMultiProfileOnSenor:
                case StatusDataType.SetMultiprofile:
                    transHeadline = "lade_datei";
                    transText = "lade_datei";
                    break;
                case StatusDataType.updateFirmware:
                    transHeadline = "firmware_update_wird_durchgefuehrt";
                    transText = "firmware_update_wird_durchgefuehrt";
                    break;
                case StatusDataType.loadPicture:
                    transHeadline = "lade_bild_vom_sensor";
                    transText = "lade_bild_vom_sensor";
                    break;
                case StatusDataType.saveFilterToDevice:
                case StatusDataType.saveSettings:
                case StatusDataType.SaveDataOnSensor:
                case StatusDataType.SaveJobAndClose:
                    transHeadline = "speichere_sensoreinstellungen";
                    transText = "speichere_sensoreinstellungen";
                    break;
                case StatusDataType.resetToDefault:
                case StatusDataType.ResetedJob:
                    transHeadline = "setze_sensor_zurueck";
                    transText = "setze_sensor_zurueck";
                    break;
                case StatusDataType.loadData:
                case StatusDataType.GetAllData:
                    transHeadline = "empfange_daten";
                    transText = "empfange_daten";
                    break;
                case StatusDataType.saveData:
                case StatusDataType.SaveJobOnSensor:
                case StatusDataType.SaveDataOnHdd:
                    transHeadline = "empfange_daten";
                    transText = "speichere_datensatz";
                    break;
                case StatusDataType.loadOpenData:
                    transHeadline = "lade_datei";
                    transText = "lade_datensatz";
                    break;
            }
            _formStatusPanel.Headline = Language.getTranslation(transHeadline);
            // This label, with its "..." suffix, becomes the start of the failure message built in
            // DoWork.
            _formStatusPanel.LabelText = Language.getTranslation(transText) + "...";
            _formStatusPanel.CurrentScore = 45;
            _statusTimer.Stop();
            _statusTimer.Start();
            // When the panel is already open, as when DataBeginReceived arrives during a running
            // dialog, only texts and progress change. Otherwise ShowDialog blocks until the timer,
            // DataEndReceived or a false operation result closes the panel.
            if (!_formStatusPanel.Visible)
            {
                _formStatusPanel.ShowDialog(_parent);
            }
        }

        #endregion

        #region Eventhandling
        /// <summary>
        /// Runs on a thread-pool thread, since no synchronizing object is set on the timer, so the
        /// close is posted to the parent. Without a handle there is nothing to post to and the
        /// timeout does nothing.
        /// </summary>
        private void _statusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_parent.IsHandleCreated)
            {
                _parent.BeginInvoke(new EventHandler(delegate(object j, EventArgs s)
                    {
                        if (_formStatusPanel.Visible)
                        {
                            _formStatusPanel.Close();
                        }
                    }));
            }
        }
        /// <summary>
        /// The timeout is restarted on the raising thread and the panel opened on the parent's
        /// thread.
        /// </summary>
        private void DataBeginReceived(StatusDataType dataType)
        {
            _statusTimer.Stop();
            _statusTimer.Start();
            _parent.BeginInvoke(new EventHandler(delegate(object q, EventArgs w)
                {
                    showStatusBar(dataType);
                }));
        }

        /// <summary>
        /// The percentage is computed on the UI thread from the captured sizes with integer
        /// division: 512 of 2048 gives 51200 / 2048 = 25. The first argument is ignored.
        /// </summary>
        private void DataProgressReceived(Int16 notUsed, Int32 currentSize, Int32 completeSize)
        {
            _statusTimer.Stop();
            _statusTimer.Start();
            _parent.BeginInvoke(new EventHandler(delegate(object q, EventArgs w)
            {
                _formStatusPanel.CurrentScore = (currentSize * 100) / completeSize;
            }));
            
        }

        /// <summary>
        /// Leaves the timer running; its later elapse finds the panel hidden and does nothing.
        /// </summary>
        private void DataEndReceived()
        {
            // Posted like the begin and progress handlers, so it runs after a panel they opened,
            // also when the end is raised on the UI thread itself.
            _parent.BeginInvoke(new EventHandler(delegate(object q, EventArgs w)
            {
                if (_formStatusPanel.Visible)
                {
                    _formStatusPanel.Close();
                }
            }));
        }
        /// <summary>
        /// Runs after DoWork finishes, on the UI thread when the worker was started there.
        /// Cancellation, an error or a null result leave the panel open for the end event or the
        /// timeout. Only false stops the timer and closes the panel right away, while true leaves
        /// closing to DataEndReceived or the timeout.
        /// </summary>
        private void backgroundWorker_Connect_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if ((e.Cancelled == true) || (e.Error != null) || (e.Result == null))
            {
                return;
            }
            Object[] result = e.Result as Object[];
            if (result.Length != 1)
            {
                return;
            }
            bool state = (bool)result[0];
            if (!state)
            {
                _statusTimer.Stop();
                if (_formStatusPanel.Visible)
                {
                    _formStatusPanel.Close();
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. e.Result is set before the failure message, so the completion
        /// handler still sees false. An ArgumentNullException from the operation is swallowed and
        /// leaves e.Result null, so the completion handler returns without closing the panel.
        /// </summary>
        private void backgroundWorker_Connect_DoWork(object sender,
            DoWorkEventArgs e)
        {
            try
            {
                bool result = _longOperation();
                e.Result = new Object[] { result };
                // The message box's text is made on the worker thread, after updating that
                // thread's language so the translations match the UI; the box comes up on the
                // parent's thread.
                if (!result)
                {
                    LORVINOR.Foundation.Localization.Language.updateThreadLanguage();
                    LORVINOR.Foundation.UI.ToolboxControls.MessageBoxExManager.Show(_parent, _formStatusPanel.LabelText + " " + LORVINOR.Foundation.Localization.Language.getTranslation("fehlgeschlagen") + "!", LORVINOR.Foundation.Localization.Language.getTranslation("error"), LORVINOR.Foundation.UI.ToolboxControls.MessageBoxExButtons.OK, LORVINOR.Foundation.UI.ToolboxControls.MessageBoxExIcon.Error);
                }
            }
            catch (ArgumentNullException)
            {
            }
        }
        #endregion


    }



}
