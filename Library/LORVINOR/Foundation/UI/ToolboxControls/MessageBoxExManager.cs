using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Buttons of a MessageBoxEx
    /// </summary>
    public enum MessageBoxExButtons
    {
        OK,
        YesNo,
        YesNoCancel
    }

    /// <summary>
    /// Icon of a MessageBoxEx
    /// </summary>
    public enum MessageBoxExIcon
    {
        Information,
        Question,
        Help,
        Warning,
        Error,
        Reload
    }

    /// <summary>
    /// Shows message boxes; a named box can be put together from texts and links before it is
    /// shown
    /// </summary>
    public static class MessageBoxExManager
    {
        private static readonly Dictionary<string, MessageBoxEx> _messageBoxes = new Dictionary<string, MessageBoxEx>();

        /// <summary>
        /// Shows a message box and returns the button the user chose; called off the owner's
        /// thread, it shows the box on the owner's thread, as a modal box disables and repaints
        /// its owner
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxExButtons buttons, MessageBoxExIcon icon)
        {
            Control control = owner as Control;
            if (control != null && control.InvokeRequired)
                return (DialogResult)control.Invoke(new Func<DialogResult>(() => Show(owner, text, caption, buttons, icon)));
            using (MessageBoxEx box = new MessageBoxEx(text, caption, buttons, icon))
            {
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Shows a message box without owner and returns the button the user chose
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxExButtons buttons, MessageBoxExIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        /// <summary>
        /// Shows a text with an OK button, without owner and caption
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Show(null, text, string.Empty, MessageBoxExButtons.OK, MessageBoxExIcon.Information);
        }

        /// <summary>
        /// Creates the named message box, replacing one of the same name
        /// </summary>
        public static void CreateMessageBox(string name, string text, string caption, MessageBoxExButtons buttons, MessageBoxExIcon icon)
        {
            MessageBoxEx old;
            if (_messageBoxes.TryGetValue(name, out old))
                old.Dispose();
            _messageBoxes[name] = new MessageBoxEx(text, caption, buttons, icon);
        }

        /// <summary>
        /// Appends text to the named message box
        /// </summary>
        public static void AddText(string name, string text)
        {
            _messageBoxes[name].AddText(text);
        }

        /// <summary>
        /// Appends a link to the named message box that opens the target
        /// </summary>
        public static void AddLink(string name, string text, string target)
        {
            _messageBoxes[name].AddLink(text, target);
        }

        /// <summary>
        /// Shows the named message box, forgets it and returns the button the user chose
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string name)
        {
            using (MessageBoxEx box = _messageBoxes[name])
            {
                _messageBoxes.Remove(name);
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// The dialog behind MessageBoxExManager
        /// </summary>
        private class MessageBoxEx : Form
        {
            private readonly LinkLabel _message = new LinkLabel();

            public MessageBoxEx(string text, string caption, MessageBoxExButtons buttons, MessageBoxExIcon icon)
            {
                Text = caption;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                BackColor = DefaultColors.pfLightGray;

                TableLayoutPanel layout = new TableLayoutPanel();
                layout.AutoSize = true;
                layout.ColumnCount = 2;
                layout.Padding = new Padding(10);

                PictureBox picture = new PictureBox();
                picture.Image = IconOf(icon).ToBitmap();
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                layout.Controls.Add(picture, 0, 0);

                _message.AutoSize = true;
                _message.MaximumSize = new Size(500, 0);
                _message.Margin = new Padding(10, 8, 3, 10);
                _message.LinkArea = new LinkArea(0, 0);
                _message.LinkClicked += new LinkLabelLinkClickedEventHandler(message_LinkClicked);
                AddText(text);
                layout.Controls.Add(_message, 1, 0);

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
                buttonPanel.AutoSize = true;
                buttonPanel.Anchor = AnchorStyles.Right;
                buttonPanel.FlowDirection = FlowDirection.RightToLeft;
                if (buttons == MessageBoxExButtons.OK)
                {
                    AcceptButton = CancelButton = AddButton(buttonPanel, "ok", DialogResult.OK);
                }
                else
                {
                    if (buttons == MessageBoxExButtons.YesNoCancel)
                        CancelButton = AddButton(buttonPanel, "abbrechen", DialogResult.Cancel);
                    AddButton(buttonPanel, "nein", DialogResult.No);
                    AcceptButton = AddButton(buttonPanel, "ja", DialogResult.Yes);
                }
                layout.Controls.Add(buttonPanel, 0, 1);
                layout.SetColumnSpan(buttonPanel, 2);
                Controls.Add(layout);
            }

            private static Icon IconOf(MessageBoxExIcon icon)
            {
                switch (icon)
                {
                    case MessageBoxExIcon.Error:
                        return SystemIcons.Error;
                    case MessageBoxExIcon.Warning:
                    case MessageBoxExIcon.Reload:
                        return SystemIcons.Warning;
                    case MessageBoxExIcon.Question:
                    case MessageBoxExIcon.Help:
                        return SystemIcons.Question;
                    default:
                        return SystemIcons.Information;
                }
            }

            private static OmniButton AddButton(FlowLayoutPanel panel, string defaultText, DialogResult result)
            {
                OmniButton button = new OmniButton();
                button.DefaultText = defaultText;
                button.DialogResult = result;
                panel.Controls.Add(button);
                return button;
            }

            public void AddText(string text)
            {
                _message.Text += text;
            }

            public void AddLink(string text, string target)
            {
                int start = _message.Text.Length;
                _message.Text += text;
                _message.Links.Add(start, text.Length, target);
            }

            private void message_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    Process.Start((string)e.Link.LinkData);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
