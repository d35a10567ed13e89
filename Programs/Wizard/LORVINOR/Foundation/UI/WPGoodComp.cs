/*
 * Collects good-part statistics while the user triggers measurements on a wizard page. Trigger and
 * teach clicks send function calls through hidden controls. Incoming "Measurement" configurations
 * feed a dictionary of three MinValStat objects, keyed by the controls' Tag strings. Each
 * statistic's ValueChanged handler writes its result into a disabled display box, and the current
 * X and Z positions move two rulers. The constructor must run one of the two initializers before
 * reseltAll, because the dictionary keys come from the controls' Tag values. Each activation
 * re-arms the buttons and rescales the rulers from the measuring range; Reset rebuilds the
 * dictionary and Undo drops the last value from every statistic.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.Wizard;
using LORVINOR.Products.Wizard.Template;
using LORVINOR.Products.Wizard.Templates;
using LORVINOR.VC_PxV_Plugin;

#endregion

namespace LORVINOR.Foundation.UI
{
    public partial class WPGoodComp : WPBaseXML
    {
        /// <summary>
        /// Statistics keyed by element Id. reseltAll fills it with three MinValStat entries under
        /// the Tag strings "QualityGood", "XPosition" and "ZPosition". updateControls looks each
        /// incoming element Id up here, so an element whose Id matches none of these keys is
        /// ignored. The whole dictionary is replaced, not cleared, on every reset.
        /// </summary>
        private Dictionary<string, MinValStat> _qualityMinValsCalc;
        /// <summary>
        /// Turns the measuring-range text into MaxXDeviation and MaxZDeviation. It is created once
        /// in the constructor and recomputed on every page activation, just before the rulers are
        /// rescaled.
        /// </summary>
        private MeasuringRangeInterpreter _meassuringRange2MaxXZTolerances;
        /// <summary>
        /// Static, so one description page is shared by every WPGoodComp and every parent;
        /// createDiscriptionPage builds it on first use.
        /// </summary>
        private static WPDescription GoodDescriptionPage;

        /// <summary>
        /// erzeugt die Seite 1 nach der Startseite
        /// </summary>
        public WPGoodComp(WizardFormBase parent) : base(parent, WizardPageType.AutoTeach)
        {
            // _isWin7 picks one of the two initializers. Both create the same controls, tags and
            // event subscriptions and differ only in pixel values, so everything below works with
            // either. Exactly one must run, because every field used afterwards is assigned only
            // there.
            if (_isWin7)
            {
                InitializeComponentWin7();
            }
            else
            {
                InitializeComponent();
            }

            
            // Must follow the initializer. reseltAll reads controlQualityGood.Tag, controlXPos.Tag
            // and controlZPos.Tag for its keys and writes to the display controls, and these are
            // null until an initializer has run.
            reseltAll();
            // Assigns the current Size back through the property, so whatever the Size setter does
            // runs once with the size the chosen initializer left: 962 x 553 on the _isWin7 path,
            // 1283 x 681 otherwise.
            Size = Size;
            // Reports that size to the owning wizard form, so the form gets the smaller or the
            // larger page depending on which initializer ran.
            ParentWizardForm.DiscoverPagePanelSize(Size);
            // Handed the page's Controls once every control exists; the hidden panel and its
            // children are already part of that tree at this point.
            createOmniControlHashTable(Controls);

            // The two position labels get these Name values only after createOmniControlHashTable
            // has run. Their Tag values, which reseltAll used as dictionary keys, stay "ZPosition"
            // and "XPosition".
            controlZPos.Name = "Z-Position";
            controlXPos.Name = "X-Position";

            // Created last. WPGoodComp_WizardPageActivated dereferences this field on every
            // activation, so it has to exist before the page is first shown.
            _meassuringRange2MaxXZTolerances = new MeasuringRangeInterpreter();
        }

        /// <summary>
        /// Lazily creates the shared description page. Only the parent passed on the first call is
        /// used; later calls return the same object whatever parent they pass.
        /// </summary>
        public static WPDescription createDiscriptionPage(WizardFormBase parent)
        {
            // The field is null only before the first call, so the page and its image are built
            // once.
            if (GoodDescriptionPage == null)
            {
                // Uses the same WizardPageType.AutoTeach as this page's own constructor, with a
                // fixed English title.
                GoodDescriptionPage = new WPDescription(parent, WizardPageType.AutoTeach, "Good part evaluation", " - ");
                GoodDescriptionPage.Image = LORVINOR.Products.Wizard.Properties.Resources.ScaleWithArrow;
            }
            // Returns the cached instance, the same reference on every call.
            return GoodDescriptionPage;
        }
        
        /// <summary>
        /// Feeds measurement results into the statistics. It acts only for the "Measurement"
        /// configuration and only while this page is the wizard's current page, so results that
        /// arrive while another page is shown are not counted.
        /// </summary>
        public override void updateControls(LORVINOR.Foundation.Protocol.Xml.IConfiguration settingConfiguration)
        {
            // Holds the int parsed from each element. int.TryParse resets it to 0 when parsing
            // fails, but the value is used only when parsing succeeds.
            int newValue = 0;
            MinValStat statObj;
            // Base handling runs first, for every configuration Id, before the page-specific
            // statistics below.
            base.updateControls(settingConfiguration);

            // Both conditions are needed: the Id filter skips other configurations, and the
            // current-page check keeps the statistics from growing while the user is elsewhere in
            // the wizard.
            if (settingConfiguration.Id == "Measurement" &&
                ParentWizardForm.PageChain.GetCurrentPage() == this)
            {
               
                // Every element of the configuration is checked; elements that are not tracked in
                // _qualityMinValsCalc fall through with no effect.
                foreach ( LORVINOR.Foundation.Protocol.Xml.IElement Element in settingConfiguration.ElementList)
                {
                    // TryGetValue sets statObj to null when the Id is not a key, and the null
                    // check below relies on that; the bool result is ignored.
                    _qualityMinValsCalc.TryGetValue(Element.Id, out statObj);
                    if (statObj != null)
                    {
                        // Only integer text is counted. "85" adds 85, while "85.5" or an empty
                        // string fails int.TryParse and adds nothing for that element, though the
                        // buttons below are still enabled.
                        if (int.TryParse(Element.ValueString, out newValue))
                        {
                            // Any ValueChanged raised by add is handled by MinimumQGood_Changed,
                            // ExtrimiumXPos_Changed or ExtrimiumZPos_Changed, depending on the
                            // key, and lands in the matching display control.
                            statObj.add(newValue);
                        }
                        
                        // Undo is re-enabled only when a tracked result arrives while the trigger
                        // button is disabled, which happens only after a Trigger click. After an
                        // activation or a teach-trigger click, the trigger button is still
                        // enabled, so undo stays off.
                        if (omniButtonTrig.Enabled == false)
                        {
                            omniButtonTrig.Enabled = true;
                            omniButtonUndoTrig.Enabled = true;
                        }
                        // Teach-trigger is re-enabled on every tracked element, whatever the
                        // trigger button's state, undoing the disable in
                        // omniButtonTeachTrig_Click.
                        omniButtonTeachTrig.Enabled = true;
                    }
                }


                // The rulers follow the position labels rather than the elements. Their text is
                // read after base.updateControls and the loop above have run.
                double x = 0, z = 0;
                // double.TryParse uses the current culture and leaves 0 on failure, so empty or
                // unparsable label text moves the ruler to 0; the return value is ignored.
                double.TryParse(controlXPos.Value, out x);
                double.TryParse(controlZPos.Value, out z);
                // The rulers update on every "Measurement" configuration while this page is
                // current, even when no tracked element was in it.
                omniRulerX.Value = x;
                omniRulerZ.Value = z;
            }
        }

        /// <summary>
        /// Erstellt die Vergleichsobjekte
        /// </summary>
        private void reseltAll()
        {
            // Replaces the dictionary instead of clearing it. The previous MinValStat objects are
            // dropped with their collected values, so Reset starts every statistic empty. The
            // capacity of 3 matches the three entries added below.
            _qualityMinValsCalc = new Dictionary<string, MinValStat>(3);


            // The quality statistic is the only one built with arguments; its ValueChanged goes to
            // MinimumQGood_Changed.
            MinValStat t_minObj = new MinValStat(100, 0);
            t_minObj.ValueChanged += MinimumQGood_Changed;
            // The key is the Tag text "QualityGood". Tag must be non-null here or ToString throws
            // NullReferenceException, and Add throws ArgumentException if two tags ever produce
            // the same key.
            _qualityMinValsCalc.Add(controlQualityGood.Tag.ToString(), t_minObj);

            
            // The position statistics use the parameterless constructor, and their handlers show
            // e.AbsoluteMax instead of a minimum.
            t_minObj = new MinValStat();
            t_minObj.ValueChanged += ExtrimiumXPos_Changed;
            // Keyed by "XPosition", so an incoming element with exactly that Id feeds this
            // statistic.
            _qualityMinValsCalc.Add(controlXPos.Tag.ToString(), t_minObj);

            t_minObj = new MinValStat();
            t_minObj.ValueChanged += ExtrimiumZPos_Changed;
            // Keyed by "ZPosition", the Tag of controlZPos, which is unchanged by the
            // constructor's rename of its Name.
            _qualityMinValsCalc.Add(controlZPos.Tag.ToString(), t_minObj);

            // Blanks the three displays so old results do not stay visible after a reset. The
            // quality display is cleared through Value, the two position displays through Text.
            controlLabelQGood2.Value = "";
            omniLabelMaxXTrans.Text = "";
            omniLabelMaxZTrans.Text = "";
        }

        /// <summary>
        /// gibt den neuen Wert für X aus
        /// </summary>
        private void ExtrimiumXPos_Changed(object sender, MinMaxChangedEventArgs e)
        {
            // The display is disabled at rest (Enabled = false in both initializers), so the user
            // cannot type into it. It is enabled just for the write and UpdateValue, then disabled
            // again by the last line.
            omniLabelMaxXTrans.Enabled = true;
            omniLabelMaxXTrans.Value = e.AbsoluteMax.ToString();
            omniLabelMaxXTrans.UpdateValue();
            omniLabelMaxXTrans.Enabled = false;
         
        }
        /// <summary>
        /// gibt den neuen Wert für Z aus
        /// </summary>
        private void ExtrimiumZPos_Changed(object sender, MinMaxChangedEventArgs e)
        {
            // Same enable, write, update and disable bracket as the X handler, for the Z display;
            // a change to one handler usually belongs in the other too.
            omniLabelMaxZTrans.Enabled = true;
            omniLabelMaxZTrans.Value = e.AbsoluteMax.ToString();
            omniLabelMaxZTrans.UpdateValue();
            omniLabelMaxZTrans.Enabled = false;

        }
        /// <summary>
        /// gibt den kleinsten Wert für Q aus
        /// </summary>
        private void MinimumQGood_Changed(object sender, MinMaxChangedEventArgs e)
        {
           

            // Same bracket for the quality display, which is also disabled at rest.
            controlLabelQGood2.Enabled = true;
            // Shows e.Min, where the two position handlers show e.AbsoluteMax.
            controlLabelQGood2.Value = e.Min.ToString();
            controlLabelQGood2.UpdateValue();
            controlLabelQGood2.Enabled = false;

        }

        private void omniButtonTrig_Click(object sender, EventArgs e)
        {
            // Disabled first, so the button stays unavailable until updateControls re-enables it
            // on a tracked result or the page is activated again.
            omniButtonTrig.Enabled = false;

            // Sends three calls in a fixed order, each through UpdateValue: controlTrigger, then
            // controlSRStartReq, then controlSRStropReq.
            controlTrigger.UpdateValue();
            // Thread.Sleep runs on the UI thread, so the page is frozen during the pauses: 100 ms
            // here and 100 ms below, 200 ms per click.
            System.Threading.Thread.Sleep(100);
            controlSRStartReq.UpdateValue();
            System.Threading.Thread.Sleep(100);
            // The stop request goes last, 100 ms after the start request.
            controlSRStropReq.UpdateValue();
        }

        private void omniButtonTeachTrig_Click(object sender, EventArgs e)
        {
            // Teach is sent before the button is disabled and 100 ms before the trigger; the
            // trigger button itself stays enabled.
            controlTeach.UpdateValue();

            // Re-enabled by updateControls on the next tracked result, or by the next page
            // activation.
            omniButtonTeachTrig.Enabled = false;
            // Blocks the UI thread for 100 ms between the teach call and the trigger call.
            System.Threading.Thread.Sleep(100);
            controlTrigger.UpdateValue();

            
        }


        private void omniButtonUndoTrig_Click(object sender, EventArgs e)
        {
            // Removes one value from each of the three statistics, including any that received
            // nothing on the last trigger, and leaves every button's state as it is.
            foreach ( MinValStat Stat in _qualityMinValsCalc.Values)
            {
                // Whatever removeLastVal raises on ValueChanged goes to the display handlers wired
                // in reseltAll.
                Stat.removeLastVal();
            }
            
            
        }

        private void omniButtonResetAll_Click(object sender, EventArgs e)
        {
            // Rebuilds the statistics and blanks the displays; buttons, rulers and the hidden
            // controls are left as they are.
            reseltAll();
        }

        /// <summary>
        /// called when page is activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WPGoodComp_WizardPageActivated(object sender, WizardPageActivateArgs e)
        {
            // Only forward steps into the page send teach and trigger. Arriving by any other step
            // skips them but still re-arms the buttons and rescales the rulers.
            if (e.StepType == WizardStepType.StepForward)
            {
                // Same teach, pause, trigger sequence as omniButtonTeachTrig_Click, followed by an
                // extra 100 ms pause: 200 ms of UI-thread blocking on each forward activation.
                controlTeach.UpdateValue();
                System.Threading.Thread.Sleep(100);
                controlTrigger.UpdateValue();
                System.Threading.Thread.Sleep(100);
            }


            // Every activation leaves trigger and teach available and undo unavailable. Statistics
            // are not reset here, so values from an earlier visit to the page remain.
            omniButtonTrig.Enabled = true;
            omniButtonTeachTrig.Enabled = true;
            omniButtonUndoTrig.Enabled = false;

            // Reads the measuring-range text from the hidden controlMeasuringRange on every
            // activation, so a range set elsewhere is applied whenever the page is shown again.
            _meassuringRange2MaxXZTolerances.calcMaxDeviation(controlMeasuringRange.Value);

            // Each ruler becomes symmetric about 0. With a MaxXDeviation of 5, the X ruler spans
            // -5 to 5, replacing the initializer's -90 to 90.
            omniRulerX.Min = -_meassuringRange2MaxXZTolerances.MaxXDeviation;
            omniRulerZ.Min = -_meassuringRange2MaxXZTolerances.MaxZDeviation;
            omniRulerX.Max = _meassuringRange2MaxXZTolerances.MaxXDeviation;
            omniRulerZ.Max = _meassuringRange2MaxXZTolerances.MaxZDeviation;
            // The valid range is set to the same bounds as Min and Max, replacing the
            // initializer's 0 to 100. With a MaxZDeviation of 5, Z's valid range is -5 to 5.
            omniRulerX.StartValidRange = -_meassuringRange2MaxXZTolerances.MaxXDeviation;
            omniRulerZ.StartValidRange = -_meassuringRange2MaxXZTolerances.MaxZDeviation;
            omniRulerX.EndValidRange = _meassuringRange2MaxXZTolerances.MaxXDeviation;
            omniRulerZ.EndValidRange = _meassuringRange2MaxXZTolerances.MaxZDeviation;            
        }

        #region win7-related methods.
        /// <summary>
        /// Builds the same control tree, tags and event subscriptions as InitializeComponent with
        /// smaller pixel values. Most sizes are the other method's times about 0.75 across and 0.81
        /// down (6/8 and 13/16); for example, the page's 1283 x 681 becomes 962 x 553. Any control,
        /// tag or handler added to one initializer must be added to the other, since the
        /// constructor runs only one of them.
        /// </summary>
        private void InitializeComponentWin7()
        {
            // All controls are created before any property is set, so the Controls.Add calls below
            // can nest them in any order.
            this.panelInvisible = new System.Windows.Forms.Panel();
            this.controlMeasuringRange = new LORVINOR.Products.Wizard.ControlWeakTextBox();
            this.controlXPos = new LORVINOR.Foundation.Controls.Xml.ControlLabel();
            this.controlTeach = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlZPos = new LORVINOR.Foundation.Controls.Xml.ControlLabel();
            this.controlTrigger = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlSRStropReq = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlSRStartReq = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.omniGroupBox5 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabel7 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel8 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.controlLabelQGood2 = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.controlQualityGood = new LORVINOR.Products.Wizard.Templates.ControlQualityBar();
            this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.omniButtonTeachTrig = new LORVINOR.Products.Wizard.OmniTriggerButton();
            this.omniButtonResetAll = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonUndoTrig = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonTrig = new LORVINOR.Products.Wizard.OmniTriggerButton();
            this.omniGroupBox4 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabelX = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel4 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel3 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabelMaxXTrans = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.omniRulerZ = new LORVINOR.Products.Wizard.Template.OmniRulerControl();
            this.omniLabel2 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabelMaxZTrans = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.omniRulerX = new LORVINOR.Products.Wizard.Template.OmniRulerControl();
            // Layout is suspended on every container before children are added and resumed at the
            // end, so the table panels do not lay out once per added control.
            this.panelInvisible.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniGroupBox5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.omniGroupBox1.SuspendLayout();
            this.omniGroupBox4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInvisible
            // 
            this.panelInvisible.Controls.Add(this.controlMeasuringRange);
            // These controls are never shown but are used from code: the function-call controls
            // are sent by the click and activation handlers, the position labels feed the rulers,
            // and controlMeasuringRange feeds the ruler range.
            this.panelInvisible.Controls.Add(this.controlXPos);
            this.panelInvisible.Controls.Add(this.controlTeach);
            this.panelInvisible.Controls.Add(this.controlZPos);
            this.panelInvisible.Controls.Add(this.controlTrigger);
            this.panelInvisible.Controls.Add(this.controlSRStropReq);
            this.panelInvisible.Controls.Add(this.controlSRStartReq);
            // Placed just below the table panel, which spans y -1 to 480.
            this.panelInvisible.Location = new System.Drawing.Point(5, 482);
            this.panelInvisible.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelInvisible.Name = "panelInvisible";
            this.panelInvisible.Size = new System.Drawing.Size(936, 66);
            this.panelInvisible.TabIndex = 45;
            // Hidden, but its controls still exist and keep their values, which updateControls and
            // the activation handler read.
            this.panelInvisible.Visible = false;
            // 
            // controlMeasuringRange
            // 
            this.controlMeasuringRange.Hit = true;
            this.controlMeasuringRange.Location = new System.Drawing.Point(572, 10);
            this.controlMeasuringRange.Margin = new System.Windows.Forms.Padding(0);
            this.controlMeasuringRange.MaxLength = -1;
            this.controlMeasuringRange.MinimumSize = new System.Drawing.Size(200, 29);
            this.controlMeasuringRange.Model = null;
            this.controlMeasuringRange.Name = "controlMeasuringRange";
            this.controlMeasuringRange.Size = new System.Drawing.Size(200, 29);
            this.controlMeasuringRange.TabIndex = 27;
            this.controlMeasuringRange.Tag = "ViewingRange";
            this.controlMeasuringRange.Unit = "unit";
            this.controlMeasuringRange.Value = "";
            this.controlMeasuringRange.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // controlXPos
            // 
            this.controlXPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlXPos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlXPos.BackColor = System.Drawing.Color.White;
            this.controlXPos.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlXPos.Hit = true;
            this.controlXPos.Location = new System.Drawing.Point(404, 34);
            this.controlXPos.Margin = new System.Windows.Forms.Padding(0);
            this.controlXPos.Model = null;
            this.controlXPos.Name = "controlXPos";
            this.controlXPos.Size = new System.Drawing.Size(101, 16);
            this.controlXPos.TabIndex = 26;
            // "XPosition" is also the dictionary key reseltAll builds from this Tag, so it must
            // stay identical in both initializers.
            this.controlXPos.Tag = "XPosition";
            this.controlXPos.TextAutoSize = false;
            this.controlXPos.Value = "0";
            // 
            // controlTeach
            // 
            this.controlTeach.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTeach.Hit = true;
            this.controlTeach.Location = new System.Drawing.Point(299, 20);
            this.controlTeach.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTeach.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTeach.Model = null;
            this.controlTeach.Name = "controlTeach";
            this.controlTeach.Size = new System.Drawing.Size(71, 30);
            this.controlTeach.TabIndex = 10;
            this.controlTeach.Tag = "0x6D0001";
            this.controlTeach.Value = null;
            // 
            // controlZPos
            // 
            this.controlZPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlZPos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlZPos.BackColor = System.Drawing.Color.White;
            this.controlZPos.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlZPos.Hit = true;
            this.controlZPos.Location = new System.Drawing.Point(404, 10);
            this.controlZPos.Margin = new System.Windows.Forms.Padding(0);
            this.controlZPos.Model = null;
            this.controlZPos.Name = "controlZPos";
            this.controlZPos.Size = new System.Drawing.Size(101, 16);
            this.controlZPos.TabIndex = 25;
            // "ZPosition" is the key for the Z statistic; an incoming element needs exactly this
            // Id to be counted.
            this.controlZPos.Tag = "ZPosition";
            this.controlZPos.TextAutoSize = false;
            this.controlZPos.Value = "0";
            // 
            // controlTrigger
            // 
            this.controlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTrigger.Hit = true;
            this.controlTrigger.Location = new System.Drawing.Point(202, 19);
            this.controlTrigger.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlTrigger.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlTrigger.Model = null;
            this.controlTrigger.Name = "controlTrigger";
            this.controlTrigger.Size = new System.Drawing.Size(71, 30);
            this.controlTrigger.TabIndex = 2;
            this.controlTrigger.Tag = "0x640001";
            this.controlTrigger.Value = "";
            // 
            // controlSRStropReq
            // 
            this.controlSRStropReq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlSRStropReq.Hit = true;
            this.controlSRStropReq.Location = new System.Drawing.Point(101, 19);
            this.controlSRStropReq.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlSRStropReq.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlSRStropReq.Model = null;
            this.controlSRStropReq.Name = "controlSRStropReq";
            this.controlSRStropReq.Size = new System.Drawing.Size(71, 30);
            this.controlSRStropReq.TabIndex = 1;
            this.controlSRStropReq.Tag = "SrStopRequest";
            this.controlSRStropReq.Value = "";
            // 
            // controlSRStartReq
            // 
            this.controlSRStartReq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlSRStartReq.Hit = true;
            this.controlSRStartReq.Location = new System.Drawing.Point(10, 19);
            this.controlSRStartReq.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.controlSRStartReq.MinimumSize = new System.Drawing.Size(71, 26);
            this.controlSRStartReq.Model = null;
            this.controlSRStartReq.Name = "controlSRStartReq";
            this.controlSRStartReq.Size = new System.Drawing.Size(71, 30);
            this.controlSRStartReq.TabIndex = 0;
            this.controlSRStartReq.Tag = "SrStartRequest";
            this.controlSRStartReq.Value = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Four columns: 33 % for the text, a 2 % gap, then 40 % and 25 %, which each group box
            // spans together; 33 + 2 + 40 + 25 = 100.
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            // lblMain sits in column 0 and spans all four rows. The three group boxes sit in
            // column 2 and span columns 2 and 3, in rows 0, 1 and 3, which leaves row 2 empty.
            this.tableLayoutPanel1.Controls.Add(this.lblMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox5, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox4, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, -1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.55704F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.98646F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.37923F));
            // The last row is a fixed 90 px for the button group (111 px in InitializeComponent;
            // 111 x 13/16 ≈ 90). The percent rows share the rest: 481 - 90 = 391 px, of which
            // 33.56 % ≈ 131 px go to the quality box, 41.99 % ≈ 164 px to the position box and
            // about 95 px to the empty row.
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            // 944 x 481 is 1259 x 592 scaled by 0.75 and 13/16 (944.25 and 481).
            this.tableLayoutPanel1.Size = new System.Drawing.Size(944, 481);
            this.tableLayoutPanel1.TabIndex = 44;
            // 
            // lblMain
            // 
            this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMain.BackColor = System.Drawing.SystemColors.Window;
            this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Same relative text file as in InitializeComponent; only geometry differs between the
            // two methods.
            this.lblMain.FilePath = "..\\..\\Text\\Step3.1.rtf";
            this.lblMain.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMain.Location = new System.Drawing.Point(2, 3);
            this.lblMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblMain.Name = "lblMain";
            this.lblMain.ReadOnly = true;
            // Spanning all 4 rows keeps the text beside the three group boxes. A width of 307 plus
            // margins of 2 + 2 fills the 33 % column of 944 px (about 311 px).
            this.tableLayoutPanel1.SetRowSpan(this.lblMain, 4);
            this.lblMain.Size = new System.Drawing.Size(307, 475);
            this.lblMain.TabIndex = 5;
            // 
            // omniGroupBox5
            // 
            this.omniGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox5.AutoHide = false;
            this.omniGroupBox5.BackColor = System.Drawing.Color.White;
            this.omniGroupBox5.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox5.BorderVisible = true;
            this.omniGroupBox5.CaptionHeight = 16;
            this.omniGroupBox5.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox5.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox5.Collapsed = false;
            // The span of 2 covers the 40 % and 25 % columns, 65 % of 944 ≈ 614 px, which gives a
            // width of about 611 after margins.
            this.tableLayoutPanel1.SetColumnSpan(this.omniGroupBox5, 2);
            this.omniGroupBox5.Controls.Add(this.tableLayoutPanel2);
            this.omniGroupBox5.DefaultText = "anzeige_qualitaetsparameter";
            this.omniGroupBox5.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox5.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox5.isCollapsable = false;
            this.omniGroupBox5.Location = new System.Drawing.Point(331, 3);
            this.omniGroupBox5.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniGroupBox5.Name = "omniGroupBox5";
            this.omniGroupBox5.Size = new System.Drawing.Size(611, 125);
            this.omniGroupBox5.SmoothCollapse = false;
            this.omniGroupBox5.SmoothCollapseSpeed = 5;
            this.omniGroupBox5.TabIndex = 40;
            this.omniGroupBox5.Text = "Qualität";
            this.omniGroupBox5.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Eight percent columns; the header labels and the quality bar each span two of them,
            // and the remaining columns hold nothing.
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.01521F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.403042F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.31369F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.93827F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.827161F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.403042F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.52947F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.403042F));
            this.tableLayoutPanel2.Controls.Add(this.omniLabel7, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniLabel8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.controlLabelQGood2, 0, 2);
            // The quality bar starts in row 1 and spans rows 1 and 2, below "Aktueller Wert" and
            // beside the minimum display in row 2.
            this.tableLayoutPanel2.Controls.Add(this.controlQualityGood, 2, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 14);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.12621F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.163265F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.57576F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(609, 108);
            this.tableLayoutPanel2.TabIndex = 66;
            // 
            // omniLabel7
            // 
            this.omniLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel7.AutoEllipsis = true;
            this.omniLabel7.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.omniLabel7, 2);
            this.omniLabel7.DefaultText = "aktueller_wert";
            this.omniLabel7.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel7.Location = new System.Drawing.Point(198, 0);
            this.omniLabel7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel7.Name = "omniLabel7";
            this.omniLabel7.Size = new System.Drawing.Size(235, 33);
            this.omniLabel7.TabIndex = 40;
            this.omniLabel7.Text = "Aktueller Wert";
            this.omniLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabel8
            // 
            this.omniLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel8.AutoEllipsis = true;
            this.omniLabel8.AutoSize = true;
            this.omniLabel8.DefaultText = "min_gut_teil";
            this.omniLabel8.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel8.Location = new System.Drawing.Point(2, 0);
            this.omniLabel8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel8.Name = "omniLabel8";
            this.omniLabel8.Size = new System.Drawing.Size(160, 33);
            this.omniLabel8.TabIndex = 41;
            this.omniLabel8.Text = "Min. Gutteile (A)";
            this.omniLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // controlLabelQGood2
            // 
            this.controlLabelQGood2.BackColor = System.Drawing.Color.White;
            // Disabled at rest; MinimumQGood_Changed enables it only around each write.
            this.controlLabelQGood2.Enabled = false;
            this.controlLabelQGood2.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlLabelQGood2.Hit = true;
            this.controlLabelQGood2.Location = new System.Drawing.Point(0, 42);
            this.controlLabelQGood2.Margin = new System.Windows.Forms.Padding(0);
            this.controlLabelQGood2.MaxLength = -1;
            this.controlLabelQGood2.MinimumSize = new System.Drawing.Size(75, 29);
            this.controlLabelQGood2.Model = null;
            this.controlLabelQGood2.Name = "controlLabelQGood2";
            this.controlLabelQGood2.Size = new System.Drawing.Size(164, 50);
            this.controlLabelQGood2.TabIndex = 65;
            this.controlLabelQGood2.Tag = "MinQGoodG";
            this.controlLabelQGood2.Unit = "%";
            this.controlLabelQGood2.Value = "";
            this.controlLabelQGood2.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // controlQualityGood
            // 
            this.controlQualityGood.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlQualityGood.BackColor = System.Drawing.SystemColors.Window;
            this.controlQualityGood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel2.SetColumnSpan(this.controlQualityGood, 2);
            this.controlQualityGood.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlQualityGood.Hit = true;
            this.controlQualityGood.Location = new System.Drawing.Point(200, 35);
            this.controlQualityGood.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            // The bar runs from 0 to 100, and its neighbouring display controlLabelQGood2 carries
            // the unit "%".
            this.controlQualityGood.Max = 100;
            this.controlQualityGood.Min = 0;
            this.controlQualityGood.Model = null;
            this.controlQualityGood.Name = "controlQualityGood";
            this.tableLayoutPanel2.SetRowSpan(this.controlQualityGood, 2);
            this.controlQualityGood.Size = new System.Drawing.Size(231, 71);
            this.controlQualityGood.TabIndex = 61;
            // "QualityGood" is the key reseltAll uses for the quality statistic.
            this.controlQualityGood.Tag = "QualityGood";
            this.controlQualityGood.Value = 0;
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
            // The button group spans columns 2 and 3 in the fixed 90 px last row.
            this.tableLayoutPanel1.SetColumnSpan(this.omniGroupBox1, 2);
            this.omniGroupBox1.Controls.Add(this.omniButtonTeachTrig);
            this.omniGroupBox1.Controls.Add(this.omniButtonResetAll);
            this.omniGroupBox1.Controls.Add(this.omniButtonUndoTrig);
            this.omniGroupBox1.Controls.Add(this.omniButtonTrig);
            this.omniGroupBox1.DefaultText = "";
            this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox1.isCollapsable = false;
            // y 393 follows from the rows above: 131 + 164 + 95 ≈ 390, plus the 3 px top margin.
            this.omniGroupBox1.Location = new System.Drawing.Point(331, 393);
            this.omniGroupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniGroupBox1.Name = "omniGroupBox1";
            this.omniGroupBox1.Size = new System.Drawing.Size(611, 85);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 41;
            this.omniGroupBox1.TimeToAutoHide = 0;
            // 
            // omniButtonTeachTrig
            // 
            this.omniButtonTeachTrig.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonTeachTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.omniButtonTeachTrig.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonTeachTrig.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonTeachTrig.DefaultText = "einlern_trigger";
            this.omniButtonTeachTrig.HelpText = null;
            this.omniButtonTeachTrig.IsCancelButton = false;
            this.omniButtonTeachTrig.Location = new System.Drawing.Point(405, 25);
            this.omniButtonTeachTrig.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniButtonTeachTrig.Name = "omniButtonTeachTrig";
            this.omniButtonTeachTrig.Size = new System.Drawing.Size(88, 42);
            this.omniButtonTeachTrig.TabIndex = 31;
            this.omniButtonTeachTrig.Text = "Teach Trigger";
            this.omniButtonTeachTrig.UseVisualStyleBackColor = true;
            this.omniButtonTeachTrig.Value = null;
            // omniButtonTeachTrig_Click sends teach followed by trigger.
            this.omniButtonTeachTrig.Click += new System.EventHandler(this.omniButtonTeachTrig_Click);
            // 
            // omniButtonResetAll
            // 
            this.omniButtonResetAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonResetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.omniButtonResetAll.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonResetAll.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonResetAll.DefaultText = "teststatistik_zuruecksetzen";
            this.omniButtonResetAll.HelpText = null;
            this.omniButtonResetAll.IsCancelButton = false;
            this.omniButtonResetAll.Location = new System.Drawing.Point(62, 25);
            this.omniButtonResetAll.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniButtonResetAll.Name = "omniButtonResetAll";
            this.omniButtonResetAll.Size = new System.Drawing.Size(88, 42);
            this.omniButtonResetAll.TabIndex = 32;
            this.omniButtonResetAll.Text = "Teststatistik zurücksetzen";
            this.omniButtonResetAll.UseVisualStyleBackColor = true;
            this.omniButtonResetAll.Value = null;
            // Reset rebuilds the statistics through reseltAll.
            this.omniButtonResetAll.Click += new System.EventHandler(this.omniButtonResetAll_Click);
            // 
            // omniButtonUndoTrig
            // 
            this.omniButtonUndoTrig.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonUndoTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.omniButtonUndoTrig.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonUndoTrig.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonUndoTrig.DefaultText = "trigger_zuruecksetzen";
            this.omniButtonUndoTrig.HelpText = null;
            this.omniButtonUndoTrig.IsCancelButton = false;
            this.omniButtonUndoTrig.Location = new System.Drawing.Point(182, 25);
            this.omniButtonUndoTrig.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniButtonUndoTrig.Name = "omniButtonUndoTrig";
            this.omniButtonUndoTrig.Size = new System.Drawing.Size(88, 42);
            this.omniButtonUndoTrig.TabIndex = 3;
            this.omniButtonUndoTrig.Text = "Trigger rückgängig";
            this.omniButtonUndoTrig.UseVisualStyleBackColor = true;
            this.omniButtonUndoTrig.Value = null;
            // Undo removes the last value from every statistic; activation disables it, and
            // updateControls re-enables it after a Trigger click.
            this.omniButtonUndoTrig.Click += new System.EventHandler(this.omniButtonUndoTrig_Click);
            // 
            // omniButtonTrig
            // 
            this.omniButtonTrig.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.omniButtonTrig.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonTrig.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonTrig.DefaultText = "trigger";
            this.omniButtonTrig.HelpText = null;
            this.omniButtonTrig.IsCancelButton = false;
            this.omniButtonTrig.Location = new System.Drawing.Point(509, 25);
            this.omniButtonTrig.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniButtonTrig.Name = "omniButtonTrig";
            this.omniButtonTrig.Size = new System.Drawing.Size(88, 42);
            this.omniButtonTrig.TabIndex = 2;
            this.omniButtonTrig.Text = "Trigger";
            this.omniButtonTrig.UseVisualStyleBackColor = true;
            this.omniButtonTrig.Value = null;
            // Trigger disables itself, then sends the trigger, start and stop requests.
            this.omniButtonTrig.Click += new System.EventHandler(this.omniButtonTrig_Click);
            // 
            // omniGroupBox4
            // 
            this.omniGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox4.AutoHide = false;
            this.omniGroupBox4.BackColor = System.Drawing.Color.White;
            this.omniGroupBox4.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox4.BorderVisible = true;
            this.omniGroupBox4.CaptionHeight = 16;
            this.omniGroupBox4.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox4.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox4.Collapsed = false;
            this.tableLayoutPanel1.SetColumnSpan(this.omniGroupBox4, 2);
            this.omniGroupBox4.Controls.Add(this.tableLayoutPanel3);
            this.omniGroupBox4.DefaultText = "positions_toleranz";
            this.omniGroupBox4.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox4.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox4.isCollapsable = false;
            this.omniGroupBox4.Location = new System.Drawing.Point(331, 134);
            this.omniGroupBox4.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.omniGroupBox4.Name = "omniGroupBox4";
            this.omniGroupBox4.Size = new System.Drawing.Size(611, 158);
            this.omniGroupBox4.SmoothCollapse = false;
            this.omniGroupBox4.SmoothCollapseSpeed = 5;
            this.omniGroupBox4.TabIndex = 43;
            this.omniGroupBox4.Text = "Positionstoleranz";
            this.omniGroupBox4.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Six columns: the maximum displays span columns 0 and 1, omniLabelX sits in column 2,
            // and the rulers span columns 3 and 4.
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.474403F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.09047F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.311563F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.001F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.4559F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Controls.Add(this.omniLabelX, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.omniLabel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniLabel3, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniLabelMaxXTrans, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.omniRulerZ, 3, 2);
            // omniLabel2 sits in the last row, which is 0 px high, so here it is 1 px tall.
            this.tableLayoutPanel3.Controls.Add(this.omniLabel2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.omniLabelMaxZTrans, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.omniRulerX, 3, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 15);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.45839F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.51763F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.02398F));
            // A fixed 0 px row takes no space, so the three percent rows (25.46 + 37.52 + 37.02 =
            // 100 %) share all 139 px.
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(609, 139);
            this.tableLayoutPanel3.TabIndex = 26;
            // 
            // omniLabelX
            // 
            this.omniLabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabelX.AutoEllipsis = true;
            this.omniLabelX.AutoSize = true;
            this.omniLabelX.DefaultText = null;
            this.omniLabelX.Location = new System.Drawing.Point(138, 35);
            this.omniLabelX.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabelX.Name = "omniLabelX";
            this.omniLabelX.Size = new System.Drawing.Size(22, 52);
            this.omniLabelX.TabIndex = 11;
            this.omniLabelX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabel4
            // 
            this.omniLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel4.AutoEllipsis = true;
            this.omniLabel4.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabel4, 2);
            this.omniLabel4.DefaultText = "max_abs_gutteil";
            this.omniLabel4.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel4.Location = new System.Drawing.Point(2, 0);
            this.omniLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel4.Name = "omniLabel4";
            this.omniLabel4.Size = new System.Drawing.Size(132, 35);
            this.omniLabel4.TabIndex = 27;
            this.omniLabel4.Text = "Max. abs. Abweichung Gutteile";
            this.omniLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabel3
            // 
            this.omniLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel3.AutoEllipsis = true;
            this.omniLabel3.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabel3, 3);
            this.omniLabel3.DefaultText = "aktueller_wert";
            this.omniLabel3.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel3.Location = new System.Drawing.Point(138, 0);
            this.omniLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel3.Name = "omniLabel3";
            this.omniLabel3.Size = new System.Drawing.Size(365, 35);
            this.omniLabel3.TabIndex = 26;
            this.omniLabel3.Text = "Aktueller Wert";
            this.omniLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabelMaxXTrans
            // 
            this.omniLabelMaxXTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabelMaxXTrans, 2);
            // Disabled at rest; ExtrimiumXPos_Changed enables it only around each write.
            this.omniLabelMaxXTrans.Enabled = false;
            this.omniLabelMaxXTrans.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabelMaxXTrans.Hit = true;
            this.omniLabelMaxXTrans.Location = new System.Drawing.Point(0, 35);
            this.omniLabelMaxXTrans.Margin = new System.Windows.Forms.Padding(0);
            this.omniLabelMaxXTrans.MaxLength = -1;
            this.omniLabelMaxXTrans.MinimumSize = new System.Drawing.Size(75, 29);
            this.omniLabelMaxXTrans.Model = null;
            this.omniLabelMaxXTrans.Name = "omniLabelMaxXTrans";
            this.omniLabelMaxXTrans.Size = new System.Drawing.Size(136, 52);
            this.omniLabelMaxXTrans.TabIndex = 33;
            this.omniLabelMaxXTrans.Tag = "AbsMaxXPos";
            this.omniLabelMaxXTrans.Unit = "unit";
            this.omniLabelMaxXTrans.Value = "";
            this.omniLabelMaxXTrans.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // omniRulerZ
            // 
            this.omniRulerZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniRulerZ.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel3.SetColumnSpan(this.omniRulerZ, 2);
            this.omniRulerZ.Divisions = ((ushort)(5));
            // The ruler ranges here are only starting values; WPGoodComp_WizardPageActivated
            // overwrites Min, Max and the valid range of both rulers on every activation.
            this.omniRulerZ.EndValidRange = 100D;
            this.omniRulerZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniRulerZ.Hit = true;
            this.omniRulerZ.Location = new System.Drawing.Point(165, 89);
            this.omniRulerZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            // The -90 to 90 span with a valid range of 0 to 100 is seen only before the first
            // activation.
            this.omniRulerZ.Max = 90D;
            this.omniRulerZ.Min = -90D;
            this.omniRulerZ.Model = null;
            this.omniRulerZ.Name = "omniRulerZ";
            this.omniRulerZ.Oriantation = LORVINOR.Products.Wizard.enumOrientation.orHorizontal;
            this.omniRulerZ.Size = new System.Drawing.Size(337, 47);
            this.omniRulerZ.StartValidRange = 0D;
            this.omniRulerZ.TabIndex = 59;
            this.omniRulerZ.Unit = "mm";
            this.omniRulerZ.Value = 0D;
            // 
            // omniLabel2
            // 
            this.omniLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel2.AutoEllipsis = true;
            this.omniLabel2.AutoSize = true;
            this.omniLabel2.DefaultText = null;
            this.omniLabel2.Location = new System.Drawing.Point(47, 138);
            this.omniLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.omniLabel2.Name = "omniLabel2";
            this.omniLabel2.Size = new System.Drawing.Size(87, 1);
            this.omniLabel2.TabIndex = 36;
            this.omniLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabelMaxZTrans
            // 
            this.omniLabelMaxZTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabelMaxZTrans, 2);
            // Disabled at rest; ExtrimiumZPos_Changed enables it only around each write.
            this.omniLabelMaxZTrans.Enabled = false;
            this.omniLabelMaxZTrans.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabelMaxZTrans.Hit = true;
            this.omniLabelMaxZTrans.Location = new System.Drawing.Point(0, 87);
            this.omniLabelMaxZTrans.Margin = new System.Windows.Forms.Padding(0);
            this.omniLabelMaxZTrans.MaxLength = -1;
            this.omniLabelMaxZTrans.MinimumSize = new System.Drawing.Size(75, 29);
            this.omniLabelMaxZTrans.Model = null;
            this.omniLabelMaxZTrans.Name = "omniLabelMaxZTrans";
            this.omniLabelMaxZTrans.Size = new System.Drawing.Size(136, 51);
            this.omniLabelMaxZTrans.TabIndex = 34;
            this.omniLabelMaxZTrans.Tag = "AbsMaxZPos";
            this.omniLabelMaxZTrans.Unit = "unit";
            this.omniLabelMaxZTrans.Value = "";
            this.omniLabelMaxZTrans.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // omniRulerX
            // 
            this.omniRulerX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniRulerX.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel3.SetColumnSpan(this.omniRulerX, 2);
            this.omniRulerX.Divisions = ((ushort)(5));
            this.omniRulerX.EndValidRange = 100D;
            this.omniRulerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniRulerX.Hit = true;
            this.omniRulerX.Location = new System.Drawing.Point(165, 37);
            this.omniRulerX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.omniRulerX.Max = 90D;
            this.omniRulerX.Min = -90D;
            this.omniRulerX.Model = null;
            this.omniRulerX.Name = "omniRulerX";
            this.omniRulerX.Oriantation = LORVINOR.Products.Wizard.enumOrientation.orHorizontal;
            this.omniRulerX.Size = new System.Drawing.Size(337, 48);
            this.omniRulerX.StartValidRange = 0D;
            this.omniRulerX.TabIndex = 58;
            this.omniRulerX.Unit = "mm";
            this.omniRulerX.Value = 0D;
            // 
            // WPGoodComp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Window;
            // The hidden panel is added before the table panel; both are direct children of the
            // page.
            this.Controls.Add(this.panelInvisible);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WPGoodComp";
            // 962 x 553 is the size the constructor reassigns and reports through
            // DiscoverPagePanelSize on this path.
            this.Size = new System.Drawing.Size(962, 553);
            // The activation handler is subscribed inside the initializer, so it exists on either
            // path. It reads _meassuringRange2MaxXZTolerances, which the constructor creates only
            // after this method returns.
            this.WizardPageActivated += new LORVINOR.Foundation.UI.ToolboxControls.WizardPageActivateHandler(this.WPGoodComp_WizardPageActivated);
            // ResumeLayout(false) on each container defers layout; PerformLayout is then called
            // explicitly on the group boxes and inner tables.
            this.panelInvisible.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.omniGroupBox5.ResumeLayout(false);
            this.omniGroupBox5.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            this.omniGroupBox4.ResumeLayout(false);
            this.omniGroupBox4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            // Resumes the page's own layout last, without forcing an immediate layout pass.
            this.ResumeLayout(false);
        }
        #endregion
    }
}
