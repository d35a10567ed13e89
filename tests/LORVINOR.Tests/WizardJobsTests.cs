/*
 * Runs the SmartRunner wizard against a simulated sensor chosen through the VSXFACTORY_SENSOR
 * environment variable, and supplies the helpers the other wizard tests import. Start builds and
 * shows the wizard and records its snapshot file for deletion. CallSensor reaches the simulated
 * sensor under the factory's lock for OnSensor, SetOnSensor and StoredOnSensor. Answering answers
 * message boxes from a background thread while an action runs, and NextTo walks the page chain.
 * The tests check what reaching a page, saving a profile, changing a control or answering the
 * finish question leaves on the sensor, and the line-quality count of a turned ROI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.UI;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Products.Wizard;
using Xunit;
using static LORVINOR.Tests.WizardTests;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The jobs of the SmartRunner wizard (011) run as a user runs them, through the wizard's own
    /// buttons and handlers, against the sensor stand-in (stubs/VsxFactory).
    /// </summary>
    public class WizardJobsTests : IDisposable
    {
        /// <summary>
        /// The variable's value before the tests, restored by Dispose; if it was unset this is
        /// null, and setting null removes the variable again.
        /// </summary>
        private readonly string _oldSensor = Environment.GetEnvironmentVariable("VSXFACTORY_SENSOR");
        /// <summary>
        /// Snapshot paths recorded by Start; File.Delete does not throw for a path that does not
        /// exist, so a wizard that never wrote its snapshot does no harm.
        /// </summary>
        private readonly List<string> _files = new List<string>();

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VSXFACTORY_SENSOR", _oldSensor);
            foreach (string file in _files)
                System.IO.File.Delete(file);
        }

        /// <summary>
        /// Starts the wizard against the simulated SmartRunner and waits until its pages hold the
        /// sensor's data; the start-up snapshot is removed with the test.
        /// </summary>
        internal WizardSmartRunnerConfig Start(string sensor, string type)
        {
            // Set before the wizard is built, so the simulated sensor matches the name passed in.
            Environment.SetEnvironmentVariable("VSXFACTORY_SENSOR", sensor);
            // The start-up snapshot is expected in the temp folder under the type name plus .pfc,
            // e.g. VC_Matcher.pfc.
            _files.Add(System.IO.Path.Combine(System.IO.Path.GetTempPath(), type + ".pfc"));
            WizardSmartRunnerConfig wizard = new WizardSmartRunnerConfig(Arguments("Rs485"));
            wizard.Show();
            // The wizard counts as ready once its chain has a current page.
            Assert.True(PumpUntil(() => wizard.PageChain.GetCurrentPage() != null));
            return wizard;
        }

        /// <summary>the value the simulated sensor holds now ("configuration/parameter")</summary>
        internal static string OnSensor(WizardSmartRunnerConfig wizard, string key)
        {
            // Calls the sensor's public Get by reflection under the factory lock. The key is the
            // configuration and the parameter joined by a slash, as in General/0xCD0001.
            return (string)CallSensor(wizard, sensor => sensor.GetType().GetMethod("Get").Invoke(sensor, new object[] { key, "" }));
        }

        /// <summary>sets a value on the simulated sensor, as a user at the sensor would</summary>
        internal static void SetOnSensor(WizardSmartRunnerConfig wizard, string key, string value)
        {
            CallSensor(wizard, sensor => sensor.GetType().GetMethod("Set").Invoke(sensor, new object[] { key, value }));
        }

        /// <summary>the value the simulated sensor keeps in its stored user settings (it takes them up, as after a restart)</summary>
        internal static string StoredOnSensor(WizardSmartRunnerConfig wizard, string key)
        {
            // Loading the stored settings replaces the current values, so the value read
            // afterwards is the stored one; this check changes the sensor's current state.
            CallSensor(wizard, sensor => sensor.GetType().GetMethod("LoadStoredSettings").Invoke(sensor, null));
            return OnSensor(wizard, key);
        }

        /// <summary>
        /// calls the simulated sensor under the factory's own lock, as PFVsxFactory does: its
        /// answer thread works on the same sensor at the same time
        /// </summary>
        internal static object CallSensor(WizardSmartRunnerConfig wizard, Func<object, object> call)
        {
            // Walks from the wizard's _smartRunnerObj to its _vsxFactory, then reads the factory's
            // private _sensor and _sensorLock; the lock is held only for the call, whose result is
            // returned.
            object factory = Field<object>(Field<object>(wizard, "_smartRunnerObj"), "_vsxFactory");
            object sensor = typeof(PFVsxFactory).GetField("_sensor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(factory);
            lock (typeof(PFVsxFactory).GetField("_sensorLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(factory))
            {
                return call(sensor);
            }
        }

        /// <summary>
        /// Runs the action while answering each message box it opens with the answer, as the
        /// user would; returns the number of boxes answered.
        /// </summary>
        internal static int Answering(DialogResult answer, Action action)
        {
            int answered = 0;
            bool running = true;
            System.Threading.Thread answerer = new System.Threading.Thread(() =>
            {
                while (System.Threading.Volatile.Read(ref running))
                {
                    System.Threading.Thread.Sleep(100);
                    try
                    {
                        // Polls every 100 ms for visible MessageBoxEx forms that are not yet
                        // tagged. The Tag marks a box as answered, so a box still open at the next
                        // poll is not counted twice.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxEx" && f.Visible && f.Tag == null).ToList())
                        {
                            box.Tag = answer;
                            // DialogResult is set through BeginInvoke, so it runs on the box's UI
                            // thread, where setting it closes the modal box. The count is raised
                            // atomically, because this runs off the test thread.
                            box.BeginInvoke(new MethodInvoker(() => box.DialogResult = answer));
                            System.Threading.Interlocked.Increment(ref answered);
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // the list of open forms changed while it was read: read it again
                    }
                }
            });
            answerer.IsBackground = true;
            answerer.Start();
            try
            {
                action();
            }
            finally
            {
                // The answerer is stopped and joined even when the action throws. No box opened
                // later is answered by it, and the count is final when it is returned.
                System.Threading.Volatile.Write(ref running, false);
                answerer.Join();
            }
            return answered;
        }

        /// <summary>Next until the page of the type is shown</summary>
        internal static T NextTo<T>(WizardSmartRunnerConfig wizard) where T : WizardPage
        {
            // The page of the type must lie ahead in the chain, because the loop ends only when
            // that page is current. DoEvents after each click lets the page change run before the
            // next check.
            Button next = Field<Button>(wizard, "buttonNext");
            while (!(wizard.PageChain.GetCurrentPage() is T))
            {
                next.PerformClick();
                Application.DoEvents();
            }
            return (T)wizard.PageChain.GetCurrentPage();
        }

        [Fact]
        public void ExposurePageReachedWithNextRunsTheAutomaticExposure()
        {
            using (WizardSmartRunnerConfig wizard = Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                // Set to 55, so any change shows that the automatic exposure wrote
                // General/0x100001.
                SetOnSensor(wizard, "General/0x100001", "55");
                NextTo<WPExposureTime2>(wizard);
                Assert.True(PumpUntil(() => OnSensor(wizard, "General/0x100001") != "55"), "the run writes the flash time");
                int auto = int.Parse(OnSensor(wizard, "General/0x6A0001"));
                // The written value must be General/0x6A0001 divided by 10 with integer division,
                // e.g. 1234 gives "123".
                Assert.Equal((auto / 10).ToString(), OnSensor(wizard, "General/0x100001"));
                wizard.Close();
            }
        }
    
        [Fact]
        public void SavingTheActiveProfileWritesItsSaveCommand()
        {
            using (WizardSmartRunnerConfig wizard = Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPJobSelection page = NextTo<WPJobSelection>(wizard);
                MultiprofileViewControl profiles = Field<MultiprofileViewControl>(page, "multiprofileViewControl1");
                // Waits until the list marks index 1 as selected before saving.
                Assert.True(PumpUntil(() => profiles.SelectedIndex == 1), "the active profile is marked");
                // The first button of the panel is the save command.
                Button save = profiles.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First();
                int answered = Answering(DialogResult.Yes, () =>
                {
                    save.PerformClick();
                    // Toolbar/0xF30001 leaves 0 once the command is written, after the single
                    // question is answered Yes.
                    Assert.True(PumpUntil(() => OnSensor(wizard, "Toolbar/0xF30001") != "0"));
                });
                Assert.Equal(1, answered);
                // Profile 1 with code 19 gives 1 * 256 + 19 = 275.
                Assert.Equal((1 * 256 + 19).ToString(), OnSensor(wizard, "Toolbar/0xF30001"));
                wizard.Close();
            }
        }
    
        [Fact]
        public void LineQualityCountsTheRowsOfTheWholeTurnedRoi()
        {
            // image y = world y - world x / 2 + 100: the ROI corners (-40|30), (40|30), (40|0),
            // (-40|0) fall on rows 150, 110, 80, 120, so the ROI covers rows 80 to 150
            PFMatrix3x3 matrix = new PFMatrix3x3();
            // With these entries, image y = y - 0.5 * x + 100 and image x = x; e.g. corner (40|0)
            // gives 0 - 20 + 100 = 80, and (-40|30) gives 30 + 20 + 100 = 150.
            matrix[0, 0] = 1;
            matrix[0, 1] = -0.5;
            matrix[1, 1] = 1;
            matrix[2, 1] = 100;
            matrix[2, 2] = 1;
            LineCompletnessCalculator calculator = new LineCompletnessCalculator(matrix);
            ControlDiagramROI roi = new ControlDiagramROI(LORVINOR.Foundation.Protocol.Xml.ElementFactory.createElement(LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.DiagramROI) as LORVINOR.Foundation.Protocol.Xml.ElementDiagramRoi);
            // Corners 0 and 2 set two opposite corners, (-40|30) and (40|0), which together give
            // all four corners listed above.
            roi.SetWorldCoordinate(0, new System.Drawing.PointF(-40, 30));
            roi.SetWorldCoordinate(2, new System.Drawing.PointF(40, 0));
            ((LORVINOR.Foundation.Controls.Xml.IViewControl)roi).Visible = true;
            calculator.TeachROI = roi;

            // a line seen on the rows 80 to 114 of the 70 rows, inside the ROI's height
            LORVINOR.Types.LineSingle line = new LORVINOR.Types.LineSingle();
            // 35 rows, 80 to 114, each holding a valid point at x 0.
            for (int row = 80; row < 115; row++)
                line.Points.Add(new LORVINOR.Types.Coordinate(new LORVINOR.Types.Point2D(0, row), new LORVINOR.Types.Point3D(0, 0, 10)) { Valid = true });
            LORVINOR.Types.LineMulti lines = new LORVINOR.Types.LineMulti();
            lines.Lines.Add(line);

            // 35 of the ROI's 70 rows carry points: 35 / 70 = 50.
            Assert.Equal(50, calculator.calculateLineQuality(lines));
        }
    
        [Fact]
        public void EnvelopeToleranceChangedOnItsPageIsOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = Start("SmartRunnerMatcherPlus", "VC_MatcherPlus"))
            {
                WPEnvelopedConfig page = NextTo<WPEnvelopedConfig>(wizard);
                ControlSpinboxWizard tolerance = Field<ControlSpinboxWizard>(page, "controlToleranceObject");
                // Waits until the spinbox is bound to the tolerance parameter; before that, a
                // value set on it would not reach that parameter.
                Assert.True(PumpUntil(() => tolerance.Model != null && tolerance.Model.Id == "0xCD0001"));
                tolerance.Value = 42;
                // UpdateValue hands the value on, and the sensor holds it right away, without any
                // wait.
                tolerance.UpdateValue();
                Assert.Equal("42", OnSensor(wizard, "General/0xCD0001"));
                wizard.Close();
            }
        }
    
        [Fact]
        public void FinishWithYesStoresTheSettingsOnTheSensor()
        {
            using (WizardSmartRunnerConfig wizard = Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                NextTo<WPFurtherOptions>(wizard);
                SetOnSensor(wizard, "General/0xCD0001", "33");
                int answered = Answering(DialogResult.Yes, () =>
                {
                    // On the last page, Next finishes the wizard; the finish asks once, the answer
                    // is Yes, and the wizard hides.
                    Field<Button>(wizard, "buttonNext").PerformClick();
                    Assert.True(PumpUntil(() => !wizard.Visible));
                });
                Assert.Equal(1, answered);
                // Read through StoredOnSensor, which loads the stored settings first, so 33 shows
                // the value was stored and not only current.
                Assert.Equal("33", StoredOnSensor(wizard, "General/0xCD0001"));
            }
        }

        [Fact]
        public void FinishWithNoRestoresTheStartSnapshot()
        {
            using (WizardSmartRunnerConfig wizard = Start("SmartRunnerMatcher", "VC_Matcher"))
            {
                NextTo<WPFurtherOptions>(wizard);
                // The start value, which answering No must put back over 33.
                string before = OnSensor(wizard, "General/0xCD0001");
                SetOnSensor(wizard, "General/0xCD0001", "33");
                int answered = Answering(DialogResult.No, () =>
                {
                    Field<Button>(wizard, "buttonNext").PerformClick();
                    Assert.True(PumpUntil(() => !wizard.Visible));
                });
                Assert.Equal(1, answered);
                Assert.Equal(before, OnSensor(wizard, "General/0xCD0001"));
            }
        }
    }
}
