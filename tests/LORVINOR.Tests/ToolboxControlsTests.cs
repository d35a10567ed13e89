/*
 * Exercises toolbox controls on real Windows Forms. Private fields are reached by reflection and
 * clicks are raised through the protected OnClick. The slider test checks rounding, the
 * default-value label and when MaxValue is kept. The Oit view test plays the sensor with a
 * loopback TcpListener. It sends one telegram, then closes to check the view's LED colours, its
 * status label and that it stops afterwards. The MessageBoxExManager tests read its static box
 * dictionary to check links, and show a box from a worker thread while a UI timer answers it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using Xunit;

namespace LORVINOR.Tests
{
    public class ToolboxControlsTests
    {
        private static object Field(object owner, string name)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, so
            // the test fails with an exception instead of an assertion.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Click(Control control)
        {
            // OnClick is protected on Control, so reflection raises the Click event without a
            // visible, focused control.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Slider_rounds_to_its_decimal_places_applies_a_default_in_range_and_keeps_limits_only_while_shown()
        {
            using (Form form = new Form())
            {
                OmniColoredSliderDefaultTextbox slider = new OmniColoredSliderDefaultTextbox();
                form.Controls.Add(slider);
                slider.DecimalPlaces = 2;
                slider.Minimum = 0;
                slider.Maximum = 50;
                slider.Value = 12.347;
                // With two decimal places, 12.347 is rounded to 12.35.
                Assert.Equal(12.35, slider.Value);
                slider.Value = 0.29;
                Assert.Equal(0.29, slider.Value);

                int commits = 0;
                slider.ValueChangeCommitted += delegate { commits++; };
                Label defaultLabel = (Label)Field(slider, "label_Default");
                slider.DefaultValue = 10;
                Click(defaultLabel);
                Assert.Equal(10, slider.Value);
                Assert.Equal(1, commits);

                // A default of 60 lies above Maximum 50. A click on the label must leave the value
                // at 10 and raise no further ValueChangeCommitted.
                slider.DefaultValue = 60;
                Click(defaultLabel);
                Assert.Equal(10, slider.Value);
                Assert.Equal(1, commits);

                // MaxValue reads -1 until the form is shown, is kept at 40 once it is shown, and
                // reads -1 again when the slider is disabled.
                slider.MaxValue = 40;
                Assert.Equal(-1, slider.MaxValue);
                form.Show();
                slider.MaxValue = 40;
                Assert.Equal(40, slider.MaxValue);
                slider.Enabled = false;
                Assert.Equal(-1, slider.MaxValue);
            }
        }

        [Fact]
        public void Oit_view_shows_the_warnings_and_the_state_of_a_telegram_from_the_sensor()
        {
            // Port 0 lets the system pick a free loopback port, which is then read back from
            // LocalEndpoint for StartConnection.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (Form form = new Form())
                {
                    OitResultViewControl view = new OitResultViewControl();
                    form.Controls.Add(view);
                    form.Show();
                    Assert.True(view.StartConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                    using (TcpClient sensor = listener.AcceptTcpClient())
                    {
                        // A 34-byte telegram that is zero except at offsets 0x1D (0x05) and 0x1E
                        // (0x07). The test expects the first and third LEDs IndianRed, the second
                        // gray, and the status label to show 0x07.
                        byte[] telegram = new byte[34];
                        telegram[0x1D] = 0x05;
                        telegram[0x1E] = 0x07;
                        sensor.GetStream().Write(telegram, 0, telegram.Length);

                        Label state = (Label)Field(view, "label_StatusAusgabe");
                        DateTime until = DateTime.Now.AddSeconds(10);
                        // Polls for up to ten seconds while DoEvents pumps the form's messages, so
                        // the label text can change on this thread.
                        while (state.Text != "0x07" && DateTime.Now < until)
                        {
                            Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        Assert.Equal("0x07", state.Text);
                        LedBulb[] leds = (LedBulb[])Field(view, "_leds");
                        Assert.Equal(Color.IndianRed, leds[0].Color);
                        Assert.Equal(Color.FromArgb(128, 128, 128), leds[1].Color);
                        Assert.Equal(Color.IndianRed, leds[2].Color);
                    }

                    // the sensor has closed the connection: the view stops, and may be started again
                    Button start = (Button)Field(view, "omniButton_Start");
                    // Disposing the accepted client closed the sensor side. The view must enable
                    // Start and disable Stopp again, polled in the same way.
                    DateTime stopped = DateTime.Now.AddSeconds(10);
                    while (!start.Enabled && DateTime.Now < stopped)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.True(start.Enabled);
                    Assert.False(((Button)Field(view, "omniButton_Stopp")).Enabled);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void Message_box_links_only_the_parts_added_as_links()
        {
            // _messageBoxes is the manager's private static dictionary of boxes keyed by the id
            // given to CreateMessageBox.
            IDictionary boxes = (IDictionary)typeof(MessageBoxExManager).GetField("_messageBoxes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            MessageBoxExManager.CreateMessageBox("plain", "Settings saved.", string.Empty, MessageBoxExButtons.OK, MessageBoxExIcon.Information);
            MessageBoxExManager.CreateMessageBox("linked", "Stored in ", string.Empty, MessageBoxExButtons.OK, MessageBoxExIcon.Warning);
            MessageBoxExManager.AddLink("linked", "vsx.log", "/tmp/vsx.log");
            MessageBoxExManager.AddText("linked", ".");
            using (Form plain = (Form)boxes["plain"])
            using (Form linked = (Form)boxes["linked"])
            {
                // The forms are taken out of the static dictionary before the using blocks dispose
                // them, so the dictionary does not keep these ids.
                boxes.Remove("plain");
                boxes.Remove("linked");
                Assert.Equal(0, ((LinkLabel)Field(plain, "_message")).Links.Count);
                LinkLabel message = (LinkLabel)Field(linked, "_message");
                Assert.Equal("Stored in vsx.log.", message.Text);
                Assert.Equal(1, message.Links.Count);
                // The link follows the 10 characters of "Stored in " and covers the 7 characters
                // of "vsx.log"; the "." added after it is plain text.
                Assert.Equal(10, message.Links[0].Start);
                Assert.Equal(7, message.Links[0].Length);
                Assert.Equal("/tmp/vsx.log", message.Links[0].LinkData);
            }
        }

        [Fact]
        public void Message_box_shown_from_a_worker_thread_comes_up_on_its_owners_thread()
        {
            using (Form owner = new Form())
            {
                owner.Show();
                DialogResult answer = DialogResult.None;
                // The worker blocks in Show until the box is answered and stores the DialogResult.
                Thread worker = new Thread(() => answer = MessageBoxExManager.Show(owner, "Saving failed!", "Error", MessageBoxExButtons.OK, MessageBoxExIcon.Error)) { IsBackground = true };
                // the box is watched for three ticks (its thread is known once its handle is made), then answered
                bool offThread = false;
                int ticks = 0;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    // OpenForms is copied first, because clicking the accept button closes the box
                    // and changes the collection while it is enumerated.
                    foreach (Form box in new ArrayList(Application.OpenForms))
                    {
                        if (box.Modal && box.Text == "Error")
                        {
                            // InvokeRequired is true on this UI thread only if the box was created
                            // on another thread, and any such tick marks it as off-thread.
                            offThread |= box.InvokeRequired;
                            if (++ticks == 3)
                                ((Button)box.AcceptButton).PerformClick();
                        }
                    }
                };
                timer.Start();
                worker.Start();
                DateTime end = DateTime.Now.AddSeconds(10);
                // The loop ends when the worker finishes, when an off-thread box is seen, or after
                // ten seconds. It keeps the timer ticking through DoEvents.
                while (worker.IsAlive && !offThread && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                timer.Dispose();
                Assert.False(offThread);
                Assert.True(worker.Join(5000));
                Assert.Equal(DialogResult.OK, answer);
            }
        }
    }
}
