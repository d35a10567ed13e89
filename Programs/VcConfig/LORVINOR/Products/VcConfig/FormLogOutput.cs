using System;
using System.IO;
using System.Windows.Forms;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Live log of the sensor's log messages, shown in the main window's statistics panel. Each
    /// line is also appended to the file "vsx_log.txt" in FilePath when FilePath is set.
    /// </summary>
    public class FormLogOutput : UserControl
    {
        private TextBox textBox_Log = new TextBox();

        /// <summary>
        /// Builds the log view.
        /// </summary>
        public FormLogOutput()
        {
            textBox_Log.Multiline = true;
            textBox_Log.ReadOnly = true;
            textBox_Log.ScrollBars = ScrollBars.Vertical;
            textBox_Log.Dock = DockStyle.Fill;
            this.Controls.Add(textBox_Log);
        }

        /// <summary>
        /// Folder the log file is written to; empty: no file.
        /// </summary>
        public string FilePath { get; set; } = string.Empty;

        /// <summary>
        /// Appends a log message and returns the line as shown.
        /// </summary>
        /// <param name="logData">the message from the sensor</param>
        public string addLine(string logData)
        {
            string line = DateTime.Now.ToString("HH:mm:ss") + "  " + logData;
            textBox_Log.AppendText(line + Environment.NewLine);
            if (FilePath != string.Empty && Directory.Exists(FilePath))
            {
                File.AppendAllText(Path.Combine(FilePath, "vsx_log.txt"), line + Environment.NewLine);
            }
            return line;
        }

        /// <summary>
        /// Appends a message of the given type (e.g. "ERROR") and returns the line as shown.
        /// </summary>
        public string addLine(string logData, string messageType)
        {
            return addLine(messageType + ": " + logData);
        }

        /// <summary>
        /// Clears the shown messages.
        /// </summary>
        public void ClearLogMessages()
        {
            textBox_Log.Clear();
        }
    }
}
