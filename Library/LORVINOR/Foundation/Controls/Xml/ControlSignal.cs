/*
 * Shows an ElementSignal as an LED followed by its caption, placed left to right in a flow panel
 * that never wraps. A PresenterSignal created in the constructor writes colour, caption, help and
 * on state through IViewSignal, and nothing is sent back. The lamp keeps a fixed 25x25 size; the
 * caption keeps 200x29 unless TextAutoSize lets it fit its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Signal lamp of an ElementSignal: an LED in the element's colour, lit while the value is
    /// set, followed by the caption.
    /// </summary>
    public class ControlSignal : ControlBase, IViewSignal, IViewControl
    {
        private PresenterSignal _presenter;
        private FlowLayoutPanel _flowLayoutPanel;
        private LedBulb _ledBulb;
        private OmniLabel omniLabel;

        public ControlSignal(ElementSignal model)
        {
            InitializeComponent();
            _presenter = new PresenterSignal(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            // The constructor always creates the presenter; a model that is not an ElementSignal
            // reaches it as null.
            set { _presenter.Model = value as ElementSignal; }
        }

        /// <summary>
        /// The caption after the lamp.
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
                    _toolTip.SetToolTip(_ledBulb, value);
                    _toolTip.SetToolTip(omniLabel, value);
                }
            }
        }

        /// <summary>
        /// Sets the colour of the lit lamp.
        /// </summary>
        public override Color Color
        {
            // Write-only: the colour is held by the lamp, whether it is lit or not.
            set { _ledBulb.Color = value; }
        }

        /// <summary>
        /// Sets whether the control takes the size of its caption (true) or keeps its own size.
        /// </summary>
        public bool TextAutoSize
        {
            set
            {
                this.AutoSize = value;
                this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                _flowLayoutPanel.AutoSize = value;
                // A panel docked with Fill takes its size from this control, so it is undocked
                // when the control must size itself from its contents.
                _flowLayoutPanel.Dock = value ? DockStyle.None : DockStyle.Fill;
                omniLabel.AutoSize = value;
                if (value)
                {
                    // The 150x29 minimum from InitializeComponent is cleared so a short caption
                    // can shrink the control; setting false later leaves it empty.
                    this.MinimumSize = Size.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the lamp is lit.
        /// </summary>
        public bool Value
        {
            get { return _ledBulb.On; }
            // Only the on state changes here; the colour stays as last set through Color.
            set { _ledBulb.On = value; }
        }

        public bool Default
        {
            set
            {
            }
        }

        private void InitializeComponent()
        {
            this._flowLayoutPanel = new FlowLayoutPanel();
            this._ledBulb = new LedBulb();
            this.omniLabel = new OmniLabel();
            this._flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Controls.Add(this._ledBulb);
            this._flowLayoutPanel.Controls.Add(this.omniLabel);
            this._flowLayoutPanel.Dock = DockStyle.Fill;
            this._flowLayoutPanel.Margin = new Padding(0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.WrapContents = false;
            // 
            // _ledBulb
            // 
            this._ledBulb.Margin = new Padding(0, 2, 3, 2);
            this._ledBulb.Name = "_ledBulb";
            this._ledBulb.On = false;
            this._ledBulb.Size = new Size(25, 25);
            // 
            // omniLabel
            // 
            this.omniLabel.AutoEllipsis = true;
            this.omniLabel.Margin = new Padding(0);
            this.omniLabel.Name = "omniLabel";
            this.omniLabel.Size = new Size(200, 29);
            this.omniLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.omniLabel.UseMnemonic = false;
            // 
            // ControlSignal
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._flowLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(150, 29);
            this.Size = new Size(250, 29);
            this._flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
