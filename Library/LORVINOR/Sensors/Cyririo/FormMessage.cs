/*
 * Small window with no control box that shows an optional picture on the left and a message
 * filling the rest. The caller sets text, colour and alignment through write-only properties and
 * must close the window itself.
 */
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Rahmenloses Hinweisfenster mit dem Bild des Sensors und einem Text, das während einer
    /// Übertragung angezeigt und vom Aufrufer wieder geschlossen wird.
    /// </summary>
    public class FormMessage : Form
    {
        private PictureBox pictureBox_Sensor;
        private Label label_Message;

        /// <summary>
        /// Hinweisfenster mit dem Bild image (null: ohne Bild)
        /// </summary>
        public FormMessage(Image image)
        {
            InitializeComponent();
            // Without an image the picture box is hidden, so the label, docked to fill, takes the
            // full width.
            pictureBox_Sensor.Image = image;
            pictureBox_Sensor.Visible = image != null;
        }

        /// <summary>Farbe des Textes</summary>
        public Color TextColor
        {
            set { label_Message.ForeColor = value; }
        }

        /// <summary>Ausrichtung des Textes</summary>
        public ContentAlignment TextAlign
        {
            set { label_Message.TextAlign = value; }
        }

        /// <summary>Der angezeigte Text</summary>
        public string Messagetext
        {
            set { label_Message.Text = value; }
        }

        private void InitializeComponent()
        {
            this.pictureBox_Sensor = new PictureBox();
            this.label_Message = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Sensor)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Sensor
            // 
            this.pictureBox_Sensor.Dock = DockStyle.Left;
            this.pictureBox_Sensor.Name = "pictureBox_Sensor";
            this.pictureBox_Sensor.Size = new Size(80, 80);
            this.pictureBox_Sensor.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // label_Message
            // 
            this.label_Message.Dock = DockStyle.Fill;
            this.label_Message.Name = "label_Message";
            // 
            // FormMessage
            // 
            this.BackColor = DefaultColors.pfLightGray;
            this.ClientSize = new Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.pictureBox_Sensor);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FormMessage";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Sensor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
