using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Text box for an IPv4 address: takes digits and dots only, and marks an address that is
    /// not valid in red
    /// </summary>
    public class OmniIpTextBox : TextBox
    {
        /// <summary>
        /// Whether the last byte of the address may be 0 (a mask or a net address)
        /// </summary>
        [DefaultValue(false)]
        public bool AllowLastZero { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            ForeColor = IsValidAddress(Text) ? SystemColors.WindowText : Color.Red;
            base.OnTextChanged(e);
        }

        private bool IsValidAddress(string text)
        {
            string[] parts = text.Split('.');
            IPAddress address;
            return parts.Length == 4 && IPAddress.TryParse(text, out address)
                && (AllowLastZero || address.GetAddressBytes()[3] != 0);
        }
    }
}
