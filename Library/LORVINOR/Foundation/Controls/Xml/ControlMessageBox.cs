using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Message box of an ElementMessageBox. The control itself is never shown: ShowMessageBox pops
    /// up a box with the element's Name as caption and its Help as text, and sends the user's
    /// answer.
    /// </summary>
    public class ControlMessageBox : ControlBase, IViewMessageBox, IViewControl
    {
        private PresenterMessageBox _presenter;
        private string _text = string.Empty;
        private ConstantValues _value = ConstantValues.NONE;
        private ConstantValues _messageBoxType = ConstantValues.MB_OK;
        private ConstantValues _iconType = ConstantValues.ICON_INFORMATION;

        public ControlMessageBox(ElementMessageBox model)
        {
            _presenter = new PresenterMessageBox(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementMessageBox; }
        }

        /// <summary>
        /// Sets the text of the box.
        /// </summary>
        public override string Help
        {
            set { _text = value; }
        }

        /// <summary>
        /// Gets the answer of the user: RESULT_OK, RESULT_CANCEL, RESULT_YES or RESULT_NO; NONE
        /// before the box was shown.
        /// </summary>
        public ConstantValues Value
        {
            get { return _value; }
        }

        public ConstantValues MessageBoxType
        {
            set { _messageBoxType = value; }
        }

        public ConstantValues IconType
        {
            set { _iconType = value; }
        }

        /// <summary>
        /// Shows the box, waits for the user's answer and sends it. MessageBoxExButtons has no
        /// OK/Cancel pair, so MB_OKCANCEL shows an OK button only.
        /// </summary>
        public void ShowMessageBox()
        {
            MessageBoxExButtons buttons = _messageBoxType == ConstantValues.MB_YESNO ? MessageBoxExButtons.YesNo : MessageBoxExButtons.OK;
            MessageBoxExIcon icon = MessageBoxExIcon.Information;
            switch (_iconType)
            {
                case ConstantValues.ICON_WARNING: icon = MessageBoxExIcon.Warning; break;
                case ConstantValues.ICON_ERROR: icon = MessageBoxExIcon.Error; break;
                case ConstantValues.ICON_QUESTION: icon = MessageBoxExIcon.Question; break;
            }

            DialogResult result = MessageBoxExManager.Show(_text, base.Name, buttons, icon);
            switch (result)
            {
                case DialogResult.OK: _value = ConstantValues.RESULT_OK; break;
                case DialogResult.Cancel: _value = ConstantValues.RESULT_CANCEL; break;
                case DialogResult.Yes: _value = ConstantValues.RESULT_YES; break;
                case DialogResult.No: _value = ConstantValues.RESULT_NO; break;
                default: _value = ConstantValues.NONE; break;
            }
            _presenter.CommitValue();
        }
    }
}
