using System;
using System.Windows.Forms;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Status-line window: shows the STATUS lines the sensor sends during a firmware update or
    /// when its state is asked for, one per line, with a close button.
    /// </summary>
    public class FormFirmwareUpdate : Form
    {
        private TextBox textBox_Status = new TextBox();
        private Button button_Close = new Button();

        /// <summary>
        /// Builds the window.
        /// </summary>
        public FormFirmwareUpdate()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(480, 260);
            textBox_Status.Multiline = true;
            textBox_Status.ReadOnly = true;
            textBox_Status.ScrollBars = ScrollBars.Vertical;
            textBox_Status.SetBounds(8, 8, 464, 206);
            textBox_Status.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            button_Close.Text = "OK";
            button_Close.SetBounds(394, 222, 78, 28);
            button_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Close.Click += new EventHandler(button_Close_Click);
            this.Controls.AddRange(new Control[] { textBox_Status, button_Close });
        }

        /// <summary>
        /// Window title.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// The close button may be used.
        /// </summary>
        public bool EnableButton
        {
            get { return button_Close.Enabled; }
            set { button_Close.Enabled = value; }
        }

        /// <summary>
        /// Adds a status line.
        /// </summary>
        /// <param name="statusLine">the line, e.g. a STATUS element from the sensor</param>
        public void AddStatusLine(string statusLine)
        {
            textBox_Status.AppendText(statusLine + Environment.NewLine);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            textBox_Status.Clear();
            Hide();
        }
    }
}
