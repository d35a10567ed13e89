using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.Displays.Shapes;

namespace LORVINOR.Foundation.UI.Displays
{
	/// <summary>
	/// Draws an image with zoom and pan and the shapes and draws on top of it. Image coordinates
	/// are the coordinates of the shapes: a point p of the image is drawn at
	/// (p - Origin) * ZoomFactor / 100 on the board. A shape of type Roi can be moved and, when
	/// selected, resized with the mouse; when the move ends its screen and world coordinates are
	/// set and its data is sent.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DrawingBoard : System.Windows.Forms.UserControl
	{
		#region Events

		public delegate void ImagePositionEventHandler(object sender, ImagePositionEventArgs e);
		/// <summary>
		/// Raised when the mouse moves over the image, with the image position and its colour.
		/// </summary>
		public event ImagePositionEventHandler ImagePositionChanged;

		public delegate void ZoomFactorChangedEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised whenever the zoom factor changes.
		/// </summary>
		public event ZoomFactorChangedEventHandler ZoomFactorChanged;

		/// <summary>
		/// Raised whenever zoom, origin or image change, so the host can set its scrollbars.
		/// </summary>
		public event EventHandler SetScrollPositions;

		#endregion

		#region Member Variables

		/// <summary>
		/// Smallest zoom factor in percent.
		/// </summary>
		public const int MinZoomFactor = 10;
		/// <summary>
		/// Largest zoom factor in percent.
		/// </summary>
		public const int MaxZoomFactor = 3200;

		private Bitmap _image;
		private ShapeCollection _shapes = new ShapeCollection();
		private ShapeCollection _draws = new ShapeCollection();
		private int _zoomFactor = 100;
		private PointF _origin = new PointF(0, 0);
		private bool _panMode = true;
		private bool _zoomOnMouseWheel = true;
		private bool _showShapes = true;
		private bool _stretchImageToFit = false;
		private Matrix _transformationMatrix = new Matrix();
		private float _subsampleFactor = 1.0f;

		/// <summary>
		/// The shape under the mouse when the button went down, or null.
		/// </summary>
		private ControlShapeBase _movingShape;
		/// <summary>
		/// Which part of the moving shape is dragged: Inside moves it, an edge or corner resizes it.
		/// </summary>
		private ControlShapeBase.HitSpot _movingSpot = ControlShapeBase.HitSpot.None;
		/// <summary>
		/// Location and size of the moving shape when the button went down.
		/// </summary>
		private RectangleF _startRectangle;
		/// <summary>
		/// Mouse position in image coordinates when the button went down.
		/// </summary>
		private PointF _startImagePoint;
		/// <summary>
		/// Mouse position on the board of the last pan step, while the image is panned.
		/// </summary>
		private Point _panPoint;
		private bool _panning;
		private bool _shapeMoving;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DrawingBoard"/> class.
		/// </summary>
		public DrawingBoard()
		{
			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			this.BackColor = Color.White;
		}

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ShapeCollection Shapes
		{
			get { return _shapes; }
			set
			{
				_shapes = value ?? new ShapeCollection();
				Invalidate();
			}
		}

		/// <summary>
		/// Whether the user can move the image by dragging it.
		/// </summary>
		public bool PanMode
		{
			get { return _panMode; }
			set { _panMode = value; }
		}

		/// <summary>
		/// Whether the mouse wheel zooms in and out.
		/// </summary>
		public bool ZoomOnMouseWheel
		{
			get { return _zoomOnMouseWheel; }
			set { _zoomOnMouseWheel = value; }
		}

		/// <summary>
		/// Whether shapes and draws are drawn.
		/// </summary>
		public bool ShowShapes
		{
			get { return _showShapes; }
			set
			{
				_showShapes = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Stretches the image to the whole board; zoom and origin are then not used for drawing.
		/// </summary>
		public bool StretchImageToFit
		{
			get { return _stretchImageToFit; }
			set
			{
				_stretchImageToFit = value;
				OnSetScrollPositions();
				Invalidate();
			}
		}

		/// <summary>
		/// Zoom factor in percent, kept between MinZoomFactor and MaxZoomFactor.
		/// </summary>
		public int ZoomFactor
		{
			get { return _zoomFactor; }
			set { SetZoomFactor(value); }
		}

		/// <summary>
		/// Maps image coordinates to world coordinates; a moved shape gets its world coordinates
		/// through it.
		/// </summary>
		public Matrix TransformationMatrix
		{
			get { return _transformationMatrix; }
			set { _transformationMatrix = value ?? new Matrix(); }
		}

		/// <summary>
		/// Sets the subsample factor of the shown image; shapes added later get it too.
		/// </summary>
		public float SubsampleFactor
		{
			set { _subsampleFactor = value; }
		}

		/// <summary>
		/// The image point drawn at the top-left corner of the board, kept inside the image.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF Origin
		{
			get { return _origin; }
			set
			{
				_origin = ClampOrigin(value);
				OnSetScrollPositions();
				Invalidate();
			}
		}

		/// <summary>
		/// The image shown; the origin is kept inside it.
		/// </summary>
		public Bitmap Image
		{
			get { return _image; }
			set
			{
				_image = value;
				_origin = ClampOrigin(_origin);
				OnSetScrollPositions();
				Invalidate();
			}
		}

		/// <summary>
		/// A copy of the image in its own size with the draws and shapes drawn on it, or null
		/// without an image.
		/// </summary>
		public Bitmap ShapeImage
		{
			get
			{
				if (_image == null)
				{
					return null;
				}
				// A 32-bit copy, because Graphics cannot draw on indexed bitmaps.
				Bitmap result = new Bitmap(_image.Width, _image.Height);
				using (Graphics g = Graphics.FromImage(result))
				{
					g.DrawImage(_image, 0, 0, _image.Width, _image.Height);
					RenderShapes(g);
				}
				return result;
			}
		}

		/// <summary>
		/// Number of shapes, ROIs included (draws not counted).
		/// </summary>
		public int NumberOfShapes
		{
			get { return _shapes.Count; }
		}

		/// <summary>
		/// True while the user drags a shape.
		/// </summary>
		public bool ShapeMoving
		{
			get { return _shapeMoving; }
		}

		/// <summary>
		/// True when no further zooming in is possible.
		/// </summary>
		public bool MaxZoomReached
		{
			get { return _zoomFactor >= MaxZoomFactor; }
		}

		/// <summary>
		/// True when no further zooming out is possible.
		/// </summary>
		public bool MinZoomReached
		{
			get { return _zoomFactor <= MinZoomFactor; }
		}

		#endregion

		#region Shapes

		/// <summary>
		/// Adds a shape in front of the others.
		/// </summary>
		public void AddShape(ControlShapeBase shape)
		{
			ApplySubsampleFactor(shape);
			_shapes.Add(shape);
			Invalidate();
		}

		public void RemoveShape(ControlShapeBase shape)
		{
			if (shape == _movingShape)
			{
				EndShapeMove(false);
			}
			_shapes.Remove(shape);
			Invalidate();
		}

		public void AddDraw(ControlShapeBase draw)
		{
			ApplySubsampleFactor(draw);
			_draws.Add(draw);
			Invalidate();
		}

		/// <summary>
		/// Removes all shapes, ROIs included.
		/// </summary>
		public void ClearShapes()
		{
			EndShapeMove(false);
			_shapes.RemoveAll();
			Invalidate();
		}

		/// <summary>
		/// Removes the shapes the user cannot move and keeps the ROIs.
		/// </summary>
		public void ClearReadOnlyShapes()
		{
			RemoveShapes(false);
		}

		/// <summary>
		/// Removes the ROIs and keeps the other shapes.
		/// </summary>
		public void ClearRois()
		{
			RemoveShapes(true);
		}

		public void ClearDraws()
		{
			_draws.RemoveAll();
			Invalidate();
		}

		/// <summary>
		/// An ROI is the only kind of shape the user may move.
		/// </summary>
		private static bool IsRoi(ControlShapeBase shape)
		{
			return shape.Type == LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.Roi.ToString();
		}

		private void RemoveShapes(bool rois)
		{
			for (int i = _shapes.Count - 1; i >= 0; i--)
			{
				if (IsRoi(_shapes[i]) == rois)
				{
					if (_shapes[i] == _movingShape)
					{
						EndShapeMove(false);
					}
					_shapes.RemoveAt(i);
				}
			}
			Invalidate();
		}

		/// <summary>
		/// A shape gets the board's factor once: setting it again would divide its geometry again.
		/// </summary>
		private void ApplySubsampleFactor(ControlShapeBase shape)
		{
			if (shape.SubsampleFactor != _subsampleFactor)
			{
				shape.SubsampleFactor = _subsampleFactor;
			}
		}

		#endregion

		#region Zoom

		/// <summary>
		/// Doubles the zoom, up to MaxZoomFactor.
		/// </summary>
		public void ZoomIn()
		{
			SetZoomFactor(_zoomFactor * 2);
		}

		/// <summary>
		/// Halves the zoom, down to MinZoomFactor.
		/// </summary>
		public void ZoomOut()
		{
			SetZoomFactor(_zoomFactor / 2);
		}

		/// <summary>
		/// Zooms so that the whole image fits the board and shows it from its top-left corner.
		/// </summary>
		public void FitToScreen()
		{
			if (_image == null || _image.Width == 0 || _image.Height == 0)
			{
				return;
			}
			double zoom = Math.Min(ClientSize.Width * 100.0 / _image.Width, ClientSize.Height * 100.0 / _image.Height);
			_origin = new PointF(0, 0);
			SetZoomFactor((int)zoom);
		}

		/// <summary>
		/// Shows the image unscaled from its top-left corner.
		/// </summary>
		public void SetOriginalSize()
		{
			_origin = new PointF(0, 0);
			SetZoomFactor(100);
		}

		/// <summary>
		/// Sets the zoom in percent, kept between MinZoomFactor and MaxZoomFactor.
		/// </summary>
		public void SetZoomFactor(int zoomFactor)
		{
			int newZoom = Math.Max(MinZoomFactor, Math.Min(MaxZoomFactor, zoomFactor));
			bool changed = newZoom != _zoomFactor;
			_zoomFactor = newZoom;
			_origin = ClampOrigin(_origin);
			if (changed && ZoomFactorChanged != null)
			{
				ZoomFactorChanged(this, EventArgs.Empty);
			}
			OnSetScrollPositions();
			Invalidate();
		}

		/// <summary>
		/// Board pixels per image pixel, in x and y.
		/// </summary>
		private SizeF ImageScale
		{
			get
			{
				if (_stretchImageToFit && _image != null && _image.Width > 0 && _image.Height > 0)
				{
					return new SizeF((float)ClientSize.Width / _image.Width, (float)ClientSize.Height / _image.Height);
				}
				return new SizeF(_zoomFactor / 100f, _zoomFactor / 100f);
			}
		}

		private PointF DrawOrigin
		{
			get { return _stretchImageToFit ? new PointF(0, 0) : _origin; }
		}

		/// <summary>
		/// The image position shown at a point of the board.
		/// </summary>
		private PointF ToImage(Point boardPoint)
		{
			SizeF scale = ImageScale;
			return new PointF(boardPoint.X / scale.Width + DrawOrigin.X, boardPoint.Y / scale.Height + DrawOrigin.Y);
		}

		/// <summary>
		/// The origin can go no further than where the image's far edge meets the board's.
		/// </summary>
		private PointF ClampOrigin(PointF origin)
		{
			if (_image == null)
			{
				return new PointF(0, 0);
			}
			float visibleWidth = ClientSize.Width / (_zoomFactor / 100f);
			float visibleHeight = ClientSize.Height / (_zoomFactor / 100f);
			float x = Math.Max(0, Math.Min(origin.X, _image.Width - visibleWidth));
			float y = Math.Max(0, Math.Min(origin.Y, _image.Height - visibleHeight));
			return new PointF(x, y);
		}

		private void OnSetScrollPositions()
		{
			if (SetScrollPositions != null)
			{
				SetScrollPositions(this, EventArgs.Empty);
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			_origin = ClampOrigin(_origin);
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			SizeF scale = ImageScale;
			PointF origin = DrawOrigin;

			g.TranslateTransform(-origin.X * scale.Width, -origin.Y * scale.Height);
			g.ScaleTransform(scale.Width, scale.Height);
			if (_image != null)
			{
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(_image, 0, 0, _image.Width, _image.Height);
				g.PixelOffsetMode = PixelOffsetMode.Default;
			}
			RenderShapes(g);
			g.ResetTransform();
		}

		/// <summary>
		/// Draws the draws and then the shapes, the front shape (lowest ZOrder) last.
		/// </summary>
		private void RenderShapes(Graphics g)
		{
			if (!_showShapes)
			{
				return;
			}
			foreach (ControlShapeBase draw in _draws)
			{
				draw.Render(g, false);
			}
			_shapes.ReverseSort();
			foreach (ControlShapeBase shape in _shapes)
			{
				shape.Render(g, _shapeMoving && shape == _movingShape);
			}
		}

		#endregion

		#region Mouse

		/// <summary>
		/// A left click on an ROI selects it and starts moving it (or resizing it at an edge or
		/// corner of the selected ROI); elsewhere it starts panning.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			PointF imagePoint = ToImage(e.Location);
			Point hitPoint = Point.Round(imagePoint);

			ControlShapeBase hit = null;
			ControlShapeBase.HitSpot spot = ControlShapeBase.HitSpot.None;
			if (_showShapes)
			{
				foreach (ControlShapeBase shape in _shapes)
				{
					if (IsRoi(shape) && shape.Visible && shape.HitTestFocusBorder(hitPoint, out spot))
					{
						hit = shape;
						break;
					}
				}
				if (hit == null)
				{
					// Front shapes first; a result shape above an ROI does not hide the ROI.
					_shapes.Sort();
					foreach (ControlShapeBase shape in _shapes)
					{
						if (IsRoi(shape) && shape.Visible && (shape.HitTest(hitPoint) || shape.HitTestBorder(hitPoint)))
						{
							hit = shape;
							spot = ControlShapeBase.HitSpot.Inside;
							break;
						}
					}
				}
			}

			// A click selects the ROI it hits and nothing when it hits none.
			foreach (ControlShapeBase shape in _shapes)
			{
				shape.Selected = shape == hit;
			}
			Invalidate();
			if (hit != null)
			{
				_shapes.BringShapeToFront(hit);
				_movingShape = hit;
				_movingSpot = spot;
				_startRectangle = new RectangleF(hit.Location, hit.Size);
				_startImagePoint = imagePoint;
			}
			else if (_panMode && _image != null)
			{
				_panning = true;
				_panPoint = e.Location;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			PointF imagePoint = ToImage(e.Location);

			if (_movingShape != null)
			{
				// Shapes lie on image pixels, so they move by whole pixels.
				float dx = (float)Math.Round(imagePoint.X - _startImagePoint.X);
				float dy = (float)Math.Round(imagePoint.Y - _startImagePoint.Y);
				if (dx != 0 || dy != 0)
				{
					_shapeMoving = true;
				}
				RectangleF r = MovedRectangle(_startRectangle, _movingSpot, dx, dy);
				_movingShape.Location = r.Location;
				_movingShape.Size = r.Size;
				Invalidate();
			}
			else if (_panning)
			{
				SizeF scale = ImageScale;
				PointF origin = new PointF(_origin.X - (e.X - _panPoint.X) / scale.Width, _origin.Y - (e.Y - _panPoint.Y) / scale.Height);
				_panPoint = e.Location;
				Origin = origin;
			}

			if (_image != null && ImagePositionChanged != null)
			{
				int x = (int)Math.Floor(imagePoint.X);
				int y = (int)Math.Floor(imagePoint.Y);
				if (x >= 0 && y >= 0 && x < _image.Width && y < _image.Height)
				{
					ImagePositionChanged(this, new ImagePositionEventArgs(imagePoint, _image.GetPixel(x, y)));
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_panning = false;
			EndShapeMove(true);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!_zoomOnMouseWheel)
			{
				return;
			}
			if (e.Delta > 0)
			{
				ZoomIn();
			}
			else if (e.Delta < 0)
			{
				ZoomOut();
			}
		}

		/// <summary>
		/// The start rectangle moved by (dx, dy) as a whole (Inside) or at the dragged edges. An
		/// edge dragged across the opposite one gives a rectangle of size 0 there.
		/// </summary>
		private static RectangleF MovedRectangle(RectangleF start, ControlShapeBase.HitSpot spot, float dx, float dy)
		{
			float left = start.Left, top = start.Top, right = start.Right, bottom = start.Bottom;
			switch (spot)
			{
				case ControlShapeBase.HitSpot.Inside:
					return new RectangleF(start.X + dx, start.Y + dy, start.Width, start.Height);
				case ControlShapeBase.HitSpot.Top: top += dy; break;
				case ControlShapeBase.HitSpot.Bottom: bottom += dy; break;
				case ControlShapeBase.HitSpot.Left: left += dx; break;
				case ControlShapeBase.HitSpot.Right: right += dx; break;
				case ControlShapeBase.HitSpot.TopLeftCorner: top += dy; left += dx; break;
				case ControlShapeBase.HitSpot.TopRightCorner: top += dy; right += dx; break;
				case ControlShapeBase.HitSpot.BottomLeftCorner: bottom += dy; left += dx; break;
				case ControlShapeBase.HitSpot.BottomRightCorner: bottom += dy; right += dx; break;
			}
			left = Math.Min(left, start.Right);
			right = Math.Max(right, start.Left);
			top = Math.Min(top, start.Bottom);
			bottom = Math.Max(bottom, start.Top);
			return RectangleF.FromLTRB(left, top, right, bottom);
		}

		/// <summary>
		/// Ends a shape move. A shape that was moved gets its four corners as screen coordinates
		/// and, through TransformationMatrix, as world coordinates, and then sends its data.
		/// </summary>
		private void EndShapeMove(bool send)
		{
			ControlShapeBase shape = _movingShape;
			bool moved = _shapeMoving;
			_movingShape = null;
			_shapeMoving = false;
			_movingSpot = ControlShapeBase.HitSpot.None;
			if (shape == null || !moved || !send)
			{
				return;
			}

			PointF[] corners = new PointF[]
			{
				shape.Location,
				new PointF(shape.Location.X + shape.Size.Width, shape.Location.Y),
				new PointF(shape.Location.X + shape.Size.Width, shape.Location.Y + shape.Size.Height),
				new PointF(shape.Location.X, shape.Location.Y + shape.Size.Height)
			};
			for (int i = 0; i < corners.Length; i++)
			{
				shape.SetScreenCoordinate(i, corners[i]);
			}
			PointF[] world = (PointF[])corners.Clone();
			_transformationMatrix.TransformPoints(world);
			for (int i = 0; i < world.Length; i++)
			{
				shape.SetWorldCoordinate(i, world[i]);
			}
			Invalidate();
			shape.SendShapeData();
		}

		#endregion
	}
}
