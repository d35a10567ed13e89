using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.Displays;
using LORVINOR.Foundation.UI.Displays.Shapes;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Raised when the image is clicked.
    /// </summary>
    /// <param name="sender">the picture view</param>
    /// <param name="e">the mouse event on the image</param>
    /// <param name="location">the click position in the client coordinates of the form that holds
    /// the picture view (the board's own position when it is on no form)</param>
    public delegate void OnImageClickedEventHandler(object sender, MouseEventArgs e, Point location);

    /// <summary>
    /// The sensor picture with its ROIs, result shapes and draws (an ImageControl) beside the list of
    /// result controls. Parameter controls that belong to the picture are shown in a strip above it.
    /// Shapes and results carry the frame counter they belong to and are shown only while it equals
    /// the frame counter of the shown image.
    /// </summary>
    public class PictureResultViewControl : UserControl
    {
        #region Member Variables

        private ImageControl _imageControl;
        private SplitContainer _splitContainer;
        private FlowLayoutPanel _resultPanel;
        private FlowLayoutPanel _selectPanel;
        private OmniCheckBox _saveImageCheckBox;
        private Label _imageStatsLabel;
        private Label _colorValuesLabel;
        private Panel _statusPanel;

        private Bitmap _originalImage;
        private byte[] _rawImageData;
        private ushort _imageType;
        private uint _imageFrameCounter;
        private uint _shapeFrameCounter;
        private uint _resultFrameCounter;
        /// <summary>
        /// Whether the user switched the graphics on (menu "Grafik einschalten").
        /// </summary>
        private bool _graphicOn = true;

        #endregion

        public event OnImageClickedEventHandler OnImageClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="PictureResultViewControl"/> class.
        /// </summary>
        public PictureResultViewControl()
        {
            InitializeComponent();
            _imageControl.ImageClicked += new ImageControl.ImageClickedEventHandler(_imageControl_ImageClicked);
            _imageControl.ImagePositionChanged += new ImageControl.ImagePositionEventHandler(_imageControl_ImagePositionChanged);
        }

        #region Properties

        /// <summary>
        /// The image control that shows the picture and its shapes.
        /// </summary>
        public ImageControl ImageControl
        {
            get { return _imageControl; }
        }

        /// <summary>
        /// The shown image. An image of another size than the one before is fitted to the view;
        /// one of the same size keeps the zoom and position the user chose.
        /// </summary>
        public Bitmap Image
        {
            get { return _imageControl.Image; }
            set
            {
                Bitmap previous = _imageControl.Image;
                _imageControl.Image = value;
                if (value != null)
                {
                    if (previous == null || previous.Size != value.Size)
                    {
                        _imageControl.FitToScreen();
                    }
                    _imageStatsLabel.Text = value.Width + " x " + value.Height;
                }
                else
                {
                    _imageStatsLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The image as it came from the sensor when the shown image was computed from it.
        /// </summary>
        public Bitmap OriginalImage
        {
            get { return _originalImage; }
            set { _originalImage = value; }
        }

        /// <summary>
        /// The raw bytes of the image as the sensor sent them, or null.
        /// </summary>
        public byte[] RawImageData
        {
            get { return _rawImageData; }
            set { _rawImageData = value; }
        }

        /// <summary>
        /// The bit depth type of the shown image.
        /// </summary>
        public ushort ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }

        public Matrix TransformationMatrix
        {
            get { return _imageControl.TransformationMatrix; }
            set { _imageControl.TransformationMatrix = value; }
        }

        /// <summary>
        /// Frame counter of the shown image; setting it checks the shapes and results again.
        /// </summary>
        public uint ImageFrameCounter
        {
            get { return _imageFrameCounter; }
            set
            {
                _imageFrameCounter = value;
                checkImageShapeCounter();
                checkImageResultCounter();
            }
        }

        /// <summary>
        /// Frame counter of the shapes shown.
        /// </summary>
        public uint ShapeFrameCounter
        {
            get { return _shapeFrameCounter; }
            set { _shapeFrameCounter = value; }
        }

        /// <summary>
        /// Frame counter of the results shown.
        /// </summary>
        public uint ResultFrameCounter
        {
            get { return _resultFrameCounter; }
            set { _resultFrameCounter = value; }
        }

        /// <summary>
        /// The result controls.
        /// </summary>
        public Control.ControlCollection Results
        {
            get { return _resultPanel.Controls; }
        }

        /// <summary>
        /// Number of shapes on the picture, ROIs included.
        /// </summary>
        public int ShapeCount
        {
            get { return _imageControl.NumberOfShapes; }
        }

        /// <summary>
        /// The image with its shapes drawn on it.
        /// </summary>
        public Bitmap ShapeImage
        {
            get { return _imageControl.ShapeImage; }
        }

        /// <summary>
        /// Shows the picture.
        /// </summary>
        public bool ImageVisible
        {
            get { return !_splitContainer.Panel1Collapsed; }
            set { _splitContainer.Panel1Collapsed = !value; }
        }

        /// <summary>
        /// Shows the result controls beside the picture.
        /// </summary>
        public bool ResultVisible
        {
            get { return !_splitContainer.Panel2Collapsed; }
            set { _splitContainer.Panel2Collapsed = !value; }
        }

        /// <summary>
        /// Shows the strip above the picture (parameter controls, save check box).
        /// </summary>
        public bool SelectVisible
        {
            get { return _selectPanel.Visible; }
            set { _selectPanel.Visible = value; }
        }

        /// <summary>
        /// Width of the picture beside the results.
        /// </summary>
        public int ImageRangeWidth
        {
            get { return _splitContainer.SplitterDistance; }
            set { _splitContainer.SplitterDistance = value; }
        }

        /// <summary>
        /// Shows the size of the image.
        /// </summary>
        public bool ImageStatsVisible
        {
            get { return _imageStatsLabel.Visible; }
            set { _imageStatsLabel.Visible = value; }
        }

        /// <summary>
        /// Shows the colour of the pixel under the mouse.
        /// </summary>
        public bool ColorValuesVisible
        {
            get { return _colorValuesLabel.Visible; }
            set { _colorValuesLabel.Visible = value; }
        }

        /// <summary>
        /// Whether each received image is to be saved.
        /// </summary>
        public bool SaveImageChecked
        {
            get { return _saveImageCheckBox.Checked; }
            set { _saveImageCheckBox.Checked = value; }
        }

        public bool SaveImageVisible
        {
            get { return _saveImageCheckBox.Visible; }
            set { _saveImageCheckBox.Visible = value; }
        }

        #endregion

        #region Shapes

        /// <summary>
        /// Adds an ROI the user can move on the picture.
        /// </summary>
        public void AddRoi(ControlShapeBase roi)
        {
            _imageControl.AddShape(roi);
        }

        public void ClearRois()
        {
            _imageControl.ClearRois();
        }

        /// <summary>
        /// Adds a result shape.
        /// </summary>
        public void AddShape(ControlShapeBase shape)
        {
            _imageControl.AddShape(shape);
        }

        /// <summary>
        /// Removes the result shapes; the ROIs stay.
        /// </summary>
        public void ClearShapes()
        {
            _imageControl.ClearReadOnlyShapes();
        }

        public void AddDraw(ControlShapeBase draw)
        {
            _imageControl.AddDraw(draw);
        }

        public void ClearDraws()
        {
            _imageControl.ClearDraws();
        }

        /// <summary>
        /// Shows the shapes only while the graphics are on and they belong to the shown image.
        /// </summary>
        public void checkImageShapeCounter()
        {
            _imageControl.ShowShapes = _graphicOn && _shapeFrameCounter == _imageFrameCounter;
        }

        /// <summary>
        /// Enables the results only while they belong to the shown image.
        /// </summary>
        public void checkImageResultCounter()
        {
            _resultPanel.Enabled = _resultFrameCounter == _imageFrameCounter;
        }

        /// <summary>
        /// Switches the graphics on the picture on or off.
        /// </summary>
        public void omniToolStripMenuItem_GrafikEinschalten_Click(bool grafikEinschalten)
        {
            _graphicOn = grafikEinschalten;
            checkImageShapeCounter();
        }

        #endregion

        #region Controls

        /// <summary>
        /// Adds a parameter control to the strip above the picture.
        /// </summary>
        public void AddDynamicControl(Control control)
        {
            _selectPanel.Controls.Add(control);
        }

        /// <summary>
        /// Removes the parameter controls; the save check box stays.
        /// </summary>
        public void ClearDynamicControls()
        {
            for (int i = _selectPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (_selectPanel.Controls[i] != _saveImageCheckBox)
                {
                    _selectPanel.Controls.RemoveAt(i);
                }
            }
        }

        public void AddResultControl(Control control)
        {
            _resultPanel.Controls.Add(control);
        }

        public void RemoveResultControl(Control control)
        {
            _resultPanel.Controls.Remove(control);
        }

        public void ClearResultControls()
        {
            _resultPanel.Controls.Clear();
        }

        #endregion

        #region Event handlers

        private void _imageControl_ImageClicked(object sender, MouseEventArgs e)
        {
            if (OnImageClicked != null)
            {
                Point location = e.Location;
                Form form = FindForm();
                if (form != null && sender is Control)
                {
                    location = form.PointToClient(((Control)sender).PointToScreen(e.Location));
                }
                OnImageClicked(this, e, location);
            }
        }

        private void _imageControl_ImagePositionChanged(object sender, ImagePositionEventArgs e)
        {
            _colorValuesLabel.Text = string.Format("X {0:0} Y {1:0}  R {2} G {3} B {4}",
                e.Location.X, e.Location.Y, e.Color.R, e.Color.G, e.Color.B);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._imageControl = new ImageControl();
            this._splitContainer = new SplitContainer();
            this._resultPanel = new FlowLayoutPanel();
            this._selectPanel = new FlowLayoutPanel();
            this._saveImageCheckBox = new OmniCheckBox();
            this._statusPanel = new Panel();
            this._imageStatsLabel = new Label();
            this._colorValuesLabel = new Label();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _imageControl
            // 
            this._imageControl.Dock = DockStyle.Fill;
            this._imageControl.Name = "_imageControl";
            // 
            // _resultPanel
            // 
            this._resultPanel.AutoScroll = true;
            this._resultPanel.Dock = DockStyle.Fill;
            this._resultPanel.FlowDirection = FlowDirection.TopDown;
            this._resultPanel.WrapContents = false;
            this._resultPanel.Name = "_resultPanel";
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = DockStyle.Fill;
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Size = new Size(600, 400);
            this._splitContainer.SplitterDistance = 400;
            this._splitContainer.Panel1.Controls.Add(this._imageControl);
            this._splitContainer.Panel2.Controls.Add(this._resultPanel);
            // 
            // _saveImageCheckBox
            // 
            this._saveImageCheckBox.AutoSize = true;
            this._saveImageCheckBox.Name = "_saveImageCheckBox";
            this._saveImageCheckBox.DefaultText = "bild_speichern";
            // 
            // _selectPanel
            // 
            this._selectPanel.AutoSize = true;
            this._selectPanel.Dock = DockStyle.Top;
            this._selectPanel.Name = "_selectPanel";
            this._selectPanel.Controls.Add(this._saveImageCheckBox);
            // 
            // _imageStatsLabel, _colorValuesLabel
            // 
            this._imageStatsLabel.AutoSize = true;
            this._imageStatsLabel.Dock = DockStyle.Left;
            this._imageStatsLabel.Name = "_imageStatsLabel";
            this._colorValuesLabel.AutoSize = true;
            this._colorValuesLabel.Dock = DockStyle.Right;
            this._colorValuesLabel.Name = "_colorValuesLabel";
            // 
            // _statusPanel
            // 
            this._statusPanel.Dock = DockStyle.Bottom;
            this._statusPanel.Height = 18;
            this._statusPanel.Name = "_statusPanel";
            this._statusPanel.Controls.Add(this._imageStatsLabel);
            this._statusPanel.Controls.Add(this._colorValuesLabel);
            // 
            // PictureResultViewControl
            // 
            this.Controls.Add(this._splitContainer);
            this.Controls.Add(this._selectPanel);
            this.Controls.Add(this._statusPanel);
            this.Name = "PictureResultViewControl";
            this.Size = new Size(600, 450);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
