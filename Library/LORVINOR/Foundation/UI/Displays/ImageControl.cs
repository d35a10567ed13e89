/*
 * Wraps a DrawingBoard in a user control, adds a horizontal and a vertical scroll bar, and passes
 * image, zoom, pan and shape members straight through to the board. When the board raises
 * SetScrollPositions, the control turns the board's origin and visible area into scroll bar
 * values. It then shows or hides each bar and lays the board and bars out again through SetSize.
 * Moving a bar works the other way: the two bar values become the board's origin. Zoom, position,
 * click and image-change events from the board are re-raised to subscribers of this control.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using LORVINOR.Foundation.UI.Displays.Shapes;

namespace LORVINOR.Foundation.UI.Displays
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ImageControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Does the rendering, zooming and shape handling; nearly every public member here only
		/// forwards to it.
		/// </summary>
		private DrawingBoard drawingBoard1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public delegate void ImagePositionEventHandler(object sender,ImagePositionEventArgs e);
        /// <summary>
        /// Subscribing delegates receive notifications whenever the image
        /// within the control is moved
        /// </summary>
		public event ImagePositionEventHandler ImagePositionChanged;

		public delegate void ZoomFactorChangedEventHandler(object sender,EventArgs e);
        /// <summary>
        /// Subscribing delegates receive notifications whenever the
        /// zoom factor changes
        /// </summary>
		public event ZoomFactorChangedEventHandler ZoomFactorChanged;

		public delegate void ImageClickedEventHandler(object sender
			,MouseEventArgs e);
       
		public event ImageClickedEventHandler ImageClicked;

		public delegate void ImageChangedEventHandler(); 

		public event ImageChangedEventHandler ImageChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImageControl"/> class.
		/// </summary>
		public ImageControl()
		{
			InitializeComponent();
			
			this.MouseClick+=new MouseEventHandler(ImageControl_MouseClick);
			
			// The board asks for scroll sync through this event; it is the only place bar ranges,
			// visibility and values are recomputed.
			drawingBoard1.SetScrollPositions+=new EventHandler(drawingBoard1_SetScrollPositions);
			
			// Both bars share one handler because it always rebuilds the origin from both values
			// together.
			vScrollBar1.ValueChanged+=new EventHandler(ScrollBar_ValueChanged);
			hScrollBar1.ValueChanged+=new EventHandler(ScrollBar_ValueChanged);

			drawingBoard1.ZoomFactorChanged+=new DrawingBoard.ZoomFactorChangedEventHandler(drawingBoard1_ZoomFactorChanged);
		}

		private void ImageControl_MouseClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Forwards the board's own sender, not this control, unlike ImagePositionChanged, which
		/// reports this control.
		/// </summary>
		private void drawingBoard1_ZoomFactorChanged(object sender, System.EventArgs e)
		{
			if(ZoomFactorChanged!=null)
				ZoomFactorChanged(sender,e);
		}
		/// <summary>
		/// Hidden from designer serialization, so the designer writes no shape collection into form
		/// code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LORVINOR.Foundation.UI.Displays.Shapes.ShapeCollection Shapes 
		{
			get
			{
				return drawingBoard1.Shapes;
			}
			set
			{
				drawingBoard1.Shapes = value;
			}
		}

        /// <summary>
        /// Pan mode indicates whether the user can move the image inside 
        /// the control
        /// </summary>
		public bool PanMode
		{
			get
			{
				return drawingBoard1.PanMode;	
			}
			set
			{
				drawingBoard1.PanMode=value;
			}
		}

        /// <summary>
        /// Indicates whether the user can zoom into and out the image
        /// inside the control by scrolling the mouse wheel
        /// </summary>
		public bool ZoomOnMouseWheel
		{
			get
			{
				return drawingBoard1.ZoomOnMouseWheel;
			}
			set
			{
				drawingBoard1.ZoomOnMouseWheel=value;
			}
		}

		/// <summary>
		/// Gets or sets the zoom factor of the image
		/// </summary>
		public int ZoomFactor
		{
			get
			{
				return drawingBoard1.ZoomFactor;
			}
			set
			{
				drawingBoard1.ZoomFactor = value;		
			}
		}

		public System.Drawing.Drawing2D.Matrix TransformationMatrix
		{
			get
			{
				return drawingBoard1.TransformationMatrix;
			}
			set
			{
				drawingBoard1.TransformationMatrix=value;
			}
		}

        /// <summary>
        /// Sets the value used for skipping pixel values of a graphic while displaying it.
        /// </summary>
        public System.Single SubsampleFactor
        {
            set
            {
                drawingBoard1.SubsampleFactor = value;
            }
        }

		public void AddShape(ControlShapeBase shape)
		{
			drawingBoard1.AddShape(shape);
		}
		public void RemoveShape(ControlShapeBase shape)
		{
			drawingBoard1.RemoveShape(shape);
		}
		public bool ShowShapes
		{
			get
			{
				return drawingBoard1.ShowShapes;
			}
			set
			{
				drawingBoard1.ShowShapes = value;
			}
		}

		public int NumberOfShapes
		{
			get{return drawingBoard1.NumberOfShapes;}
		}

		public void ClearShapes()
		{
			drawingBoard1.ClearShapes();
		}

		public void ClearReadOnlyShapes()
		{
			drawingBoard1.ClearReadOnlyShapes();
		}
		public void ClearRois()
		{
			drawingBoard1.ClearRois();
		}
		public void AddDraw(ControlShapeBase draw)
		{
			drawingBoard1.AddDraw(draw);
		}
		public void ClearDraws()
		{
			drawingBoard1.ClearDraws();
		}

		/// <summary>
		/// Indicates whether any shape is being moved
		/// </summary>
		public bool ShapeMoving
		{
			get{return drawingBoard1.ShapeMoving;}
		}

        /// <summary>
        /// Indicates the origin from which the image is drawn
        /// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PointF Origin
		{
			get
			{
				return drawingBoard1.Origin;
			}
			set
			{
				drawingBoard1.Origin = value;
			}
		}

        /// <summary>
        /// Indicates to stretch the image to the size of the control
        /// </summary>
		public bool StretchImageToFit
		{
			get{return drawingBoard1.StretchImageToFit;}
			set{drawingBoard1.StretchImageToFit = value;}
		}

        /// <summary>
        /// Indicates whether the horizontal scrollbar is visible
        /// </summary>
		public bool HorizontalScrollbarVisible
		{
			get
			{
				return hScrollBar1.Visible;
			}
		}

        /// <summary>
        /// Indicates whether the vertical scrollbar is visible
        /// </summary>
		public bool VerticalScrollbarVisible
		{
			get
			{
				return vScrollBar1.Visible;
			}
		}

        /// <summary>
        /// Gets or sets the control's Image
        /// </summary>
		public Bitmap Image
		{
			get
			{
				return drawingBoard1.Image;
			}
			// A null image hides both bars and skips ImageChanged. A non-null image re-lays out
			// the board for the current bar visibility and then notifies subscribers.
			set
			{
				drawingBoard1.Image = value;
				if(value==null)
				{
					
					hScrollBar1.Visible=false;
					vScrollBar1.Visible=false;
				}
				else
				{
					SetSize();
					
					if(ImageChanged!=null)
						ImageChanged();
				}
				this.Refresh();
			}
		}

		public Bitmap ShapeImage
		{
			get{return drawingBoard1.ShapeImage;}
		}

		/// <summary>
		/// Hiding both bars first makes SetSize give the board the whole client area before the
		/// board fits the image.
		/// </summary>
		public void FitToScreen()
		{
			hScrollBar1.Visible=false;
			vScrollBar1.Visible=false;
			SetSize();
			drawingBoard1.FitToScreen();
		}

		public void ZoomIn()
		{
			drawingBoard1.ZoomIn();
		}

		public void ZoomOut()
		{
			drawingBoard1.ZoomOut();
		}

		public void SetOriginalSize()
		{
            // Set the image to its normal view without scaling
			drawingBoard1.SetOriginalSize();
			// Refresh repaints at once, unlike redrawImage, which only invalidates the board.
			this.Refresh();
		}

        public void redrawImage()
        {
            // Only marks the board for a later paint; the scroll bars and the rest of the control
            // are not touched.
            drawingBoard1.Invalidate();
        }

		/// <summary>
		/// Indicates whether the image is at maximum zoom factor;
		/// that is, no further zooming in is possible
		/// </summary>
		public bool MaxZoomReached
		{
			get{return drawingBoard1.MaxZoomReached;}
		}

		/// <summary>
		/// Indicates whether the image is at minimum zoom factor;
		/// that is, no further zooming out is possible
		/// </summary>
		public bool MinZoomReached
		{
			get{return drawingBoard1.MinZoomReached;}
		}

		/// <summary>
		/// Ignored while there is no image, because the bar ranges come from the image size.
		/// </summary>
		private void drawingBoard1_SetScrollPositions(object sender, System.EventArgs e)
		{
			if( drawingBoard1.Image==null )
				return;
			
			int x,y,width,height;
		
			x = (int)drawingBoard1.Origin.X;
			y = (int)drawingBoard1.Origin.Y;
			// Gives the visible extent in image pixels. For example, a 300-pixel-wide board at
			// zoom 200 gives 300 / 2.0 = 150 image pixels across.
			width = (int)(drawingBoard1.Width/(drawingBoard1.ZoomFactor/100.0));
			height = (int)(drawingBoard1.Height/(drawingBoard1.ZoomFactor/100.0));
		
			// Bar ranges are the image dimensions, so a bar value is an image coordinate that
			// matches the origin.
			hScrollBar1.Maximum = drawingBoard1.Image.Width ;
			vScrollBar1.Maximum = drawingBoard1.Image.Height;
		
			// A bar is needed only when the image is wider than the visible extent; stretching to
			// fit never needs one. With the 150-pixel extent above, a 400-pixel image shows the
			// bar, and a 120-pixel image hides it and resets its value to 0.
			if(width>=drawingBoard1.Image.Width || StretchImageToFit)
			{
				hScrollBar1.Visible=false;
				hScrollBar1.Value=0;
			}
			else
			{
				// The thumb size equals the visible extent, so one page click moves by one screen
				// of image.
				hScrollBar1.LargeChange = Math.Max(0,width);
				hScrollBar1.Visible=true;
				// Clamps the origin into the bar's range. With the default Minimum of 0, an origin
				// of -20 gives a value of 0. Setting Value here fires ScrollBar_ValueChanged.
				hScrollBar1.Value = Math.Min(Math.Max(hScrollBar1.Minimum,x),hScrollBar1.Maximum);
			}

			if(height>=drawingBoard1.Image.Height || StretchImageToFit)
			{
				vScrollBar1.Visible=false;
				vScrollBar1.Value=0;
			}
			else
			{
				vScrollBar1.Visible=true;
				vScrollBar1.LargeChange = Math.Max(0,height);
				vScrollBar1.Value = Math.Min(Math.Max(vScrollBar1.Minimum,y),vScrollBar1.Maximum);
			}
			
			// Visibility may have just changed, so the board and bars must be laid out again.
			SetSize();
		}
		
		/// <summary>
		/// Splits the client area between the board and whichever bars are visible. The bars sit on
		/// the right and bottom edges and match the board's height or width.
		/// </summary>
		private void SetSize()
		{
			// With no bars, the board takes the whole client area; Dock is left as it is in this
			// case only.
			if(!hScrollBar1.Visible && !vScrollBar1.Visible)
			{
				drawingBoard1.Location = new Point(0,0);
				drawingBoard1.Width = this.ClientSize.Width;
				drawingBoard1.Height = this.ClientSize.Height;
				return;
			}

			if(vScrollBar1.Visible && !hScrollBar1.Visible)
			{
				drawingBoard1.Dock = System.Windows.Forms.DockStyle.None;
				drawingBoard1.Location = new Point(0,0);
				// For example, a 331-pixel-wide client with an 18-pixel bar leaves the board 313
				// pixels wide, with the bar at x = 313.
				drawingBoard1.Width = this.ClientSize.Width - vScrollBar1.Width;
				drawingBoard1.Height = this.ClientSize.Height;
				vScrollBar1.Location = new Point(drawingBoard1.Width,0);
				vScrollBar1.Height = drawingBoard1.Height;
			}
			else
				if(hScrollBar1.Visible && !vScrollBar1.Visible)
			{
				drawingBoard1.Dock = System.Windows.Forms.DockStyle.None;
				drawingBoard1.Location = new Point(0,0);
				drawingBoard1.Width = this.ClientSize.Width;
				drawingBoard1.Height = this.ClientSize.Height - hScrollBar1.Height;
				hScrollBar1.Location = new Point(0,drawingBoard1.Height);
				hScrollBar1.Width = drawingBoard1.Width;
			}
			else 
			{
				drawingBoard1.Dock = System.Windows.Forms.DockStyle.None;
				drawingBoard1.Location = new Point(0,0);
				drawingBoard1.Width = this.ClientSize.Width - vScrollBar1.Width;
				drawingBoard1.Height = this.ClientSize.Height - hScrollBar1.Height;
				vScrollBar1.Location = new Point(drawingBoard1.Width,0);
				hScrollBar1.Location = new Point(0,drawingBoard1.Height);
				vScrollBar1.Height = drawingBoard1.Height;
				hScrollBar1.Width = drawingBoard1.Width;
			}
			
		}
		
		private void ScrollBar_ValueChanged(object sender, System.EventArgs e)
		{
			PointF origin = drawingBoard1.Origin;
			// The origin is a float and the bar values are ints. A difference of up to one pixel
			// is ignored, so echoing back a value just set from the origin does not reassign the
			// origin.
			if( Math.Abs(origin.X-hScrollBar1.Value)>1 || Math.Abs(drawingBoard1.Origin.Y-(vScrollBar1.Value))>1 )
			   drawingBoard1.Origin = new Point(hScrollBar1.Value,vScrollBar1.Value);
		}

		private void drawingBoard1_ImagePositionChanged(object sender, ImagePositionEventArgs e)
		{
		
			OnImagePositionChanged(e);

		}
		/// <summary>
		/// Raises with this control as sender; override to react before or instead of subscribers.
		/// </summary>
		protected virtual void OnImagePositionChanged(ImagePositionEventArgs e)
		{
			if(ImagePositionChanged!=null)
				ImagePositionChanged(this,e);
		}

		private void ImageControl_Resize(object sender, System.EventArgs e)
		{
			// Only re-lays out for the current bar visibility; whether bars are needed is not
			// reassessed here.
			SetSize();
			this.Refresh();
		}

		private void drawingBoard1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks are not reported while no image is loaded; the sender is the board.
			if(ImageClicked!=null && drawingBoard1.Image!=null)
				ImageClicked(sender,e);
		}

		private void drawingBoard1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A double click always returns the board to 100 percent zoom.
			drawingBoard1.SetZoomFactor(100);
		}

		private void drawingBoard1_Click(object sender, System.EventArgs e)
		{
			// Re-raises the board's Click as this control's own, so handlers attached to the
			// ImageControl see clicks on the image area.
			this.OnClick(e);
		}
		
		#region Windows Forms Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; child controls are handled by the base
			// Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Drawing.Drawing2D.Matrix matrix1 = new Matrix();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.drawingBoard1 = new LORVINOR.Foundation.UI.Displays.DrawingBoard();
			this.SuspendLayout();
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(0, 225);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(325, 18);
			this.hScrollBar1.TabIndex = 2;
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(311, 0);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(18, 222);
			this.vScrollBar1.TabIndex = 3;
			// 
			// drawingBoard1
			// 
			this.drawingBoard1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.drawingBoard1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.drawingBoard1.Image = null;
			this.drawingBoard1.Location = new System.Drawing.Point(0, -1);
			this.drawingBoard1.Margin = new System.Windows.Forms.Padding(2);
			this.drawingBoard1.Name = "drawingBoard1";
			this.drawingBoard1.PanMode = true;
			this.drawingBoard1.ShowShapes = true;
			this.drawingBoard1.Size = new System.Drawing.Size(316, 229);
			this.drawingBoard1.StretchImageToFit = false;
			this.drawingBoard1.TabIndex = 0;
			this.drawingBoard1.TransformationMatrix = matrix1;
			this.drawingBoard1.ZoomFactor = 100;
			this.drawingBoard1.ZoomOnMouseWheel = true;
			this.drawingBoard1.ImagePositionChanged += new LORVINOR.Foundation.UI.Displays.DrawingBoard.ImagePositionEventHandler(this.drawingBoard1_ImagePositionChanged);
			this.drawingBoard1.Click += new System.EventHandler(this.drawingBoard1_Click);
			this.drawingBoard1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.drawingBoard1_MouseClick);
			this.drawingBoard1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.drawingBoard1_MouseDoubleClick);
			// 
			// ImageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.drawingBoard1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "ImageControl";
			this.Size = new System.Drawing.Size(331, 244);
			this.Resize += new System.EventHandler(this.ImageControl_Resize);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
