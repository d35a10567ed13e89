using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Edits the sensor's network settings: IP address, subnet mask and gateway. A field the
    /// sensor does not support is disabled.
    /// </summary>
    public class FormSetNetworkParameters : Form
    {
        private TextBox textBox_Ip = new TextBox();
        private TextBox textBox_Mask = new TextBox();
        private TextBox textBox_Gateway = new TextBox();

        /// <summary>
        /// Builds the dialog.
        /// </summary>
        public FormSetNetworkParameters()
        {
            this.Text = Language.getTranslation("netzwerkeinstellungen_aendern");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(300, 130);
            string[] labels = { "IP", "Mask", "Gateway" };
            TextBox[] boxes = { textBox_Ip, textBox_Mask, textBox_Gateway };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.SetBounds(12, 14 + 28 * i, 80, 20);
                boxes[i].SetBounds(100, 12 + 28 * i, 188, 22);
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(210, 96, 78, 26);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }

        /// <summary>IP address</summary>
        public string IPAddress { get { return textBox_Ip.Text; } set { textBox_Ip.Text = value; } }

        /// <summary>subnet mask</summary>
        public string Mask { get { return textBox_Mask.Text; } set { textBox_Mask.Text = value; } }

        /// <summary>gateway</summary>
        public string Gateway { get { return textBox_Gateway.Text; } set { textBox_Gateway.Text = value; } }

        /// <summary>the IP address may be edited</summary>
        public bool IPAddressEnabled { get { return textBox_Ip.Enabled; } set { textBox_Ip.Enabled = value; } }

        /// <summary>the mask may be edited</summary>
        public bool MaskEnabled { get { return textBox_Mask.Enabled; } set { textBox_Mask.Enabled = value; } }

        /// <summary>the gateway may be edited</summary>
        public bool GatewayEnabled { get { return textBox_Gateway.Enabled; } set { textBox_Gateway.Enabled = value; } }
    }
}
