/*
 * Shows an ElementLabel as two read-only text cells in one row: the caption in a 110-pixel column
 * and the value in the rest. A PresenterLabel, made by the model constructor or on the first Model
 * assignment with an ElementLabel, writes Name, Help and Value; the control sends nothing back.
 * TextAutoSize switches between a fixed layout that cuts long texts with an ellipsis and one that
 * grows and shrinks to fit both texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Read-only text of an ElementLabel: its caption and its value side by side.
    /// </summary>
    public class ControlLabel : ControlBase, IViewLabel, IViewControl
    {
        private PresenterLabel _presenter = null;
        private TableLayoutPanel tableLayoutPanel;
        private OmniLabel omniLabel;
        private OmniLabel _label_Value;

        /// <summary>
        /// The control has no presenter until Model is set.
        /// </summary>
        public ControlLabel()
        {
            InitializeComponent();
        }

        public ControlLabel(ElementLabel model)
        {
            InitializeComponent();
            _presenter = new PresenterLabel(this, model);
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
                // Before a presenter exists, a model of another type is ignored; afterwards every
                // model is handed over, a non-ElementLabel as null.
                if (_presenter == null)
                {
                    if (value is ElementLabel)
                        _presenter = new PresenterLabel(this, value as ElementLabel);
                }
                else
                {
                    _presenter.Model = value as ElementLabel;
                }
            }
        }

        /// <summary>
        /// The caption in front of the value.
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
                    _toolTip.SetToolTip(_label_Value, value);
                }
            }
        }

        /// <summary>
        /// Sets whether the control takes the size of its texts (true) or keeps its own size and
        /// cuts the texts.
        /// </summary>
        public bool TextAutoSize
        {
            set
            {
                this.AutoSize = value;
                // AutoSizeMode only takes effect while AutoSize is true, so setting it on both
                // paths changes nothing when false.
                this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tableLayoutPanel.AutoSize = value;
                // A panel docked with Fill takes its size from this control, so it is undocked for
                // auto-size, and the caption column switches from a fixed 110 pixels to the width
                // of its text.
                tableLayoutPanel.Dock = value ? DockStyle.None : DockStyle.Fill;
                tableLayoutPanel.ColumnStyles[0].SizeType = value ? SizeType.AutoSize : SizeType.Absolute;
                omniLabel.AutoSize = value;
                _label_Value.AutoSize = value;
                if (value)
                {
                    // The 150x29 minimum from InitializeComponent would stop short texts from
                    // shrinking the control, so it is cleared; setting false later leaves it
                    // empty.
                    this.MinimumSize = Size.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text of the value.
        /// </summary>
        public string Value
        {
            get { return _label_Value.Text; }
            set { _label_Value.Text = value; }
        }

        public string Default
        {
            set
            {
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.omniLabel = new OmniLabel();
            this._label_Value = new OmniLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.omniLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._label_Value, 1, 0);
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
            // _label_Value
            // 
            this._label_Value.AutoEllipsis = true;
            this._label_Value.Dock = DockStyle.Fill;
            this._label_Value.Margin = new Padding(0);
            this._label_Value.Name = "_label_Value";
            this._label_Value.TextAlign = ContentAlignment.MiddleLeft;
            this._label_Value.UseMnemonic = false;
            // 
            // ControlLabel
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(150, 29);
            this.Size = new Size(250, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
