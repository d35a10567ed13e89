using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Orientation indicator of an ElementPositionView: a 3×3 OrientationControl showing the
    /// orientation, with the value in its centre. Position tells the position view where it goes.
    /// </summary>
    public class ControlPositionView : ControlBase, IViewPositionView, IViewControl
    {
        private PresenterPositionView _presenter;
        private OrientationControl _orientationControl;

        public ControlPositionView(ElementPositionView model)
        {
            InitializeComponent();
            _presenter = new PresenterPositionView(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementPositionView; }
        }

        public override string Help
        {
            set
            {
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(_orientationControl, value);
                }
            }
        }

        /// <summary>
        /// Gets where the indicator is placed; NONE when the element names no known position.
        /// </summary>
        public OrientationControl.Position Position
        {
            get { return _orientationControl.ShowPosition; }
        }

        /// <summary>
        /// Sets the text in the centre.
        /// </summary>
        public string Value
        {
            set { _orientationControl.ControlText = value; }
        }

        /// <summary>
        /// Sets the position by its name (LEFT, DOWN, RIGHT; case ignored).
        /// </summary>
        public string PositionString
        {
            set
            {
                OrientationControl.Position position;
                _orientationControl.ShowPosition = Enum.TryParse<OrientationControl.Position>(value, true, out position) ? position : OrientationControl.Position.NONE;
            }
        }

        /// <summary>
        /// Sets the orientation by its name (DOWN_LEFT, UP_LEFT, DOWN_RIGHT, UP_RIGHT; case
        /// ignored); any other shows none.
        /// </summary>
        public string Orientation
        {
            set
            {
                OrientationControl.Orientation orientation;
                _orientationControl.ShowOrientation = Enum.TryParse<OrientationControl.Orientation>(value, true, out orientation) ? orientation : OrientationControl.Orientation.NONE;
            }
        }

        private void InitializeComponent()
        {
            this._orientationControl = new OrientationControl();
            this.SuspendLayout();
            // 
            // _orientationControl
            // 
            this._orientationControl.Dock = DockStyle.Fill;
            this._orientationControl.Margin = new Padding(0);
            this._orientationControl.Name = "_orientationControl";
            // 
            // ControlPositionView
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._orientationControl);
            this.Margin = new Padding(0);
            this.Size = this._orientationControl.Size;
            this.ResumeLayout(false);
        }
    }
}
