/*
 * Shows an ElementSlider as a caption, a numeric spin box and a 40-pixel unit column. A
 * PresenterSpinbox, created in the constructor, sets range, step, decimal places, unit and value
 * through IViewSpinbox. Both the box's ValueChangeCommitted event and UpdateValue call the
 * presenter's ValueChanged, the one point where a value leaves this control, and the call is
 * skipped while no presenter exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Spin box of an ElementSlider of type Spinbox: caption, numeric box and unit. A value the
    /// user commits (arrow button or key, Enter, leaving the box) is sent.
    /// </summary>
    public class ControlSpinbox : ControlBase, IViewSpinbox, IViewControl
    {
        private PresenterSpinbox _presenter;
        private TableLayoutPanel tableLayoutPanel;
        private OmniLabel omniLabel;
        private OmniNumericUpDown omniNumericUpDown;
        private OmniLabel _label_Unit;

        public ControlSpinbox(ElementSlider model)
        {
            InitializeComponent();
            _presenter = new PresenterSpinbox(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            // The constructor always creates the presenter; a model that is not an ElementSlider
            // reaches it as null.
            set { _presenter.Model = value as ElementSlider; }
        }

        /// <summary>
        /// The caption in front of the spin box.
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
                    _toolTip.SetToolTip(omniNumericUpDown, value);
                }
            }
        }

        public override void UpdateValue()
        {
            // Runs the commit handler directly, so the presenter sends the current value even
            // though the user committed nothing.
            omniNumericUpDown_ValueChangeCommitted(this, EventArgs.Empty);
        }

        #region IViewSpinbox Members

        /// <summary>
        /// Gets or sets the value; a value outside the range shows the nearest end of it.
        /// </summary>
        public decimal Value
        {
            get { return omniNumericUpDown.Value; }
            // NumericUpDown rejects a value outside Minimum..Maximum, so it is clamped first: with
            // range 0..10, 12.5 shows 10 and -3 shows 0.
            set { omniNumericUpDown.Value = Math.Max(omniNumericUpDown.Minimum, Math.Min(omniNumericUpDown.Maximum, value)); }
        }

        public decimal Min
        {
            get { return omniNumericUpDown.Minimum; }
            // NumericUpDown moves Value into the new range when Minimum or Maximum passes it, so a
            // range change can alter the shown value without any commit.
            set { omniNumericUpDown.Minimum = value; }
        }

        public decimal Max
        {
            get { return omniNumericUpDown.Maximum; }
            set { omniNumericUpDown.Maximum = value; }
        }

        public decimal Default
        {
            set
            {
            }
        }

        public decimal Step
        {
            get { return omniNumericUpDown.Increment; }
            // Step is how much one arrow press or arrow key changes the value.
            set { omniNumericUpDown.Increment = value; }
        }

        public int DecimalPlaces
        {
            get { return omniNumericUpDown.DecimalPlaces; }
            set { omniNumericUpDown.DecimalPlaces = value; }
        }

        public string Unit
        {
            get { return _label_Unit.Text; }
            set { _label_Unit.Text = value; }
        }

        #endregion

        private void omniNumericUpDown_ValueChangeCommitted(object sender, EventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.ValueChanged();
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.omniLabel = new OmniLabel();
            this.omniNumericUpDown = new OmniNumericUpDown();
            this._label_Unit = new OmniLabel();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel.Controls.Add(this.omniLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.omniNumericUpDown, 1, 0);
            this.tableLayoutPanel.Controls.Add(this._label_Unit, 2, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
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
            // omniNumericUpDown
            // 
            this.omniNumericUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.omniNumericUpDown.Margin = new Padding(0, 3, 3, 3);
            this.omniNumericUpDown.Name = "omniNumericUpDown";
            this.omniNumericUpDown.ValueChangeCommitted += new EventHandler(this.omniNumericUpDown_ValueChangeCommitted);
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
            // ControlSpinbox
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(250, 29);
            this.Size = new Size(250, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.omniNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
