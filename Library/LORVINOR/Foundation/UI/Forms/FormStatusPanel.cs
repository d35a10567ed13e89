using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// Modal busy panel shown while the sensor works: caption, a text, the sensor's picture, an
    /// optional progress bar and an optional cancel button. The StatusBar of the configurator and
    /// of the wizard opens and closes it.
    /// </summary>
    public class FormStatusPanel : Form
    {
        /// <summary>
        /// Outcome of the operation the panel was shown for.
        /// </summary>
        public enum Result
        {
            /// <summary>not known yet</summary>
            None,
            /// <summary>finished without errors</summary>
            OK,
            /// <summary>finished with errors or timed out</summary>
            ERRORS_OCCURED,
            /// <summary>cancelled by the user</summary>
            OperationAborted,
            /// <summary>cancelled by the user (short name)</summary>
            Aborted = OperationAborted,
        }

        /// <summary>
        /// Raised when the user clicks cancel.
        /// </summary>
        public delegate void CancelClickedEventHandler();

        /// <summary>
        /// Raised when the user clicks cancel.
        /// </summary>
        public event CancelClickedEventHandler CancelClicked;

        private PictureBox pictureBox_Sensor = new PictureBox();
        private Label label_Text = new Label();
        private ProgressBar progressBar_Score = new ProgressBar();
        private Button button_Cancel = new Button();

        /// <summary>
        /// Builds the panel.
        /// </summary>
        public FormStatusPanel()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 130);
            pictureBox_Sensor.SetBounds(10, 10, 100, 100);
            pictureBox_Sensor.SizeMode = PictureBoxSizeMode.Zoom;
            label_Text.SetBounds(120, 15, 290, 40);
            progressBar_Score.SetBounds(120, 60, 290, 20);
            button_Cancel.SetBounds(320, 92, 90, 28);
            button_Cancel.Text = Language.getTranslation("abbrechen");
            button_Cancel.Click += new EventHandler(button_Cancel_Click);
            this.Controls.AddRange(new Control[] { pictureBox_Sensor, label_Text, progressBar_Score, button_Cancel });
        }

        /// <summary>
        /// Outcome of the operation; StatusBar sets it when it closes the panel.
        /// </summary>
        public Result OperationResult { get; set; }

        /// <summary>
        /// Headline, shown as the caption.
        /// </summary>
        public string Headline
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Text below the caption.
        /// </summary>
        public string LabelText
        {
            get { return label_Text.Text; }
            set { label_Text.Text = value; }
        }

        /// <summary>
        /// True: LabelText is shown as given.
        /// </summary>
        public bool ShowCustomText { get; set; }

        /// <summary>
        /// True: the text is shown.
        /// </summary>
        public bool TextVisible
        {
            get { return label_Text.Visible; }
            set { label_Text.Visible = value; }
        }

        /// <summary>
        /// Progress in percent (0..100).
        /// </summary>
        public int CurrentScore
        {
            get { return progressBar_Score.Value; }
            set { progressBar_Score.Value = Math.Max(0, Math.Min(100, value)); }
        }

        /// <summary>
        /// Picture of the sensor.
        /// </summary>
        public Image SensorImage
        {
            get { return pictureBox_Sensor.Image; }
            set { pictureBox_Sensor.Image = value; }
        }

        /// <summary>
        /// Shows the progress bar.
        /// </summary>
        public bool ProgressbarVisible
        {
            get { return progressBar_Score.Visible; }
            set { progressBar_Score.Visible = value; }
        }

        /// <summary>
        /// Shows the cancel button.
        /// </summary>
        public bool CancelVisible
        {
            get { return button_Cancel.Visible; }
            set { button_Cancel.Visible = value; }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            OperationResult = Result.OperationAborted;
            if (CancelClicked != null)
            {
                CancelClicked();
            }
            Close();
        }
    }
}
