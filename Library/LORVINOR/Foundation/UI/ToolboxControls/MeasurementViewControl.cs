using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LORVINOR.Types;
using LORVINOR.Foundation.UI.Displays;
using LORVINOR.Foundation.UI.Displays.Shapes;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Common part of the position and the sharpness view: the panel of parameter controls on the
    /// left (ControlPanel), the measurement labels and the drawn shapes on the right, and the start
    /// and stop controls whose clicks start and stop the measurement.
    /// </summary>
    public abstract class MeasurementViewControl : UserControl
    {
        #region Member Variables

        private Panel _leftPanel;
        private OmniPanel.OmniPanel _controlPanel;
        /// <summary>
        /// The right side; subclasses add their own parts to it.
        /// </summary>
        protected Panel _viewPanel;
        private FlowLayoutPanel _labelPanel;
        private DrawingBoard _drawingBoard;

        private Control _startControl;
        private Control _stopControl;
        private Dictionary<string, Control> _labels = new Dictionary<string, Control>();
        private Dictionary<string, ControlShapeBase> _shapes = new Dictionary<string, ControlShapeBase>();

        #endregion

        /// <summary>
        /// Raised with true when the start control is clicked and with false when the stop control
        /// is clicked.
        /// </summary>
        public event MeasurementStartStopDelegate MeasurementStartStopEvent;

        protected MeasurementViewControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The panel that holds the parameter controls of the view.
        /// </summary>
        public OmniPanel.OmniPanel ControlPanel
        {
            get { return _controlPanel; }
        }

        /// <summary>
        /// The control that starts the measurement.
        /// </summary>
        public Control StartControl
        {
            set
            {
                if (_startControl != null)
                {
                    _startControl.Click -= new EventHandler(startControl_Click);
                }
                _startControl = value;
                if (_startControl != null)
                {
                    _startControl.Click += new EventHandler(startControl_Click);
                }
            }
        }

        /// <summary>
        /// The control that stops the measurement.
        /// </summary>
        public Control StopControl
        {
            set
            {
                if (_stopControl != null)
                {
                    _stopControl.Click -= new EventHandler(stopControl_Click);
                }
                _stopControl = value;
                if (_stopControl != null)
                {
                    _stopControl.Click += new EventHandler(stopControl_Click);
                }
            }
        }

        #endregion

        #region Labels and shapes

        /// <summary>
        /// Shows a measurement label; a label with the same id is replaced.
        /// </summary>
        public void AddLabel(string id, Control label)
        {
            RemoveLabel(id);
            _labels.Add(id, label);
            _labelPanel.Controls.Add(label);
        }

        /// <summary>
        /// Removes the label with this id, if there is one.
        /// </summary>
        public void RemoveLabel(string id)
        {
            Control label;
            if (_labels.TryGetValue(id, out label))
            {
                _labelPanel.Controls.Remove(label);
                _labels.Remove(id);
            }
        }

        /// <summary>
        /// Draws a shape in the view; a shape with the same id is replaced.
        /// </summary>
        public void DrawRectangle(string id, ControlShapeBase shape)
        {
            ControlShapeBase old;
            if (_shapes.TryGetValue(id, out old))
            {
                _drawingBoard.RemoveShape(old);
            }
            _shapes[id] = shape;
            _drawingBoard.AddShape(shape);
        }

        /// <summary>
        /// Removes the drawn shapes.
        /// </summary>
        public void ClearShapes()
        {
            _shapes.Clear();
            _drawingBoard.ClearShapes();
        }

        #endregion

        #region Event handlers

        private void startControl_Click(object sender, EventArgs e)
        {
            if (MeasurementStartStopEvent != null)
            {
                MeasurementStartStopEvent(this, true);
            }
        }

        private void stopControl_Click(object sender, EventArgs e)
        {
            if (MeasurementStartStopEvent != null)
            {
                MeasurementStartStopEvent(this, false);
            }
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._leftPanel = new Panel();
            this._controlPanel = new OmniPanel.OmniPanel();
            this._viewPanel = new Panel();
            this._labelPanel = new FlowLayoutPanel();
            this._drawingBoard = new DrawingBoard();
            this.SuspendLayout();
            // 
            // _controlPanel (docks itself to fill _leftPanel)
            // 
            this._controlPanel.Name = "_controlPanel";
            this._controlPanel.AutoScroll = true;
            // 
            // _leftPanel
            // 
            this._leftPanel.Dock = DockStyle.Left;
            this._leftPanel.Width = 275;
            this._leftPanel.Name = "_leftPanel";
            this._leftPanel.Controls.Add(this._controlPanel);
            // 
            // _labelPanel
            // 
            this._labelPanel.AutoSize = true;
            this._labelPanel.Dock = DockStyle.Top;
            this._labelPanel.Name = "_labelPanel";
            // 
            // _drawingBoard
            // 
            this._drawingBoard.Dock = DockStyle.Fill;
            this._drawingBoard.Name = "_drawingBoard";
            this._drawingBoard.PanMode = false;
            this._drawingBoard.ZoomOnMouseWheel = false;
            // 
            // _viewPanel
            // 
            this._viewPanel.Dock = DockStyle.Fill;
            this._viewPanel.Name = "_viewPanel";
            this._viewPanel.Controls.Add(this._drawingBoard);
            this._viewPanel.Controls.Add(this._labelPanel);
            // 
            // MeasurementViewControl
            // 
            this.Controls.Add(this._viewPanel);
            this.Controls.Add(this._leftPanel);
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
