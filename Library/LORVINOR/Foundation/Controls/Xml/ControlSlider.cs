using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Slider of an ElementSlider of type Gauge: caption, coloured slider with its default value
    /// and text box, and unit. A value the user commits (mouse release, wheel, arrow keys, a click
    /// on the default or the text box after typing) is sent.
    /// </summary>
    public class ControlSlider : ControlBase, IViewSlider, IViewControl
    {
        private PresenterSlider _presenter;
        private TableLayoutPanel tableLayoutPanel;
        private OmniLabel omniLabel;
        private OmniColoredSliderDefaultTextbox omniColoredSlider;
        private OmniLabel _label_Unit;
        private string _scale = string.Empty;

        public ControlSlider(ElementSlider model)
        {
            InitializeComponent();
            _presenter = new PresenterSlider(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementSlider; }
        }

        /// <summary>
        /// The caption in front of the slider.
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
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(omniLabel, value);
                    _toolTip.SetToolTip(omniColoredSlider, value);
                }
            }
        }

        public override void UpdateValue()
        {
            omniColoredSlider_ValueChangeCommitted(this, EventArgs.Empty);
        }

        #region IViewSlider Members

        /// <summary>
        /// Gets or sets the value, rounded to the decimal places.
        /// </summary>
        public double Value
        {
            get { return omniColoredSlider.Value; }
            set { omniColoredSlider.Value = value; }
        }

        public double Min
        {
            get { return omniColoredSlider.Minimum; }
            set { omniColoredSlider.Minimum = value; }
        }

        public double Max
        {
            get { return omniColoredSlider.Maximum; }
            set { omniColoredSlider.Maximum = value; }
        }

        /// <summary>
        /// Sets the default value the user can click to take it.
        /// </summary>
        public double Default
        {
            set { omniColoredSlider.DefaultValue = value; }
        }

        public string Unit
        {
            get { return _label_Unit.Text; }
            set { _label_Unit.Text = value; }
        }

        /// <summary>
        /// Gets or sets the scale text of the element; it is kept, not shown.
        /// </summary>
        public string Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// Gets or sets the step the slider moves by; the arrow keys move by one step too.
        /// </summary>
        public double Step
        {
            get { return omniColoredSlider.StepSize; }
            set
            {
                omniColoredSlider.StepSize = value;
                omniColoredSlider.SmallChange = value;
            }
        }

        /// <summary>
        /// Gets or sets the decimal places; set before range and value, which the slider does not
        /// rescale.
        /// </summary>
        public int DecimalPlaces
        {
            get { return omniColoredSlider.DecimalPlaces; }
            set { omniColoredSlider.DecimalPlaces = value; }
        }

        #endregion

        private void omniColoredSlider_ValueChangeCommitted(object sender, EventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.ValueChangeCommitted();
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.omniLabel = new OmniLabel();
            this.omniColoredSlider = new OmniColoredSliderDefaultTextbox();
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
            this.tableLayoutPanel.Controls.Add(this.omniColoredSlider, 1, 0);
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
            // omniColoredSlider
            // 
            this.omniColoredSlider.Dock = DockStyle.Fill;
            this.omniColoredSlider.Margin = new Padding(0, 3, 0, 3);
            this.omniColoredSlider.Name = "omniColoredSlider";
            this.omniColoredSlider.TabIndex = 1;
            this.omniColoredSlider.ValueChangeCommitted += new EventHandler(this.omniColoredSlider_ValueChangeCommitted);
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
            // ControlSlider
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(250, 29);
            this.Size = new Size(400, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
