/*
 * Holds the helpers shared by the wizard tests, plus two tests of the page chain. Each test sets
 * VSXFACTORY_SENSOR to choose the sensor, builds the wizard from the launcher's argument array,
 * shows it and pumps messages with PumpUntil until the awaited state appears. Chain walks the
 * pages from PageChain.GoFirst, and Field reads private fields by reflection. Dispose restores the
 * environment variable and deletes the snapshot file only when it was absent before, so the temp
 * folder ends as it began.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.UI;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.Wizard;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The SmartRunner wizard (011, program 2) started as the launcher starts it, with 13
    /// arguments, against the sensor stand-in (stubs/VsxFactory; VSXFACTORY_SENSOR picks the
    /// SmartRunner it plays). The description pages of a page set are kept once per process, so
    /// each test builds a different set.
    /// </summary>
    public class WizardTests : IDisposable
    {
        /// <summary>
        /// Read when the instance is built, before any test changes it; if it was unset this is
        /// null, and setting null in Dispose removes the variable.
        /// </summary>
        private readonly string _oldSensor = Environment.GetEnvironmentVariable("VSXFACTORY_SENSOR");
        // the snapshot the wizard writes at start-up (Cancel restores from it)
        private readonly string _snapshot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "VC_MatcherPlus.pfc");
        /// <summary>
        /// Checked when the instance is built, so a snapshot that existed before the test is left
        /// in place.
        /// </summary>
        private readonly bool _snapshotExisted = System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "VC_MatcherPlus.pfc"));

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VSXFACTORY_SENSOR", _oldSensor);
            if (!_snapshotExisted)
                System.IO.File.Delete(_snapshot);
        }

        /// <summary>
        /// The 13 start arguments: user, level, -, sensor type, connection type, IP, port, COM
        /// port, baud rate, head address, culture, picture, baud rates.
        /// </summary>
        internal static string[] Arguments(string connectionType)
        {
            // Only index 4, the connection type, varies between tests (Rs485 or Ethernet); the
            // last entry lists baud rates joined by semicolons.
            return new[] { "Admin", "Administrator", "-", "SMARTRUNNER", connectionType, "127.0.0.1", "10001", "COM1", "115200", "0", "de", "sensor.png", "38400;57600;115200" };
        }

        /// <summary>
        /// Handles the wizard's messages until the condition holds; false after 20 s.
        /// </summary>
        internal static bool PumpUntil(Func<bool> condition)
        {
            // The loop handles pending messages and sleeps 20 ms each turn, so it ends within
            // about 20 ms of the condition becoming true.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is evaluated once more after the loop, so a state reached in the last
            // turn still counts.
            return condition();
        }

        /// <summary>
        /// Runs the action while closing the message boxes it opens (the wizard reports a failed
        /// connection with one, from its worker thread); returns their number.
        /// </summary>
        internal static int ClosingMessageBoxes(Action action)
        {
            int closed = 0;
            bool running = true;
            // The watcher needs its own thread because the action blocks the test thread; every
            // 200 ms it looks for visible forms whose class is named MessageBoxEx.
            Thread closer = new Thread(() =>
            {
                while (Volatile.Read(ref running))
                {
                    Thread.Sleep(200);
                    try
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxEx" && f.Visible).ToList())
                        {
                            // BeginInvoke runs Close on the box's own thread without making the
                            // watcher wait for it.
                            box.BeginInvoke(new MethodInvoker(box.Close));
                            // Interlocked, since the test thread reads the count after Join.
                            Interlocked.Increment(ref closed);
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // the list of open forms changed while it was read: read it again
                    }
                }
            });
            // A background thread cannot keep the process alive.
            closer.IsBackground = true;
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // The flag is cleared and the thread joined in finally, so the watcher stops even
                // when the action throws, and the count is read only after the thread has ended.
                Volatile.Write(ref running, false);
                closer.Join();
            }
            return closed;
        }

        internal static List<WizardPage> Chain(WizardFormBase wizard)
        {
            List<WizardPage> pages = new List<WizardPage>();
            // The walk follows GetNextPage until it returns null, so the list shows the chain as
            // it stands at that moment.
            for (WizardPage page = wizard.PageChain.GoFirst(); page != null; page = page.GetNextPage())
                pages.Add(page);
            return pages;
        }

        internal static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields of the owner's runtime type are searched; with a
            // wrong name GetField returns null and this line throws.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void MatcherPlusGetsItsThirteenPagesBoundToTheSensor()
        {
            // Set before the constructor, which picks the sensor from it.
            Environment.SetEnvironmentVariable("VSXFACTORY_SENSOR", "SmartRunnerMatcherPlus");
            using (WizardSmartRunnerConfig wizard = new WizardSmartRunnerConfig(Arguments("Rs485")))
            {
                wizard.Show();
                WPEnvelopedConfig envelope = null;
                ControlBase tolerance = null;
                Assert.True(PumpUntil(() =>
                {
                    // The chain is rebuilt on every pass because the pages appear only while
                    // messages are pumped; Single throws if the envelope page is missing or
                    // repeated.
                    envelope = Chain(wizard).OfType<WPEnvelopedConfig>().Single();
                    tolerance = Field<ControlBase>(envelope, "controlToleranceObject");
                    return tolerance.Model != null && tolerance.Model.Id == "0xCD0001";
                }), "the envelope tolerance is bound to the sensor's element");

                List<WizardPage> pages = Chain(wizard);
                Assert.Equal(new[] { typeof(WPDescription), typeof(WPJobSelection), typeof(WPDescription), typeof(WPExposureTime2), typeof(WPROIAdjustment), typeof(WPPostionTolerance), typeof(WPEnvelopedConfig), typeof(WPDescription), typeof(WPGoodComp), typeof(WPDescription), typeof(WPBadComp), typeof(WPFinalTestMatcher), typeof(WPFurtherOptions) },
                    pages.Select(p => p.GetType()).ToArray());
                Assert.Equal(WizardPageType.StartPage, pages[0].WizardPageType);
                Assert.Equal(WizardPageType.StopPage, pages[12].WizardPageType);
                // One LED is visible per page, 13 in all.
                Assert.Equal(13, Field<LedBulb[]>(wizard, "_leds").Count(led => led.Visible));
                wizard.Close();
            }
        }

        [Fact]
        public void WithoutSensorTheCommunicationPageEndsTheChain()
        {
            WizardSmartRunnerConfig wizard = null;
            // The wizard is assigned inside the action so that the watcher closes the one message
            // box the constructor opens when no sensor answers.
            int notices = ClosingMessageBoxes(() => wizard = new WizardSmartRunnerConfig(Arguments("Ethernet")));
            using (wizard)
            {
                Assert.Equal(1, notices);
                wizard.Show();
                List<WizardPage> pages = Chain(wizard);
                Assert.Equal(new[] { typeof(WPDescription), typeof(WPCommunication) }, pages.Select(p => p.GetType()).ToArray());

                LedBulb[] leds = Field<LedBulb[]>(wizard, "_leds");
                // The LED of the first page is at this offset in _leds.
                int offset = Field<int>(wizard, "_ledIdxOffset");
                Button back = Field<Button>(wizard, "buttonBack");
                Button next = Field<Button>(wizard, "buttonNext");
                Button start = Field<Button>(wizard, "buttonStart");
                Assert.True(PumpUntil(() => wizard.PageChain.GetCurrentPage() == pages[0] && !back.Enabled));

                next.PerformClick();
                Assert.Same(pages[1], wizard.PageChain.GetCurrentPage());
                Assert.True(back.Enabled);
                Assert.True(next.Enabled, "Next finishes on the last page");
                // A passed page is dark green, the current one yellow, and one not yet reached
                // indian red.
                Assert.Equal(DefaultColors.pfDarkGreen, leds[offset].Color);
                Assert.Equal(Color.Yellow, leds[offset + 1].Color);

                back.PerformClick();
                Assert.Same(pages[0], wizard.PageChain.GetCurrentPage());
                Assert.Equal(Color.Yellow, leds[offset].Color);
                Assert.Equal(Color.IndianRed, leds[offset + 1].Color);

                next.PerformClick();
                // After Next on the last page, Start leads back to the first page with Back
                // disabled again.
                start.PerformClick();
                Assert.Same(pages[0], wizard.PageChain.GetCurrentPage());
                Assert.False(back.Enabled);
                wizard.Close();
            }
        }
    }
}
