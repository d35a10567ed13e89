using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Sub-tab of an ElementSubtab inside a ControlTab; it hosts the controls of the elements
    /// located in it, one below the other. Its Name (Control.Name) is the caption the
    /// OmniTabControl shows for it.
    /// </summary>
    public class ControlSubtab : ControlBase, IViewSubtab, IViewControl
    {
        private PresenterSubtab _presenter;
        private FlowLayoutPanel _flowLayoutPanel;
        /// <summary>
        /// Whether the element and the user's rights let the sub-tab be seen; Control.Visible is
        /// left to the OmniTabControl, which shows only the selected sub-tab.
        /// </summary>
        private bool _visible = true;

        public ControlSubtab(ElementSubtab model)
        {
            InitializeComponent();
            _presenter = new PresenterSubtab(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementSubtab; }
        }

        /// <summary>
        /// Gets or sets the id of the sub-tab's element.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Adds the control of an element located in this sub-tab below the others.
        /// </summary>
        public void AddControl(Control control)
        {
            _flowLayoutPanel.Controls.Add(control);
        }

        bool IViewControl.Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        private void InitializeComponent()
        {
            this._flowLayoutPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.AutoScroll = true;
            this._flowLayoutPanel.Dock = DockStyle.Fill;
            this._flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            this._flowLayoutPanel.Margin = new Padding(0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Padding = new Padding(5);
            this._flowLayoutPanel.WrapContents = false;
            // 
            // ControlSubtab
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this._flowLayoutPanel);
            this.Margin = new Padding(0);
            this.ResumeLayout(false);
        }
    }
}
