/*
 * Starts the configurator: it turns on DPI awareness on Windows Vista or later, sets up visual
 * styles, and sends every unhandled exception to one shared handler. The wizard form runs only
 * when exactly 13 startup arguments are passed. The handler first appends the exception to a log
 * file and then asks the user what to do. Choosing Abort, or any failure inside the handler
 * itself, ends the process at once through FailFast. Retry or Ignore return normally.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.UI;

namespace LORVINOR.Products.VcConfig
{
	static class Program
	{
		[DllImport("user32.dll")]
		private static extern bool SetProcessDPIAware();

		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// SetProcessDPIAware exists in user32 only from Windows Vista (major version 6)
			// onward, so calling it on older systems would fail to resolve the entry point.
			if (Environment.OSVersion.Version.Major >= 6)
			{
				SetProcessDPIAware();
			}


			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Application.ThreadException += UIThreadException;
			// Must be set before any window is created; CatchException sends UI-thread exceptions
			// to ThreadException instead of letting them end the message loop.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			// Exceptions on non-UI threads arrive here; the runtime still terminates the process
			// after this handler returns.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

			// The argument array goes unchanged to the wizard form; any other count shows an error
			// and the process exits without running a form.
			if (args.Length == 13)
			{
				Application.Run(new WizardSmartRunnerConfig(args));
			}
			else
			{
				MessageBox.Show("Wrong number of startup elements", "Vision Configurator", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			Application.Exit();
		}
		static void UIThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
		{
			ExceptionHandler(sender, t.Exception);
		}

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			ExceptionHandler(sender, (Exception)e.ExceptionObject);
		}


		private static void ExceptionHandler(object sender, Exception ex)
		{
			// Abort is the default, so the process ends unless the dialog actually returns Retry
			// or Ignore.
			DialogResult result = DialogResult.Abort;
			try
			{
				WriteExceptionToFile(ex);
				result = ShowThreadExceptionReleaseDialog(ex);
			}
			catch (Exception handlerEx)
			{
				string thisErrMsg = string.Empty;
				try
				{
					// The version lookup can itself throw, for example when GetEntryAssembly
					// returns null, so the title falls back to a plain text without the version.
					thisErrMsg = "Vision Configurator v" + System.Reflection.Assembly.GetEntryAssembly().GetName().Version + " Fatal Error";
				}
				catch
				{
					thisErrMsg = "Vision Configurator Fatal Error";
				}
				try
				{
					MessageBox.Show("Fatal Error. Could not write log." + handlerEx.Message, thisErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// In finally so the process terminates even if showing the message box throws.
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
			string errorMsg = string.Empty;
			try
			{
				errorMsg = "Vision Configurator v" + System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
			}
			catch
			{
				errorMsg = "Vision Configurator";
			}
			string thisErrMsg = "An unhandled Exception occurred:\n\n" + ex.Message +
				" "
				+ ex.InnerException + "\n\n"
				+ ex.GetType() + "\n\n" +
				"Stack Trace:\n" + ex.StackTrace;

			// Display the Abort, Retry, Ignore dialog box using
			// the exception information.
			return MessageBox.Show(thisErrMsg, errorMsg,
							   MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Unlike the log entry, this dialog shows no exception details; the user sees only a
		/// generic text with Abort, Retry and Ignore.
		/// </summary>
		private static DialogResult ShowThreadExceptionReleaseDialog(Exception ex)
		{
			string errorMsg = string.Empty;
			try
			{
				errorMsg = "Vision Configurator v" + System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
			}
			catch
			{
				errorMsg = "Vision Configurator";
			}
			// Display the simpler error dialog box.
			return MessageBox.Show("An application error occurred", errorMsg,
							   MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Hand);
		}

		private static void WriteExceptionToFile(Exception ex)
		{
			// The log path comes from the settings singleton, and the directory is created on
			// demand before writing.
			string thisErrLogDestination = VCSettings.Instance.PF_GLOBAL_ERROR_LOG_VSX;
			StreamWriter sw = null;
			try
			{
				// Erst einmal probieren, ob wir schreiben können
				if (!Directory.Exists(Path.GetDirectoryName(thisErrLogDestination)))
					Directory.CreateDirectory(Path.GetDirectoryName(thisErrLogDestination));

				// Append mode, so each handled exception adds a new entry below the older ones.
				sw = new StreamWriter(thisErrLogDestination, true);

				DateTime dt = DateTime.Now;
				string datestr, msg;

				// Builds day.month.year hour:minute:second with zero padding; day 5 becomes "05"
				// and the year always has four digits.
				datestr = dt.Day.ToString("00") + "." + dt.Month.ToString("00") + "." + dt.Year.ToString("0000") + " "
							+ dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00");

				msg = "An unhandled Exception occurred:\n\n" + ex.Message +
					" "
					+ ex.InnerException + "\n\n"
					+ ex.GetType() + "\n\n" +
					"Stack Trace:\n" + ex.StackTrace;

				sw.WriteLine(datestr + "\n\n" + msg + "\n\n");
			}
			// Kann passieren, wenn das Netzlaufwerk nicht verbunden ist
			catch
			{
				// Any failure while logging, such as a missing directory or drive, is swallowed so
				// that the error dialog still appears; finally still closes the writer.
				return;
			}
			finally
			{
				// Closing flushes the appended text; sw stays null if the failure happened before
				// the writer was opened.
				if (sw != null)
					sw.Close();
			}
		}
	}
}
