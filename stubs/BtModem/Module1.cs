// Stand-in for the native part of the Bluetooth modem library that CodeBtModem (part 001) calls:
// the global functions Module1.ly, lx, delete, EscapeBiVCOMMode and the native record RecordBlock
// that holds the device path of a base station. Written from CodeBtModem's calls, plus OpenStation
// for the missing part of the class that opens the station.
// It plays the base station on a file of this machine (setting: the environment variable
// BTMODEM_STATION, default /tmp/btmodem/station). The file holds the station's mode, "VCOM" or
// "USB keyboard"; a station is attached while the file exists.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CodeModemInterface
{
    /// <summary>
    /// Native record with the device path of a base station, as an ANSI string ending in zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct RecordBlock
    {
        public sbyte* Path;
        public int Length;
    }

    internal static unsafe class Module1
    {
        /// <summary>
        /// Environment variable that names the station's device file.
        /// </summary>
        internal const string StationVariable = "BTMODEM_STATION";
        internal const string VcomMode = "VCOM";
        internal const string UsbKeyboardMode = "USB keyboard";
        const string DefaultStation = "/tmp/btmodem/station";

        /// <summary>
        /// The bytes that take a station out of its VCOM mode.
        /// </summary>
        static readonly byte[] EscapeSequence = Encoding.ASCII.GetBytes("+++KBD\r");

        /// <summary>
        /// Finds the station named by the setting and returns a new record with its device path,
        /// or null when no station is attached.
        /// </summary>
        internal static RecordBlock* OpenStation()
        {
            string path = Environment.GetEnvironmentVariable(StationVariable);
            if (string.IsNullOrEmpty(path))
            {
                path = DefaultStation;
            }
            if (!File.Exists(path))
            {
                return null;
            }
            byte[] bytes = Encoding.Default.GetBytes(path);
            RecordBlock* block = (RecordBlock*)Marshal.AllocHGlobal(sizeof(RecordBlock));
            block->Path = (sbyte*)Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, (IntPtr)block->Path, bytes.Length);
            block->Path[bytes.Length] = 0;
            block->Length = bytes.Length;
            return block;
        }

        /// <summary>
        /// The device path held by the record.
        /// </summary>
        internal static sbyte* ly(RecordBlock* block)
        {
            return block->Path;
        }

        /// <summary>
        /// Opens the station's device and writes the escape sequence to it; returns true when the
        /// station is in USB keyboard mode afterwards.
        /// </summary>
        internal static bool EscapeBiVCOMMode(sbyte* devicePath)
        {
            try
            {
                using (FileStream device = new FileStream(new string(devicePath), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    string mode = new StreamReader(device, Encoding.ASCII).ReadToEnd().Trim();
                    if (mode.Length == 0)
                    {
                        mode = VcomMode;
                    }
                    if (mode != VcomMode && mode != UsbKeyboardMode)
                    {
                        return false;
                    }
                    mode = Receive(mode, EscapeSequence);
                    byte[] state = Encoding.ASCII.GetBytes(mode + "\n");
                    device.SetLength(0);
                    device.Write(state, 0, state.Length);
                    return mode == UsbKeyboardMode;
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The station reading its input: in VCOM mode the bytes pass through to the virtual COM
        /// port until the whole escape sequence has come, which puts it into USB keyboard mode;
        /// there bytes are keys and no escape applies.
        /// </summary>
        static string Receive(string mode, byte[] input)
        {
            int matched = 0;
            foreach (byte b in input)
            {
                if (mode != VcomMode)
                {
                    break;
                }
                matched = b == EscapeSequence[matched] ? matched + 1 : (b == EscapeSequence[0] ? 1 : 0);
                if (matched == EscapeSequence.Length)
                {
                    mode = UsbKeyboardMode;
                }
            }
            return mode;
        }

        /// <summary>
        /// Destroys the record: frees the path it holds.
        /// </summary>
        internal static void lx(RecordBlock* block)
        {
            Marshal.FreeHGlobal((IntPtr)block->Path);
            block->Path = null;
            block->Length = 0;
        }

        /// <summary>
        /// Frees the memory of a record.
        /// </summary>
        internal static void delete(void* block)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }
}
