/*
 * Connects to a code reader over a serial port, loads its parameter set once, and shows four
 * setting panels filled from it in a tabbed form. The steps run in a fixed order: sensor identity,
 * client and connection, parameter read, panel fill, then the message loop. Exit code 2 means bad
 * arguments, 1 means the connection or the read failed, and 0 means a normal close.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Foundation.Communication.Cyririo.Device;
using LORVINOR.Sensors.Cyririo;
using LORVINOR.Types;

namespace LORVINOR.Examples
{
    /// <summary>
    /// Hosts the code reader's four setting panels (part 009) in tabs: installs an OhvClient on
    /// the serial port given as argument, connects, reads the reader's parameters and calls each
    /// panel's setValues. Usage: CyririoPanels &lt;port&gt; [baud] [tab to show first, 0-3]
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: CyririoPanels <port> [baud] [tab]");
                return 2;
            }
            // The baud rate defaults to 9600; a non-numeric second argument makes int.Parse throw
            // before the port is opened.
            int baud = args.Length > 1 ? int.Parse(args[1]) : 9600;

            TheSensor.Instance.Sensortype = "OHV200";
            TheSensor.Instance.CurrentFirmware = 456;
            TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Serial;

            Connection.SetClient(OhvClient.CreateDevice(new SerialPort(args[0], baud)));
            Connection.Connect();
            if (!Connection.Connected)
            {
                Console.Error.WriteLine("cannot open " + args[0]);
                // Disconnect is called even when Connect failed, so a partly opened port is
                // closed.
                Connection.Disconnect();
                return 1;
            }

            string dump;
            // Sends the command ',' with no data and waits for the reply, which holds the
            // parameter dump.
            if (!Connection.SendCommandDataBlocking(',', string.Empty, out dump))
            {
                Console.Error.WriteLine("the reader did not send its parameters");
                Connection.Disconnect();
                return 1;
            }
            // The parameters are stored before any panel is created and filled below.
            CyririoParameters.setData(dump);

            Application.EnableVisualStyles();
            Form form = new Form { Text = "Code reader " + args[0], Width = 900, Height = 640 };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            Subtabs[] panels = { new OhvCodesymbologien1DCodes(), new OhvJavascript(), new OhvLeseergebnis(), new CyririoDefaulteinstellungen() };
            // Titles pair with panels by index, so both arrays must keep the same length and
            // order.
            string[] titles = { "1D codes", "Decode rules", "Read result", "Default settings" };
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].Dock = DockStyle.Fill;
                panels[i].setValues();
                TabPage page = new TabPage(titles[i]);
                page.Controls.Add(panels[i]);
                tabs.TabPages.Add(page);
            }
            if (args.Length > 2)
                tabs.SelectedIndex = int.Parse(args[2]);
            form.Controls.Add(tabs);
            // Blocks until the form closes; only then is the reader disconnected.
            Application.Run(form);

            Connection.Disconnect();
            return 0;
        }
    }
}
