using System;
using CodeModemInterface;

namespace LORVINOR.Examples
{
    /// <summary>
    /// Puts the Bluetooth base station back into USB keyboard mode. The station is the one the
    /// modem library finds (stand-in: the file named by BTMODEM_STATION, default
    /// /tmp/btmodem/station).
    /// </summary>
    static class Program
    {
        static int Main()
        {
            using (CodeBtModem modem = new CodeBtModem())
            {
                bool sent = modem.SwitchToUSBKeyboardMode();
                Console.WriteLine(sent ? "USB keyboard mode requested" : "no base station found");
                return sent ? 0 : 1;
            }
        }
    }
}
