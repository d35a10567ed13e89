/*
 * Shows an ElementTextbox as a caption, a free text box and a 40-pixel unit column. _committedText
 * records the text last set from the element or sent, and every sending path (Enter, leaving after
 * an edit, UpdateValue) goes through CommitValue, which updates that record before calling the
 * presenter's CommitValue. Enter always sends, even unchanged text, while leaving sends only a
 * text that differs from the record, so merely tabbing through the box sends nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Text entry of an ElementTextbox of type Textbox: caption, text box and unit, without a send
    /// button. The text is sent when the user presses Enter or leaves the box after a change.
    /// </summary>
    public class ControlTextbox : ControlBase, IViewTextbox, IViewControl
    {
        private PresenterTextbox _presenter;
        private TableLayoutPanel tableLayoutPanel;
        private OmniLabel omniLabel;
        private TextBox textBox;
        private OmniLabel _label_Unit;
        /// <summary>
        /// The text last set or sent; leaving the box sends only a text that differs from it.
        /// </summary>
        private string _committedText = string.Empty;

        public ControlTextbox(ElementTextbox model)
        {
            InitializeComponent();
            _presenter = new PresenterTextbox(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementTextbox; }
        }

        public override void UpdateValue()
        {
            CommitValue();
        }

        /// <summary>
        /// The caption in front of the text box.
        /// </summary>
        public override string Name
        {
            get { return omniLabel.Text; }
            set { omniLabel.Text = value; }
        }

        public override string Help
        {
            set
            {
                // An empty help text leaves earlier tooltips in place.
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(omniLabel, value);
                    _toolTip.SetToolTip(textBox, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the text; a text set from the element counts as sent.
        /// </summary>
        public string Value
        {
            get { return textBox.Text; }
            set
            {
                textBox.Text = value;
                // The record is read back from the box rather than taken from value, because the
                // box can change what is stored (null reads back as an empty string); a mismatch
                // would make the next Leave send a text nobody edited.
                _committedText = textBox.Text;
            }
        }

        public string Default
        {
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the most characters the user can type.
        /// </summary>
        public int MaxLength
        {
            get { return textBox.MaxLength; }
            // MaxLength limits typing only; a longer text set through Value is kept whole.
            set { textBox.MaxLength = value; }
        }

        public string Unit
        {
            get { return _label_Unit.Text; }
            set { _label_Unit.Text = value; }
        }

        private void CommitValue()
        {
            // The record is updated before the presenter is called, so a Leave that follows the
            // commit finds no change and does not send again.
            _committedText = textBox.Text;
            if (_presenter != null)
            {
                _presenter.CommitValue();
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // No change check here: pressing Enter twice sends the same text twice.
            if (e.KeyCode == Keys.Enter)
            {
                CommitValue();
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            if (textBox.Text != _committedText)
            {
                CommitValue();
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.omniLabel = new OmniLabel();
            this.textBox = new TextBox();
            this._label_Unit = new OmniLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.Controls.Add(this.omniLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this._label_Unit, 2, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // omniLabel
            // 
            this.omniLabel.AutoEllipsis = true;
            this.omniLabel.Dock = DockStyle.Fill;
            this.omniLabel.Margin = new Padding(0);
            this.omniLabel.Name = "omniLabel";
            this.omniLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.omniLabel.UseMnemonic = false;
            // 
            // textBox
            // 
            this.textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.Margin = new Padding(0, 3, 3, 3);
            this.textBox.Name = "textBox";
            this.textBox.TabIndex = 0;
            this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            this.textBox.Leave += new EventHandler(this.textBox_Leave);
            // 
            // _label_Unit
            // 
            this._label_Unit.AutoEllipsis = true;
            this._label_Unit.Dock = DockStyle.Fill;
            this._label_Unit.Margin = new Padding(3, 0, 0, 0);
            this._label_Unit.Name = "_label_Unit";
            this._label_Unit.TextAlign = ContentAlignment.MiddleLeft;
            this._label_Unit.UseMnemonic = false;
            // 
            // ControlTextbox
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(250, 29);
            this.Size = new Size(329, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
