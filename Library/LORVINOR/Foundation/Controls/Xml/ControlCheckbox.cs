/*
 * Shows an ElementCheckbox as a single check box whose text is the element's caption. A
 * PresenterCheckbox links control and element; the model constructor creates it, and the
 * parameterless constructor leaves it to the first Model assignment with an ElementCheckbox. User
 * clicks and UpdateValue both end in the presenter's Click. Every path checks first that a
 * presenter exists, so an unbound control keeps its own state and sends nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Check box of an ElementCheckbox; a click by the user sends the new state.
    /// </summary>
    public class ControlCheckbox : ControlBase, IViewCheckbox, IViewControl
    {
        private PresenterCheckbox _presenter = null;
        private OmniCheckBox _checkBox;

        /// <summary>
        /// The control has no presenter until Model is set.
        /// </summary>
        public ControlCheckbox()
        {
            InitializeComponent();
        }

        public ControlCheckbox(ElementCheckbox model)
        {
            InitializeComponent();
            _presenter = new PresenterCheckbox(this, model);
        }

        public override IElement Model
        {
            get
            {
                if (_presenter == null)
                    return null;

                return _presenter.Model;
            }
            set
            {
                // Before a presenter exists, a model of any other type is ignored and the getter
                // keeps returning null; once one exists, every model is handed over, a
                // non-ElementCheckbox as null.
                if (_presenter == null)
                {
                    if (value is ElementCheckbox)
                        _presenter = new PresenterCheckbox(this, value as ElementCheckbox);
                }
                else
                {
                    _presenter.Model = value as ElementCheckbox;
                }
            }
        }

        /// <summary>
        /// The caption of the check box.
        /// </summary>
        public override string Name
        {
            get { return _checkBox.DefaultText; }
            set { _checkBox.DefaultText = value; }
        }

        public override string Help
        {
            set
            {
                // An empty help text leaves an earlier tooltip in place.
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(_checkBox, value);
                }
            }
        }

        public override void UpdateValue()
        {
            // Reuses the click path, so the presenter sends the current state just as after a user
            // click.
            _checkBox_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets or sets the checked state.
        /// </summary>
        public bool Value
        {
            get { return _checkBox.Checked; }
            // Only the Click handler reaches the presenter, so writing Checked here sends nothing
            // by itself.
            set { _checkBox.Checked = value; }
        }

        public bool Default
        {
            set
            {
            }
        }

        /// <summary>
        /// Click comes after the check box has changed its state, so the new state is sent.
        /// </summary>
        private void _checkBox_Click(object sender, EventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.Click();
            }
        }

        private void InitializeComponent()
        {
            this._checkBox = new OmniCheckBox();
            this.SuspendLayout();
            // 
            // _checkBox
            // 
            this._checkBox.AutoEllipsis = true;
            this._checkBox.Dock = DockStyle.Fill;
            this._checkBox.Margin = new Padding(0);
            this._checkBox.Name = "_checkBox";
            this._checkBox.TabIndex = 0;
            this._checkBox.UseMnemonic = false;
            this._checkBox.Click += new EventHandler(this._checkBox_Click);
            // 
            // ControlCheckbox
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._checkBox);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(150, 29);
            this.Size = new Size(250, 29);
            this.ResumeLayout(false);
        }
    }
}
