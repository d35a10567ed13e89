/*
 * Starts the Windows Forms application only when exactly 13 command-line arguments are given, and
 * passes the whole array to MainForm. Otherwise it shows an error box and exits. Exceptions on the
 * UI thread and in the AppDomain both go to one handler. That handler appends a timestamped report
 * to the global error log, then asks the user Abort/Retry/Ignore. Abort, or any exception while
 * logging or asking, ends the process through Environment.FailFast; Retry and Ignore let execution
 * carry on.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using LORVINOR.Foundation.Common;

namespace LORVINOR.Products.VcConfig
{
    static class Program
    {
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        static extern bool SetProcessDPIAware();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // SetProcessDPIAware exists in user32 from Windows Vista (major version 6) onward, so
            // calling it on older systems would throw EntryPointNotFoundException.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(UIThreadException);
            // CatchException sends UI-thread exceptions to the ThreadException handler above
            // instead of the AppDomain handler. This must be set before the first form is created,
            // or it throws InvalidOperationException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Exceptions from threads other than the UI thread arrive here, for example from
            // worker or timer threads.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // MainForm receives all 13 arguments unchanged; any other count, including zero, only
            // shows the message box.
            if (args.Length == 13)
            {
                Application.Run(new MainForm(args));
            }
            else 
            {
                System.Windows.Forms.MessageBox.Show("Wrong number of startup elements", "Vision Configurator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Application.Exit();
        }

        private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            ExceptionHandler(sender, t.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ExceptionHandler(sender, (Exception)e.ExceptionObject);
        }

        private static void ExceptionHandler(object sender, Exception ex)
        {
            // Abort is the default, so any path that never gets an answer from the dialog ends in
            // FailFast below.
            DialogResult result = DialogResult.Abort;
            try
            {
                // The log is written before the dialog, so the report exists even if the user
                // aborts or the dialog fails.
                WriteExceptionToFile(ex);

                result = ShowThreadExceptionReleaseDialog(ex);
            }
            catch(Exception exc)
            {
                // Reached when reading the log path from VCSettings, closing the writer, or
                // showing the dialog throws; WriteExceptionToFile swallows only the failures
                // inside its own try.
                string caption = string.Empty;
                try
                {
                    caption = "Vision Configurator v" + Assembly.GetEntryAssembly().GetName().Version.ToString() + " Fatal Error";
                }
                catch
                {
                    caption = "Vision Configurator Fatal Error";
                }

                try
                {
                    MessageBox.Show("Fatal Error. Could not write log." + exc.Message, caption , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // FailFast sits in finally, so the process ends even if this message box
                    // throws as well.
                    Environment.FailFast(string.Empty);
                }
            }
            if (result == DialogResult.Abort)
            {
                Environment.FailFast(string.Empty);                
            }
        }

        private static DialogResult ShowThreadExceptionDebugDialog(Exception ex)
        {
            string caption = string.Empty;
            try
            {
                caption = "Vision Configurator v" + Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
            catch
            {
                caption = "Vision Configurator";
            }

            string text = "An unhandled Exception occurred:\n\n" + ex.Message + " " + ex.InnerException + "\n\n" + ex.GetType() + "\n\nStack Trace:\n" + ex.StackTrace;

            return MessageBox.Show(text, caption, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
        }

        private static DialogResult ShowThreadExceptionReleaseDialog(Exception ex)
        {
            string caption = string.Empty;
            try
            {
                caption = "Vision Configurator v" + Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
            catch
            {
                caption = "Vision Configurator";
            }

            // The release dialog shows no details; message, inner exception, type and stack trace
            // appear only in the log file.
            return MessageBox.Show ("An application error occurred" , caption , MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
        }

        private static void WriteExceptionToFile(Exception ex)
        {
            string logFile = VCSettings.Instance.PF_GLOBAL_ERROR_LOG_VSX;

            StreamWriter sw = null;
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(logFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logFile));
                }

                // The true argument opens the file for appending, so earlier reports are kept.
                sw = new StreamWriter(logFile, true);
                DateTime now = DateTime.Now;
                // Each part is zero-padded into day.month.year hour:minute:second, e.g. day 3 and
                // hour 9 become "03" and "09".
                string currentTime = now.Day.ToString ("00") + "." + now.Month.ToString ("00") + "." + now.Year.ToString ("0000") + " " + now.Hour.ToString ("00") + ":" + now.Minute.ToString ("00") + ":" + now.Second.ToString ("00");
                string text = "An unhandled Exception occurred:\n\n" + ex.Message + " " + ex.InnerException + "\n\n" + ex.GetType() + "\n\nStack Trace:\n" + ex.StackTrace;
                sw.WriteLine ( currentTime + "\n\n" + text + "\n\n");
            }
            catch
            {
            }

            // Close is outside the try, so an exception from it reaches ExceptionHandler's catch
            // and ends in FailFast.
            if (sw != null)
            {
                sw.Close();
            }
        }
    }
}
