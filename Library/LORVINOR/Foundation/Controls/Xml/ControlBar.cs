/*
 * Shows an ElementBar as one row: a caption in a fixed 110-pixel column, a continuous bar filling
 * the middle and the number in a 40-pixel column. A PresenterBar, created in the constructor with
 * this control and the model, holds the element and writes Name, Help, Min, Max and Value through
 * IViewBar. The control only displays, and nothing here reports back to the presenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Level bar of an ElementBar: caption, bar between Min and Max, and the value as text.
    /// </summary>
    public class ControlBar : ControlBase, IViewBar, IViewControl
    {
        private PresenterBar _presenter;
        private TableLayoutPanel tableLayoutPanel;
        private OmniLabel omniLabel;
        private ProgressBar _progressBar;
        private OmniLabel _label_Value;

        public ControlBar(ElementBar model)
        {
            InitializeComponent();
            // The presenter is built after InitializeComponent, so any property it sets on this
            // view finds the child controls already created.
            _presenter = new PresenterBar(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            // The constructor always creates the presenter; a model that is not an ElementBar
            // reaches it as null.
            set { _presenter.Model = value as ElementBar; }
        }

        /// <summary>
        /// The caption in front of the bar.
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
                // An empty help text leaves any earlier tooltips in place rather than clearing
                // them.
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(omniLabel, value);
                    _toolTip.SetToolTip(_progressBar, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value; the bar shows it within its range, the text as it is.
        /// </summary>
        public int Value
        {
            get { return _progressBar.Value; }
            set
            {
                // ProgressBar.Value accepts only Minimum..Maximum, so the bar gets a clamped
                // number while the label shows the raw one: with range 0..100, 150 fills the bar
                // and reads 150, and -5 empties it and reads -5. The getter therefore returns the
                // clamped value, not the text.
                _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, value));
                _label_Value.Text = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the lower end; the presenter sets Max first.
        /// </summary>
        public int Min
        {
            get { return _progressBar.Minimum; }
            set { _progressBar.Minimum = value; }
        }

        public int Max
        {
            get { return _progressBar.Maximum; }
            set { _progressBar.Maximum = value; }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.omniLabel = new OmniLabel();
            this._progressBar = new ProgressBar();
            this._label_Value = new OmniLabel();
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
            this.tableLayoutPanel.Controls.Add(this._progressBar, 1, 0);
            this.tableLayoutPanel.Controls.Add(this._label_Value, 2, 0);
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
            // _progressBar
            // 
            this._progressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this._progressBar.Margin = new Padding(0, 5, 3, 5);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Style = ProgressBarStyle.Continuous;
            // 
            // _label_Value
            // 
            this._label_Value.Dock = DockStyle.Fill;
            this._label_Value.Margin = new Padding(0);
            this._label_Value.Name = "_label_Value";
            this._label_Value.TextAlign = ContentAlignment.MiddleRight;
            this._label_Value.UseMnemonic = false;
            // 
            // ControlBar
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(250, 29);
            this.Size = new Size(250, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
