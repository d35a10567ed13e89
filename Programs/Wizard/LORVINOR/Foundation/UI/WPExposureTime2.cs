/*
 * Runs one wizard step for setting exposure. Buttons and page activation send requests through
 * hidden function-call controls, and the replies come back through the three updateControls
 * overloads. A Refresh click sends teach and the line trigger; AutoExpoRefreshTimer then reads
 * back the automatic exposure, derives and sends the flash time, and requests the line. An
 * incoming image instead starts GetImageTimer, which triggers and fetches the line. The
 * "Invisible" configuration fills the calibration matrix, and the "General" configuration builds
 * the world-coordinate teach ROI, whose moves are projected into a blue image quad. Each line is
 * projected with the matrix, kept in _lastLine, rated against the ROI by the calculator rebuilt on
 * every activation, then swapped in X and Y and shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.UI.Displays.Shapes;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Types;

namespace LORVINOR.Foundation.UI
{
    /// <summary>
    /// Wizard page that sets the exposure either automatically or by hand. It shows the captured
    /// image with the teach ROI drawn in image coordinates, and the line profile with the ROI in
    /// world coordinates. The line completeness is rated against that ROI.
    /// </summary>
    public class WPExposureTime2 : WPBaseXML
    {
        /// <summary>
        /// Has no body, so exposureDescriptionPage stays null until the first createDiscriptionPage
        /// call assigns it.
        /// </summary>
        static WPExposureTime2() { }

        #region attributes

        #region wizard attributes
        /// <summary>
        /// Shared by every instance of this page. It is created once by createDiscriptionPage.
        /// </summary>
        private static WPDescription exposureDescriptionPage;
        #endregion

        #endregion
        #region Designer attributes

        /// <summary>
        /// Assigned by whichever layout method the constructor runs. The null check in Dispose
        /// covers the case where neither method has run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolboxControls.OmniLabel omniLabel_Text;
        /// <summary>
        /// Shows the camera image. Its draw list holds only the blue teach quad, which
        /// teachROi_ShapeMoved rebuilds. DisplayLine also receives this field by ref when a line is
        /// shown.
        /// </summary>
        private ToolboxControls.PictureResultViewControl pictureResultViewControlExposureCheck;
        /// <summary>
        /// Holds three result tabs. Code on this page switches only between index 0 and index 1,
        /// following the settings group's collapsed state.
        /// </summary>
        private LORVINOR.Products.Wizard.TabcontrolAsPanelOrganisator tabcontrolLineQualityResult;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// The three result text boxes are read-only. Their text comes from FilePath values read
        /// from the page's resource file in the layout methods, not from code.
        /// </summary>
        private LORVINOR.Products.Wizard.OmniRichTextBox lblSuccess;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblNeedAdjustment;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblUnsuccess;
        private ToolboxControls.OmniGroupBox omniGroupBox1;
        /// <summary>
        /// Starts the teach-and-trigger sequence. It stays disabled from its click until a line
        /// arrives or the page is activated again.
        /// </summary>
        private ToolboxControls.OmniButton omniButton_Refresh;
        /// <summary>
        /// Code on this page only reads this control, never writes it. AutoExpoRefreshTimer_Tick
        /// divides its value by ten to get the flash time.
        /// </summary>
        private ControlSpinboxWizard controlAutoExposureTime;
        /// <summary>
        /// Manual exposure value. Its Enabled state follows controlUseManualExpos on every
        /// configuration update.
        /// </summary>
        private ControlSpinboxWizard controlExposureTime;
        private ControlCheckbox controlUseManualExpos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Container for the function-call controls and the flash time spinbox. It is set invisible
        /// in both layout methods, and no code here shows it.
        /// </summary>
        private System.Windows.Forms.Panel PanelInvisibleControls;
        /// <summary>
        /// Written only by AutoExpoRefreshTimer_Tick and then sent with UpdateValue. It sits in the
        /// hidden panel, so the user cannot edit it on this page.
        /// </summary>
        private ControlSpinboxWizard controlFlashTime;
        /// <summary>
        /// These five function-call controls are used only from code through UpdateValue. The click
        /// handlers and timer ticks decide the order in which they are sent.
        /// </summary>
        private ControlFunctionCall controlGetImage;
        private ControlFunctionCall controlGetLine;
        private ControlFunctionCall controlTriggerLED;
        private ControlFunctionCall controlTriggerLine;
        private ControlFunctionCall controlTeach;
        /// <summary>
        /// The quality bar, with range 0 to 100. Its Value is set from calculateLineQuality when a
        /// line arrives and after each ROI move once the page has been activated.
        /// </summary>
        private LORVINOR.Products.Wizard.Templates.ControlQualityBar omniColorBarGood;
        /// <summary>
        /// Null until the "General" configuration delivers the matching DiagramROI element. A new
        /// control replaces it each time that element arrives again while another page is current.
        /// </summary>
        private ControlDiagramROI _teachRoiWorldCoord;
        /// <summary>
        /// Created once in setupControls and then reused. Only its PointList changes, so the same
        /// object stays in the picture's draw list across moves.
        /// </summary>
        private ControlShapeQuad _teachRoiImgCoord;
        private ToolboxControls.CollapsableGroupBox collapsableGroupBox1;
        /// <summary>
        /// Object contrast spinbox. On each activation, omniRichTextObjectContrast takes over its
        /// Visible state.
        /// </summary>
        private ControlSpinboxWizard controlObjectContrast;
        private ToolboxControls.OmniLabel omniLabel1;
        private LORVINOR.Products.Wizard.OmniRichTextBox omniRichTextObjectContrast;
        /// <summary>
        /// Sent first in AutoExpoRefreshTimer_Tick. The flash time is then computed from the
        /// automatic exposure control in the same tick.
        /// </summary>
        private ControlFunctionCall controlFunctionRefreshExpo;
        /// <summary>
        /// One-shot delay between a Refresh click and the exposure read-back. Only
        /// omniButton_Refresh_Click starts it.
        /// </summary>
        private System.Windows.Forms.Timer AutoExpoRefreshTimer;
        /// <summary>
        /// Disabled while a request it depends on is pending. It is enabled again by either timer
        /// tick or by a line update.
        /// </summary>
        private OmniButton omniButtonGetImage;
        /// <summary>
        /// One-shot delay between an incoming image and the line request. Only
        /// updateControls(Bitmap) starts it.
        /// </summary>
        private System.Windows.Forms.Timer GetImageTimer;
        /// <summary>
        /// Shows the line profile together with the world-coordinate teach ROI. Its ROI list is
        /// cleared and refilled with that single ROI whenever the teach ROI is rebuilt.
        /// </summary>
        private ToolboxControls.DiagramViewControl diagramViewControl1;
        /// <summary>
        /// Sends the line trigger and the image request directly, with no timer in between.
        /// </summary>
        private OmniButton omniButtonGetLineImg;

        #endregion
        #region construction / destruction

        /// <summary>
        /// Lazily creates the shared description page. The parent passed on the first call is kept,
        /// and later calls return the same page whatever parent they pass.
        /// </summary>
        public static WPDescription createDiscriptionPage(WizardFormBase parent)
        {
            if (exposureDescriptionPage == null)
            {
                exposureDescriptionPage = new WPDescription(parent, WizardPageType.Normal, "Automated adjustment of exposure time", " - ");
                // The image is assigned only inside the null branch, so later calls neither
                // reassign nor reset it.
                exposureDescriptionPage.Image = global::LORVINOR.Products.Wizard.Properties.Resources.smartRunnerWithObject;
            }
            return exposureDescriptionPage;
        }

        /// <summary>
        /// Declared outside the designer field list but assigned by both layout methods. It holds
        /// the Refresh button, the image button, the label and the quality bar in one row of four
        /// columns.
        /// </summary>
        protected TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// The Win7 layout or the default layout is chosen once here. Both variants must declare
        /// the same controls, because the code below uses them by field name.
        /// </summary>
        public WPExposureTime2(WizardFormBase parent) : base(parent, WizardPageType.Normal)
        {

            // _isWin7 is not set in this class. Whichever branch runs must create every control
            // field used below, or setupControls would hit a null control.
            if (_isWin7)
                InitializeComponentWin7();
            else
                InitializeComponent();
            //Set the size of the WizardPage with the designer size
            this.Size = this.Size;
            // Runs after the layout method, so Size holds the designer size of 960 x 552 that the
            // wizard form is told about.
            ParentWizardForm.DiscoverPagePanelSize(Size);
            //Configure the WizardPage after its creation (internal controls has now a reference to WizardPage)
            setupControls();
            // Runs after setupControls, so the table is built over the control tree as
            // setupControls left it.
            createOmniControlHashTable(Controls);


            // The page starts on the first result tab.
            tabcontrolLineQualityResult.SelectedIndex = 0;

            // Both matrices exist from construction on. The calibration cells get their values
            // only when the "Invisible" configuration arrives.
            _threeDto2DMatrix = new LORVINOR.Products.Wizard.PFMatrix3x3();
            // Unlike the calibration matrix, _rotMatrix is filled once here and never changed
            // afterwards. initRotationMatrix gives it its fixed values.
            _rotMatrix = new LORVINOR.Products.Wizard.PFMatrix3x3();
            initRotationMatrix(ref _rotMatrix);

            // The save option is hidden on this page.
            pictureResultViewControlExposureCheck.SaveImageVisible = false;
        }

        /// <summary>
        /// The two timers belong to components, so disposing the page also disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if no layout method ran. The check lets Dispose still reach
            // the base call in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called for both disposing and non-disposing calls, so the base class handles its own
            // cleanup in either case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears the matrix, then sets only [1,0], [0,1] and [2,2] to -1. The result is symmetric,
        /// so it does not matter whether the indexer reads [row, col] or [col, row]. Multiplying a
        /// vector (a, b, c) always gives (-b, -a, -c). For example, (10, 20, 1) becomes (-20, -10,
        /// -1).
        /// </summary>
        private void initRotationMatrix(ref LORVINOR.Products.Wizard.PFMatrix3x3 mat)
        {
            // The nested loops set every cell with i below ColumnCount and j below RowCount to 0.
            // Only the three -1 cells written afterwards are nonzero when the method returns.
            for (int i = 0; i < mat.ColumnCount; i++)
            {
                for (int j = 0; j < mat.RowCount; j++)
                {
                    mat[i, j] = 0;
                }
            }
            mat[1, 0] = -1;
            mat[0, 1] = -1;
            mat[2, 2] = -1;
        }

        private void setupControls()
        {
            // This repeats the designer value, so the result overlay stays hidden whichever layout
            // method ran.
            pictureResultViewControlExposureCheck.ResultVisible = false;

            // These override the designer values (AutoReset = true, ValidPointsVisible = true),
            // because setupControls runs after the layout method.
            diagramViewControl1.AutoReset = false;
            diagramViewControl1.ValidPointsVisible = false;

            // The image-side quad is created here rather than in the designer. Its points are set
            // only by teachROi_ShapeMoved.
            _teachRoiImgCoord = new ControlShapeQuad(ElementFactory.createElement(ParameterTypes.ShapeQuad) as ElementShapeQuad);
            // A blue outline with a transparent fill leaves the image under the quad visible.
            _teachRoiImgCoord.Color = System.Drawing.Color.Blue;
            _teachRoiImgCoord.FillColor = System.Drawing.Color.Transparent;       
        }

        /// <summary>
        /// Each activation collapses the settings box and lets the handler pick the matching result
        /// tab. It also recreates the line completeness calculator with the current matrix and
        /// teach ROI.
        /// </summary>
        private void WPExposureTime_WizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            collapsableGroupBox1.Collapsed = true;
            // Only Refresh is re-enabled here. omniButtonGetImage keeps its previous state, except
            // in an automatic step, where it is disabled below.
            omniButton_Refresh.Enabled = true;
            // Called directly so the selected tab always matches the collapsed state after
            // activation.
            collapsableGroupBox1_CollapsedStateChanged(sender,e);

            // The contrast hint text is shown only together with the contrast spinbox.
            omniRichTextObjectContrast.Visible = controlObjectContrast.Visible;

            // In an automatic step, the refresh runs without user input and Next is offered as the
            // default button.
            if (e.StepType == WizardStepType.Autostep)
            {
                // Disabled here and again inside omniButton_Refresh_Click.
                // AutoExpoRefreshTimer_Tick enables it after the 3000 ms delay.
                omniButtonGetImage.Enabled = false;
                // Next becomes the default button now. The timer tick raises it to
                // EnabledAndDefaultAndExecute 3000 ms later.
                ButtonStateNext = WizardButtonState.EnabledAndDefault;
                omniButton_Refresh_Click(sender, e);
            }
            // TeachROI is null here if no "General" configuration with the ROI element has been
            // received yet.
            _lineCompletness = new LORVINOR.Products.Wizard.LineCompletnessCalculator(_threeDto2DMatrix);
            _lineCompletness.TeachROI = _teachRoiWorldCoord;
        }

        #endregion

        #region widget-event functions

        /// <summary>
        /// Both buttons are disabled so no second acquisition can start while one is pending. Teach
        /// and line trigger are sent now, and the exposure is read back only when
        /// AutoExpoRefreshTimer fires. Refresh is enabled again only when a line arrives in
        /// updateControls(LineMulti), or when the page is activated again.
        /// </summary>
        private void omniButton_Refresh_Click(object sender, EventArgs e)
        {
            omniButton_Refresh.Enabled = false;
            omniButtonGetImage.Enabled = false;

            // Teach is sent before the line trigger, in this order on every refresh.
            controlTeach.UpdateValue();
            controlTriggerLine.UpdateValue();

            // The exposure read-back and line fetch happen in AutoExpoRefreshTimer_Tick, not here.
            AutoExpoRefreshTimer.Start();
        }

        #region tool related functions

        public override void updateControls(IConfiguration settingConfiguration)
        {
            // controlUseManualExpos.Value is read after this call. If the base updates the
            // checkbox from this configuration, the new value decides Enabled below.
            base.updateControls(settingConfiguration);

            // Manual exposure can be edited only while the manual checkbox is set. This runs on
            // every configuration update, so it overrides the designer's Enabled = false.
            controlExposureTime.Enabled = controlUseManualExpos.Value;

            // The "Invisible" configuration carries the calibration matrix cells. Each element is
            // passed on, and non-matching ones are ignored in extractCalibrationMatrix.
            if (settingConfiguration.Id == "Invisible")
            {
                foreach (IElement el in settingConfiguration.ElementList)
                {
                    extractCalibrationMatrix(el);
                }
            }

            // The ROI control is rebuilt only while another page is current, so the diagram is not
            // cleared and rebuilt under the user while this page is shown.
            if (settingConfiguration.Id == "General" && ParentWizardForm.PageChain.GetCurrentPage() != this)
            {
                foreach (IElement el in settingConfiguration.ElementList)
                {
                    // Only the DiagramROI element with this Id becomes the teach ROI. Every other
                    // element in the "General" configuration is skipped here.
                    if (el.Type == ParameterTypes.DiagramROI && el.Id == "0xC90005")
                    {
                        el.ValueChanged += new ValueChangedEventHandler(Raise_ElementValueChanged);
                        // Replaces any earlier teach ROI control. The earlier control is no longer
                        // shown, because clearROIs below empties the diagram before the new one is
                        // added.
                        _teachRoiWorldCoord = ControlFactory.createControl(el) as ControlDiagramROI;
                        // Every move of the world-coordinate ROI reprojects the image quad and,
                        // once activated, re-rates the last line.
                        _teachRoiWorldCoord.ShapeMoved += new Foundation.UI.Displays.Shapes.ShapeMovedEventHandler(teachROi_ShapeMoved);
                        // Clearing first means the diagram shows only the newly created ROI, not
                        // one per received configuration.
                        diagramViewControl1.clearROIs();
                        // The diagram gets the same object that _teachRoiWorldCoord holds, so
                        // teachROi_ShapeMoved reads the shape the user sees.
                        diagramViewControl1.AddRoiShape(_teachRoiWorldCoord);

                        // Projects the new ROI into the image at once, so the blue quad appears
                        // without waiting for the user to move the shape.
                        teachROi_ShapeMoved(this, new EventArgs());

                    }
                }
            }
        }

        /// <summary>
        /// Expands two opposite corners into four points in the order left-upper, right-upper,
        /// right-lower, left-lower. For example, (0,0) and (10,5) give (0,0), (10,0), (10,5),
        /// (0,5).
        /// </summary>
        private PointF[] extractQuadPoints(PointF leftUpperPoint, PointF rightLowerPoint)
        {
            return new PointF[] { leftUpperPoint, new PointF(rightLowerPoint.X, leftUpperPoint.Y), rightLowerPoint, new PointF(leftUpperPoint.X, rightLowerPoint.Y) };
        }

        /// <summary>
        /// Converts the world-coordinate teach ROI into an image quad. It then redraws the picture
        /// overlay and updates the quality bar from the last received line.
        /// </summary>
        private void teachROi_ShapeMoved(object sender, EventArgs e)
        {
            // Read fresh on each call, so the quad follows the ROI's current position. The quad
            // gets as many points as WorldCoordinates yields.
            var worldPoints = _teachRoiWorldCoord.WorldCoordinates;
            List<PointF> pointList = new List<PointF>();

            // The product's operand order matters: matrix products do not commute, so swapping
            // _rotMatrix and _threeDto2DMatrix gives a different projection in general. This
            // combined matrix turns each world corner of the teach ROI into the image coordinates
            // used for the blue quad.
            LORVINOR.Products.Wizard.PFMatrix3x3 transformMatrix = _rotMatrix.Multiply(_threeDto2DMatrix);

            foreach (PointF point in worldPoints)
            {
                // Each corner is wrapped in a PFVector3x1, multiplied by the combined matrix, and
                // read back as a 2D point.
                PointF imagePoint = transformMatrix.Multiply(new LORVINOR.Products.Wizard.PFVector3x1(point)).Point2D;
                // The (int) casts truncate toward zero, so 12.9 becomes 12 and -0.7 becomes 0.
                // Sub-pixel parts of the projected corners are dropped before drawing.
                pointList.Add(new Point((int)(imagePoint.X), (int)(imagePoint.Y)));
            } 
            // The new array replaces the whole previous point list, so the quad never mixes
            // corners from two moves.
            _teachRoiImgCoord.PointList = pointList.ToArray();
            
            _teachRoiImgCoord.Refresh();
            // Clearing the draw list first keeps exactly one quad in the picture. Without it,
            // every move would add another outline.
            pictureResultViewControlExposureCheck.ClearDraws();
            pictureResultViewControlExposureCheck.AddDraw(_teachRoiImgCoord);

            // _lineCompletness is null until the page has been activated. However, updateControls
            // calls this handler directly when the ROI element arrives, which can happen before
            // activation. In that case only the quad is updated and no quality is computed.
            if (_lineCompletness != null)
            {
                // The current ROI control is set again here. This way the calculator also follows
                // a ROI that updateControls rebuilt after the last activation.
                _lineCompletness.TeachROI = _teachRoiWorldCoord;
                // Until the first line arrives, _lastLine is null and is passed to
                // calculateLineQuality unchanged.
                omniColorBarGood.Value = _lineCompletness.calculateLineQuality(_lastLine);
            }

            
        }

        /// <summary>
        /// Fills one cell of the calibration matrix per slider element, keyed by element Id. The
        /// first index runs fastest: 0x7B0001..0x7B0003 fill [0..2, 0], 0x7B0004..0x7B0006 fill
        /// [0..2, 1], and 0x7B0007..0x7B0009 fill [0..2, 2]. Elements that are not ElementSlider,
        /// or carry any other Id, are ignored. Cells absent from a configuration keep their earlier
        /// value.
        /// </summary>
        private void extractCalibrationMatrix(IElement el)
        {
            ElementSlider num = el as ElementSlider;

            if (num != null)
            {
                // The switch compares the exact Id string, so any Id written differently falls to
                // the default branch and changes nothing.
                switch (num.Id)
                {
                    case "0x7B0001":
                        _threeDto2DMatrix[0, 0] = num.Value;
                        break;

                    case "0x7B0002":
                        _threeDto2DMatrix[1, 0] = num.Value;
                        break;
                    case "0x7B0003":
                        _threeDto2DMatrix[2, 0] = num.Value;
                        break;
                    case "0x7B0004":
                        _threeDto2DMatrix[0, 1] = num.Value;
                        break;
                    // Example: an element with Id 0x7B0005 and Value 2.5 sets cell [1, 1] to 2.5,
                    // and the other eight cells keep their earlier values.
                    case "0x7B0005":
                        _threeDto2DMatrix[1, 1] = num.Value;
                        break;
                    case "0x7B0006":
                        _threeDto2DMatrix[2, 1] = num.Value;
                        break;
                    case "0x7B0007":
                        _threeDto2DMatrix[0, 2] = num.Value;
                        break;
                    case "0x7B0008":
                        _threeDto2DMatrix[1, 2] = num.Value;
                        break;
                    case "0x7B0009":
                        _threeDto2DMatrix[2, 2] = num.Value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// An incoming image starts GetImageTimer. One second later the line is triggered and
        /// fetched, so each image is followed by its line profile.
        /// </summary>
        public override void updateControls(System.Drawing.Bitmap image)
        {
            // The timer is started only after the base has handled the image.
            base.updateControls(image);
            GetImageTimer.Start();
        }

        /// <summary>
        /// Builds a new LineMulti and leaves the input untouched. Each point's image X and Y are
        /// exchanged, the world coordinate is kept, and the point is marked Valid. For example, an
        /// image point (120, 45) becomes (45, 120). An empty line list gives an empty result.
        /// </summary>
        private LORVINOR.Types.LineMulti swapLine(LORVINOR.Types.LineMulti lines)
        {
            LORVINOR.Types.LineMulti ret = new Types.LineMulti();
            // Lines are walked by index, and each one gets a fresh LineSingle. The result
            // therefore has as many lines as the input, in the same order.
            for (int j = 0; j < lines.Lines.Count; j++)
            {
                LORVINOR.Types.LineSingle s = new Types.LineSingle();
                // The point list is created explicitly before points are added to it, rather than
                // relying on the new LineSingle to provide one.
                s.Points = new List<Types.Coordinate>();
                foreach (LORVINOR.Types.Coordinate coord in lines.Lines[j].Points)
                {
                    Point2D p = coord.ImageCoordinate;
                    // p and coord.ImageCoordinate are the same value, so the new image point is
                    // (Y, X) of the original. The WorldCoordinate is passed to the new Coordinate
                    // as it is.
                    Coordinate coordinaterNew = new Coordinate(new Point2D(p.Y, coord.ImageCoordinate.X), coord.WorldCoordinate);
                    coordinaterNew.Valid = true;
                    s.Points.Add(coordinaterNew);
                }
                ret.Lines.Add(s);
            }
            return ret;
        }

        /// <summary>
        /// Modifies the given line in place and returns the same instance. Every point's
        /// ImageCoordinate is overwritten by the calibration matrix applied to its WorldCoordinate.
        /// The points keep their validity: the same line goes to every page, whose diagrams show
        /// the points the sensor did not see.
        /// </summary>
        private LORVINOR.Types.LineMulti extendWithImageLine(LORVINOR.Types.LineMulti lines)
        {
            for (int j = 0; j < lines.Lines.Count; j++)
            {
                foreach (LORVINOR.Types.Coordinate coord in lines.Lines[j].Points)
                {
                    // Uses only _threeDto2DMatrix, without _rotMatrix, unlike the quad projection
                    // in teachROi_ShapeMoved.
                    var projected = _threeDto2DMatrix.Multiply(new LORVINOR.Products.Wizard.PFVector3x1(coord.WorldCoordinate));
                    coord.ImageCoordinate = new Point2D(projected.Point2D.X , projected.Point2D.Y);
                }
            }

            return lines;
        }

        /// <summary>
        /// The order is fixed. Image coordinates are first derived from world coordinates. Then the
        /// un-swapped line is stored and rated. Only after that are X and Y swapped for display.
        /// swapLine returns a new object, so _lastLine keeps the un-swapped frame that
        /// teachROi_ShapeMoved later rates against.
        /// </summary>
        public override void updateControls(LORVINOR.Types.LineMulti lines)
        {
            lines = extendWithImageLine(lines);
            _lastLine = lines;

            // There is no null check here, unlike teachROi_ShapeMoved. _lineCompletness exists
            // only after the page has been activated at least once, so a line arriving before
            // activation would fail here.
            omniColorBarGood.Value = _lineCompletness.calculateLineQuality(lines);
            lines = swapLine(lines);

            // Both views receive the swapped copy, not _lastLine. The picture and the diagram are
            // passed by ref.
            TabControlFactory.DisplayLine(lines, ref pictureResultViewControlExposureCheck, ref diagramViewControl1);

            // Both buttons are enabled again only after the line has been displayed. This is the
            // normal end of a refresh started by omniButton_Refresh_Click.
            omniButtonGetImage.Enabled = true;
            // These run after DisplayLine, so they act on the diagram with the new line already
            // added.
            diagramViewControl1.viewAllDrawings();
            diagramViewControl1.Refresh();
            // Refresh is re-enabled last, after all display work, so a new refresh can start only
            // once this line has been shown.
            omniButton_Refresh.Enabled = true;
        }

        /// <summary>
        /// Calibration from world coordinates to image coordinates, filled cell by cell from the
        /// "Invisible" configuration.
        /// </summary>
        private LORVINOR.Products.Wizard.PFMatrix3x3 _threeDto2DMatrix;
        /// <summary>
        /// A fixed matrix set once by initRotationMatrix. It is combined with the calibration only
        /// for the blue image quad, not for line points.
        /// </summary>
        private LORVINOR.Products.Wizard.PFMatrix3x3 _rotMatrix;
        /// <summary>
        /// The most recent line in the un-swapped frame. It is null until the first line arrives,
        /// and teachROi_ShapeMoved rates it again after each ROI move.
        /// </summary>
        private LORVINOR.Types.LineMulti _lastLine;
        /// <summary>
        /// Created on each page activation and null before the first one.
        /// </summary>
        private LORVINOR.Products.Wizard.LineCompletnessCalculator _lineCompletness;

        #endregion
        #endregion

        /// <summary>
        /// Collapsed shows tab 0 and expanded shows tab 1. Tab 2 is never selected by this page.
        /// </summary>
        private void collapsableGroupBox1_CollapsedStateChanged(object sender, EventArgs e)
        {
            if (collapsableGroupBox1.Collapsed)
            {
                tabcontrolLineQualityResult.SelectedIndex = 0;
            }
            else
            {
                tabcontrolLineQualityResult.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The LED is triggered before the image is requested. The button stays disabled until a
        /// timer tick or a line update enables it again.
        /// </summary>
        private void omniButtonGetImage_Click(object sender, EventArgs e)
        {
            omniButtonGetImage.Enabled = false;

            // The LED trigger goes out before the image request on every click. When an image
            // later arrives in updateControls(Bitmap), GetImageTimer continues the sequence.
            controlTriggerLED.UpdateValue();
            controlGetImage.UpdateValue();
        }

        /// <summary>
        /// One-shot handler: the timer is stopped first, so each Start gives exactly one tick. The
        /// sequence is: refresh the exposure, derive and send the flash time, then fetch the line.
        /// Next is then made the default, executing button.
        /// </summary>
        private void AutoExpoRefreshTimer_Tick(object sender, EventArgs e)
        {
            AutoExpoRefreshTimer.Stop();
            // The flash time below is computed from controlAutoExposureTime as it stands right
            // after this call returns.
            controlFunctionRefreshExpo.UpdateValue();

            // The flash time is one tenth of the automatic exposure time, truncated by the int
            // cast. For example, 87 gives 8 and 9 gives 0. With the designer ranges, exposure
            // 0–100 maps to flash 0–10, which is inside the flash spinbox's 0–100 range.
            controlFlashTime.Value = (int)(controlAutoExposureTime.Value / 10);
            // The new flash time is sent before the line is requested on the next call.
            controlFlashTime.UpdateValue();

            // Unlike GetImageTimer_Tick, no line trigger is sent here. The trigger was already
            // sent by the Refresh click 3000 ms earlier.
            controlGetLine.UpdateValue();
            // The image button is usable again once the line request has been sent.
            omniButtonGetImage.Enabled = true;
            
            this.ButtonStateNext = Foundation.UI.ToolboxControls.WizardButtonState.EnabledAndDefaultAndExecute;
            // Lets the wizard form pick up the changed Next button state.
            this.ParentWizardForm.UpdateWizardForm(this);
        }

        /// <summary>
        /// One-shot handler, like AutoExpoRefreshTimer_Tick: the timer is stopped before the line
        /// is triggered and fetched.
        /// </summary>
        private void GetImageTimer_Tick(object sender, EventArgs e)
        {
            GetImageTimer.Stop();
            
            // The line is triggered before it is fetched, in this order on every tick.
            controlTriggerLine.UpdateValue();
            controlGetLine.UpdateValue();
            // This is the normal end of the sequence that omniButtonGetImage_Click starts and an
            // incoming image continues.
            omniButtonGetImage.Enabled = true;        
        }

        /// <summary>
        /// Triggers the line and then requests an image, so the picture shows the projected line.
        /// Unlike the other buttons, this one is not disabled while the request runs.
        /// </summary>
        private void omniButtonGetLineImg_Click(object sender, EventArgs e)
        {
            // No timer is involved here: both requests go out at once, in this order.
            controlTriggerLine.UpdateValue();
            controlGetImage.UpdateValue();
        }

        #region Designer generated code

        /// <summary>
        /// Alternative layout chosen in the constructor when _isWin7 is set. It differs from
        /// InitializeComponent in a few sizes and anchors, so a change made in one method does not
        /// reach the other.
        /// </summary>
        private void InitializeComponentWin7()
        {
            // components is created first, because both timers are created with it as their
            // container.
            this.components = new System.ComponentModel.Container();
            // The resource manager for this type. The rich text boxes below read their FilePath
            // strings from it.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WPExposureTime2));
            // A new System.Drawing.Drawing2D.Matrix is the identity. It becomes the picture
            // control's TransformationMatrix further down.
            System.Drawing.Drawing2D.Matrix matrix1 = new System.Drawing.Drawing2D.Matrix();
            // The timers are created with the components container, so Dispose releases them with
            // the page.
            this.AutoExpoRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.GetImageTimer = new System.Windows.Forms.Timer(this.components);
            this.PanelInvisibleControls = new System.Windows.Forms.Panel();
            this.controlFunctionRefreshExpo = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTeach = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlFlashTime = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.controlGetImage = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlGetLine = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTriggerLED = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTriggerLine = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabcontrolLineQualityResult = new LORVINOR.Products.Wizard.TabcontrolAsPanelOrganisator();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblSuccess = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblNeedAdjustment = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblUnsuccess = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.pictureResultViewControlExposureCheck = new LORVINOR.Foundation.UI.ToolboxControls.PictureResultViewControl();
            this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.omniButtonGetImage = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Refresh = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniLabel1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniColorBarGood = new LORVINOR.Products.Wizard.Templates.ControlQualityBar();
            this.collapsableGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox();
            this.omniButtonGetLineImg = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniRichTextObjectContrast = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.controlObjectContrast = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.controlUseManualExpos = new LORVINOR.Foundation.Controls.Xml.ControlCheckbox();
            this.controlExposureTime = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.controlAutoExposureTime = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.diagramViewControl1 = new LORVINOR.Foundation.UI.ToolboxControls.DiagramViewControl();
            this.omniLabel_Text = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            // Layout is suspended on every container before properties are set and resumed at the
            // end of the method, so controls are not laid out after each assignment.
            this.PanelInvisibleControls.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabcontrolLineQualityResult.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.omniGroupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.collapsableGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoExpoRefreshTimer
            // 
            this.AutoExpoRefreshTimer.Interval = 3000;
            // 3000 ms between sending teach/trigger and reading back the automatic exposure. The
            // Tick handler stops the timer, so it runs once per Start.
            this.AutoExpoRefreshTimer.Tick += new System.EventHandler(this.AutoExpoRefreshTimer_Tick);
            // 
            // GetImageTimer
            // 
            this.GetImageTimer.Interval = 1000;
            // 1000 ms between an image arriving and the line being triggered and fetched. It also
            // runs once per Start.
            this.GetImageTimer.Tick += new System.EventHandler(this.GetImageTimer_Tick);
            // 
            // PanelInvisibleControls
            // 
            this.PanelInvisibleControls.Controls.Add(this.controlFunctionRefreshExpo);
            this.PanelInvisibleControls.Controls.Add(this.controlTeach);
            this.PanelInvisibleControls.Controls.Add(this.controlFlashTime);
            this.PanelInvisibleControls.Controls.Add(this.controlGetImage);
            this.PanelInvisibleControls.Controls.Add(this.controlGetLine);
            this.PanelInvisibleControls.Controls.Add(this.controlTriggerLED);
            this.PanelInvisibleControls.Controls.Add(this.controlTriggerLine);
            // The panel starts at y 499, below the table layout, which ends at y 481. It is hidden
            // anyway.
            this.PanelInvisibleControls.Location = new System.Drawing.Point(2, 499);
            this.PanelInvisibleControls.Margin = new System.Windows.Forms.Padding(2);
            this.PanelInvisibleControls.Name = "PanelInvisibleControls";
            this.PanelInvisibleControls.Size = new System.Drawing.Size(944, 52);
            this.PanelInvisibleControls.TabIndex = 19;
            // These controls have no visible UI on this page. They are driven only from code
            // through UpdateValue.
            this.PanelInvisibleControls.Visible = false;
            // 
            // controlFunctionRefreshExpo
            // 
            this.controlFunctionRefreshExpo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlFunctionRefreshExpo.Hit = true;
            // Positions inside the hidden panel matter only in the designer, since no code on this
            // page makes the panel visible.
            this.controlFunctionRefreshExpo.Location = new System.Drawing.Point(584, 20);
            this.controlFunctionRefreshExpo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlFunctionRefreshExpo.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlFunctionRefreshExpo.Model = null;
            this.controlFunctionRefreshExpo.Name = "controlFunctionRefreshExpo";
            this.controlFunctionRefreshExpo.Size = new System.Drawing.Size(71, 30);
            this.controlFunctionRefreshExpo.TabIndex = 6;
            this.controlFunctionRefreshExpo.Tag = "RefreshExposure";
            this.controlFunctionRefreshExpo.Value = "";
            // 
            // controlTeach
            // 
            this.controlTeach.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTeach.Hit = true;
            this.controlTeach.Location = new System.Drawing.Point(464, 20);
            this.controlTeach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTeach.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTeach.Model = null;
            this.controlTeach.Name = "controlTeach";
            this.controlTeach.Size = new System.Drawing.Size(71, 30);
            this.controlTeach.TabIndex = 5;
            this.controlTeach.Tag = "0x6D0001";
            this.controlTeach.Value = "";
            // 
            // controlFlashTime
            // 
            this.controlFlashTime.DecimalPlaces = 0;
            this.controlFlashTime.Hit = true;
            this.controlFlashTime.Location = new System.Drawing.Point(741, 20);
            this.controlFlashTime.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlFlashTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlFlashTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlFlashTime.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlFlashTime.Model = null;
            this.controlFlashTime.Name = "controlFlashTime";
            this.controlFlashTime.Size = new System.Drawing.Size(200, 29);
            this.controlFlashTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlFlashTime.TabIndex = 4;
            this.controlFlashTime.Tag = "0x100001";
            this.controlFlashTime.Unit = "unit";
            // Flash time range 0–100 with step 1. AutoExpoRefreshTimer_Tick writes a tenth of the
            // automatic exposure into it.
            this.controlFlashTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // controlGetImage
            // 
            this.controlGetImage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlGetImage.Hit = true;
            this.controlGetImage.Location = new System.Drawing.Point(364, 20);
            this.controlGetImage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlGetImage.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlGetImage.Model = null;
            this.controlGetImage.Name = "controlGetImage";
            this.controlGetImage.Size = new System.Drawing.Size(71, 30);
            this.controlGetImage.TabIndex = 3;
            this.controlGetImage.Tag = "GetImage";
            this.controlGetImage.Value = null;
            // 
            // controlGetLine
            // 
            this.controlGetLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlGetLine.Hit = true;
            this.controlGetLine.Location = new System.Drawing.Point(245, 20);
            this.controlGetLine.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlGetLine.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlGetLine.Model = null;
            this.controlGetLine.Name = "controlGetLine";
            this.controlGetLine.Size = new System.Drawing.Size(71, 30);
            this.controlGetLine.TabIndex = 2;
            this.controlGetLine.Tag = "GetLines";
            this.controlGetLine.Value = null;
            // 
            // controlTriggerLED
            // 
            this.controlTriggerLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTriggerLED.Hit = true;
            this.controlTriggerLED.Location = new System.Drawing.Point(128, 20);
            this.controlTriggerLED.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTriggerLED.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTriggerLED.Model = null;
            this.controlTriggerLED.Name = "controlTriggerLED";
            this.controlTriggerLED.Size = new System.Drawing.Size(71, 30);
            this.controlTriggerLED.TabIndex = 1;
            this.controlTriggerLED.Tag = "0x640002";
            this.controlTriggerLED.Value = null;
            // 
            // controlTriggerLine
            // 
            this.controlTriggerLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTriggerLine.Hit = true;
            this.controlTriggerLine.Location = new System.Drawing.Point(20, 20);
            this.controlTriggerLine.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTriggerLine.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTriggerLine.Model = null;
            this.controlTriggerLine.Name = "controlTriggerLine";
            this.controlTriggerLine.Size = new System.Drawing.Size(71, 30);
            this.controlTriggerLine.TabIndex = 0;
            this.controlTriggerLine.Tag = "0x640001";
            this.controlTriggerLine.Value = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // Three columns: 33 % for the result text, a 2 % spacer, and 65 % for image, diagram
            // and controls.
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            // Cell coordinates are (column, row). The result tabs sit in column 0, while the
            // image, diagram, result group and settings group fill rows 0 to 3 of column 2.
            this.tableLayoutPanel1.Controls.Add(this.tabcontrolLineQualityResult, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureResultViewControlExposureCheck, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.collapsableGroupBox1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.diagramViewControl1, 2, 1);
            // At (6, 2) with size 942 × 479, the table ends at y 481. It is anchored on all sides,
            // so it follows the page size.
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            // The image and diagram rows share the free height equally. The two group box rows
            // take their own size.
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(942, 479);
            this.tableLayoutPanel1.TabIndex = 18;
            this.tableLayoutPanel1.Tag = "";
            // 
            // tabcontrolLineQualityResult
            // 
            this.tabcontrolLineQualityResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // Tabs are added in index order: tabPage1 is index 0, tabPage2 is index 1 and tabPage3
            // is index 2. These match the indices the collapse handler selects.
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage1);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage2);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage3);
            this.tabcontrolLineQualityResult.Location = new System.Drawing.Point(2, 2);
            this.tabcontrolLineQualityResult.Margin = new System.Windows.Forms.Padding(2);
            this.tabcontrolLineQualityResult.Name = "tabcontrolLineQualityResult";
            // The result tabs span all four rows of the left column.
            this.tableLayoutPanel1.SetRowSpan(this.tabcontrolLineQualityResult, 4);
            // The constructor sets this index again after the layout method has run.
            this.tabcontrolLineQualityResult.SelectedIndex = 0;
            this.tabcontrolLineQualityResult.Size = new System.Drawing.Size(306, 475);
            this.tabcontrolLineQualityResult.TabIndex = 15;
            this.tabcontrolLineQualityResult.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblSuccess);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(298, 449);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Successfull";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblSuccess
            // 
            this.lblSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuccess.BackColor = System.Drawing.SystemColors.Window;
            this.lblSuccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The value comes from the resource entry named after the control, so the displayed
            // text depends on that resource rather than on code.
            this.lblSuccess.FilePath = resources.GetString("lblSuccess.FilePath");
            this.lblSuccess.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSuccess.Location = new System.Drawing.Point(2, 2);
            this.lblSuccess.Margin = new System.Windows.Forms.Padding(2);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.ReadOnly = true;
            this.lblSuccess.Size = new System.Drawing.Size(301, 449);
            this.lblSuccess.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblNeedAdjustment);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(298, 449);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "NeedAdjustment";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblNeedAdjustment
            // 
            this.lblNeedAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNeedAdjustment.BackColor = System.Drawing.SystemColors.Window;
            this.lblNeedAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNeedAdjustment.FilePath = resources.GetString("lblNeedAdjustment.FilePath");
            this.lblNeedAdjustment.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNeedAdjustment.Location = new System.Drawing.Point(2, 5);
            this.lblNeedAdjustment.Margin = new System.Windows.Forms.Padding(2);
            this.lblNeedAdjustment.Name = "lblNeedAdjustment";
            this.lblNeedAdjustment.ReadOnly = true;
            this.lblNeedAdjustment.Size = new System.Drawing.Size(298, 409);
            this.lblNeedAdjustment.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblUnsuccess);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage3.Size = new System.Drawing.Size(298, 449);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Unsuccess";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblUnsuccess
            // 
            this.lblUnsuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnsuccess.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnsuccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUnsuccess.FilePath = resources.GetString("lblUnsuccess.FilePath");
            this.lblUnsuccess.Font = new System.Drawing.Font("Arial", 12F);
            this.lblUnsuccess.Location = new System.Drawing.Point(4, 5);
            this.lblUnsuccess.Margin = new System.Windows.Forms.Padding(2);
            this.lblUnsuccess.Name = "lblUnsuccess";
            this.lblUnsuccess.ReadOnly = true;
            this.lblUnsuccess.Size = new System.Drawing.Size(298, 413);
            this.lblUnsuccess.TabIndex = 0;
            // 
            // pictureResultViewControlExposureCheck
            // 
            this.pictureResultViewControlExposureCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureResultViewControlExposureCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pictureResultViewControlExposureCheck.Image = null;
            this.pictureResultViewControlExposureCheck.ImageFrameCounter = ((uint)(0u));
            this.pictureResultViewControlExposureCheck.ImageRangeWidth = 113;
            this.pictureResultViewControlExposureCheck.ImageType = ((ushort)(0));
            this.pictureResultViewControlExposureCheck.ImageVisible = true;
            this.pictureResultViewControlExposureCheck.Location = new System.Drawing.Point(330, 2);
            this.pictureResultViewControlExposureCheck.Margin = new System.Windows.Forms.Padding(2);
            this.pictureResultViewControlExposureCheck.Name = "pictureResultViewControlExposureCheck";
            this.pictureResultViewControlExposureCheck.OriginalImage = null;
            this.pictureResultViewControlExposureCheck.RawImageData = null;
            this.pictureResultViewControlExposureCheck.ResultFrameCounter = ((uint)(0u));
            this.pictureResultViewControlExposureCheck.ResultVisible = false;
            this.pictureResultViewControlExposureCheck.SaveImageChecked = false;
            this.pictureResultViewControlExposureCheck.SelectVisible = false;
            this.pictureResultViewControlExposureCheck.ShapeFrameCounter = ((uint)(0u));
            this.pictureResultViewControlExposureCheck.Size = new System.Drawing.Size(610, 147);
            this.pictureResultViewControlExposureCheck.TabIndex = 14;
            // No other code on this page assigns TransformationMatrix, so the picture keeps this
            // identity matrix.
            this.pictureResultViewControlExposureCheck.TransformationMatrix = matrix1;
            // 
            // omniGroupBox1
            // 
            this.omniGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox1.AutoHide = false;
            this.omniGroupBox1.BackColor = System.Drawing.Color.White;
            this.omniGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox1.BorderVisible = true;
            this.omniGroupBox1.CaptionHeight = 16;
            this.omniGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox1.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox1.Collapsed = false;
            this.omniGroupBox1.Controls.Add(this.tableLayoutPanel2);
            this.omniGroupBox1.DefaultText = "belichtungszeitergebnis";
            this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            // isCollapsable is false, so the result group stays open. Only collapsableGroupBox1
            // can collapse, and only its state drives the result tabs.
            this.omniGroupBox1.isCollapsable = false;
            this.omniGroupBox1.Location = new System.Drawing.Point(330, 304);
            this.omniGroupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.omniGroupBox1.Name = "omniGroupBox1";
            this.omniGroupBox1.Size = new System.Drawing.Size(610, 67);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 16;
            this.omniGroupBox1.Text = "Belichtungszeitergebnis";
            this.omniGroupBox1.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // The four percentage columns add up to 99.99999. The Add calls below place, from left
            // to right, Refresh, the image button, the label and the quality bar.
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.10112F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.85393F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.09987F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.94507F));
            this.tableLayoutPanel2.Controls.Add(this.omniButtonGetImage, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_Refresh, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniLabel1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniColorBarGood, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(604, 50);
            this.tableLayoutPanel2.TabIndex = 40;
            // 
            // omniButtonGetImage
            // 
            this.omniButtonGetImage.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonGetImage.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonGetImage.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonGetImage.DefaultText = "bild_aufnehmen";
            this.omniButtonGetImage.HelpText = null;
            this.omniButtonGetImage.IsCancelButton = false;
            this.omniButtonGetImage.Location = new System.Drawing.Point(117, 2);
            this.omniButtonGetImage.Margin = new System.Windows.Forms.Padding(2);
            this.omniButtonGetImage.Name = "omniButtonGetImage";
            this.omniButtonGetImage.Size = new System.Drawing.Size(83, 37);
            this.omniButtonGetImage.TabIndex = 39;
            this.omniButtonGetImage.Text = "Bild aufnehmen";
            this.omniButtonGetImage.UseVisualStyleBackColor = true;
            this.omniButtonGetImage.Value = null;
            // Click handlers are wired here and for the other two buttons below. Refresh and the
            // image button share the result group.
            this.omniButtonGetImage.Click += new System.EventHandler(this.omniButtonGetImage_Click);
            // 
            // omniButton_Refresh
            // 
            this.omniButton_Refresh.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Refresh.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Refresh.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_Refresh.DefaultText = "aktualisieren";
            this.omniButton_Refresh.HelpText = null;
            this.omniButton_Refresh.IsCancelButton = false;
            this.omniButton_Refresh.Location = new System.Drawing.Point(3, 3);
            this.omniButton_Refresh.Name = "omniButton_Refresh";
            this.omniButton_Refresh.Size = new System.Drawing.Size(95, 36);
            this.omniButton_Refresh.TabIndex = 25;
            this.omniButton_Refresh.Tag = "";
            this.omniButton_Refresh.Text = "Aktualisieren";
            this.omniButton_Refresh.UseVisualStyleBackColor = true;
            this.omniButton_Refresh.Value = null;
            this.omniButton_Refresh.Click += new System.EventHandler(this.omniButton_Refresh_Click);
            // 
            // omniLabel1
            // 
            this.omniLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel1.AutoEllipsis = true;
            this.omniLabel1.AutoSize = true;
            this.omniLabel1.DefaultText = null;
            this.omniLabel1.Font = new System.Drawing.Font("Arial", 10.2F);
            this.omniLabel1.Location = new System.Drawing.Point(218, 0);
            this.omniLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel1.Name = "omniLabel1";
            this.omniLabel1.Size = new System.Drawing.Size(117, 63);
            this.omniLabel1.TabIndex = 38;
            this.omniLabel1.Text = "Line completeness";
            this.omniLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // omniColorBarGood
            // 
            this.omniColorBarGood.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.omniColorBarGood.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.omniColorBarGood.BackColor = System.Drawing.SystemColors.Window;
            this.omniColorBarGood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.omniColorBarGood.Font = new System.Drawing.Font("Arial Narrow", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniColorBarGood.Hit = true;
            this.omniColorBarGood.Location = new System.Drawing.Point(338, 1);
            this.omniColorBarGood.Margin = new System.Windows.Forms.Padding(1);
            // The bar is bounded by 0 and 100. The result of calculateLineQuality is assigned to
            // Value without scaling.
            this.omniColorBarGood.Max = 100;
            this.omniColorBarGood.Min = 0;
            this.omniColorBarGood.Model = null;
            this.omniColorBarGood.Name = "omniColorBarGood";
            this.omniColorBarGood.Size = new System.Drawing.Size(186, 61);
            this.omniColorBarGood.TabIndex = 36;
            this.omniColorBarGood.Tag = "LineQuality";
            this.omniColorBarGood.Value = 0;
            // 
            // collapsableGroupBox1
            // 
            this.collapsableGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsableGroupBox1.AutoHide = false;
            this.collapsableGroupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.collapsableGroupBox1.BorderColor = System.Drawing.Color.Silver;
            this.collapsableGroupBox1.BorderVisible = true;
            this.collapsableGroupBox1.CaptionHeight = 21;
            this.collapsableGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.collapsableGroupBox1.CaptionTextColor = System.Drawing.Color.White;
            // Starts expanded in the designer. Each activation collapses it.
            this.collapsableGroupBox1.Collapsed = false;
            this.collapsableGroupBox1.Controls.Add(this.omniButtonGetLineImg);
            this.collapsableGroupBox1.Controls.Add(this.omniRichTextObjectContrast);
            this.collapsableGroupBox1.Controls.Add(this.controlObjectContrast);
            this.collapsableGroupBox1.Controls.Add(this.controlUseManualExpos);
            this.collapsableGroupBox1.Controls.Add(this.controlExposureTime);
            this.collapsableGroupBox1.Controls.Add(this.controlAutoExposureTime);
            this.collapsableGroupBox1.DefaultText = "beleuchtung_einstellen";
            this.collapsableGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.collapsableGroupBox1.isCollapsable = true;
            this.collapsableGroupBox1.Location = new System.Drawing.Point(330, 375);
            this.collapsableGroupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.collapsableGroupBox1.Name = "collapsableGroupBox1";
            this.collapsableGroupBox1.Size = new System.Drawing.Size(610, 102);
            this.collapsableGroupBox1.SmoothCollapse = true;
            this.collapsableGroupBox1.SmoothCollapseSpeed = 2;
            this.collapsableGroupBox1.TabIndex = 17;
            this.collapsableGroupBox1.Text = "Belichtungszeiteinstellung";
            this.collapsableGroupBox1.TimeToAutoHide = 0;
            // The handler only sets the tab index. The activation handler also calls it directly
            // after setting Collapsed.
            this.collapsableGroupBox1.CollapsedStateChanged += new System.EventHandler(this.collapsableGroupBox1_CollapsedStateChanged);
            // 
            // omniButtonGetLineImg
            // 
            this.omniButtonGetLineImg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            // Anchored top and right, so the button keeps its distance from the group's right edge
            // as the group widens.
            this.omniButtonGetLineImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.omniButtonGetLineImg.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonGetLineImg.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonGetLineImg.DefaultText = "linienbild";
            this.omniButtonGetLineImg.HelpText = null;
            this.omniButtonGetLineImg.IsCancelButton = false;
            this.omniButtonGetLineImg.Location = new System.Drawing.Point(522, 26);
            this.omniButtonGetLineImg.Margin = new System.Windows.Forms.Padding(2);
            this.omniButtonGetLineImg.Name = "omniButtonGetLineImg";
            this.omniButtonGetLineImg.Size = new System.Drawing.Size(84, 43);
            this.omniButtonGetLineImg.TabIndex = 38;
            this.omniButtonGetLineImg.Text = "Linienbild";
            this.omniButtonGetLineImg.UseVisualStyleBackColor = true;
            this.omniButtonGetLineImg.Value = null;
            this.omniButtonGetLineImg.Click += new System.EventHandler(this.omniButtonGetLineImg_Click);
            // 
            // omniRichTextObjectContrast
            // 
            this.omniRichTextObjectContrast.BackColor = System.Drawing.SystemColors.Window;
            this.omniRichTextObjectContrast.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.omniRichTextObjectContrast.FilePath = resources.GetString("omniRichTextObjectContrast.FilePath");
            this.omniRichTextObjectContrast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.omniRichTextObjectContrast.Location = new System.Drawing.Point(315, 71);
            this.omniRichTextObjectContrast.Margin = new System.Windows.Forms.Padding(2);
            this.omniRichTextObjectContrast.Name = "omniRichTextObjectContrast";
            this.omniRichTextObjectContrast.ReadOnly = true;
            this.omniRichTextObjectContrast.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.omniRichTextObjectContrast.Size = new System.Drawing.Size(124, 32);
            this.omniRichTextObjectContrast.TabIndex = 37;
            // 
            // controlObjectContrast
            // 
            this.controlObjectContrast.DecimalPlaces = 0;
            this.controlObjectContrast.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlObjectContrast.Hit = true;
            this.controlObjectContrast.Location = new System.Drawing.Point(322, 67);
            this.controlObjectContrast.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlObjectContrast.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlObjectContrast.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlObjectContrast.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlObjectContrast.Model = null;
            this.controlObjectContrast.Name = "controlObjectContrast";
            this.controlObjectContrast.Size = new System.Drawing.Size(207, 29);
            this.controlObjectContrast.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlObjectContrast.TabIndex = 36;
            this.controlObjectContrast.Tag = "0x9F0001";
            this.controlObjectContrast.Unit = "unit";
            this.controlObjectContrast.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // controlUseManualExpos
            // 
            this.controlUseManualExpos.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlUseManualExpos.Hit = true;
            this.controlUseManualExpos.Location = new System.Drawing.Point(303, 23);
            this.controlUseManualExpos.Margin = new System.Windows.Forms.Padding(0);
            this.controlUseManualExpos.MinimumSize = new System.Drawing.Size(150, 29);
            this.controlUseManualExpos.Model = null;
            this.controlUseManualExpos.Name = "controlUseManualExpos";
            this.controlUseManualExpos.Size = new System.Drawing.Size(226, 29);
            this.controlUseManualExpos.TabIndex = 35;
            this.controlUseManualExpos.Tag = "0xBE0001";
            // Starts unchecked, matching controlExposureTime starting disabled. updateControls
            // keeps the two in step.
            this.controlUseManualExpos.Value = false;
            // 
            // controlExposureTime
            // 
            this.controlExposureTime.DecimalPlaces = 0;
            // Disabled at start; updateControls enables it whenever the manual checkbox is set.
            this.controlExposureTime.Enabled = false;
            this.controlExposureTime.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlExposureTime.Hit = true;
            this.controlExposureTime.Location = new System.Drawing.Point(5, 23);
            this.controlExposureTime.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlExposureTime.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlExposureTime.Model = null;
            this.controlExposureTime.Name = "controlExposureTime";
            this.controlExposureTime.Size = new System.Drawing.Size(276, 29);
            this.controlExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlExposureTime.TabIndex = 17;
            // Manual and automatic exposure share the same setup: 0 to 100 in µs, step 1, no
            // decimals.
            this.controlExposureTime.Tag = "0x680001";
            this.controlExposureTime.Unit = "µs";
            this.controlExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // controlAutoExposureTime
            // 
            this.controlAutoExposureTime.DecimalPlaces = 0;
            this.controlAutoExposureTime.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlAutoExposureTime.Hit = true;
            this.controlAutoExposureTime.Location = new System.Drawing.Point(5, 59);
            this.controlAutoExposureTime.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlAutoExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlAutoExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlAutoExposureTime.MinimumSize = new System.Drawing.Size(200, 35);
            this.controlAutoExposureTime.Model = null;
            this.controlAutoExposureTime.Name = "controlAutoExposureTime";
            this.controlAutoExposureTime.Size = new System.Drawing.Size(276, 35);
            this.controlAutoExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlAutoExposureTime.TabIndex = 17;
            this.controlAutoExposureTime.Tag = "0x6A0001";
            this.controlAutoExposureTime.Unit = "µs";
            this.controlAutoExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // diagramViewControl1
            // 
            this.diagramViewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // Overridden to false in setupControls.
            this.diagramViewControl1.AutoReset = true;
            this.diagramViewControl1.Location = new System.Drawing.Point(332, 155);
            this.diagramViewControl1.Margin = new System.Windows.Forms.Padding(4);
            this.diagramViewControl1.Name = "diagramViewControl1";
            this.diagramViewControl1.ShowOnlyValidPoints = false;
            this.diagramViewControl1.ShowROIsVisible = true;
            this.diagramViewControl1.Size = new System.Drawing.Size(606, 143);
            this.diagramViewControl1.TabIndex = 18;
            this.diagramViewControl1.ValidPointsVisible = true;
            // 
            // omniLabel_Text
            // 
            this.omniLabel_Text.AutoEllipsis = true;
            this.omniLabel_Text.Cursor = System.Windows.Forms.Cursors.Default;
            this.omniLabel_Text.DefaultText = "";
            this.omniLabel_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel_Text.Location = new System.Drawing.Point(3, 13);
            this.omniLabel_Text.Name = "omniLabel_Text";
            this.omniLabel_Text.Size = new System.Drawing.Size(344, 76);
            this.omniLabel_Text.TabIndex = 11;
            // 
            // WPExposureTime2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.PanelInvisibleControls);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.omniLabel_Text);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WPExposureTime2";
            this.Size = new System.Drawing.Size(960, 552);
            // Both layout variants hook activation here, and activation is what creates the line
            // completeness calculator.
            this.WizardPageActivated += new LORVINOR.Foundation.UI.ToolboxControls.WizardPageActivateHandler(this.WPExposureTime_WizardPageActivated);
            // ResumeLayout(false) skips an immediate layout pass. The group boxes and the inner
            // table get an explicit PerformLayout right after their resume.
            this.PanelInvisibleControls.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabcontrolLineQualityResult.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.collapsableGroupBox1.ResumeLayout(false);
            this.collapsableGroupBox1.PerformLayout();
            // The page itself resumes last, once all child containers have resumed.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Default layout, used when _isWin7 is not set. It must declare the same controls as
        /// InitializeComponentWin7.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WPExposureTime2));
            System.Drawing.Drawing2D.Matrix matrix1 = new System.Drawing.Drawing2D.Matrix();
            this.AutoExpoRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.GetImageTimer = new System.Windows.Forms.Timer(this.components);
            this.PanelInvisibleControls = new System.Windows.Forms.Panel();
            this.controlFunctionRefreshExpo = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTeach = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlFlashTime = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.controlGetImage = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlGetLine = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTriggerLED = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTriggerLine = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabcontrolLineQualityResult = new LORVINOR.Products.Wizard.TabcontrolAsPanelOrganisator();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblSuccess = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblNeedAdjustment = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblUnsuccess = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.pictureResultViewControlExposureCheck = new LORVINOR.Foundation.UI.ToolboxControls.PictureResultViewControl();
            this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.omniButtonGetImage = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Refresh = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniColorBarGood = new LORVINOR.Products.Wizard.Templates.ControlQualityBar();
            this.omniLabel1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.collapsableGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox();
            this.omniButtonGetLineImg = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniRichTextObjectContrast = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.controlObjectContrast = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.controlUseManualExpos = new LORVINOR.Foundation.Controls.Xml.ControlCheckbox();
            this.controlExposureTime = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.controlAutoExposureTime = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.diagramViewControl1 = new LORVINOR.Foundation.UI.ToolboxControls.DiagramViewControl();
            this.omniLabel_Text = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.PanelInvisibleControls.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabcontrolLineQualityResult.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.omniGroupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.collapsableGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoExpoRefreshTimer
            // 
            this.AutoExpoRefreshTimer.Interval = 3000;
            this.AutoExpoRefreshTimer.Tick += new System.EventHandler(this.AutoExpoRefreshTimer_Tick);
            // 
            // GetImageTimer
            // 
            this.GetImageTimer.Interval = 1000;
            this.GetImageTimer.Tick += new System.EventHandler(this.GetImageTimer_Tick);
            // 
            // PanelInvisibleControls
            // 
            this.PanelInvisibleControls.Controls.Add(this.controlFunctionRefreshExpo);
            this.PanelInvisibleControls.Controls.Add(this.controlTeach);
            this.PanelInvisibleControls.Controls.Add(this.controlFlashTime);
            this.PanelInvisibleControls.Controls.Add(this.controlGetImage);
            this.PanelInvisibleControls.Controls.Add(this.controlGetLine);
            this.PanelInvisibleControls.Controls.Add(this.controlTriggerLED);
            this.PanelInvisibleControls.Controls.Add(this.controlTriggerLine);
            this.PanelInvisibleControls.Location = new System.Drawing.Point(2, 499);
            this.PanelInvisibleControls.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PanelInvisibleControls.Name = "PanelInvisibleControls";
            this.PanelInvisibleControls.Size = new System.Drawing.Size(944, 52);
            this.PanelInvisibleControls.TabIndex = 19;
            this.PanelInvisibleControls.Visible = false;
            // 
            // controlFunctionRefreshExpo
            // 
            this.controlFunctionRefreshExpo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlFunctionRefreshExpo.Hit = true;
            this.controlFunctionRefreshExpo.Location = new System.Drawing.Point(584, 20);
            this.controlFunctionRefreshExpo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlFunctionRefreshExpo.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlFunctionRefreshExpo.Model = null;
            this.controlFunctionRefreshExpo.Name = "controlFunctionRefreshExpo";
            this.controlFunctionRefreshExpo.Size = new System.Drawing.Size(71, 30);
            this.controlFunctionRefreshExpo.TabIndex = 6;
            this.controlFunctionRefreshExpo.Tag = "RefreshExposure";
            this.controlFunctionRefreshExpo.Value = "";
            // 
            // controlTeach
            // 
            this.controlTeach.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTeach.Hit = true;
            this.controlTeach.Location = new System.Drawing.Point(464, 20);
            this.controlTeach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTeach.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTeach.Model = null;
            this.controlTeach.Name = "controlTeach";
            this.controlTeach.Size = new System.Drawing.Size(71, 30);
            this.controlTeach.TabIndex = 5;
            this.controlTeach.Tag = "0x6D0001";
            this.controlTeach.Value = "";
            // 
            // controlFlashTime
            // 
            this.controlFlashTime.DecimalPlaces = 0;
            this.controlFlashTime.Hit = true;
            this.controlFlashTime.Location = new System.Drawing.Point(741, 20);
            this.controlFlashTime.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlFlashTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlFlashTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlFlashTime.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlFlashTime.Model = null;
            this.controlFlashTime.Name = "controlFlashTime";
            this.controlFlashTime.Size = new System.Drawing.Size(200, 29);
            this.controlFlashTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlFlashTime.TabIndex = 4;
            this.controlFlashTime.Tag = "0x100001";
            this.controlFlashTime.Unit = "unit";
            this.controlFlashTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // controlGetImage
            // 
            this.controlGetImage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlGetImage.Hit = true;
            this.controlGetImage.Location = new System.Drawing.Point(364, 20);
            this.controlGetImage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlGetImage.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlGetImage.Model = null;
            this.controlGetImage.Name = "controlGetImage";
            this.controlGetImage.Size = new System.Drawing.Size(71, 30);
            this.controlGetImage.TabIndex = 3;
            this.controlGetImage.Tag = "GetImage";
            this.controlGetImage.Value = null;
            // 
            // controlGetLine
            // 
            this.controlGetLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlGetLine.Hit = true;
            this.controlGetLine.Location = new System.Drawing.Point(245, 20);
            this.controlGetLine.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlGetLine.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlGetLine.Model = null;
            this.controlGetLine.Name = "controlGetLine";
            this.controlGetLine.Size = new System.Drawing.Size(71, 30);
            this.controlGetLine.TabIndex = 2;
            this.controlGetLine.Tag = "GetLines";
            this.controlGetLine.Value = null;
            // 
            // controlTriggerLED
            // 
            this.controlTriggerLED.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTriggerLED.Hit = true;
            this.controlTriggerLED.Location = new System.Drawing.Point(128, 20);
            this.controlTriggerLED.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTriggerLED.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTriggerLED.Model = null;
            this.controlTriggerLED.Name = "controlTriggerLED";
            this.controlTriggerLED.Size = new System.Drawing.Size(71, 30);
            this.controlTriggerLED.TabIndex = 1;
            this.controlTriggerLED.Tag = "0x640002";
            this.controlTriggerLED.Value = null;
            // 
            // controlTriggerLine
            // 
            this.controlTriggerLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTriggerLine.Hit = true;
            this.controlTriggerLine.Location = new System.Drawing.Point(20, 20);
            this.controlTriggerLine.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTriggerLine.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTriggerLine.Model = null;
            this.controlTriggerLine.Name = "controlTriggerLine";
            this.controlTriggerLine.Size = new System.Drawing.Size(71, 30);
            this.controlTriggerLine.TabIndex = 0;
            this.controlTriggerLine.Tag = "0x640001";
            this.controlTriggerLine.Value = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Controls.Add(this.tabcontrolLineQualityResult, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureResultViewControlExposureCheck, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.collapsableGroupBox1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.diagramViewControl1, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(942, 479);
            this.tableLayoutPanel1.TabIndex = 18;
            this.tableLayoutPanel1.Tag = "";
            // 
            // tabcontrolLineQualityResult
            // 
            this.tabcontrolLineQualityResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage1);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage2);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage3);
            this.tabcontrolLineQualityResult.Location = new System.Drawing.Point(2, 2);
            this.tabcontrolLineQualityResult.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabcontrolLineQualityResult.Name = "tabcontrolLineQualityResult";
            this.tableLayoutPanel1.SetRowSpan(this.tabcontrolLineQualityResult, 4);
            this.tabcontrolLineQualityResult.SelectedIndex = 0;
            this.tabcontrolLineQualityResult.Size = new System.Drawing.Size(306, 475);
            this.tabcontrolLineQualityResult.TabIndex = 15;
            this.tabcontrolLineQualityResult.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblSuccess);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage1.Size = new System.Drawing.Size(298, 449);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Successfull";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblSuccess
            // 
            this.lblSuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuccess.BackColor = System.Drawing.SystemColors.Window;
            this.lblSuccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSuccess.FilePath = resources.GetString("lblSuccess.FilePath");
            this.lblSuccess.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSuccess.Location = new System.Drawing.Point(2, 2);
            this.lblSuccess.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.ReadOnly = true;
            this.lblSuccess.Size = new System.Drawing.Size(301, 449);
            this.lblSuccess.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblNeedAdjustment);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage2.Size = new System.Drawing.Size(298, 450);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "NeedAdjustment";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblNeedAdjustment
            // 
            this.lblNeedAdjustment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNeedAdjustment.BackColor = System.Drawing.SystemColors.Window;
            this.lblNeedAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNeedAdjustment.FilePath = resources.GetString("lblNeedAdjustment.FilePath");
            this.lblNeedAdjustment.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNeedAdjustment.Location = new System.Drawing.Point(2, 5);
            this.lblNeedAdjustment.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblNeedAdjustment.Name = "lblNeedAdjustment";
            this.lblNeedAdjustment.ReadOnly = true;
            this.lblNeedAdjustment.Size = new System.Drawing.Size(298, 409);
            this.lblNeedAdjustment.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblUnsuccess);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabPage3.Size = new System.Drawing.Size(298, 450);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Unsuccess";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblUnsuccess
            // 
            this.lblUnsuccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnsuccess.BackColor = System.Drawing.SystemColors.Window;
            this.lblUnsuccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUnsuccess.FilePath = resources.GetString("lblUnsuccess.FilePath");
            this.lblUnsuccess.Font = new System.Drawing.Font("Arial", 12F);
            this.lblUnsuccess.Location = new System.Drawing.Point(4, 5);
            this.lblUnsuccess.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lblUnsuccess.Name = "lblUnsuccess";
            this.lblUnsuccess.ReadOnly = true;
            this.lblUnsuccess.Size = new System.Drawing.Size(298, 413);
            this.lblUnsuccess.TabIndex = 0;
            // 
            // pictureResultViewControlExposureCheck
            // 
            this.pictureResultViewControlExposureCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureResultViewControlExposureCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pictureResultViewControlExposureCheck.Image = null;
            this.pictureResultViewControlExposureCheck.ImageFrameCounter = ((uint)(0u));
            this.pictureResultViewControlExposureCheck.ImageRangeWidth = 113;
            this.pictureResultViewControlExposureCheck.ImageType = ((ushort)(0));
            this.pictureResultViewControlExposureCheck.ImageVisible = true;
            this.pictureResultViewControlExposureCheck.Location = new System.Drawing.Point(330, 2);
            this.pictureResultViewControlExposureCheck.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureResultViewControlExposureCheck.Name = "pictureResultViewControlExposureCheck";
            this.pictureResultViewControlExposureCheck.OriginalImage = null;
            this.pictureResultViewControlExposureCheck.RawImageData = null;
            this.pictureResultViewControlExposureCheck.ResultFrameCounter = ((uint)(0u));
            this.pictureResultViewControlExposureCheck.ResultVisible = false;
            this.pictureResultViewControlExposureCheck.SaveImageChecked = false;
            this.pictureResultViewControlExposureCheck.SelectVisible = false;
            this.pictureResultViewControlExposureCheck.ShapeFrameCounter = ((uint)(0u));
            this.pictureResultViewControlExposureCheck.Size = new System.Drawing.Size(610, 147);
            this.pictureResultViewControlExposureCheck.TabIndex = 14;
            this.pictureResultViewControlExposureCheck.TransformationMatrix = matrix1;
            // 
            // omniGroupBox1
            // 
            this.omniGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox1.AutoHide = false;
            this.omniGroupBox1.BackColor = System.Drawing.Color.White;
            this.omniGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox1.BorderVisible = true;
            this.omniGroupBox1.CaptionHeight = 16;
            this.omniGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox1.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox1.Collapsed = false;
            this.omniGroupBox1.Controls.Add(this.tableLayoutPanel2);
            this.omniGroupBox1.DefaultText = "belichtungszeitergebnis";
            this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox1.isCollapsable = false;
            this.omniGroupBox1.Location = new System.Drawing.Point(330, 304);
            this.omniGroupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.omniGroupBox1.Name = "omniGroupBox1";
            this.omniGroupBox1.Size = new System.Drawing.Size(610, 67);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 16;
            this.omniGroupBox1.Text = "Belichtungszeitergebnis";
            this.omniGroupBox1.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.10112F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.85393F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.09987F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.94507F));
            this.tableLayoutPanel2.Controls.Add(this.omniButtonGetImage, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_Refresh, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniColorBarGood, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniLabel1, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(604, 50);
            this.tableLayoutPanel2.TabIndex = 40;
            // 
            // omniButtonGetImage
            // 
            this.omniButtonGetImage.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonGetImage.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonGetImage.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonGetImage.DefaultText = "bild_aufnehmen";
            this.omniButtonGetImage.HelpText = null;
            this.omniButtonGetImage.IsCancelButton = false;
            this.omniButtonGetImage.Location = new System.Drawing.Point(117, 2);
            this.omniButtonGetImage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.omniButtonGetImage.Name = "omniButtonGetImage";
            this.omniButtonGetImage.Size = new System.Drawing.Size(83, 37);
            this.omniButtonGetImage.TabIndex = 39;
            this.omniButtonGetImage.Text = "Bild aufnehmen";
            this.omniButtonGetImage.UseVisualStyleBackColor = true;
            this.omniButtonGetImage.Value = null;
            this.omniButtonGetImage.Click += new System.EventHandler(this.omniButtonGetImage_Click);
            // 
            // omniButton_Refresh
            // 
            this.omniButton_Refresh.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Refresh.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Refresh.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_Refresh.DefaultText = "aktualisieren";
            this.omniButton_Refresh.HelpText = null;
            this.omniButton_Refresh.IsCancelButton = false;
            this.omniButton_Refresh.Location = new System.Drawing.Point(3, 3);
            this.omniButton_Refresh.Name = "omniButton_Refresh";
            this.omniButton_Refresh.Size = new System.Drawing.Size(95, 36);
            this.omniButton_Refresh.TabIndex = 25;
            this.omniButton_Refresh.Tag = "";
            this.omniButton_Refresh.Text = "Aktualisieren";
            this.omniButton_Refresh.UseVisualStyleBackColor = true;
            this.omniButton_Refresh.Value = null;
            this.omniButton_Refresh.Click += new System.EventHandler(this.omniButton_Refresh_Click);
            // 
            // omniColorBarGood
            // 
            this.omniColorBarGood.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.omniColorBarGood.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.omniColorBarGood.BackColor = System.Drawing.SystemColors.Window;
            this.omniColorBarGood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.omniColorBarGood.Font = new System.Drawing.Font("Arial Narrow", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniColorBarGood.Hit = true;
            this.omniColorBarGood.Location = new System.Drawing.Point(338, 1);
            this.omniColorBarGood.Margin = new System.Windows.Forms.Padding(1);
            this.omniColorBarGood.Max = 100;
            this.omniColorBarGood.Min = 0;
            this.omniColorBarGood.Model = null;
            this.omniColorBarGood.Name = "omniColorBarGood";
            this.omniColorBarGood.Size = new System.Drawing.Size(165, 73);
            this.omniColorBarGood.TabIndex = 36;
            this.omniColorBarGood.Tag = "LineQuality";
            this.omniColorBarGood.Value = 0;
            // 
            // omniLabel1
            // 
            this.omniLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.omniLabel1.AutoEllipsis = true;
            this.omniLabel1.AutoSize = true;
            this.omniLabel1.DefaultText = null;
            this.omniLabel1.Font = new System.Drawing.Font("Arial", 10.2F);
            this.omniLabel1.Location = new System.Drawing.Point(218, 0);
            this.omniLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel1.Name = "omniLabel1";
            this.omniLabel1.Size = new System.Drawing.Size(95, 75);
            this.omniLabel1.TabIndex = 38;
            this.omniLabel1.Text = "Line completeness";
            this.omniLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // collapsableGroupBox1
            // 
            this.collapsableGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsableGroupBox1.AutoHide = false;
            this.collapsableGroupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.collapsableGroupBox1.BorderColor = System.Drawing.Color.Silver;
            this.collapsableGroupBox1.BorderVisible = true;
            this.collapsableGroupBox1.CaptionHeight = 21;
            this.collapsableGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.collapsableGroupBox1.CaptionTextColor = System.Drawing.Color.White;
            this.collapsableGroupBox1.Collapsed = false;
            this.collapsableGroupBox1.Controls.Add(this.omniButtonGetLineImg);
            this.collapsableGroupBox1.Controls.Add(this.omniRichTextObjectContrast);
            this.collapsableGroupBox1.Controls.Add(this.controlObjectContrast);
            this.collapsableGroupBox1.Controls.Add(this.controlUseManualExpos);
            this.collapsableGroupBox1.Controls.Add(this.controlExposureTime);
            this.collapsableGroupBox1.Controls.Add(this.controlAutoExposureTime);
            this.collapsableGroupBox1.DefaultText = "beleuchtung_einstellen";
            this.collapsableGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.collapsableGroupBox1.isCollapsable = true;
            this.collapsableGroupBox1.Location = new System.Drawing.Point(330, 375);
            this.collapsableGroupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.collapsableGroupBox1.Name = "collapsableGroupBox1";
            this.collapsableGroupBox1.Size = new System.Drawing.Size(610, 102);
            this.collapsableGroupBox1.SmoothCollapse = true;
            this.collapsableGroupBox1.SmoothCollapseSpeed = 2;
            this.collapsableGroupBox1.TabIndex = 17;
            this.collapsableGroupBox1.Text = "Belichtungszeiteinstellung";
            this.collapsableGroupBox1.TimeToAutoHide = 0;
            this.collapsableGroupBox1.CollapsedStateChanged += new System.EventHandler(this.collapsableGroupBox1_CollapsedStateChanged);
            // 
            // omniButtonGetLineImg
            // 
            this.omniButtonGetLineImg.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonGetLineImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.omniButtonGetLineImg.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonGetLineImg.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonGetLineImg.DefaultText = "linienbild";
            this.omniButtonGetLineImg.HelpText = null;
            this.omniButtonGetLineImg.IsCancelButton = false;
            this.omniButtonGetLineImg.Location = new System.Drawing.Point(522, 26);
            this.omniButtonGetLineImg.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.omniButtonGetLineImg.Name = "omniButtonGetLineImg";
            this.omniButtonGetLineImg.Size = new System.Drawing.Size(84, 43);
            this.omniButtonGetLineImg.TabIndex = 38;
            this.omniButtonGetLineImg.Text = "Linienbild";
            this.omniButtonGetLineImg.UseVisualStyleBackColor = true;
            this.omniButtonGetLineImg.Value = null;
            this.omniButtonGetLineImg.Click += new System.EventHandler(this.omniButtonGetLineImg_Click);
            // 
            // omniRichTextObjectContrast
            // 
            this.omniRichTextObjectContrast.BackColor = System.Drawing.SystemColors.Window;
            this.omniRichTextObjectContrast.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.omniRichTextObjectContrast.FilePath = resources.GetString("omniRichTextObjectContrast.FilePath");
            this.omniRichTextObjectContrast.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.omniRichTextObjectContrast.Location = new System.Drawing.Point(315, 71);
            this.omniRichTextObjectContrast.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.omniRichTextObjectContrast.Name = "omniRichTextObjectContrast";
            this.omniRichTextObjectContrast.ReadOnly = true;
            this.omniRichTextObjectContrast.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.omniRichTextObjectContrast.Size = new System.Drawing.Size(124, 32);
            this.omniRichTextObjectContrast.TabIndex = 37;
            // 
            // controlObjectContrast
            // 
            this.controlObjectContrast.DecimalPlaces = 0;
            this.controlObjectContrast.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlObjectContrast.Hit = true;
            this.controlObjectContrast.Location = new System.Drawing.Point(322, 67);
            this.controlObjectContrast.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlObjectContrast.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlObjectContrast.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlObjectContrast.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlObjectContrast.Model = null;
            this.controlObjectContrast.Name = "controlObjectContrast";
            this.controlObjectContrast.Size = new System.Drawing.Size(207, 29);
            this.controlObjectContrast.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlObjectContrast.TabIndex = 36;
            this.controlObjectContrast.Tag = "0x9F0001";
            this.controlObjectContrast.Unit = "unit";
            this.controlObjectContrast.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // controlUseManualExpos
            // 
            this.controlUseManualExpos.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlUseManualExpos.Hit = true;
            this.controlUseManualExpos.Location = new System.Drawing.Point(303, 23);
            this.controlUseManualExpos.Margin = new System.Windows.Forms.Padding(0);
            this.controlUseManualExpos.MinimumSize = new System.Drawing.Size(150, 29);
            this.controlUseManualExpos.Model = null;
            this.controlUseManualExpos.Name = "controlUseManualExpos";
            this.controlUseManualExpos.Size = new System.Drawing.Size(226, 29);
            this.controlUseManualExpos.TabIndex = 35;
            this.controlUseManualExpos.Tag = "0xBE0001";
            this.controlUseManualExpos.Value = false;
            // 
            // controlExposureTime
            // 
            this.controlExposureTime.DecimalPlaces = 0;
            this.controlExposureTime.Enabled = false;
            this.controlExposureTime.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlExposureTime.Hit = true;
            this.controlExposureTime.Location = new System.Drawing.Point(5, 23);
            this.controlExposureTime.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlExposureTime.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlExposureTime.Model = null;
            this.controlExposureTime.Name = "controlExposureTime";
            this.controlExposureTime.Size = new System.Drawing.Size(276, 29);
            this.controlExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlExposureTime.TabIndex = 17;
            this.controlExposureTime.Tag = "0x680001";
            this.controlExposureTime.Unit = "µs";
            this.controlExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // controlAutoExposureTime
            // 
            this.controlAutoExposureTime.DecimalPlaces = 0;
            this.controlAutoExposureTime.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlAutoExposureTime.Hit = true;
            this.controlAutoExposureTime.Location = new System.Drawing.Point(5, 59);
            this.controlAutoExposureTime.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.controlAutoExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlAutoExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlAutoExposureTime.MinimumSize = new System.Drawing.Size(200, 35);
            this.controlAutoExposureTime.Model = null;
            this.controlAutoExposureTime.Name = "controlAutoExposureTime";
            this.controlAutoExposureTime.Size = new System.Drawing.Size(276, 35);
            this.controlAutoExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlAutoExposureTime.TabIndex = 17;
            this.controlAutoExposureTime.Tag = "0x6A0001";
            this.controlAutoExposureTime.Unit = "µs";
            this.controlAutoExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // diagramViewControl1
            // 
            this.diagramViewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diagramViewControl1.AutoReset = true;
            this.diagramViewControl1.Location = new System.Drawing.Point(332, 155);
            this.diagramViewControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.diagramViewControl1.Name = "diagramViewControl1";
            this.diagramViewControl1.ShowOnlyValidPoints = false;
            this.diagramViewControl1.ShowROIsVisible = true;
            this.diagramViewControl1.Size = new System.Drawing.Size(606, 143);
            this.diagramViewControl1.TabIndex = 18;
            this.diagramViewControl1.ValidPointsVisible = true;
            // 
            // omniLabel_Text
            // 
            this.omniLabel_Text.AutoEllipsis = true;
            this.omniLabel_Text.Cursor = System.Windows.Forms.Cursors.Default;
            this.omniLabel_Text.DefaultText = "";
            this.omniLabel_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel_Text.Location = new System.Drawing.Point(3, 13);
            this.omniLabel_Text.Name = "omniLabel_Text";
            this.omniLabel_Text.Size = new System.Drawing.Size(344, 76);
            this.omniLabel_Text.TabIndex = 11;
            // 
            // WPExposureTime2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.PanelInvisibleControls);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.omniLabel_Text);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "WPExposureTime2";
            this.Size = new System.Drawing.Size(960, 552);
            this.WizardPageActivated += new LORVINOR.Foundation.UI.ToolboxControls.WizardPageActivateHandler(this.WPExposureTime_WizardPageActivated);
            this.PanelInvisibleControls.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabcontrolLineQualityResult.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.collapsableGroupBox1.ResumeLayout(false);
            this.collapsableGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
