/*
 * Runs an exposure check for one wizard page. It triggers requests through hidden function-call
 * controls, takes configuration, image and line data back through three updateControls overloads,
 * and shows a line completeness score. The Refresh path is teach and trigger, then a 3000 ms
 * timer, then exposure refresh, flash time and line fetch. The Get Image path is trigger and image
 * request, then a 1000 ms timer after each image, then trigger and line fetch. Both paths end in
 * updateControls(LineMulti), which projects world points through a calibration matrix built from
 * the "Invisible" configuration, scores them and displays them.
 */
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI.ToolboxControls.enumType;
using LORVINOR.Products.Wizard;
using LORVINOR.Products.Wizard.Properties;
using LORVINOR.Products.Wizard.Templates;
using LORVINOR.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI
{
	/// <summary>
	/// Wizard page that runs the automatic exposure sequence, projects measured lines through the
	/// calibration matrix, and shows line completeness next to the exposure and object contrast
	/// settings.
	/// </summary>
	public class WPExposureTime : WPBaseXML
	{
		/// <summary>
		/// Shared by all instances of this page type; see createDiscriptionPage.
		/// </summary>
		private static WPDescription exposureDescriptionPage;

		/// <summary>
		/// Null until the page is first activated, and replaced with a new instance on every
		/// activation. updateControls(LineMulti) reads it and skips scoring while it is null.
		/// </summary>
		private LineCompletnessCalculator _lineCompletness;

		/// <summary>
		/// The single matrix for the page's lifetime, created in the constructor.
		/// extractCalibrationMatrix writes into it in place, extendWithImageLine reads it, and the
		/// same instance is handed to each new completeness calculator.
		/// </summary>
		private PFMatrix3x3 _threeDto2DMatrix;

        /// <summary>
        /// Owns the two timers created in the layout methods. It is released in Dispose.
        /// </summary>
        private IContainer components;

		/// <summary>
		/// Bold label placed directly on the page, outside the table layout, with an empty
		/// DefaultText.
		/// </summary>
		private OmniLabel omniLabel_Text;

		/// <summary>
		/// Target of TabControlFactory.DisplayLine, which receives this field by ref and so may
		/// replace the control the field points to.
		/// </summary>
		private PictureResultViewControl pictureResultViewControlExposureCheck;

		/// <summary>
		/// Its selected tab follows the collapsed state of collapsableGroupBox1 rather than user
		/// clicks on tabs.
		/// </summary>
		private TabcontrolAsPanelOrganisator tabcontrolLineQualityResult;

		/// <summary>
		/// Holds lblSuccess and is the tab selected while the settings box is collapsed, which is
		/// the state after every activation.
		/// </summary>
		private TabPage tabPage1;

		/// <summary>
		/// Holds lblNeedAdjustment and is selected while the settings box is expanded.
		/// </summary>
		private TabPage tabPage2;

		/// <summary>
		/// Holds lblUnsuccess.
		/// </summary>
		private TabPage tabPage3;

		/// <summary>
		/// Read-only text that loads its content from FilePath. The three result boxes differ only
		/// in that path source and their sizes.
		/// </summary>
		private OmniRichTextBox lblSuccess;

		private OmniRichTextBox lblNeedAdjustment;

		private OmniRichTextBox lblUnsuccess;

		/// <summary>
		/// Fixed result box that is never collapsible. It holds both action buttons, the
		/// completeness label and the quality bar.
		/// </summary>
		private OmniGroupBox omniGroupBox1;

		/// <summary>
		/// Disabled at the start of each refresh and re-enabled when lines arrive or when the page
		/// is activated.
		/// </summary>
		private OmniButton omniButton_Refresh;

		/// <summary>
		/// Read in AutoExpoRefreshTimer_Tick to derive the flash time. Its range is 0 to 100 in
		/// both layouts.
		/// </summary>
		private ControlSpinboxWizard controlAutoExposureTime;

		/// <summary>
		/// Its Enabled state is reset from controlUseManualExpos after every configuration update.
		/// </summary>
		private ControlSpinboxWizard controlExposureTime;

		/// <summary>
		/// Only its Value is read by this class, to enable or disable manual exposure entry.
		/// </summary>
		private ControlCheckbox controlUseManualExpos;

		/// <summary>
		/// Three columns and three rows that arrange the result tabs, the picture, the result box
		/// and the settings box.
		/// </summary>
		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Holds every hidden function-call control plus the flash time spinbox. It is never made
		/// visible by this class.
		/// </summary>
		private Panel PanelInvisibleControls;

		/// <summary>
		/// Never shown. Its value is computed from the auto exposure value and then pushed with
		/// UpdateValue.
		/// </summary>
		private ControlSpinboxWizard controlFlashTime;

		/// <summary>
		/// Called only from the Get Image button handler.
		/// </summary>
		private ControlFunctionCall controlGetImage;

		/// <summary>
		/// Called from both timer handlers, so each completed refresh and each received image ends
		/// in a line fetch.
		/// </summary>
		private ControlFunctionCall controlGetLine;

		private ControlFunctionCall controlTriggerLED;

		/// <summary>
		/// Called from the refresh click, the Get Image click and the image timer, so every line or
		/// image request is preceded by a trigger.
		/// </summary>
		private ControlFunctionCall controlTriggerLine;

		/// <summary>
		/// Called only at the start of a refresh, before the trigger.
		/// </summary>
		private ControlFunctionCall controlTeach;

		/// <summary>
		/// Collapsed on every activation. Its state picks the visible result tab through
		/// collapsableGroupBox1_CollapsedStateChanged.
		/// </summary>
		private CollapsableGroupBox collapsableGroupBox1;

		/// <summary>
		/// Its Visible state is copied to omniRichTextObjectContrast on each activation.
		/// </summary>
		private ControlSpinboxWizard controlObjectContrast;

		/// <summary>
		/// Caption next to the quality bar in the result box.
		/// </summary>
		private OmniLabel omniLabel1;

		/// <summary>
		/// Shown or hidden together with controlObjectContrast, but only at activation time.
		/// </summary>
		private OmniRichTextBox omniRichTextObjectContrast;

		/// <summary>
		/// Called exactly once per refresh, in the refresh timer tick.
		/// </summary>
		private ControlFunctionCall controlFunctionRefreshExpo;

		/// <summary>
		/// Used one-shot; its tick handler stops it before doing anything.
		/// </summary>
		private Timer AutoExpoRefreshTimer;

		/// <summary>
		/// Enabled when a refresh finishes, when lines arrive or when the image timer fires. It is
		/// disabled while a Get Image or first-step refresh is running.
		/// </summary>
		private OmniButton omniButtonGetImage;

		/// <summary>
		/// Used one-shot; its tick handler stops it before doing anything.
		/// </summary>
		private Timer GetImageTimer;



		/// <summary>
		/// Receives the completeness score in updateControls(LineMulti), on a 0 to 100 scale.
		/// </summary>
		protected ControlQualityBar omniColorBarGood;

		/// <summary>
		/// The description page is created once and cached in a static field. The parent passed on
		/// later calls is ignored, so every page gets the instance built with the first parent.
		/// </summary>
		public static WPDescription createDiscriptionPage(WizardFormBase parent)
		{
			// Only the first call builds the page, so the title, the " - " text and the image set
			// here are fixed for the whole process.
			if (WPExposureTime.exposureDescriptionPage == null)
			{
				// The object initializer sets Image right after construction, before the instance
				// is cached.
				WPExposureTime.exposureDescriptionPage = new WPDescription(parent, WizardPageType.WPT_Description, "Automated adjustment of exposure time", " - ")
				{
					Image = Resources.smartRunnerWithObject
				};
			}
			// Callers always receive the same instance, including callers that passed a different
			// parent.
			return WPExposureTime.exposureDescriptionPage;
		}

		/// <summary>
		/// One of two layouts is built. They create the same controls with the same tags and
		/// handlers, and differ only in sizes and positions. Every other step in this constructor
		/// relies on those controls existing.
		/// </summary>
		public WPExposureTime(WizardFormBase parent) : base(parent, WizardPageType.WPT_Description)
		{
            // Decides between the 960 x 552 layout and the 1280 x 679 layout. The size passed to
            // DiscoverPagePanelSize below depends on this choice.
            if (_isWin7)
            {
                InitialComponetesWin7();
            }
            else
            {
                this.InitializeComponent();
            }
            base.Size = base.Size;
			// The page size is reported only after the chosen layout has set it.
			base.ParentWizardForm.DiscoverPagePanelSize(base.Size);
			// Starts empty of calibration values. It is filled through
			// updateControls(IConfiguration) when the "Invisible" configuration arrives.
			this._threeDto2DMatrix = new PFMatrix3x3();
			// Runs after both the layout and the matrix exist, because it touches a control
			// created by the layout.
			this.setupControls();
			// Must run after the layout methods, so the control table includes every control they
			// add.
			base.createOmniControlHashTable(base.Controls);
			// Forces the first result tab once setup is complete, matching the collapsed state
			// that activation later sets.
			this.tabcontrolLineQualityResult.SelectedIndex = 0;
		}

		private void setupControls()
		{
			// Both layout methods already set this to false. Repeating it here keeps the result
			// overlay hidden whichever layout ran.
			this.pictureResultViewControlExposureCheck.ResultVisible = false;
		}

		/// <summary>
		/// Wired inside both layout methods, so it exists for either layout.
		/// </summary>
		private void WPExposureTime_WizardPageActivated(object sender, WizardPageActivateArgs e)
		{
			// Every activation starts with the settings box folded, whatever the user left it at
			// last time.
			this.collapsableGroupBox1.Collapsed = true;
			// Unblocks a Refresh that never received lines. On the first step the refresh call
			// below disables it again at once.
			this.omniButton_Refresh.Enabled = true;
			// Called directly so the tab selection follows the collapsed state set just above,
			// without depending on CollapsedStateChanged firing.
			this.collapsableGroupBox1_CollapsedStateChanged(sender, e);
			// Copied once per activation, so a later visibility change of the spinbox is not
			// followed until the next activation.
			this.omniRichTextObjectContrast.Visible = this.controlObjectContrast.Visible;
			// On the first step only, the Next button is hidden and a refresh starts
			// automatically. Next is shown again in AutoExpoRefreshTimer_Tick.
			if (e.StepType == WizardStepType.Step_First)
			{
				// Blocks Get Image while the automatic refresh runs. AutoExpoRefreshTimer_Tick
				// enables it again.
				this.omniButtonGetImage.Enabled = false;
				// The wizard hides Next only on the first step. Later steps keep whatever Next
				// state they had.
				base.ButtonStateNext = WizardButtonState.Hide;
				// The activation arguments are passed on as the click's EventArgs. The handler
				// does not read them.
				this.omniButton_Refresh_Click(sender, e);
			}
			// A new calculator is created on every activation, after the refresh has been started.
			// It is given the page's single matrix instance, the one the calibration sliders write
			// into.
			this._lineCompletness = new LineCompletnessCalculator(this._threeDto2DMatrix);
		}

		/// <summary>
		/// Starts the refresh sequence: teach, trigger a line, then wait for AutoExpoRefreshTimer.
		/// Both buttons stay disabled until a result comes back. The Refresh button is re-enabled
		/// only when lines arrive in updateControls(LineMulti) or when the page is activated again.
		/// If no lines arrive, it stays disabled until then.
		/// </summary>
		private void omniButton_Refresh_Click(object sender, EventArgs e)
		{
			// Prevents a second refresh through the button while the 3000 ms wait is pending.
			this.omniButton_Refresh.Enabled = false;
			// Keeps the Get Image path from starting its own trigger and fetch during the refresh.
			this.omniButtonGetImage.Enabled = false;
			// Teach is requested before the trigger, and both calls happen before the timer
			// starts.
			this.controlTeach.UpdateValue();
			this.controlTriggerLine.UpdateValue();
			// The remaining steps run in AutoExpoRefreshTimer_Tick after the 3000 ms interval set
			// in the layout.
			this.AutoExpoRefreshTimer.Start();
		}

		/// <summary>
		/// Maps the nine calibration slider ids onto the 3x3 matrix, with the first index running
		/// fastest. 0x7B0001 to 0x7B0003 fill [0..2, 0], 0x7B0004 to 0x7B0006 fill [0..2, 1], and
		/// 0x7B0007 to 0x7B0009 fill [0..2, 2]. Elements that are not sliders, and slider ids
		/// outside this set, are ignored. Entries whose id never arrives keep the value they had.
		/// </summary>
		private void extractCalibrationMatrix(IElement el)
		{
			// The as cast yields null for any element that is not an ElementSlider, so such
			// elements fall through without effect.
			ElementSlider elementSlider = el as ElementSlider;
			if (elementSlider != null)
			{
				string id = elementSlider.Id;
				// The string switch compares ids exactly and case-sensitively, so "0x7b0001" in
				// lower case would match no case.
				switch (id)
				{
				// Worked example: "0x7B0006" is the sixth id, index 5, giving first index 5 % 3 =
				// 2 and second index 5 / 3 = 1, so it writes [2, 1] as the case below shows.
				case "0x7B0001":
					// A repeated id in one configuration overwrites the entry, so the last
					// occurrence in ElementList wins.
					this._threeDto2DMatrix[0, 0] = elementSlider.Value;
					break;
				case "0x7B0002":
					this._threeDto2DMatrix[1, 0] = elementSlider.Value;
					break;
				case "0x7B0003":
					this._threeDto2DMatrix[2, 0] = elementSlider.Value;
					break;
				case "0x7B0004":
					this._threeDto2DMatrix[0, 1] = elementSlider.Value;
					break;
				case "0x7B0005":
					this._threeDto2DMatrix[1, 1] = elementSlider.Value;
					break;
				case "0x7B0006":
					this._threeDto2DMatrix[2, 1] = elementSlider.Value;
					break;
				case "0x7B0007":
					this._threeDto2DMatrix[0, 2] = elementSlider.Value;
					break;
				case "0x7B0008":
					this._threeDto2DMatrix[1, 2] = elementSlider.Value;
					break;
				// Each matched case writes exactly one matrix entry and leaves the other eight as
				// they were.
				case "0x7B0009":
					this._threeDto2DMatrix[2, 2] = elementSlider.Value;
					break;
				}
			}
		}

		/// <summary>
		/// The base update runs first, so the checkbox value read here is the one just applied.
		/// Manual exposure entry is enabled only while that checkbox is set. Only the configuration
		/// with id "Invisible" is scanned for calibration values.
		/// </summary>
		public override void updateControls(IConfiguration settingConfiguration)
		{
			// Whatever the base update applies to the page's controls happens before the two steps
			// below read them.
			base.updateControls(settingConfiguration);
			// Runs for every configuration id, not only for the one that carries the checkbox.
			this.controlExposureTime.Enabled = this.controlUseManualExpos.Value;
			// Exact string comparison, so any other id, including a different casing of
			// "Invisible", skips the matrix scan.
			if (settingConfiguration.Id == "Invisible")
			{
				// Elements are visited in list order, which decides the winner when one id appears
				// twice.
				foreach (IElement current in settingConfiguration.ElementList)
				{
					// Non-slider elements and unknown ids are ignored inside the call, so the
					// whole list can be passed unfiltered.
					this.extractCalibrationMatrix(current);
				}
			}
		}

		/// <summary>
		/// Each received image starts a one-second wait, after which a new line is triggered and
		/// fetched.
		/// </summary>
		public override void updateControls(Bitmap image)
		{
			// The base overload handles the image before the follow-up line fetch is scheduled.
			base.updateControls(image);
			// Starting a running Windows Forms timer leaves it enabled without restarting its
			// countdown, so two images within one second lead to a single tick.
			this.GetImageTimer.Start();
		}

		/// <summary>
		/// Builds a new LineMulti and leaves the input untouched. Each point keeps its world
		/// coordinate, but the X and Y of its image coordinate are exchanged, for example (120, 45)
		/// becomes (45, 120). Every copied point is marked valid regardless of the source point.
		/// </summary>
		private LineMulti swapLine(LineMulti lines)
		{
			// A new container is built, so the projected object passed in keeps its unswapped
			// image coordinates.
			LineMulti lineMulti = new LineMulti();
			// Lines are copied in their original order. An empty LineMulti yields an empty
			// LineMulti.
			for (int i = 0; i < lines.Lines.Count; i++)
			{
				LineSingle lineSingle = new LineSingle();
				// Each copied line gets its own new list, so adding points here never touches the
				// source line's list.
				lineSingle.Points = new List<Coordinate>();
				foreach (Coordinate current in lines.Lines[i].Points)
				{
					// Read once and used for the new Y below. The new X reads the source point
					// again.
					Point2D iCoords = current.ImageCoordinate;
					// The world coordinate is passed to the new Coordinate unchanged. Only the
					// image coordinate is rebuilt.
					Coordinate item = new Coordinate(new Point2D(iCoords.Y, current.ImageCoordinate.X), current.WorldCoordinate)
					{
						Valid = true
					};
					// Points keep their source order, so a line with no points becomes a line with
					// no points.
					lineSingle.Points.Add(item);
				}
				// The new line object carries only Points. No other property of the source line is
				// copied.
				lineMulti.Lines.Add(lineSingle);
			}
			return lineMulti;
		}

		/// <summary>
		/// Works in place on the passed object and returns that same instance. Every point's image
		/// coordinate is overwritten with the calibration matrix applied to its world coordinate,
		/// so any image coordinate already on the point is lost. The points keep their validity: the
		/// same line goes to every page, whose diagrams show the points the sensor did not see.
		/// </summary>
		private LineMulti extendWithImageLine(LineMulti lines)
		{
			// Iterates by index over the lines, but uses foreach over the points because only
			// point properties change, not the lists.
			for (int i = 0; i < lines.Lines.Count; i++)
			{
				foreach (Coordinate current in lines.Lines[i].Points)
				{
					// The world coordinate is wrapped in a 3 x 1 vector and multiplied by the
					// calibration matrix. Entries that no slider has set yet keep their starting
					// values.
					PFVector3x1 pFVector3x = this._threeDto2DMatrix.Multiply<PFVector3x1>(new PFVector3x1(current.WorldCoordinate));
					// Only the X and Y exposed by Point2D of the product are stored. The point
					// object itself is modified, so the caller's LineMulti sees the new values.
					current.ImageCoordinate = new Point2D(pFVector3x.Point2D.X, (double)pFVector3x.Point2D.Y);
				}
			}
			return lines;
		}

		/// <summary>
		/// Order matters here: the image coordinates are projected from world coordinates first,
		/// the completeness score is computed on those projected points, and only then are X and Y
		/// swapped for display. Swapping before scoring would hand the calculator transposed
		/// coordinates. The score is skipped while no calculator exists, which is the case until
		/// the page has been activated once.
		/// </summary>
		public override void updateControls(LineMulti lines)
		{
			// A fresh diagram control is made on every call and passed by ref. The page keeps no
			// reference to it after DisplayLine returns.
			DiagramViewControl diagramViewControl = new DiagramViewControl();
			// The return value is the same object, so reassigning changes nothing except
			// readability of the flow.
			lines = this.extendWithImageLine(lines);
			if (this._lineCompletness != null)
			{
				// Skipped before the first activation, which leaves the bar at its previous value.
				this.omniColorBarGood.Value = this._lineCompletness.calculateLineQuality(lines);
			}
			// From here on lines refers to the swapped copy. The projected original is used only
			// for the score above.
			lines = this.swapLine(lines);
			// Both arguments are ref, so DisplayLine may replace the picture control held in the
			// field.
			TabControlFactory.DisplayLine(lines, ref this.pictureResultViewControlExposureCheck, ref diagramViewControl);
			// Lines arriving ends any running Get Image or refresh cycle, so both buttons are
			// released.
			this.omniButtonGetImage.Enabled = true;
			// Besides activation, this is the only place the Refresh button is enabled again.
			this.omniButton_Refresh.Enabled = true;
		}

		/// <summary>
		/// Collapsed shows tab 0 and expanded shows tab 1. Tab 2 is never selected by this page.
		/// </summary>
		private void collapsableGroupBox1_CollapsedStateChanged(object sender, EventArgs e)
		{
			// Also called directly from the activation handler with the activation arguments,
			// which this method does not read.
			if (this.collapsableGroupBox1.Collapsed)
			{
				this.tabcontrolLineQualityResult.SelectedIndex = 0;
			}
			else
			{
				this.tabcontrolLineQualityResult.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// The wizard receives a temporary button that exists only to carry this Text, trailing
		/// space included.
		/// </summary>
		private void omniLabelInfoObjectContra_Click(object sender, EventArgs e)
		{
			OmniButton button = new OmniButton
			{
				Text = "Objectcontrast "
			};
			base.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(base.PageIndex, button));
		}

		/// <summary>
		/// Triggers a line, then requests an image. The button stays disabled until an image
		/// arrives in updateControls(Bitmap) and GetImageTimer re-enables it. If no image comes
		/// back, it remains disabled.
		/// </summary>
		private void omniButtonGetImage_Click(object sender, EventArgs e)
		{
			// The trigger is requested before the button is disabled and before the image request.
			this.controlTriggerLine.UpdateValue();
			this.omniButtonGetImage.Enabled = false;
			// The image arrives through updateControls(Bitmap), which starts GetImageTimer to
			// fetch lines.
			this.controlGetImage.UpdateValue();
		}

		/// <summary>
		/// One-shot: the timer is stopped first, so this runs once per refresh request. It runs
		/// 3000 ms after the teach and trigger calls. The exposure refresh is requested, then the
		/// flash time is written, then lines are fetched. The Next button only becomes visible
		/// again here.
		/// </summary>
		private void AutoExpoRefreshTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes a single tick per Start, so the steps below are not repeated
			// every 3000 ms.
			this.AutoExpoRefreshTimer.Stop();
			// The exposure refresh is requested before the auto exposure value is read below.
			this.controlFunctionRefreshExpo.UpdateValue();
			// The flash time is the auto exposure value divided by 10, with the fraction dropped
			// by the int cast. For example 57 gives 5 and 9 gives 0. With the auto exposure
			// spinbox limited to 0..100, the result stays within 0..10, inside the flash spinbox
			// range of 0..100.
			this.controlFlashTime.Value = (decimal)((int)(this.controlAutoExposureTime.Value / 10m));
			// Called after the value is assigned, so the call sees the newly derived flash time.
			this.controlFlashTime.UpdateValue();
			// Fetching lines last means the projected and scored result reflects the flash time
			// just written.
			this.controlGetLine.UpdateValue();
			// Get Image becomes available here, before lines arrive. Refresh stays disabled until
			// updateControls(LineMulti) runs.
			this.omniButtonGetImage.Enabled = true;
			// Reverses the hide done on the first step. On later steps this shows Next even if it
			// had been hidden some other way.
			base.ButtonStateNext = WizardButtonState.Show;
			// The wizard form reads the changed button state only when it is told to update.
			base.ParentWizardForm.UpdateWizardForm(this);
		}

		/// <summary>
		/// One-shot, like the refresh timer. Lines fetched here arrive through
		/// updateControls(LineMulti).
		/// </summary>
		private void GetImageTimer_Tick(object sender, EventArgs e)
		{
			// Stopped before anything else, so each received image leads to one trigger and fetch.
			this.GetImageTimer.Stop();
			// A new trigger is requested before fetching, so the fetched lines come from this
			// trigger and not from the image request.
			this.controlTriggerLine.UpdateValue();
			this.controlGetLine.UpdateValue();
			// Re-enables the button even if no lines arrive afterwards.
			this.omniButtonGetImage.Enabled = true;
		}

        /// <summary>
        /// Alternate layout with a smaller page (960 x 552) and AutoScaleDimensions of 6 x 13.
        /// Control names, tags, timer intervals and event wiring must stay identical to
        /// InitializeComponent, because the rest of the class uses the same fields either way.
        /// </summary>
        private void InitialComponetesWin7() 
        {
            // Created before the timers, because each timer is constructed with this container as
            // its owner and is disposed through it.
            this.components = new Container();
            // A new System.Drawing matrix starts as the identity transform.
            Matrix transformationMatrix = new Matrix();
            this.AutoExpoRefreshTimer = new Timer(this.components);
            this.GetImageTimer = new Timer(this.components);
            this.PanelInvisibleControls = new Panel();
            this.controlFunctionRefreshExpo = new ControlFunctionCall();
            this.controlTeach = new ControlFunctionCall();
            this.controlFlashTime = new ControlSpinboxWizard();
            this.controlGetImage = new ControlFunctionCall();
            this.controlGetLine = new ControlFunctionCall();
            this.controlTriggerLED = new ControlFunctionCall();
            this.controlTriggerLine = new ControlFunctionCall();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tabcontrolLineQualityResult = new TabcontrolAsPanelOrganisator();
            this.tabPage1 = new TabPage();
            this.lblSuccess = new OmniRichTextBox();
            this.tabPage2 = new TabPage();
            this.lblNeedAdjustment = new OmniRichTextBox();
            this.tabPage3 = new TabPage();
            this.lblUnsuccess = new OmniRichTextBox();
            this.pictureResultViewControlExposureCheck = new PictureResultViewControl();
            this.omniGroupBox1 = new OmniGroupBox();
            this.omniButtonGetImage = new OmniButton();
            this.omniLabel1 = new OmniLabel();
            this.omniButton_Refresh = new OmniButton();
            this.omniColorBarGood = new ControlQualityBar();
            this.collapsableGroupBox1 = new CollapsableGroupBox();
            this.omniRichTextObjectContrast = new OmniRichTextBox();
            this.controlObjectContrast = new ControlSpinboxWizard();
            this.controlUseManualExpos = new ControlCheckbox();
            this.controlExposureTime = new ControlSpinboxWizard();
            this.controlAutoExposureTime = new ControlSpinboxWizard();
            this.omniLabel_Text = new OmniLabel();
            // Layout is suspended on every container before properties are set and resumed at the
            // end, so the page lays out once instead of after each change.
            this.PanelInvisibleControls.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabcontrolLineQualityResult.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.omniGroupBox1.SuspendLayout();
            this.collapsableGroupBox1.SuspendLayout();
            base.SuspendLayout();
            // The delay between the teach and trigger calls and the exposure read-back.
            this.AutoExpoRefreshTimer.Interval = 3000;
            // Windows Forms timer intervals are in milliseconds, so the refresh steps run three
            // seconds after the teach and trigger calls.
            this.AutoExpoRefreshTimer.Tick += new EventHandler(this.AutoExpoRefreshTimer_Tick);
            // The delay between receiving an image and fetching lines.
            this.GetImageTimer.Interval = 1000;
            // The tick runs on the UI thread, so the handler can touch controls directly.
            this.GetImageTimer.Tick += new EventHandler(this.GetImageTimer_Tick);
            // These function-call controls sit in a panel that is never shown. They are driven
            // only from code through UpdateValue.
            this.PanelInvisibleControls.Controls.Add(this.controlFunctionRefreshExpo);
            this.PanelInvisibleControls.Controls.Add(this.controlTeach);
            this.PanelInvisibleControls.Controls.Add(this.controlFlashTime);
            this.PanelInvisibleControls.Controls.Add(this.controlGetImage);
            this.PanelInvisibleControls.Controls.Add(this.controlGetLine);
            this.PanelInvisibleControls.Controls.Add(this.controlTriggerLED);
            this.PanelInvisibleControls.Controls.Add(this.controlTriggerLine);
            this.PanelInvisibleControls.Location = new Point(2, 499);
            this.PanelInvisibleControls.Margin = new Padding(2);
            this.PanelInvisibleControls.Name = "PanelInvisibleControls";
            this.PanelInvisibleControls.Size = new Size(944, 52);
            this.PanelInvisibleControls.TabIndex = 19;
            // Hiding the panel hides every control inside it, so none of the function-call
            // controls are ever visible.
            this.PanelInvisibleControls.Visible = false;
            this.controlFunctionRefreshExpo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.controlFunctionRefreshExpo.Hit = true;
            this.controlFunctionRefreshExpo.Location = new Point(584, 20);
            this.controlFunctionRefreshExpo.Margin = new Padding(0, 3, 0, 3);
            this.controlFunctionRefreshExpo.MinimumSize = new Size(71, 26);
            this.controlFunctionRefreshExpo.Model = null;
            this.controlFunctionRefreshExpo.Name = "controlFunctionRefreshExpo";
            this.controlFunctionRefreshExpo.Size = new Size(71, 30);
            this.controlFunctionRefreshExpo.TabIndex = 6;
            // This control and controlGetImage and controlGetLine use word tags, while the others
            // use hex-style tags. Both layouts use identical tag strings.
            this.controlFunctionRefreshExpo.Tag = "RefreshExposure";
            this.controlFunctionRefreshExpo.Value = "";
            this.controlTeach.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.controlTeach.Hit = true;
            this.controlTeach.Location = new Point(464, 20);
            this.controlTeach.Margin = new Padding(0, 3, 0, 3);
            this.controlTeach.MinimumSize = new Size(71, 26);
            this.controlTeach.Model = null;
            this.controlTeach.Name = "controlTeach";
            this.controlTeach.Size = new Size(71, 30);
            this.controlTeach.TabIndex = 5;
            this.controlTeach.Tag = "0x6D0001";
            this.controlTeach.Value = "";
            this.controlFlashTime.DecimalPlaces = 0;
            this.controlFlashTime.Hit = true;
            this.controlFlashTime.Location = new Point(741, 20);
            this.controlFlashTime.Margin = new Padding(0, 3, 3, 3);
            // The decimal int array is low, middle and high bits plus a flags word. { 100, 0, 0, 0
            // } is 100 with scale 0 and positive sign.
            this.controlFlashTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlFlashTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlFlashTime.MinimumSize = new Size(200, 29);
            this.controlFlashTime.Model = null;
            this.controlFlashTime.Name = "controlFlashTime";
            this.controlFlashTime.Size = new Size(200, 29);
            // Step 1 with zero decimal places restricts the flash time to whole numbers.
            this.controlFlashTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlFlashTime.TabIndex = 4;
            this.controlFlashTime.Tag = "0x100001";
            this.controlFlashTime.Unit = "unit";
            // Starts at 0 until the first refresh tick writes the derived flash time.
            this.controlFlashTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlGetImage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.controlGetImage.Hit = true;
            this.controlGetImage.Location = new Point(364, 20);
            this.controlGetImage.Margin = new Padding(0, 3, 0, 3);
            this.controlGetImage.MinimumSize = new Size(71, 26);
            this.controlGetImage.Model = null;
            this.controlGetImage.Name = "controlGetImage";
            this.controlGetImage.Size = new Size(71, 30);
            this.controlGetImage.TabIndex = 3;
            this.controlGetImage.Tag = "GetImage";
            this.controlGetImage.Value = null;
            this.controlGetLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.controlGetLine.Hit = true;
            this.controlGetLine.Location = new Point(245, 20);
            this.controlGetLine.Margin = new Padding(0, 3, 0, 3);
            this.controlGetLine.MinimumSize = new Size(71, 26);
            this.controlGetLine.Model = null;
            this.controlGetLine.Name = "controlGetLine";
            this.controlGetLine.Size = new Size(71, 30);
            this.controlGetLine.TabIndex = 2;
            this.controlGetLine.Tag = "GetLines";
            this.controlGetLine.Value = null;
            this.controlTriggerLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.controlTriggerLED.Hit = true;
            this.controlTriggerLED.Location = new Point(128, 20);
            this.controlTriggerLED.Margin = new Padding(0, 3, 0, 3);
            this.controlTriggerLED.MinimumSize = new Size(71, 26);
            this.controlTriggerLED.Model = null;
            this.controlTriggerLED.Name = "controlTriggerLED";
            this.controlTriggerLED.Size = new Size(71, 30);
            this.controlTriggerLED.TabIndex = 1;
            this.controlTriggerLED.Tag = "0x640002";
            this.controlTriggerLED.Value = null;
            this.controlTriggerLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.controlTriggerLine.Hit = true;
            this.controlTriggerLine.Location = new Point(20, 20);
            this.controlTriggerLine.Margin = new Padding(0, 3, 0, 3);
            this.controlTriggerLine.MinimumSize = new Size(71, 26);
            this.controlTriggerLine.Model = null;
            this.controlTriggerLine.Name = "controlTriggerLine";
            this.controlTriggerLine.Size = new Size(71, 30);
            this.controlTriggerLine.TabIndex = 0;
            this.controlTriggerLine.Tag = "0x640001";
            this.controlTriggerLine.Value = null;
            // Anchored on all four sides so the table grows and shrinks with the page.
            this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel1.ColumnCount = 3;
            // Column widths are 33% text, 2% gap and 65% picture and controls.
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65f));
            // Arguments are column then row, so the result tabs sit in column 0 and the right-hand
            // controls in column 2. Column 1 stays empty as a gap.
            this.tableLayoutPanel1.Controls.Add(this.tabcontrolLineQualityResult, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureResultViewControlExposureCheck, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.collapsableGroupBox1, 2, 2);
            this.tableLayoutPanel1.Location = new Point(6, 2);
            this.tableLayoutPanel1.Margin = new Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            // The picture row takes all space left over. The two autosized rows below hold the
            // result and settings boxes.
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            // Sized for the 960 x 552 page. InitializeComponent uses 1253 x 586 for the larger
            // one.
            this.tableLayoutPanel1.Size = new Size(940, 476);
            this.tableLayoutPanel1.TabIndex = 18;
            this.tableLayoutPanel1.Tag = "";
            this.tabcontrolLineQualityResult.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage1);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage2);
            this.tabcontrolLineQualityResult.Controls.Add(this.tabPage3);
            this.tabcontrolLineQualityResult.Location = new Point(2, 2);
            this.tabcontrolLineQualityResult.Margin = new Padding(2);
            this.tabcontrolLineQualityResult.Name = "tabcontrolLineQualityResult";
            // The result tabs span all three rows on the left. The picture, the result box and the
            // settings box stack in the right column.
            this.tableLayoutPanel1.SetRowSpan(this.tabcontrolLineQualityResult, 3);
            this.tabcontrolLineQualityResult.SelectedIndex = 0;
            // The tab control is kept out of the tab order by TabStop below.
            this.tabcontrolLineQualityResult.Size = new Size(306, 472);
            this.tabcontrolLineQualityResult.TabIndex = 15;
            this.tabcontrolLineQualityResult.TabStop = false;
            this.tabPage1.Controls.Add(this.lblSuccess);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Margin = new Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(2);
            this.tabPage1.Size = new Size(298, 446);
            this.tabPage1.TabIndex = 0;
            // Tab captions are fixed strings here. The code selects tabs by index, not by caption.
            this.tabPage1.Text = "Successfull";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.lblSuccess.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblSuccess.BackColor = SystemColors.Window;
            this.lblSuccess.BorderStyle = BorderStyle.None;
            this.lblSuccess.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
            this.lblSuccess.Font = new Font("Arial", 12f);
            this.lblSuccess.Location = new Point(2, 2);
            this.lblSuccess.Margin = new Padding(2);
            this.lblSuccess.Name = "lblSuccess";
            // All three result boxes are read-only, so the user cannot edit the loaded text.
            this.lblSuccess.ReadOnly = true;
            this.lblSuccess.Size = new Size(301, 445);
            this.lblSuccess.TabIndex = 0;
            this.tabPage2.Controls.Add(this.lblNeedAdjustment);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Margin = new Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(2);
            this.tabPage2.Size = new Size(298, 446);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "NeedAdjustment";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.lblNeedAdjustment.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblNeedAdjustment.BackColor = SystemColors.Window;
            this.lblNeedAdjustment.BorderStyle = BorderStyle.None;
            this.lblNeedAdjustment.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
            this.lblNeedAdjustment.Font = new Font("Arial", 12f);
            this.lblNeedAdjustment.Location = new Point(2, 5);
            this.lblNeedAdjustment.Margin = new Padding(2);
            this.lblNeedAdjustment.Name = "lblNeedAdjustment";
            this.lblNeedAdjustment.ReadOnly = true;
            this.lblNeedAdjustment.Size = new Size(298, 410);
            this.lblNeedAdjustment.TabIndex = 0;
            this.tabPage3.Controls.Add(this.lblUnsuccess);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Margin = new Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(2);
            this.tabPage3.Size = new Size(298, 446);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Unsuccess";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.lblUnsuccess.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblUnsuccess.BackColor = SystemColors.Window;
            this.lblUnsuccess.BorderStyle = BorderStyle.None;
            this.lblUnsuccess.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
            this.lblUnsuccess.Font = new Font("Arial", 12f);
            this.lblUnsuccess.Location = new Point(4, 5);
            this.lblUnsuccess.Margin = new Padding(2);
            this.lblUnsuccess.Name = "lblUnsuccess";
            this.lblUnsuccess.ReadOnly = true;
            this.lblUnsuccess.Size = new Size(298, 414);
            this.lblUnsuccess.TabIndex = 0;
            this.pictureResultViewControlExposureCheck.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.pictureResultViewControlExposureCheck.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pictureResultViewControlExposureCheck.Image = null;
            // Frame counters start at 0 as unsigned values.
            this.pictureResultViewControlExposureCheck.ImageFrameCounter = 0u;
            this.pictureResultViewControlExposureCheck.ImageRangeWidth = 113;
            this.pictureResultViewControlExposureCheck.ImageType = 0;
            this.pictureResultViewControlExposureCheck.ImageVisible = true;
            this.pictureResultViewControlExposureCheck.Location = new Point(330, 2);
            this.pictureResultViewControlExposureCheck.Margin = new Padding(2);
            this.pictureResultViewControlExposureCheck.Name = "pictureResultViewControlExposureCheck";
            this.pictureResultViewControlExposureCheck.OriginalImage = null;
            this.pictureResultViewControlExposureCheck.RawImageData = null;
            this.pictureResultViewControlExposureCheck.ResultFrameCounter = 0u;
            // Set here and again in setupControls after the layout runs.
            this.pictureResultViewControlExposureCheck.ResultVisible = false;
            this.pictureResultViewControlExposureCheck.SaveImageChecked = false;
            this.pictureResultViewControlExposureCheck.SelectVisible = false;
            this.pictureResultViewControlExposureCheck.ShapeFrameCounter = 0u;
            this.pictureResultViewControlExposureCheck.Size = new Size(608, 286);
            this.pictureResultViewControlExposureCheck.TabIndex = 14;
            // The view's transformation is a fresh identity System.Drawing matrix. It is separate
            // from the calibration matrix used for projecting world coordinates.
            this.pictureResultViewControlExposureCheck.TransformationMatrix = transformationMatrix;
            this.omniGroupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.omniGroupBox1.AutoHide = false;
            this.omniGroupBox1.BackColor = Color.White;
            this.omniGroupBox1.BorderColor = Color.LightGray;
            this.omniGroupBox1.BorderVisible = true;
            this.omniGroupBox1.CaptionHeight = 16;
            this.omniGroupBox1.CaptionTextAlignment = ContentAlignment.MiddleLeft;
            this.omniGroupBox1.CaptionTextColor = Color.White;
            // With isCollapsable false below, this box stays expanded regardless of user clicks.
            this.omniGroupBox1.Collapsed = false;
            this.omniGroupBox1.Controls.Add(this.omniButtonGetImage);
            this.omniGroupBox1.Controls.Add(this.omniLabel1);
            this.omniGroupBox1.Controls.Add(this.omniButton_Refresh);
            this.omniGroupBox1.Controls.Add(this.omniColorBarGood);
            this.omniGroupBox1.DefaultText = "belichtungszeitergebnis";
            this.omniGroupBox1.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.omniGroupBox1.ForeColor = Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = Color.DodgerBlue;
            this.omniGroupBox1.isCollapsable = false;
            this.omniGroupBox1.Location = new Point(330, 292);
            this.omniGroupBox1.Margin = new Padding(2);
            this.omniGroupBox1.Name = "omniGroupBox1";
            // Sits in the autosized middle row under the picture.
            this.omniGroupBox1.Size = new Size(608, 78);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 16;
            this.omniGroupBox1.Text = "Belichtungszeitergebnis";
            this.omniGroupBox1.TimeToAutoHide = 0;
            this.omniButtonGetImage.AdjustImageLocation = new Point(0, 0);
            this.omniButtonGetImage.BtnShape = BtnShape.Rectangle;
            this.omniButtonGetImage.BtnStyle = XPStyle.Default;
            this.omniButtonGetImage.DefaultText = "bild_aufnehmen";
            this.omniButtonGetImage.HelpText = null;
            this.omniButtonGetImage.IsCancelButton = false;
            this.omniButtonGetImage.Location = new Point(144, 26);
            this.omniButtonGetImage.Margin = new Padding(2);
            this.omniButtonGetImage.Name = "omniButtonGetImage";
            this.omniButtonGetImage.Size = new Size(83, 37);
            this.omniButtonGetImage.TabIndex = 39;
            this.omniButtonGetImage.Text = "Bild aufnehmen";
            this.omniButtonGetImage.UseVisualStyleBackColor = true;
            this.omniButtonGetImage.Value = null;
            // Get Image is wired here and in InitializeComponent. Forgetting one layout would
            // leave that button dead for it.
            this.omniButtonGetImage.Click += new EventHandler(this.omniButtonGetImage_Click);
            this.omniLabel1.AutoEllipsis = true;
            this.omniLabel1.AutoSize = true;
            this.omniLabel1.DefaultText = null;
            this.omniLabel1.Font = new Font("Arial", 10.2f);
            this.omniLabel1.Location = new Point(303, 47);
            this.omniLabel1.Margin = new Padding(2, 0, 2, 0);
            this.omniLabel1.Name = "omniLabel1";
            this.omniLabel1.Size = new Size(126, 16);
            this.omniLabel1.TabIndex = 38;
            this.omniLabel1.Text = "Line completeness";
            this.omniButton_Refresh.AdjustImageLocation = new Point(0, 0);
            this.omniButton_Refresh.BtnShape = BtnShape.Rectangle;
            this.omniButton_Refresh.BtnStyle = XPStyle.Default;
            this.omniButton_Refresh.DefaultText = "aktualisieren";
            this.omniButton_Refresh.HelpText = null;
            this.omniButton_Refresh.IsCancelButton = false;
            this.omniButton_Refresh.Location = new Point(5, 26);
            this.omniButton_Refresh.Name = "omniButton_Refresh";
            this.omniButton_Refresh.Size = new Size(95, 37);
            this.omniButton_Refresh.TabIndex = 25;
            this.omniButton_Refresh.Tag = "";
            this.omniButton_Refresh.Text = "Aktualisieren";
            this.omniButton_Refresh.UseVisualStyleBackColor = true;
            this.omniButton_Refresh.Value = null;
            // Refresh is wired the same way in both layouts.
            this.omniButton_Refresh.Click += new EventHandler(this.omniButton_Refresh_Click);
            this.omniColorBarGood.BackColor = SystemColors.Window;
            this.omniColorBarGood.BackgroundImageLayout = ImageLayout.None;
            this.omniColorBarGood.Font = new Font("Arial Narrow", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.omniColorBarGood.Hit = true;
            this.omniColorBarGood.Location = new Point(449, 14);
            this.omniColorBarGood.Margin = new Padding(3, 2, 3, 2);
            // The bar accepts 0 to 100 in both layouts, the scale the completeness score is
            // written on.
            this.omniColorBarGood.Max = 100;
            this.omniColorBarGood.Min = 0;
            this.omniColorBarGood.Model = null;
            this.omniColorBarGood.Name = "omniColorBarGood";
            this.omniColorBarGood.Size = new Size(156, 70);
            this.omniColorBarGood.TabIndex = 36;
            // Shows 0 until the first lines are scored.
            this.omniColorBarGood.Value = 0;
            // Anchored only left and right, so it stretches sideways but keeps its height in the
            // autosized bottom row.
            this.collapsableGroupBox1.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.collapsableGroupBox1.AutoHide = false;
            this.collapsableGroupBox1.BackColor = SystemColors.Window;
            this.collapsableGroupBox1.BorderColor = Color.Silver;
            this.collapsableGroupBox1.BorderVisible = true;
            this.collapsableGroupBox1.CaptionHeight = 21;
            this.collapsableGroupBox1.CaptionTextAlignment = ContentAlignment.MiddleLeft;
            this.collapsableGroupBox1.CaptionTextColor = Color.White;
            // Starts expanded at construction. The activation handler collapses it each time the
            // page is shown.
            this.collapsableGroupBox1.Collapsed = false;
            this.collapsableGroupBox1.Controls.Add(this.omniRichTextObjectContrast);
            this.collapsableGroupBox1.Controls.Add(this.controlObjectContrast);
            this.collapsableGroupBox1.Controls.Add(this.controlUseManualExpos);
            this.collapsableGroupBox1.Controls.Add(this.controlExposureTime);
            this.collapsableGroupBox1.Controls.Add(this.controlAutoExposureTime);
            this.collapsableGroupBox1.DefaultText = "beleuchtung_einstellen";
            this.collapsableGroupBox1.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.collapsableGroupBox1.HighlightCaptionTextColor = Color.DodgerBlue;
            // Collapsing is allowed for this box only. Each change raises CollapsedStateChanged,
            // which switches the result tab.
            this.collapsableGroupBox1.isCollapsable = true;
            this.collapsableGroupBox1.Location = new Point(330, 374);
            this.collapsableGroupBox1.Margin = new Padding(2);
            this.collapsableGroupBox1.Name = "collapsableGroupBox1";
            this.collapsableGroupBox1.Size = new Size(608, 100);
            // The fold is animated at speed 2, against 5 on the fixed result box.
            this.collapsableGroupBox1.SmoothCollapse = true;
            this.collapsableGroupBox1.SmoothCollapseSpeed = 2;
            this.collapsableGroupBox1.TabIndex = 17;
            this.collapsableGroupBox1.Text = "Belichtungszeiteinstellung";
            this.collapsableGroupBox1.TimeToAutoHide = 0;
            // Besides this event, the activation handler calls the same method directly.
            this.collapsableGroupBox1.CollapsedStateChanged += new EventHandler(this.collapsableGroupBox1_CollapsedStateChanged);
            this.omniRichTextObjectContrast.BackColor = SystemColors.Window;
            this.omniRichTextObjectContrast.BorderStyle = BorderStyle.None;
            this.omniRichTextObjectContrast.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
            this.omniRichTextObjectContrast.Font = new Font("Microsoft Sans Serif", 7.8f);
            this.omniRichTextObjectContrast.Location = new Point(342, 67);
            this.omniRichTextObjectContrast.Margin = new Padding(2);
            this.omniRichTextObjectContrast.Name = "omniRichTextObjectContrast";
            this.omniRichTextObjectContrast.ReadOnly = true;
            this.omniRichTextObjectContrast.ScrollBars = RichTextBoxScrollBars.None;
            this.omniRichTextObjectContrast.Size = new Size(154, 32);
            this.omniRichTextObjectContrast.TabIndex = 37;
            this.omniRichTextObjectContrast.WordWrap = false;
            this.controlObjectContrast.DecimalPlaces = 0;
            this.controlObjectContrast.Font = new Font("Arial", 10.2f);
            this.controlObjectContrast.Hit = true;
            this.controlObjectContrast.Location = new Point(372, 63);
            this.controlObjectContrast.Margin = new Padding(0, 3, 3, 3);
            // Object contrast also runs from 0 to 100 in whole steps.
            this.controlObjectContrast.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlObjectContrast.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlObjectContrast.MinimumSize = new Size(200, 29);
            this.controlObjectContrast.Model = null;
            this.controlObjectContrast.Name = "controlObjectContrast";
            this.controlObjectContrast.Size = new Size(218, 29);
            this.controlObjectContrast.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlObjectContrast.TabIndex = 36;
            this.controlObjectContrast.Tag = "0x9F0001";
            this.controlObjectContrast.Unit = "unit";
            this.controlObjectContrast.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlUseManualExpos.Font = new Font("Arial", 10.2f);
            this.controlUseManualExpos.Hit = true;
            this.controlUseManualExpos.Location = new Point(354, 28);
            this.controlUseManualExpos.Margin = new Padding(0);
            this.controlUseManualExpos.MinimumSize = new Size(150, 29);
            this.controlUseManualExpos.Model = null;
            this.controlUseManualExpos.Name = "controlUseManualExpos";
            this.controlUseManualExpos.Size = new Size(226, 29);
            this.controlUseManualExpos.TabIndex = 35;
            this.controlUseManualExpos.Tag = "0xBE0001";
            // Starts unchecked, which matches the exposure spinbox starting disabled.
            this.controlUseManualExpos.Value = false;
            this.controlExposureTime.DecimalPlaces = 0;
            // Starts disabled. updateControls(IConfiguration) enables it from the manual exposure
            // checkbox.
            this.controlExposureTime.Enabled = false;
            this.controlExposureTime.Font = new Font("Arial", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.controlExposureTime.Hit = true;
            this.controlExposureTime.Location = new Point(5, 28);
            this.controlExposureTime.Margin = new Padding(0, 3, 3, 3);
            this.controlExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlExposureTime.MinimumSize = new Size(200, 29);
            this.controlExposureTime.Model = null;
            this.controlExposureTime.Name = "controlExposureTime";
            this.controlExposureTime.Size = new Size(269, 29);
            this.controlExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlExposureTime.TabIndex = 17;
            this.controlExposureTime.Tag = "0x680001";
            // Both exposure spinboxes show µs as the unit, while flash time and object contrast
            // show "unit".
            this.controlExposureTime.Unit = "µs";
            this.controlExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlAutoExposureTime.DecimalPlaces = 0;
            this.controlAutoExposureTime.Font = new Font("Arial", 10.2f);
            this.controlAutoExposureTime.Hit = true;
            this.controlAutoExposureTime.Location = new Point(5, 68);
            this.controlAutoExposureTime.Margin = new Padding(0, 3, 3, 3);
            // This maximum of 100 is what keeps the derived flash time at 10 or less, since 100 /
            // 10 = 10.
            this.controlAutoExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
            this.controlAutoExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.controlAutoExposureTime.MinimumSize = new Size(200, 29);
            this.controlAutoExposureTime.Model = null;
            this.controlAutoExposureTime.Name = "controlAutoExposureTime";
            this.controlAutoExposureTime.Size = new Size(269, 29);
            this.controlAutoExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
            this.controlAutoExposureTime.TabIndex = 17;
            this.controlAutoExposureTime.Tag = "0x6A0001";
            this.controlAutoExposureTime.Unit = "µs";
            // Starts at 0, which gives a flash time of 0 if a refresh tick reads it before any
            // update.
            this.controlAutoExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.omniLabel_Text.AutoEllipsis = true;
            this.omniLabel_Text.Cursor = Cursors.Default;
            this.omniLabel_Text.DefaultText = "";
            this.omniLabel_Text.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.omniLabel_Text.Location = new Point(3, 13);
            this.omniLabel_Text.Name = "omniLabel_Text";
            this.omniLabel_Text.Size = new Size(344, 76);
            this.omniLabel_Text.TabIndex = 11;
            // The Win7 layout scales from a 6 x 13 font base, against 8 x 16 in
            // InitializeComponent.
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.BackColor = SystemColors.Window;
            // The hidden panel, the table and the top label are the only direct children of the
            // page.
            base.Controls.Add(this.PanelInvisibleControls);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Controls.Add(this.omniLabel_Text);
            base.Margin = new Padding(4);
            base.Name = "WPExposureTime";
            // The constructor reports this size to the parent wizard right after this method
            // returns.
            base.Size = new Size(960, 552);
            // The activation handler is wired inside the layout method, so both layout methods
            // must keep this line.
            base.WizardPageActivated += new WizardPageActivateHandler(this.WPExposureTime_WizardPageActivated);
            // Layout is resumed without an immediate pass on each container. PerformLayout is run
            // only on the two group boxes.
            this.PanelInvisibleControls.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabcontrolLineQualityResult.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            this.collapsableGroupBox1.ResumeLayout(false);
            this.collapsableGroupBox1.PerformLayout();
            // The page itself resumes last, after all its children.
            base.ResumeLayout(false);
        }

		/// <summary>
		/// components owns both timers, so disposing the page also disposes them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a managed dispose releases the container. A finalizer call with disposing false
			// skips it.
			if (disposing && this.components != null)
			{
				// Disposing the container disposes both timers, so no tick fires on a disposed
				// page.
				this.components.Dispose();
			}
			// The base class disposes the page's child controls and its own resources afterwards.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Default layout at 1280 x 679 with AutoScaleDimensions of 8 x 16. Keep it in step with
		/// InitialComponetesWin7.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			Matrix transformationMatrix = new Matrix();
			this.AutoExpoRefreshTimer = new Timer(this.components);
			this.GetImageTimer = new Timer(this.components);
			this.PanelInvisibleControls = new Panel();
			this.controlFunctionRefreshExpo = new ControlFunctionCall();
			this.controlTeach = new ControlFunctionCall();
			this.controlFlashTime = new ControlSpinboxWizard();
			this.controlGetImage = new ControlFunctionCall();
			this.controlGetLine = new ControlFunctionCall();
			this.controlTriggerLED = new ControlFunctionCall();
			this.controlTriggerLine = new ControlFunctionCall();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tabcontrolLineQualityResult = new TabcontrolAsPanelOrganisator();
			this.tabPage1 = new TabPage();
			this.lblSuccess = new OmniRichTextBox();
			this.tabPage2 = new TabPage();
			this.lblNeedAdjustment = new OmniRichTextBox();
			this.tabPage3 = new TabPage();
			this.lblUnsuccess = new OmniRichTextBox();
			this.pictureResultViewControlExposureCheck = new PictureResultViewControl();
			this.omniGroupBox1 = new OmniGroupBox();
			this.omniButtonGetImage = new OmniButton();
			this.omniLabel1 = new OmniLabel();
			this.omniButton_Refresh = new OmniButton();
			this.omniColorBarGood = new ControlQualityBar();
			this.collapsableGroupBox1 = new CollapsableGroupBox();
			this.omniRichTextObjectContrast = new OmniRichTextBox();
			this.controlObjectContrast = new ControlSpinboxWizard();
			this.controlUseManualExpos = new ControlCheckbox();
			this.controlExposureTime = new ControlSpinboxWizard();
			this.controlAutoExposureTime = new ControlSpinboxWizard();
			this.omniLabel_Text = new OmniLabel();
			this.PanelInvisibleControls.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tabcontrolLineQualityResult.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.omniGroupBox1.SuspendLayout();
			this.collapsableGroupBox1.SuspendLayout();
			base.SuspendLayout();
			this.AutoExpoRefreshTimer.Interval = 3000;
			this.AutoExpoRefreshTimer.Tick += new EventHandler(this.AutoExpoRefreshTimer_Tick);
			this.GetImageTimer.Interval = 1000;
			this.GetImageTimer.Tick += new EventHandler(this.GetImageTimer_Tick);
			this.PanelInvisibleControls.Controls.Add(this.controlFunctionRefreshExpo);
			this.PanelInvisibleControls.Controls.Add(this.controlTeach);
			this.PanelInvisibleControls.Controls.Add(this.controlFlashTime);
			this.PanelInvisibleControls.Controls.Add(this.controlGetImage);
			this.PanelInvisibleControls.Controls.Add(this.controlGetLine);
			this.PanelInvisibleControls.Controls.Add(this.controlTriggerLED);
			this.PanelInvisibleControls.Controls.Add(this.controlTriggerLine);
			this.PanelInvisibleControls.Location = new Point(3, 614);
			this.PanelInvisibleControls.Margin = new Padding(3, 2, 3, 2);
			this.PanelInvisibleControls.Name = "PanelInvisibleControls";
			this.PanelInvisibleControls.Size = new Size(1259, 64);
			this.PanelInvisibleControls.TabIndex = 19;
			this.PanelInvisibleControls.Visible = false;
			this.controlFunctionRefreshExpo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.controlFunctionRefreshExpo.Hit = true;
			this.controlFunctionRefreshExpo.Location = new Point(779, 25);
			this.controlFunctionRefreshExpo.Margin = new Padding(0, 4, 0, 4);
			this.controlFunctionRefreshExpo.MinimumSize = new Size(95, 32);
			this.controlFunctionRefreshExpo.Model = null;
			this.controlFunctionRefreshExpo.Name = "controlFunctionRefreshExpo";
			this.controlFunctionRefreshExpo.Size = new Size(95, 37);
			this.controlFunctionRefreshExpo.TabIndex = 6;
			this.controlFunctionRefreshExpo.Tag = "RefreshExposure";
			this.controlFunctionRefreshExpo.Value = "";
			this.controlTeach.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.controlTeach.Hit = true;
			this.controlTeach.Location = new Point(619, 25);
			this.controlTeach.Margin = new Padding(0, 4, 0, 4);
			this.controlTeach.MinimumSize = new Size(95, 32);
			this.controlTeach.Model = null;
			this.controlTeach.Name = "controlTeach";
			this.controlTeach.Size = new Size(95, 37);
			this.controlTeach.TabIndex = 5;
			this.controlTeach.Tag = "0x6D0001";
			this.controlTeach.Value = "";
			this.controlFlashTime.DecimalPlaces = 0;
			this.controlFlashTime.Hit = true;
			this.controlFlashTime.Location = new Point(988, 25);
			this.controlFlashTime.Margin = new Padding(0, 4, 4, 4);
			this.controlFlashTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
			this.controlFlashTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlFlashTime.MinimumSize = new Size(267, 36);
			this.controlFlashTime.Model = null;
			this.controlFlashTime.Name = "controlFlashTime";
			this.controlFlashTime.Size = new Size(267, 36);
			this.controlFlashTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.controlFlashTime.TabIndex = 4;
			this.controlFlashTime.Tag = "0x100001";
			this.controlFlashTime.Unit = "unit";
			this.controlFlashTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlGetImage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.controlGetImage.Hit = true;
			this.controlGetImage.Location = new Point(485, 25);
			this.controlGetImage.Margin = new Padding(0, 4, 0, 4);
			this.controlGetImage.MinimumSize = new Size(95, 32);
			this.controlGetImage.Model = null;
			this.controlGetImage.Name = "controlGetImage";
			this.controlGetImage.Size = new Size(95, 37);
			this.controlGetImage.TabIndex = 3;
			this.controlGetImage.Tag = "GetImage";
			this.controlGetImage.Value = null;
			this.controlGetLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.controlGetLine.Hit = true;
			this.controlGetLine.Location = new Point(327, 25);
			this.controlGetLine.Margin = new Padding(0, 4, 0, 4);
			this.controlGetLine.MinimumSize = new Size(95, 32);
			this.controlGetLine.Model = null;
			this.controlGetLine.Name = "controlGetLine";
			this.controlGetLine.Size = new Size(95, 37);
			this.controlGetLine.TabIndex = 2;
			this.controlGetLine.Tag = "GetLines";
			this.controlGetLine.Value = null;
			this.controlTriggerLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.controlTriggerLED.Hit = true;
			this.controlTriggerLED.Location = new Point(171, 25);
			this.controlTriggerLED.Margin = new Padding(0, 4, 0, 4);
			this.controlTriggerLED.MinimumSize = new Size(95, 32);
			this.controlTriggerLED.Model = null;
			this.controlTriggerLED.Name = "controlTriggerLED";
			this.controlTriggerLED.Size = new Size(95, 37);
			this.controlTriggerLED.TabIndex = 1;
			this.controlTriggerLED.Tag = "0x640002";
			this.controlTriggerLED.Value = null;
			this.controlTriggerLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.controlTriggerLine.Hit = true;
			this.controlTriggerLine.Location = new Point(27, 25);
			this.controlTriggerLine.Margin = new Padding(0, 4, 0, 4);
			this.controlTriggerLine.MinimumSize = new Size(95, 32);
			this.controlTriggerLine.Model = null;
			this.controlTriggerLine.Name = "controlTriggerLine";
			this.controlTriggerLine.Size = new Size(95, 37);
			this.controlTriggerLine.TabIndex = 0;
			this.controlTriggerLine.Tag = "0x640001";
			this.controlTriggerLine.Value = null;
			this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65f));
			this.tableLayoutPanel1.Controls.Add(this.tabcontrolLineQualityResult, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.pictureResultViewControlExposureCheck, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.collapsableGroupBox1, 2, 2);
			this.tableLayoutPanel1.Location = new Point(8, 2);
			this.tableLayoutPanel1.Margin = new Padding(3, 2, 3, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(1253, 586);
			this.tableLayoutPanel1.TabIndex = 18;
			this.tableLayoutPanel1.Tag = "";
			this.tabcontrolLineQualityResult.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.tabcontrolLineQualityResult.Controls.Add(this.tabPage1);
			this.tabcontrolLineQualityResult.Controls.Add(this.tabPage2);
			this.tabcontrolLineQualityResult.Controls.Add(this.tabPage3);
			this.tabcontrolLineQualityResult.Location = new Point(3, 2);
			this.tabcontrolLineQualityResult.Margin = new Padding(3, 2, 3, 2);
			this.tabcontrolLineQualityResult.Name = "tabcontrolLineQualityResult";
			this.tableLayoutPanel1.SetRowSpan(this.tabcontrolLineQualityResult, 3);
			this.tabcontrolLineQualityResult.SelectedIndex = 0;
			this.tabcontrolLineQualityResult.Size = new Size(407, 582);
			this.tabcontrolLineQualityResult.TabIndex = 15;
			this.tabcontrolLineQualityResult.TabStop = false;
			this.tabPage1.Controls.Add(this.lblSuccess);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Margin = new Padding(3, 2, 3, 2);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3, 2, 3, 2);
			this.tabPage1.Size = new Size(399, 553);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Successfull";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.lblSuccess.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblSuccess.BackColor = SystemColors.Window;
			this.lblSuccess.BorderStyle = BorderStyle.None;
			this.lblSuccess.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
			this.lblSuccess.Font = new Font("Arial", 12f);
			this.lblSuccess.Location = new Point(3, 2);
			this.lblSuccess.Margin = new Padding(3, 2, 3, 2);
			this.lblSuccess.Name = "lblSuccess";
			this.lblSuccess.ReadOnly = true;
			this.lblSuccess.Size = new Size(400, 549);
			this.lblSuccess.TabIndex = 0;
			this.tabPage2.Controls.Add(this.lblNeedAdjustment);
			this.tabPage2.Location = new Point(4, 25);
			this.tabPage2.Margin = new Padding(3, 2, 3, 2);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3, 2, 3, 2);
			this.tabPage2.Size = new Size(400, 552);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "NeedAdjustment";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.lblNeedAdjustment.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblNeedAdjustment.BackColor = SystemColors.Window;
			this.lblNeedAdjustment.BorderStyle = BorderStyle.None;
			this.lblNeedAdjustment.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
			this.lblNeedAdjustment.Font = new Font("Arial", 12f);
			this.lblNeedAdjustment.Location = new Point(3, 6);
			this.lblNeedAdjustment.Margin = new Padding(3, 2, 3, 2);
			this.lblNeedAdjustment.Name = "lblNeedAdjustment";
			this.lblNeedAdjustment.ReadOnly = true;
			this.lblNeedAdjustment.Size = new Size(397, 505);
			this.lblNeedAdjustment.TabIndex = 0;
			this.tabPage3.Controls.Add(this.lblUnsuccess);
			this.tabPage3.Location = new Point(4, 25);
			this.tabPage3.Margin = new Padding(3, 2, 3, 2);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new Padding(3, 2, 3, 2);
			this.tabPage3.Size = new Size(400, 552);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Unsuccess";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.lblUnsuccess.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblUnsuccess.BackColor = SystemColors.Window;
			this.lblUnsuccess.BorderStyle = BorderStyle.None;
			this.lblUnsuccess.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
			this.lblUnsuccess.Font = new Font("Arial", 12f);
			this.lblUnsuccess.Location = new Point(5, 6);
			this.lblUnsuccess.Margin = new Padding(3, 2, 3, 2);
			this.lblUnsuccess.Name = "lblUnsuccess";
			this.lblUnsuccess.ReadOnly = true;
			this.lblUnsuccess.Size = new Size(397, 510);
			this.lblUnsuccess.TabIndex = 0;
			this.pictureResultViewControlExposureCheck.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.pictureResultViewControlExposureCheck.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.pictureResultViewControlExposureCheck.Image = null;
			this.pictureResultViewControlExposureCheck.ImageFrameCounter = 0u;
			this.pictureResultViewControlExposureCheck.ImageRangeWidth = 113;
			this.pictureResultViewControlExposureCheck.ImageType = 0;
			this.pictureResultViewControlExposureCheck.ImageVisible = true;
			this.pictureResultViewControlExposureCheck.Location = new Point(441, 2);
			this.pictureResultViewControlExposureCheck.Margin = new Padding(3, 2, 3, 2);
			this.pictureResultViewControlExposureCheck.Name = "pictureResultViewControlExposureCheck";
			this.pictureResultViewControlExposureCheck.OriginalImage = null;
			this.pictureResultViewControlExposureCheck.RawImageData = null;
			this.pictureResultViewControlExposureCheck.ResultFrameCounter = 0u;
			this.pictureResultViewControlExposureCheck.ResultVisible = false;
			this.pictureResultViewControlExposureCheck.SaveImageChecked = false;
			this.pictureResultViewControlExposureCheck.SelectVisible = false;
			this.pictureResultViewControlExposureCheck.ShapeFrameCounter = 0u;
			this.pictureResultViewControlExposureCheck.Size = new Size(809, 355);
			this.pictureResultViewControlExposureCheck.TabIndex = 14;
			this.pictureResultViewControlExposureCheck.TransformationMatrix = transformationMatrix;
			this.omniGroupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.omniGroupBox1.AutoHide = false;
			this.omniGroupBox1.BackColor = Color.White;
			this.omniGroupBox1.BorderColor = Color.LightGray;
			this.omniGroupBox1.BorderVisible = true;
			this.omniGroupBox1.CaptionHeight = 20;
			this.omniGroupBox1.CaptionTextAlignment = ContentAlignment.MiddleLeft;
			this.omniGroupBox1.CaptionTextColor = Color.White;
			this.omniGroupBox1.Collapsed = false;
			this.omniGroupBox1.Controls.Add(this.omniButtonGetImage);
			this.omniGroupBox1.Controls.Add(this.omniLabel1);
			this.omniGroupBox1.Controls.Add(this.omniButton_Refresh);
			this.omniGroupBox1.Controls.Add(this.omniColorBarGood);
			this.omniGroupBox1.DefaultText = "belichtungszeitergebnis";
			this.omniGroupBox1.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.omniGroupBox1.ForeColor = Color.Black;
			this.omniGroupBox1.HighlightCaptionTextColor = Color.DodgerBlue;
			this.omniGroupBox1.isCollapsable = false;
			this.omniGroupBox1.Location = new Point(441, 361);
			this.omniGroupBox1.Margin = new Padding(3, 2, 3, 2);
			this.omniGroupBox1.Name = "omniGroupBox1";
			this.omniGroupBox1.Size = new Size(809, 96);
			this.omniGroupBox1.SmoothCollapse = false;
			this.omniGroupBox1.SmoothCollapseSpeed = 5;
			this.omniGroupBox1.TabIndex = 16;
			this.omniGroupBox1.Text = "Belichtungszeitergebnis";
			this.omniGroupBox1.TimeToAutoHide = 0;
			this.omniButtonGetImage.AdjustImageLocation = new Point(0, 0);
			this.omniButtonGetImage.BtnShape = BtnShape.Rectangle;
			this.omniButtonGetImage.BtnStyle = XPStyle.Default;
			this.omniButtonGetImage.DefaultText = "bild_aufnehmen";
			this.omniButtonGetImage.HelpText = null;
			this.omniButtonGetImage.IsCancelButton = false;
			this.omniButtonGetImage.Location = new Point(192, 32);
			this.omniButtonGetImage.Margin = new Padding(3, 2, 3, 2);
			this.omniButtonGetImage.Name = "omniButtonGetImage";
			this.omniButtonGetImage.Size = new Size(111, 46);
			this.omniButtonGetImage.TabIndex = 39;
			this.omniButtonGetImage.Text = "Bild aufnehmen";
			this.omniButtonGetImage.UseVisualStyleBackColor = true;
			this.omniButtonGetImage.Value = null;
			this.omniButtonGetImage.Click += new EventHandler(this.omniButtonGetImage_Click);
			this.omniLabel1.AutoEllipsis = true;
			this.omniLabel1.AutoSize = true;
			this.omniLabel1.DefaultText = null;
			this.omniLabel1.Font = new Font("Arial", 10.2f);
			this.omniLabel1.Location = new Point(404, 58);
			this.omniLabel1.Name = "omniLabel1";
			this.omniLabel1.Size = new Size(144, 19);
			this.omniLabel1.TabIndex = 38;
			this.omniLabel1.Text = "Line completeness";
			this.omniButton_Refresh.AdjustImageLocation = new Point(0, 0);
			this.omniButton_Refresh.BtnShape = BtnShape.Rectangle;
			this.omniButton_Refresh.BtnStyle = XPStyle.Default;
			this.omniButton_Refresh.DefaultText = "aktualisieren";
			this.omniButton_Refresh.HelpText = null;
			this.omniButton_Refresh.IsCancelButton = false;
			this.omniButton_Refresh.Location = new Point(7, 32);
			this.omniButton_Refresh.Margin = new Padding(4, 4, 4, 4);
			this.omniButton_Refresh.Name = "omniButton_Refresh";
			this.omniButton_Refresh.Size = new Size(127, 46);
			this.omniButton_Refresh.TabIndex = 25;
			this.omniButton_Refresh.Tag = "";
			this.omniButton_Refresh.Text = "Aktualisieren";
			this.omniButton_Refresh.UseVisualStyleBackColor = true;
			this.omniButton_Refresh.Value = null;
			this.omniButton_Refresh.Click += new EventHandler(this.omniButton_Refresh_Click);
			this.omniColorBarGood.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.omniColorBarGood.BackColor = SystemColors.Window;
			this.omniColorBarGood.BackgroundImageLayout = ImageLayout.None;
			this.omniColorBarGood.Font = new Font("Arial Narrow", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.omniColorBarGood.Hit = true;
			this.omniColorBarGood.Location = new Point(599, 17);
			this.omniColorBarGood.Margin = new Padding(4, 2, 4, 2);
			this.omniColorBarGood.Max = 100;
			this.omniColorBarGood.Min = 0;
			this.omniColorBarGood.Model = null;
			this.omniColorBarGood.Name = "omniColorBarGood";
			this.omniColorBarGood.Size = new Size(210, 86);
			this.omniColorBarGood.TabIndex = 36;
			this.omniColorBarGood.Value = 0;
			this.collapsableGroupBox1.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.collapsableGroupBox1.AutoHide = false;
			this.collapsableGroupBox1.BackColor = SystemColors.Window;
			this.collapsableGroupBox1.BorderColor = Color.Silver;
			this.collapsableGroupBox1.BorderVisible = true;
			this.collapsableGroupBox1.CaptionHeight = 26;
			this.collapsableGroupBox1.CaptionTextAlignment = ContentAlignment.MiddleLeft;
			this.collapsableGroupBox1.CaptionTextColor = Color.White;
			this.collapsableGroupBox1.Collapsed = false;
			this.collapsableGroupBox1.Controls.Add(this.omniRichTextObjectContrast);
			this.collapsableGroupBox1.Controls.Add(this.controlObjectContrast);
			this.collapsableGroupBox1.Controls.Add(this.controlUseManualExpos);
			this.collapsableGroupBox1.Controls.Add(this.controlExposureTime);
			this.collapsableGroupBox1.Controls.Add(this.controlAutoExposureTime);
			this.collapsableGroupBox1.DefaultText = "beleuchtung_einstellen";
			this.collapsableGroupBox1.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.collapsableGroupBox1.HighlightCaptionTextColor = Color.DodgerBlue;
			this.collapsableGroupBox1.isCollapsable = true;
			this.collapsableGroupBox1.Location = new Point(441, 461);
			this.collapsableGroupBox1.Margin = new Padding(3, 2, 3, 2);
			this.collapsableGroupBox1.Name = "collapsableGroupBox1";
			this.collapsableGroupBox1.Size = new Size(809, 123);
			this.collapsableGroupBox1.SmoothCollapse = true;
			this.collapsableGroupBox1.SmoothCollapseSpeed = 2;
			this.collapsableGroupBox1.TabIndex = 17;
			this.collapsableGroupBox1.Text = "Belichtungszeiteinstellung";
			this.collapsableGroupBox1.TimeToAutoHide = 0;
			this.collapsableGroupBox1.CollapsedStateChanged += new EventHandler(this.collapsableGroupBox1_CollapsedStateChanged);
			this.omniRichTextObjectContrast.BackColor = SystemColors.Window;
			this.omniRichTextObjectContrast.BorderStyle = BorderStyle.None;
			this.omniRichTextObjectContrast.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
			this.omniRichTextObjectContrast.Font = new Font("Microsoft Sans Serif", 7.8f);
			this.omniRichTextObjectContrast.Location = new Point(456, 82);
			this.omniRichTextObjectContrast.Margin = new Padding(3, 2, 3, 2);
			this.omniRichTextObjectContrast.Name = "omniRichTextObjectContrast";
			this.omniRichTextObjectContrast.ReadOnly = true;
			this.omniRichTextObjectContrast.ScrollBars = RichTextBoxScrollBars.None;
			this.omniRichTextObjectContrast.Size = new Size(205, 39);
			this.omniRichTextObjectContrast.TabIndex = 37;
			this.omniRichTextObjectContrast.WordWrap = false;
			this.controlObjectContrast.DecimalPlaces = 0;
			this.controlObjectContrast.Font = new Font("Arial", 10.2f);
			this.controlObjectContrast.Hit = true;
			this.controlObjectContrast.Location = new Point(496, 78);
			this.controlObjectContrast.Margin = new Padding(0, 4, 4, 4);
			this.controlObjectContrast.Max = new decimal(new int[] { 100, 0, 0, 0 });
			this.controlObjectContrast.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlObjectContrast.MinimumSize = new Size(267, 36);
			this.controlObjectContrast.Model = null;
			this.controlObjectContrast.Name = "controlObjectContrast";
			this.controlObjectContrast.Size = new Size(291, 36);
			this.controlObjectContrast.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.controlObjectContrast.TabIndex = 36;
			this.controlObjectContrast.Tag = "0x9F0001";
			this.controlObjectContrast.Unit = "unit";
			this.controlObjectContrast.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlUseManualExpos.Font = new Font("Arial", 10.2f);
			this.controlUseManualExpos.Hit = true;
			this.controlUseManualExpos.Location = new Point(472, 34);
			this.controlUseManualExpos.Margin = new Padding(0);
			this.controlUseManualExpos.MinimumSize = new Size(200, 36);
			this.controlUseManualExpos.Model = null;
			this.controlUseManualExpos.Name = "controlUseManualExpos";
			this.controlUseManualExpos.Size = new Size(301, 36);
			this.controlUseManualExpos.TabIndex = 35;
			this.controlUseManualExpos.Tag = "0xBE0001";
			this.controlUseManualExpos.Value = false;
			this.controlExposureTime.DecimalPlaces = 0;
			this.controlExposureTime.Enabled = false;
			this.controlExposureTime.Font = new Font("Arial", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.controlExposureTime.Hit = true;
			this.controlExposureTime.Location = new Point(7, 34);
			this.controlExposureTime.Margin = new Padding(0, 4, 4, 4);
			this.controlExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
			this.controlExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlExposureTime.MinimumSize = new Size(267, 36);
			this.controlExposureTime.Model = null;
			this.controlExposureTime.Name = "controlExposureTime";
			this.controlExposureTime.Size = new Size(359, 36);
			this.controlExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.controlExposureTime.TabIndex = 17;
			this.controlExposureTime.Tag = "0x680001";
			this.controlExposureTime.Unit = "µs";
			this.controlExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlAutoExposureTime.DecimalPlaces = 0;
			this.controlAutoExposureTime.Font = new Font("Arial", 10.2f);
			this.controlAutoExposureTime.Hit = true;
			this.controlAutoExposureTime.Location = new Point(7, 84);
			this.controlAutoExposureTime.Margin = new Padding(0, 4, 4, 4);
			this.controlAutoExposureTime.Max = new decimal(new int[] { 100, 0, 0, 0 });
			this.controlAutoExposureTime.Min = new decimal(new int[] { 0, 0, 0, 0 });
			this.controlAutoExposureTime.MinimumSize = new Size(267, 36);
			this.controlAutoExposureTime.Model = null;
			this.controlAutoExposureTime.Name = "controlAutoExposureTime";
			this.controlAutoExposureTime.Size = new Size(359, 36);
			this.controlAutoExposureTime.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.controlAutoExposureTime.TabIndex = 17;
			this.controlAutoExposureTime.Tag = "0x6A0001";
			this.controlAutoExposureTime.Unit = "µs";
			this.controlAutoExposureTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.omniLabel_Text.AutoEllipsis = true;
			this.omniLabel_Text.Cursor = Cursors.Default;
			this.omniLabel_Text.DefaultText = "";
			this.omniLabel_Text.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.omniLabel_Text.Location = new Point(4, 16);
			this.omniLabel_Text.Margin = new Padding(4, 0, 4, 0);
			this.omniLabel_Text.Name = "omniLabel_Text";
			this.omniLabel_Text.Size = new Size(459, 94);
			this.omniLabel_Text.TabIndex = 11;
			base.AutoScaleDimensions = new SizeF(8f, 16f);
			this.BackColor = SystemColors.Window;
			base.Controls.Add(this.PanelInvisibleControls);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.omniLabel_Text);
			base.Margin = new Padding(5, 5, 5, 5);
			base.Name = "WPExposureTime";
			base.Size = new Size(1280, 679);
			base.WizardPageActivated += new WizardPageActivateHandler(this.WPExposureTime_WizardPageActivated);
			this.PanelInvisibleControls.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tabcontrolLineQualityResult.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.omniGroupBox1.ResumeLayout(false);
			this.omniGroupBox1.PerformLayout();
			this.collapsableGroupBox1.ResumeLayout(false);
			this.collapsableGroupBox1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
