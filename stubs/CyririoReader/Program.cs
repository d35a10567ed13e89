// Stand-in for the Cyririo code reader: the device that LORVINOR.Foundation.Communication.Cyririo
// (part 002, CyririoTransport / OhvClient / CyririoClient) talks to over a serial line.
// It opens one end of a pty pair (e.g. made by socat) and answers the host frames from its own
// state. Usage: mono CyririoReader.exe <serial device> [-v]
// Under Mono the serial device must be opened with the PtyModemLines library in LD_PRELOAD.
using System;

namespace LORVINOR.Stubs.CyririoReader
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: CyririoReader <serial device> [-v]");
                return 2;
            }

            using (ReaderDevice reader = new ReaderDevice(args[0], Array.IndexOf(args, "-v") > 0))
            {
                // Tells whoever started the reader that the line is open.
                Console.Out.WriteLine("ready");
                Console.Out.Flush();
                reader.Run();
            }
            return 0;
        }
    }
}
