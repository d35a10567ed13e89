using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

using LORVINOR.Types;
using LORVINOR.Foundation.UI.Displays.Shapes;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Diagram of the measured lines in world coordinates (X to the right, the distance Z upwards)
    /// with the diagram ROIs and quads on top. A shape is placed by its WorldCoordinates. An enabled
    /// ROI can be dragged; when the drag ends its corners get the new world coordinates and the ROI
    /// sends its data.
    /// </summary>
    public class DiagramViewControl : UserControl
    {
        #region Member Variables

        private DiagramPlot _plot;
        private FlowLayoutPanel _optionPanel;
        private OmniCheckBox _showOnlyValidPointsCheckBox;
        private OmniCheckBox _showRoisCheckBox;

        private LineMulti _lines;
        private List<ControlShapeBase> _rois = new List<ControlShapeBase>();
        /// <summary>
        /// Drawings of the sensor's drawing results: closed polygons of world points (x, z).
        /// </summary>
        private List<List<Point3D>> _drawings = new List<List<Point3D>>();
        /// <summary>
        /// The world area shown: X from Left to Right, Z from Top (lowest) to Bottom (highest).
        /// </summary>
        private RectangleF _view = new RectangleF(0, 0, 100, 100);
        private bool _autoReset = true;
        private uint _shapeFrameCounter;

        private ControlShapeBase _movingRoi;
        private Point _moveStart;
        private Point _moveCurrent;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramViewControl"/> class.
        /// </summary>
        public DiagramViewControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Draws only the valid points of the lines.
        /// </summary>
        public bool ShowOnlyValidPoints
        {
            get { return _showOnlyValidPointsCheckBox.Checked; }
            set { _showOnlyValidPointsCheckBox.Checked = value; }
        }

        /// <summary>
        /// Shows the check box for ShowOnlyValidPoints.
        /// </summary>
        public bool ValidPointsVisible
        {
            get { return _showOnlyValidPointsCheckBox.Visible; }
            set { _showOnlyValidPointsCheckBox.Visible = value; }
        }

        /// <summary>
        /// Shows the check box that shows or hides the ROIs.
        /// </summary>
        public bool ShowROIsVisible
        {
            get { return _showRoisCheckBox.Visible; }
            set { _showRoisCheckBox.Visible = value; }
        }

        /// <summary>
        /// When true, each new line sets the shown area to the line's points.
        /// </summary>
        public bool AutoReset
        {
            get { return _autoReset; }
            set { _autoReset = value; }
        }

        /// <summary>
        /// Frame counter of the line shown.
        /// </summary>
        public uint ShapeFrameCounter
        {
            get { return _shapeFrameCounter; }
            set
            {
                _shapeFrameCounter = value;
                _plot.Invalidate();
            }
        }

        #endregion

        #region Lines and ROIs

        /// <summary>
        /// Shows the lines, in place of the ones shown before.
        /// </summary>
        public void DisplayLine(LineMulti lines)
        {
            _lines = lines;
            if (_autoReset)
            {
                setView(false);
            }
            _plot.Invalidate();
        }

        public void clearLine()
        {
            _lines = null;
            _plot.Invalidate();
        }

        /// <summary>
        /// Adds an ROI (or quad) placed by its world coordinates.
        /// </summary>
        public void AddRoiShape(ControlShapeBase roi)
        {
            if (roi != null && !_rois.Contains(roi))
            {
                _rois.Add(roi);
                _plot.Invalidate();
            }
        }

        /// <summary>
        /// Removes the ROI, or the ROI of the same type and element id (a new control made for the
        /// same element replaces the old one this way).
        /// </summary>
        public void clearROI(ControlShapeBase roi)
        {
            if (roi == null)
            {
                return;
            }
            _rois.RemoveAll(delegate (ControlShapeBase r)
            {
                return r == roi || (r.Type == roi.Type && r.Id == roi.Id);
            });
            _plot.Invalidate();
        }

        public void clearROIs()
        {
            _movingRoi = null;
            _rois.Clear();
            _plot.Invalidate();
        }

        /// <summary>
        /// Removes the drawings of the drawing results.
        /// </summary>
        public void clearDraws()
        {
            _drawings.Clear();
            _plot.Invalidate();
        }

        /// <summary>
        /// Adds a drawing: a closed polygon through the points (world x and z).
        /// </summary>
        public void AddDrawingShape(List<Point3D> points)
        {
            if (points != null && points.Count > 1)
            {
                _drawings.Add(points);
                _plot.Invalidate();
            }
        }

        /// <summary>
        /// Removes lines and ROIs.
        /// </summary>
        public void clearAll()
        {
            _lines = null;
            clearROIs();
        }

        /// <summary>
        /// Sets the shown area to everything drawn: lines and ROIs.
        /// </summary>
        public void viewAllDrawings()
        {
            setView(true);
            _plot.Invalidate();
        }

        /// <summary>
        /// Sets the shown area to the valid line points (and the ROI corners), with a margin of a
        /// tenth on each side. Without any point the area stays.
        /// </summary>
        private void setView(bool withRois)
        {
            float minX = float.MaxValue, maxX = float.MinValue, minZ = float.MaxValue, maxZ = float.MinValue;
            bool any = false;
            if (_lines != null)
            {
                foreach (LineSingle line in _lines.Lines)
                {
                    if (line.Points == null)
                    {
                        continue;
                    }
                    foreach (Coordinate c in line.Points)
                    {
                        if (c.Valid)
                        {
                            minX = Math.Min(minX, (float)c.WorldCoordinate.X);
                            maxX = Math.Max(maxX, (float)c.WorldCoordinate.X);
                            minZ = Math.Min(minZ, (float)c.WorldCoordinate.Z);
                            maxZ = Math.Max(maxZ, (float)c.WorldCoordinate.Z);
                            any = true;
                        }
                    }
                }
            }
            if (withRois)
            {
                foreach (ControlShapeBase roi in _rois)
                {
                    foreach (PointF p in worldCorners(roi))
                    {
                        minX = Math.Min(minX, p.X);
                        maxX = Math.Max(maxX, p.X);
                        minZ = Math.Min(minZ, p.Y);
                        maxZ = Math.Max(maxZ, p.Y);
                        any = true;
                    }
                }
            }
            if (!any)
            {
                return;
            }
            float width = Math.Max(maxX - minX, 1f);
            float height = Math.Max(maxZ - minZ, 1f);
            _view = new RectangleF(minX - width / 10, minZ - height / 10, width * 1.2f, height * 1.2f);
        }

        /// <summary>
        /// The world corners of a shape: its WorldCoordinates, or its Location and Size when it has
        /// none.
        /// </summary>
        private static PointF[] worldCorners(ControlShapeBase shape)
        {
            PointF[] world = shape.WorldCoordinates;
            if (world == null || world.Length == 0)
            {
                world = shape.ScreenCoordinates;
            }
            return world;
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Board position of a world point (x, z).
        /// </summary>
        private PointF toBoard(float x, float z)
        {
            float sx = _plot.ClientSize.Width / _view.Width;
            float sz = _plot.ClientSize.Height / _view.Height;
            return new PointF((x - _view.Left) * sx, (_view.Bottom - z) * sz);
        }

        private void _plot_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen axisPen = new Pen(Color.Gray))
            using (Font font = new Font("Arial", 8f))
            {
                g.DrawRectangle(axisPen, 0, 0, _plot.ClientSize.Width - 1, _plot.ClientSize.Height - 1);
                g.DrawString(_view.Left.ToString("F0", CultureInfo.InvariantCulture) + " .. " + _view.Right.ToString("F0", CultureInfo.InvariantCulture)
                    + "  /  " + _view.Top.ToString("F0", CultureInfo.InvariantCulture) + " .. " + _view.Bottom.ToString("F0", CultureInfo.InvariantCulture)
                    + "  #" + _shapeFrameCounter, font, Brushes.Gray, 2, 2);
            }

            if (_lines != null)
            {
                foreach (LineSingle line in _lines.Lines)
                {
                    drawLine(g, line);
                }
            }

            using (Pen drawingPen = new Pen(Color.Orange, 2f))
            {
                foreach (List<Point3D> drawing in _drawings)
                {
                    g.DrawPolygon(drawingPen, drawing.ConvertAll(p => toBoard((float)p.X, (float)p.Z)).ToArray());
                }
            }

            if (_showRoisCheckBox.Checked)
            {
                foreach (ControlShapeBase roi in _rois)
                {
                    drawRoi(g, roi);
                }
            }
        }

        /// <summary>
        /// Valid points are joined in blue; an invalid point breaks the line and is drawn as a grey
        /// dot unless only valid points are shown.
        /// </summary>
        private void drawLine(Graphics g, LineSingle line)
        {
            if (line.Points == null)
            {
                return;
            }
            PointF? previous = null;
            using (Pen linePen = new Pen(Color.Blue))
            {
                foreach (Coordinate c in line.Points)
                {
                    PointF p = toBoard((float)c.WorldCoordinate.X, (float)c.WorldCoordinate.Z);
                    if (c.Valid)
                    {
                        if (previous != null)
                        {
                            g.DrawLine(linePen, previous.Value, p);
                        }
                        g.FillRectangle(Brushes.Blue, p.X - 1, p.Y - 1, 2, 2);
                        previous = p;
                    }
                    else
                    {
                        if (!ShowOnlyValidPoints)
                        {
                            g.FillRectangle(Brushes.Gray, p.X - 1, p.Y - 1, 2, 2);
                        }
                        previous = null;
                    }
                }
            }
        }

        private void drawRoi(Graphics g, ControlShapeBase roi)
        {
            if (!roi.Visible)
            {
                return;
            }
            PointF[] world = worldCorners(roi);
            if (world.Length == 0)
            {
                return;
            }
            PointF[] board = new PointF[world.Length];
            for (int i = 0; i < world.Length; i++)
            {
                board[i] = toBoard(world[i].X, world[i].Y);
                if (roi == _movingRoi)
                {
                    board[i] = new PointF(board[i].X + _moveCurrent.X - _moveStart.X, board[i].Y + _moveCurrent.Y - _moveStart.Y);
                }
            }
            if (roi.FillColor != Color.Transparent)
            {
                using (Brush fill = new SolidBrush(roi.FillColor))
                {
                    g.FillPolygon(fill, board);
                }
            }
            using (Pen outline = new Pen(roi.ForeColor, roi.Selected ? 3f : 1f))
            using (Brush text = new SolidBrush(roi.ForeColor))
            using (Font font = new Font("Arial", 8f))
            {
                if (roi == _movingRoi)
                {
                    outline.DashStyle = DashStyle.Dot;
                }
                g.DrawPolygon(outline, board);
                g.DrawString(roi.Name, font, text, board[0].X + 5, board[0].Y + 5);
            }
        }

        #endregion

        #region Mouse

        /// <summary>
        /// A left click inside an enabled ROI starts dragging it.
        /// </summary>
        private void _plot_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !_showRoisCheckBox.Checked)
            {
                return;
            }
            for (int r = _rois.Count - 1; r >= 0; r--)
            {
                ControlShapeBase roi = _rois[r];
                PointF[] world = worldCorners(roi);
                if (!roi.Visible || !roi.Enabled || world.Length == 0 || roi.Type != LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.Roi.ToString())
                {
                    continue;
                }
                PointF[] board = new PointF[world.Length];
                for (int i = 0; i < world.Length; i++)
                {
                    board[i] = toBoard(world[i].X, world[i].Y);
                }
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddPolygon(board);
                    if (path.IsVisible(e.Location))
                    {
                        foreach (ControlShapeBase other in _rois)
                        {
                            other.Selected = other == roi;
                        }
                        _movingRoi = roi;
                        _moveStart = e.Location;
                        _moveCurrent = e.Location;
                        _plot.Invalidate();
                        return;
                    }
                }
            }
        }

        private void _plot_MouseMove(object sender, MouseEventArgs e)
        {
            if (_movingRoi != null)
            {
                _moveCurrent = e.Location;
                _plot.Invalidate();
            }
        }

        /// <summary>
        /// Ends a drag: the ROI's corners move by the dragged distance in world units, and the ROI
        /// sends its data.
        /// </summary>
        private void _plot_MouseUp(object sender, MouseEventArgs e)
        {
            ControlShapeBase roi = _movingRoi;
            _movingRoi = null;
            if (roi == null || e.Location == _moveStart)
            {
                _plot.Invalidate();
                return;
            }
            float dx = (e.X - _moveStart.X) * _view.Width / _plot.ClientSize.Width;
            float dz = -(e.Y - _moveStart.Y) * _view.Height / _plot.ClientSize.Height;
            PointF[] world = worldCorners(roi);
            for (int i = 0; i < world.Length; i++)
            {
                roi.SetWorldCoordinate(i, new PointF(world[i].X + dx, world[i].Y + dz));
            }
            _plot.Invalidate();
            roi.SendShapeData();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            _plot.Invalidate();
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._plot = new DiagramPlot();
            this._optionPanel = new FlowLayoutPanel();
            this._showOnlyValidPointsCheckBox = new OmniCheckBox();
            this._showRoisCheckBox = new OmniCheckBox();
            this._optionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _showOnlyValidPointsCheckBox
            // 
            this._showOnlyValidPointsCheckBox.AutoSize = true;
            this._showOnlyValidPointsCheckBox.Name = "_showOnlyValidPointsCheckBox";
            this._showOnlyValidPointsCheckBox.Text = "Show only valid points";
            this._showOnlyValidPointsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
            // 
            // _showRoisCheckBox
            // 
            this._showRoisCheckBox.AutoSize = true;
            this._showRoisCheckBox.Checked = true;
            this._showRoisCheckBox.Name = "_showRoisCheckBox";
            this._showRoisCheckBox.Text = "Show ROIs";
            this._showRoisCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
            // 
            // _optionPanel
            // 
            this._optionPanel.AutoSize = true;
            this._optionPanel.Dock = DockStyle.Top;
            this._optionPanel.Name = "_optionPanel";
            this._optionPanel.Controls.Add(this._showOnlyValidPointsCheckBox);
            this._optionPanel.Controls.Add(this._showRoisCheckBox);
            // 
            // _plot
            // 
            this._plot.BackColor = Color.White;
            this._plot.Dock = DockStyle.Fill;
            this._plot.Name = "_plot";
            this._plot.Paint += new PaintEventHandler(this._plot_Paint);
            this._plot.MouseDown += new MouseEventHandler(this._plot_MouseDown);
            this._plot.MouseMove += new MouseEventHandler(this._plot_MouseMove);
            this._plot.MouseUp += new MouseEventHandler(this._plot_MouseUp);
            // 
            // DiagramViewControl
            // 
            this.Controls.Add(this._plot);
            this.Controls.Add(this._optionPanel);
            this.Name = "DiagramViewControl";
            this.Size = new Size(400, 300);
            this._optionPanel.ResumeLayout(false);
            this._optionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The drawing area: a double-buffered control that is repainted as a whole when resized.
        /// </summary>
        private class DiagramPlot : Control
        {
            public DiagramPlot()
            {
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.ResizeRedraw, true);
            }
        }
    }
}
