using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Group box of an ElementGroupbox; it hosts the controls of the elements located in it, one
    /// below the other, and grows with them.
    /// </summary>
    public class ControlGroupbox : ControlBase, IViewGroupbox, IViewControl
    {
        private PresenterGroupbox _presenter;
        private OmniGroupBox _omniGroupBox;
        private FlowLayoutPanel _flowLayoutPanel;

        public ControlGroupbox(ElementGroupbox model)
        {
            InitializeComponent();
            // Starts at the caption height plus the 3-pixel top padding of the panel, which the
            // group box places below its caption; each added control adds its height and margins.
            this.Height = _omniGroupBox.CaptionHeight + 3;
            _presenter = new PresenterGroupbox(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementGroupbox; }
        }

        /// <summary>
        /// The caption of the group box.
        /// </summary>
        public override string Name
        {
            get { return _omniGroupBox.DefaultText; }
            set { _omniGroupBox.DefaultText = value; }
        }

        public override string Help
        {
            set
            {
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(_omniGroupBox, value);
                }
            }
        }

        /// <summary>
        /// Adds the control of an element located in this group box below the others.
        /// </summary>
        public void AddControl(Control control)
        {
            _flowLayoutPanel.Controls.Add(control);
        }

        private void _flowLayoutPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            this.Height += e.Control.Height + e.Control.Margin.Vertical;
        }

        private void _flowLayoutPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            this.Height -= e.Control.Height + e.Control.Margin.Vertical;
        }

        private void InitializeComponent()
        {
            this._omniGroupBox = new OmniGroupBox();
            this._flowLayoutPanel = new FlowLayoutPanel();
            this._omniGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _omniGroupBox
            // 
            this._omniGroupBox.BackColor = Color.FromArgb(208, 215, 223);
            this._omniGroupBox.BorderColor = Color.White;
            this._omniGroupBox.BorderVisible = true;
            this._omniGroupBox.CaptionHeight = 15;
            this._omniGroupBox.CaptionTextAlignment = ContentAlignment.MiddleLeft;
            this._omniGroupBox.Controls.Add(this._flowLayoutPanel);
            this._omniGroupBox.Dock = DockStyle.Fill;
            this._omniGroupBox.ForeColor = Color.Black;
            this._omniGroupBox.Name = "_omniGroupBox";
            this._omniGroupBox.TabIndex = 0;
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Dock = DockStyle.Fill;
            this._flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this._flowLayoutPanel.WrapContents = false;
            this._flowLayoutPanel.Location = new Point(0, 0);
            this._flowLayoutPanel.Padding = new Padding(5, 3, 5, 0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.TabIndex = 0;
            this._flowLayoutPanel.ControlAdded += new ControlEventHandler(this._flowLayoutPanel_ControlAdded);
            this._flowLayoutPanel.ControlRemoved += new ControlEventHandler(this._flowLayoutPanel_ControlRemoved);
            // 
            // ControlGroupbox
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this._omniGroupBox);
            this.Margin = new Padding(0, 3, 0, 3);
            this.Size = new Size(260, 18);
            this._omniGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
