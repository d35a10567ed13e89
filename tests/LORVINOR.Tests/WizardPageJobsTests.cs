/*
 * Drives each wizard page's job from start to finish. A test starts a wizard for a chosen sensor
 * through the shared WizardJobsTests fixture and moves to one page. It then works that page's
 * controls with the helpers here (Click, TypeInto, Spin), which reach private fields and handlers
 * by reflection. PumpUntil then handles messages until the expected value shows on the sensor or
 * in a control. Every wizard is closed inside its using block. The last tests check rules without
 * a wizard: the factory class WPFactory returns, LineCompletnessCalculator's quality percentage
 * and PFMatrix3x3 products.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.UI;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.Wizard;
using LORVINOR.Products.Wizard.Templates;
using LORVINOR.Types;
using Xunit;
using static LORVINOR.Tests.WizardJobsTests;
using static LORVINOR.Tests.WizardTests;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The jobs of the SmartRunner wizard's pages (011) run through the pages' own controls and
    /// handlers against the sensor stand-in (stubs/VsxFactory), and the rules they rest on: the
    /// choice of the page set, the line quality and the matrices.
    /// </summary>
    public class WizardPageJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// WizardJobsTests, and Dispose releases it when that test ends.
        /// </summary>
        private readonly WizardJobsTests _jobs = new WizardJobsTests();

        public void Dispose()
        {
            _jobs.Dispose();
        }

        /// <summary>clicks the button of a function-call control, as the user does</summary>
        private static void Click(ControlFunctionCall control)
        {
            // The binding arrives only while messages are pumped, so the click waits for it first;
            // PumpUntil fails the test after 20 s if the control never gets a model.
            Assert.True(PumpUntil(() => control.Model != null), "the function call is bound to the sensor's element");
            // PerformClick raises the private button's Click handlers just as a mouse click would.
            Field<Button>(control, "_button").PerformClick();
        }

        /// <summary>types the text into a text box control and ends it with Enter, as the user does</summary>
        private static void TypeInto(ControlTextbox control, string text)
        {
            ((TextBox)typeof(ControlTextbox).GetField("textBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control)).Text = text;
            // The private key handler is invoked directly with a null sender and an Enter key
            // event, after the inner text box already holds the text.
            typeof(ControlTextbox).GetMethod("textBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>sets the spin box to the value and commits it, as the user does</summary>
        private static void Spin(ControlSpinbox control, decimal value)
        {
            // Unlike Click, this waits until the bound model's Id equals the id kept in the
            // control's Tag, so a spin box still bound to another element is not written.
            Assert.True(PumpUntil(() => control.Model != null && control.Model.Id == (string)control.Tag), "the spin box is bound to the sensor's element");
            control.Value = value;
            // The value is committed with UpdateValue after it is set, the same two steps the
            // further-options test uses for check boxes and combo boxes.
            control.UpdateValue();
        }

        [Fact]
        public void ManualExposureAndContrastSetOnTheExposurePageAreOnTheSensor()
        {
            // Each test starts the wizard for a sensor name and a sensor type; the using block
            // disposes the form even when an assertion throws.
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerDetector", "VC_Detector"))
            {
                // Controls are reached through private designer fields by name, so renaming a
                // field on a page breaks these tests at the Field call.
                WPExposureTime page = NextTo<WPExposureTime>(wizard);
                Spin(Field<ControlSpinboxWizard>(page, "controlExposureTime"), 150);
                Spin(Field<ControlSpinboxWizard>(page, "controlObjectContrast"), 35);
                // Both writes are checked in one PumpUntil, so either may arrive first; values are
                // compared as strings, so 150 must read back exactly as "150".
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0x680001") == "150" && OnSensor(wizard, "General/0x9F0001") == "35"));
                wizard.Close();
            }
        }

        [Fact]
        public void TakingAnImageShowsTheFrameAndRatesItsLine()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerDetector", "VC_Detector"))
            {
                WPExposureTime page = NextTo<WPExposureTime>(wizard);
                ControlQualityBar quality = Field<ControlQualityBar>(page, "omniColorBarGood");
                PictureResultViewControl picture = Field<PictureResultViewControl>(page, "pictureResultViewControlExposureCheck");
                // Waiting for the button to be enabled again, together with quality 10, makes sure
                // the page's own run has ended before the test takes its image.
                Button getImage = Field<Button>(page, "omniButtonGetImage");
                // the automatic run ends with the line of a frame at exposure 100: the 48 points
                // on the object of the 480 rows the Detector rates
                Assert.True(PumpUntil(() => quality.Value == 10 && getImage.Enabled));

                // at exposure 10 the object is too dark for the laser line
                Spin(Field<ControlSpinboxWizard>(page, "controlExposureTime"), 10);
                // The click takes a new frame with the exposure just committed; the wait needs
                // both a picture and the bar dropping from 10 to 0.
                getImage.PerformClick();
                Assert.True(PumpUntil(() => picture.Image != null && quality.Value == 0));
                Bitmap shown = picture.Image;
                // The shown bitmap is 240 wide and 320 high, so (120, 160) is its centre, where
                // the object lies.
                Assert.Equal(new Size(240, 320), shown.Size);
                // the object (reflectance 0.75) at exposure 10, turned with the picture
                Assert.Equal(8, shown.GetPixel(120, 160).R);
                wizard.Close();
            }
        }

        [Fact]
        public void TeachRoiMovedInTheDiagramIsOnTheSensorAndRatesTheLineAgain()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPExposureTime2 page = NextTo<WPExposureTime2>(wizard);
                ControlQualityBar quality = Field<ControlQualityBar>(page, "omniColorBarGood");
                // the automatic run's line: the object (20 mm high) fills the ROI's rows; then the
                // run goes on to the next page by itself, and the user comes back to move the ROI
                Assert.True(PumpUntil(() => quality.Value == 100 && wizard.PageChain.GetCurrentPage() != page));
                // Back is private; CanSelect needs the button both visible and enabled, so the
                // click is not made while the page change is still under way.
                Button back = Field<Button>(wizard, "buttonBack");
                Assert.True(PumpUntil(() => back.CanSelect));
                back.PerformClick();
                Assert.True(PumpUntil(() => wizard.PageChain.GetCurrentPage() == page));

                // moved 25 mm up, as the diagram does when the user drags it
                ControlDiagramROI roi = Field<ControlDiagramROI>(page, "_teachRoiWorldCoord");
                // Corners 0 and 2 are opposite ones: x runs from -40 to 40 and the height from 25
                // to 55, which gives the string "-40;40;25;55" expected below (x low, x high,
                // height low, height high).
                roi.SetWorldCoordinate(0, new PointF(-40, 55));
                roi.SetWorldCoordinate(2, new PointF(40, 25));
                // The corners are sent with SendShapeData, as after a drag, and the sensor is then
                // polled for the joined string.
                roi.SendShapeData();

                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0xC90005") == "-40;40;25;55"));
                // The object is 20 mm high, so it lies below the moved ROI's 25 to 55 and no point
                // counts; the bar is checked once, right after the ROI has arrived.
                Assert.Equal(0, quality.Value);
                wizard.Close();
            }
        }

        [Fact]
        public void RoiAdjustmentShowsTheSensorsLineAndTeachesTheReference()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPROIAdjustment page = NextTo<WPROIAdjustment>(wizard);
                DiagramViewControl diagram = Field<DiagramViewControl>(page, "diagramViewControl1");
                // The exposure element is written straight to the sensor before the trigger, so
                // the lines fetched next come from a frame taken at 20.
                SetOnSensor(wizard, "General/0x680001", "20");
                Click(Field<ControlFunctionCall>(page, "controlTrigger"));
                Click(Field<ControlFunctionCall>(page, "controlGetLines"));
                // at exposure 20 only the object's points (20 mm high) are seen
                Assert.True(PumpUntil(() => Field<LineMulti>(diagram, "_lines") != null && Field<LineMulti>(diagram, "_lines").Lines[0].Points.Count(p => p.Valid) == 48));
                // Every valid point sits at world Z 20, the object's height, so none of them comes
                // from the ground.
                Assert.All(Field<LineMulti>(diagram, "_lines").Lines[0].Points.Where(p => p.Valid), p => Assert.Equal(20, p.WorldCoordinate.Z));

                // The element is first set to 1, so the wait below can only pass once the teach
                // has written its own value.
                SetOnSensor(wizard, "General/0x6A0001", "1");
                // 128 / 0.75 is 170.67, which is read back from the sensor as 171.
                Click(Field<ControlFunctionCall>(page, "controlTeach"));
                // the teach brings the object (reflectance 0.75) to mid grey: 128 / 0.75
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0x6A0001") == "171"));
                wizard.Close();
            }
        }

        [Fact]
        public void MinimumObjectSizeSetOnItsPageIsOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerDetector", "VC_Detector"))
            {
                WPMinObjectSize page = NextTo<WPMinObjectSize>(wizard);
                Spin(Field<ControlSpinboxWizard>(page, "controlToleranceObject"), 30);
                // Spin has already waited for the binding and committed 30; the sensor must then
                // read "30".
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0xC60001") == "30"));
                wizard.Close();
            }
        }

        [Fact]
        public void PositionToleranceTypedOnItsPageIsOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPPostionTolerance page = NextTo<WPPostionTolerance>(wizard);
                ControlTextboxWizard maxX = Field<ControlTextboxWizard>(page, "controlMaxXPos");
                ControlTextboxWizard maxZ = Field<ControlTextboxWizard>(page, "controlMaxZPos");
                // TypeInto has no Tag check, so the binding is awaited here with the element ids
                // written out.
                Assert.True(PumpUntil(() => maxX.Model != null && maxX.Model.Id == "AbsMaxXPos" && maxZ.Model != null && maxZ.Model.Id == "AbsMaxZPos"));
                TypeInto(maxX, "25");
                TypeInto(maxZ, "300");
                // These elements have names (AbsMaxXPos, AbsMaxZPos) under General, unlike the
                // hex-numbered elements on the other pages.
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/AbsMaxXPos") == "25" && OnSensor(wizard, "General/AbsMaxZPos") == "300"));
                wizard.Close();
            }
        }

        [Fact]
        public void GoodPartStatisticsFollowTriggerResetAndUndoOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPGoodComp page = NextTo<WPGoodComp>(wizard);
                Button trigger = Field<Button>(page, "omniButtonTrig");
                // triggerAt sets the exposure, waits for the button, clicks it and waits until it
                // is enabled again, which the test takes as the measurement having come back.
                Action<string> triggerAt = exposure =>
                {
                    SetOnSensor(wizard, "General/0x680001", exposure);
                    Assert.True(PumpUntil(() => trigger.Enabled));
                    trigger.PerformClick();
                    Assert.True(PumpUntil(() => trigger.Enabled), "the measurement came back");
                };
                // The first trigger waits until the least-quality box is bound to MinQGoodG, so
                // its result is not missed.
                Assert.True(PumpUntil(() => Field<ControlTextboxWizard>(page, "controlLabelQGood2").Model?.Id == "MinQGoodG"));

                // exposure 20: only the object's 48 of 160 points are seen, quality 30 %
                triggerAt("20");
                // The expected X limit is the absolute value of the X position just measured, so
                // it matches whichever side of centre the part lies; for example -12 gives "12".
                string x = Math.Abs(int.Parse(OnSensor(wizard, "Measurement/XPosition"))).ToString();
                // 48 of 160 points is 30 %; the Z limit 20 is the object's height.
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/MinQGoodG") == "30" && OnSensor(wizard, "General/AbsMaxXPos") == x && OnSensor(wizard, "General/AbsMaxZPos") == "20"));
                LORVINOR.Products.Wizard.Template.OmniRulerControl rulerZ = Field<LORVINOR.Products.Wizard.Template.OmniRulerControl>(page, "omniRulerZ");
                // Value is compared with Max to show that the part's height is drawn inside the
                // ruler's range.
                Assert.True(rulerZ.Value > 0 && rulerZ.Value <= rulerZ.Max, "the part's height lies on the ruler");

                // after a reset the least quality is that of the next part only
                Field<Button>(page, "omniButtonResetAll").PerformClick();
                // At exposure 100 all points are seen, so after the reset the least quality
                // becomes 100; without the reset it would stay 30.
                triggerAt("100");
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/MinQGoodG") == "100"));

                // undo takes back the last part
                triggerAt("20");
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/MinQGoodG") == "30"));
                // The part at 30 lowers the least quality again; undo removes it, and the least
                // quality returns to the 100 of the part before.
                Field<Button>(page, "omniButtonUndoTrig").PerformClick();
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/MinQGoodG") == "100"));
                wizard.Close();
            }
        }

        [Fact]
        public void TeachTriggerOnTheGoodPartPageTeachesTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPGoodComp page = NextTo<WPGoodComp>(wizard);
                // The same reset to 1 as on the ROI page, so only the teach can produce 171.
                SetOnSensor(wizard, "General/0x6A0001", "1");
                Field<Button>(page, "omniButtonTeachTrig").PerformClick();
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0x6A0001") == "171"));
                // the next part's measurement makes teaching possible again
                Field<Button>(page, "omniButtonTrig").PerformClick();
                // The teach button is awaited enabled once the new trigger's measurement has
                // arrived.
                Assert.True(PumpUntil(() => Field<Button>(page, "omniButtonTeachTrig").Enabled));
                wizard.Close();
            }
        }

        [Fact]
        public void BadPartPageShowsTheMeasuredQuality()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPBadComp page = NextTo<WPBadComp>(wizard);
                ControlQualityBar quality = Field<ControlQualityBar>(page, "controlQualityGood");
                SetOnSensor(wizard, "General/0x680001", "20");
                Click(Field<ControlFunctionCall>(page, "controlTrigger"));
                Click(Field<ControlFunctionCall>(page, "controlStart"));
                // 30 is the 48 of 160 points seen at exposure 20, as on the good-part page; the
                // bar must also be bound to QualityGood before its value counts.
                Assert.True(PumpUntil(() => quality.Model != null && quality.Model.Id == "QualityGood" && quality.Value == 30));
                // The bar's value agrees with the sensor's own Measurement/QualityGood, so the
                // page shows the measurement unchanged.
                Assert.Equal("30", OnSensor(wizard, "Measurement/QualityGood"));
                wizard.Close();
            }
        }

        [Fact]
        public void FinalTestOfTheMatcherJudgesThePartWithTheTaughtLimits()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPFinalTestMatcher page = NextTo<WPFinalTestMatcher>(wizard);
                ControlLabel result = Field<ControlLabel>(page, "controlResult");
                // The limits are written straight to the sensor; with a least quality of 50 %,
                // exposure 100 (quality 100) passes and exposure 20 (quality 30) fails.
                SetOnSensor(wizard, "General/MinQGoodG", "50");
                SetOnSensor(wizard, "General/AbsMaxXPos", "10");
                SetOnSensor(wizard, "General/AbsMaxZPos", "300");

                SetOnSensor(wizard, "General/0x680001", "100");
                Click(Field<ControlFunctionCall>(page, "controlStart"));
                // The result label reads "1" for a good part and "0" for a bad one.
                Assert.True(PumpUntil(() => result.Model != null && result.Value == "1"), "quality 100 % is good");

                SetOnSensor(wizard, "General/0x680001", "20");
                Click(Field<ControlFunctionCall>(page, "controlStart"));
                Assert.True(PumpUntil(() => result.Value == "0"), "quality 30 % is bad");
                wizard.Close();
            }
        }

        [Fact]
        public void FinalTestOfTheDetectorJudgesTheObjectWithTheMinimumSize()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerDetector", "VC_Detector"))
            {
                WPFinalTestDetector page = NextTo<WPFinalTestDetector>(wizard);
                ControlLabel result = Field<ControlLabel>(page, "controlResult");
                DiagramViewControl diagram = Field<DiagramViewControl>(page, "diagramViewControl1");
                // the object is 47 mm wide
                SetOnSensor(wizard, "General/0xC60001", "30");
                Click(Field<ControlFunctionCall>(page, "controlTrigger"));
                Assert.True(PumpUntil(() => result.Model != null && result.Value == "1"), "large enough");

                // 60 is above the object's 47 mm and 30 is below it, so the same object turns from
                // large enough to too small.
                SetOnSensor(wizard, "General/0xC60001", "60");
                Click(Field<ControlFunctionCall>(page, "controlTrigger"));
                Assert.True(PumpUntil(() => result.Value == "0"), "too small");
                Click(Field<ControlFunctionCall>(page, "controlGetLines"));
                // All 160 points of the line are present, valid or not, unlike the 48 valid ones
                // counted on the ROI page.
                Assert.True(PumpUntil(() => Field<LineMulti>(diagram, "_lines") != null && Field<LineMulti>(diagram, "_lines").Lines[0].Points.Count == 160));
                wizard.Close();
            }
        }

        [Fact]
        public void FurtherOptionsSetOnTheirPageAreOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = _jobs.Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                WPFurtherOptions page = NextTo<WPFurtherOptions>(wizard);
                ControlCheckbox presentation = Field<ControlCheckbox>(page, "controlCheckboxPresentationMode");
                ControlCheckbox autotrigger = Field<ControlCheckbox>(page, "controlCheckboxAutoTrigger");
                ControlCombobox head = Field<ControlCombobox>(page, "controlComboboxRS485HeadAdress");
                ControlCombobox termination = Field<ControlCombobox>(page, "controlComboboxBusTermination");
                ControlCombobox baud = Field<ControlCombobox>(page, "controlComboboxBaudRate");
                // Each control's Tag holds the id of the element it must be bound to; all five
                // must be bound before any value is written.
                Assert.True(PumpUntil(() => new ControlBase[] { presentation, autotrigger, head, termination, baud }.All(c => c.Model != null && c.Model.Id == (string)c.Tag)));
                // 0x510001 starts at "0", so reading "1" later shows that one of the check boxes
                // wrote it.
                Assert.Equal("0", OnSensor(wizard, "General/0x510001"));

                presentation.Value = true;
                presentation.UpdateValue();
                autotrigger.Value = true;
                autotrigger.UpdateValue();
                head.Value = "7";
                head.UpdateValue();
                termination.Value = "1";
                termination.UpdateValue();
                baud.Value = "57600";
                baud.UpdateValue();

                // The baud rate is written last, so only it is awaited; the other four are then
                // read at once, on the assumption that they arrived earlier.
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0x230001") == "57600"));
                Assert.Equal("1", OnSensor(wizard, "General/0xFD0001"));
                Assert.Equal("1", OnSensor(wizard, "General/0x510001"));
                Assert.Equal("7", OnSensor(wizard, "General/0x200001"));
                Assert.Equal("1", OnSensor(wizard, "General/0x250001"));
                wizard.Close();
            }
        }

        /// <summary>the page set WPFactory picks for the device name and the sensor type</summary>
        private static string PageSet(string deviceName, string sensorType)
        {
            // WPFactory is looked up by its full name in the wizard's assembly, and its static
            // Factory method is invoked with a null target; only the class name of the returned
            // object is compared.
            Type factory = typeof(WizardSmartRunnerConfig).Assembly.GetType("LORVINOR.Products.Wizard.WPFactory");
            return factory.GetMethod("Factory").Invoke(null, new object[] { deviceName, sensorType }).GetType().Name;
        }

        [Fact]
        public void WPFactoryPicksThePagesByNameAndSensorType()
        {
            // The name may differ in case and may end in a NUL character, and the sensor type may
            // be lower case; both still pick the Detector set.
            Assert.Equal("DetectorWPFactory", PageSet("SmartRunner Detector\0", "vc_detector"));
            Assert.Equal("MatcherWPFactory", PageSet("SMARTRUNNER Matcher", "VC_Matcher"));
            Assert.Equal("MatcherPlusWPFactory", PageSet("SMARTRUNNER XL", "VC_MatcherXL"));
            // a SmartRunner of an unknown type, and another sensor of a known type
            Assert.Equal("NotSupportedWPFactory", PageSet("SMARTRUNNER", "VC_Sensor3D"));
            Assert.Equal("NotSupportedWPFactory", PageSet("PGV100", "VC_Matcher"));
        }

        /// <summary>a line of points at the image row, world Z and validity</summary>
        private static LineMulti Line(int points, double row, double z, bool valid)
        {
            LineSingle line = new LineSingle();
            // Point i lies at image column i on the given row and at world (i, 0, z); all points
            // share the same validity.
            for (int i = 0; i < points; i++)
                line.Points.Add(new Coordinate(new Point2D(i, row), new Point3D(i, 0, z)) { Valid = valid });
            LineMulti lines = new LineMulti();
            lines.Lines.Add(line);
            return lines;
        }

        [Fact]
        public void LineQualityWithoutTeachRoiRatesRaisedValidPointsOfAllRows()
        {
            // With no TeachROI the quality is measured against 480 image rows.
            LineCompletnessCalculator calculator = new LineCompletnessCalculator();
            // 480 rows: 120 raised valid points are a quarter
            Assert.Equal(25, calculator.calculateLineQuality(Line(120, 100, 5, true)));
            // points not seen, points on the ground and points below the rows count nothing
            Assert.Equal(0, calculator.calculateLineQuality(Line(120, 100, 5, false)));
            Assert.Equal(0, calculator.calculateLineQuality(Line(120, 100, 0, true)));
            // Row 480 is one past the 480 rows 0 to 479, so these points count nothing.
            Assert.Equal(0, calculator.calculateLineQuality(Line(120, 480, 5, true)));
            // more points than rows are still 100 %
            Assert.Equal(100, calculator.calculateLineQuality(Line(600, 100, 5, true)));
        }

        [Fact]
        public void LineQualityCountsOnlyPointsInsideTheRoisHeight()
        {
            // identity: the world Z is the image row
            LineCompletnessCalculator calculator = new LineCompletnessCalculator(null);
            // A DiagramROI element made by the factory gives the control its model.
            ControlDiagramROI roi = new ControlDiagramROI(LORVINOR.Foundation.Protocol.Xml.ElementFactory.createElement(LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.DiagramROI) as LORVINOR.Foundation.Protocol.Xml.ElementDiagramRoi);
            roi.SetWorldCoordinate(0, new PointF(0, 60));
            roi.SetWorldCoordinate(2, new PointF(100, 20));
            ((IViewControl)roi).Visible = true;
            calculator.TeachROI = roi;

            // rows 20 to 60: 40 rows; a point at Z 40 on row 40 is inside, one at Z 70 is above
            Assert.Equal(50, calculator.calculateLineQuality(Line(20, 40, 40, true)));
            // Z 70 lies above 60, so all 20 points fall outside the ROI, giving 0.
            Assert.Equal(0, calculator.calculateLineQuality(Line(20, 40, 70, true)));
        }

        [Fact]
        public void CalibrationMatrixTakesWorldPointsToTheSensorsPixels()
        {
            // the Matcher's calibration (0x7B0001..9, rows of the matrix): x' = 2 x + 160,
            // y' = -0.5 z + 120
            PFMatrix3x3 calibration = new PFMatrix3x3();
            // With these entries, x' = 2 × -24 + 160 = 112 and y' = -0.5 × 20 + 120 = 110.
            calibration[0, 0] = 2;
            calibration[2, 0] = 160;
            calibration[1, 1] = -0.5;
            calibration[2, 1] = 120;
            calibration[2, 2] = 1;
            // The Y of 7 plays no part; only X and Z reach the pixel.
            PointF pixel = calibration.Multiply(new PFVector3x1(new Point3D(-24, 7, 20))).Point2D;
            Assert.Equal(new PointF(112, 110), pixel);

            // the product turns a point as the two matrices one after the other: the pixel of
            // the picture turned (transposed) for display
            PFMatrix3x3 turn = new PFMatrix3x3();
            // turn takes (a, b, c) to (-b, -a, -c); when the minus signs cancel in Point2D, the
            // pixel (112, 110) becomes (110, 112).
            turn[1, 0] = -1;
            turn[0, 1] = -1;
            turn[2, 2] = -1;
            PFVector3x1 world = new PFVector3x1(new PointF(-24, 20));
            // Multiplying the matrices first must give the same result, entry by entry, as
            // applying calibration and then turn.
            PFVector3x1 once = turn.Multiply(calibration).Multiply(world);
            PFVector3x1 twice = turn.Multiply(calibration.Multiply(world));
            for (int row = 0; row < 3; row++)
                Assert.Equal(twice[row], once[row]);
            Assert.Equal(new PointF(110, 112), once.Point2D);
        }
    }
}
