using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Modal busy panel of the wizard, shown while the sensor works: the headline as its caption,
    /// the sensor's picture, a text and a progress bar. StatusBar opens and closes it.
    /// </summary>
    public class FormStatusPanel : Form
    {
        /// <summary>
        /// Outcome of the operation the panel is shown for.
        /// </summary>
        public enum Result
        {
            /// <summary>not known yet</summary>
            None,
            /// <summary>finished without errors</summary>
            OK,
            /// <summary>finished with errors</summary>
            ERRORS_OCCURED,
        }

        private PictureBox pictureBox_Sensor = new PictureBox();
        private Label label_Text = new Label();
        private ProgressBar progressBar_Score = new ProgressBar();
        private Button button_Cancel = new Button();

        /// <summary>
        /// Builds the panel.
        /// </summary>
        public FormStatusPanel()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 130);
            pictureBox_Sensor.SetBounds(10, 10, 100, 100);
            pictureBox_Sensor.SizeMode = PictureBoxSizeMode.Zoom;
            label_Text.SetBounds(120, 15, 290, 40);
            progressBar_Score.SetBounds(120, 60, 290, 20);
            button_Cancel.SetBounds(320, 92, 90, 28);
            button_Cancel.Text = LORVINOR.Foundation.Localization.Language.getTranslation("abbrechen");
            button_Cancel.Click += new EventHandler(button_Cancel_Click);
            Controls.AddRange(new Control[] { pictureBox_Sensor, label_Text, progressBar_Score, button_Cancel });
        }

        /// <summary>
        /// Outcome of the operation
        /// </summary>
        public Result OperationResult { get; set; }

        /// <summary>
        /// Headline, shown as the caption
        /// </summary>
        public string Headline
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Text of the panel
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
        /// Progress in percent (0-100)
        /// </summary>
        public int CurrentScore
        {
            get { return progressBar_Score.Value; }
            set { progressBar_Score.Value = Math.Max(0, Math.Min(100, value)); }
        }

        /// <summary>
        /// Picture of the sensor
        /// </summary>
        public Image SensorImage
        {
            get { return pictureBox_Sensor.Image; }
            set { pictureBox_Sensor.Image = value; }
        }

        /// <summary>
        /// True: the progress bar is shown.
        /// </summary>
        public bool ProgressbarVisible
        {
            get { return progressBar_Score.Visible; }
            set { progressBar_Score.Visible = value; }
        }

        /// <summary>
        /// True: the cancel button is shown.
        /// </summary>
        public bool CancelVisible
        {
            get { return button_Cancel.Visible; }
            set { button_Cancel.Visible = value; }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
