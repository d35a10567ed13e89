using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.VcConfig;
using LORVINOR.Types;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The configurator (010) as the launcher starts it: MainForm with the 13 arguments, run on
    /// its own UI thread against the sensor stand-in (stubs/VsxFactory, which plays PGV100). Every
    /// wait has a timeout; the forms of the UI thread (main window, busy panel, message boxes) are
    /// closed at the end. The settings the window saves go to a temporary folder.
    /// </summary>
    public class VcConfigTests : IDisposable
    {
        private const int TIMEOUT = 20000;
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "VcConfigTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public VcConfigTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            // a fresh process starts unconnected; the sensor is one object for the whole process
            TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.None;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            if (Directory.Exists(_configHome))
                Directory.Delete(_configHome, true);
        }

        internal static string[] Arguments(string connectionType)
        {
            return new[] { "Admin", "Administrator", "-", "PGV100", connectionType, "127.0.0.1", "10001", "/dev/ttyS0", "115200", "Address 0", "en", "sensor.png", "38400;57600;115200" };
        }

        /// <summary>
        /// Runs MainForm(args) on an STA thread until the condition holds on the UI thread (or the
        /// timeout passes), then closes every form of that thread and returns whether it held.
        /// </summary>
        internal static bool RunMainForm(string[] args, Func<MainForm, bool> condition)
        {
            MainForm form = null;
            Exception error = null;
            ManualResetEvent created = new ManualResetEvent(false);
            Thread ui = new Thread(delegate ()
            {
                try
                {
                    // Mono posts to the UI thread through one control of the first thread that
                    // made one; the form's background work (the connection) is completed on this
                    // thread instead
                    Control marshal = new Control();
                    marshal.CreateControl();
                    SynchronizationContext.SetSynchronizationContext(new ControlContext(marshal));
                    form = new MainForm(args);
                    created.Set();
                    Application.Run(form);
                    marshal.Dispose();
                }
                catch (Exception ex)
                {
                    error = ex;
                    created.Set();
                }
            });
            bool autoInstall = WindowsFormsSynchronizationContext.AutoInstall;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();

            bool held = false;
            DateTime end = DateTime.Now.AddMilliseconds(TIMEOUT * 2);
            if (created.WaitOne(TIMEOUT) && error == null)
            {
                while (!held && DateTime.Now < end)
                {
                    Thread.Sleep(200);
                    try
                    {
                        held = (bool)form.Invoke(new Func<bool>(() => condition(form)));
                    }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is ObjectDisposedException)
                    {
                        // the main window closed
                        break;
                    }
                }
            }
            // the forms of the UI thread are closed one at a time, the last opened (a modal panel
            // or message box) first, until the thread ends
            DateTime closeEnd = DateTime.Now.AddMilliseconds(TIMEOUT);
            while (form != null && !ui.Join(200) && DateTime.Now < closeEnd)
            {
                try
                {
                    form.BeginInvoke(new MethodInvoker(delegate
                    {
                        Form last = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired);
                        if (last != null)
                            last.Close();
                    }));
                }
                catch (InvalidOperationException)
                {
                    // the main window is gone already; the thread is ending
                }
            }
            bool closed = ui.Join(TIMEOUT);
            WindowsFormsSynchronizationContext.AutoInstall = autoInstall;
            Assert.True(closed, "the main window did not close");
            Assert.Null(error);
            return held;
        }

        /// <summary>
        /// Chooses the file in the file dialog that is shown, as the user does (types the name,
        /// presses the accept button), once while it is shown: a dialog still closing after its
        /// answer would be answered again, and a save dialog then asks whether to overwrite the
        /// file just written. True when a dialog was answered.
        /// </summary>
        internal static bool AnswerFileDialog(string file)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible && f.Tag == null);
            if (dialog == null)
                return false;
            // Mono's file view draws the images' thumbnails on a thread of its own, which holds a
            // lock while it waits for this thread; closing the dialog takes that lock too. So the
            // dialog is answered while the lock is free, and keeps it until it is closed.
            object thumbnails = All(dialog).Select(c => c.GetType().GetField("thumbCreator", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c)).FirstOrDefault(t => t != null);
            object drawing = thumbnails == null ? new object() : thumbnails.GetType().GetField("lockobject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(thumbnails);
            if (!Monitor.TryEnter(drawing))
                return false;
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            dialog.Tag = file;
            EventHandler hidden = null;
            hidden = delegate
            {
                dialog.Tag = null;
                dialog.VisibleChanged -= hidden;
            };
            dialog.VisibleChanged += hidden;
            ((Button)dialog.AcceptButton).PerformClick();
            Monitor.Exit(drawing);
            return true;
        }

        /// <summary>
        /// Posts to the thread of a control.
        /// </summary>
        private sealed class ControlContext : SynchronizationContext
        {
            private readonly Control _control;

            public ControlContext(Control control)
            {
                _control = control;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _control.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _control.Invoke(d, state);
            }
        }

        internal static IEnumerable<Control> All(Control owner)
        {
            foreach (Control child in owner.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Start over Ethernet: the form connects to the sensor, shows its type, firmware and MAC
        /// address and builds the parameter tabs from the sensor's description with its values.
        /// </summary>
        [Fact]
        public void Start_ConnectsAndFillsParameterTabs()
        {
            string state = null;
            bool filled = RunMainForm(Arguments("Ethernet"), delegate (MainForm form)
            {
                OmniTabControl parameters = TabControlFactory.ParameterControl;
                string[] tabs = parameters == null ? new string[0] : parameters.Panel.Select(b => (string)b.Tag).ToArray();
                List<string> texts = All(form).Select(c => c.Text).ToList();
                state = "tabs: " + string.Join(",", tabs) + "; open: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name))
                    + "; texts: " + string.Join("|", texts.Where(t => t != string.Empty).Take(8));
                return tabs.Contains("Main") && tabs.Contains("Jobs")
                    && texts.Contains("PGV100-F200")        // a value of the description, in the Main tab
                    && texts.Contains("PGV100") && texts.Contains("1.4.2") && texts.Contains("00:0D:81:10:20:30");
            });
            Assert.True(filled, state);
        }

        /// <summary>
        /// A connection type the form does not know still builds the window: it opens
        /// unconnected with the connect button, without parameter tabs.
        /// </summary>
        [Fact]
        public void Start_UnknownConnectionType_OpensUnconnected()
        {
            bool unconnected = RunMainForm(Arguments("Bluetooth"), delegate (MainForm form)
            {
                Control button = form.Controls.Find("omniButton_Verbinden", true).Single();
                return form.Visible && button.Text == "Connect" && TabControlFactory.ParameterControl.Panel.Count == 0;
            });
            Assert.True(unconnected);
        }
    }
}
