using System;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Numeric up-down box that tells when the user has settled a value: by an arrow button or
    /// arrow key, by Enter, or by leaving the box
    /// </summary>
    public class OmniNumericUpDown : NumericUpDown
    {
        private decimal _committedValue;

        /// <summary>
        /// Raised when the user has committed a changed value
        /// </summary>
        public event EventHandler ValueChangeCommitted;

        public override void UpButton()
        {
            base.UpButton();
            CommitValue();
        }

        public override void DownButton()
        {
            base.DownButton();
            CommitValue();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Enter)
                CommitValue();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitValue();
        }

        /// <summary>
        /// Raises ValueChangeCommitted once for each new value
        /// </summary>
        private void CommitValue()
        {
            ValidateEditText();
            if (Value != _committedValue)
            {
                _committedValue = Value;
                if (ValueChangeCommitted != null)
                    ValueChangeCommitted(this, EventArgs.Empty);
            }
        }
    }
}
