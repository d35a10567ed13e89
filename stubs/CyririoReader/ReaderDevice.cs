// Stand-in for the Cyririo code reader (see Program.cs): its side of the serial protocol that
// part 002 speaks, written from the host code (CyririoMessage, CyririoTransport, OhvClient) and
// keeping its parameters and files in memory.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace LORVINOR.Stubs.CyririoReader
{
    /// <summary>
    /// One unit read from the host: a frame "EE EE EE EE | type | len | payload | 00 | crc"
    /// (Good tells whether it was complete and its checksum right) or unframed text (Type '\0').
    /// </summary>
    internal sealed class HostUnit
    {
        public char Type;
        public byte[] Payload;
        public bool Good;

        public string Text
        {
            get { return Encoding.Default.GetString(Payload); }
        }
    }

    internal sealed class ReaderDevice : IDisposable
    {
        /// <summary>Start of a typed reply: "\x01X\x1Ea" + "p/", then the type, the data and 0x04.</summary>
        private static readonly byte[] RawPrefix = { 0x01, 0x58, 0x1E, 0x61, 0x70, 0x2F };

        /// <summary>Start of a package: "\x01XR1".</summary>
        private static readonly byte[] PackagePrefix = { 0x01, 0x58, 0x52, 0x31 };

        /// <summary>Reader id carried in every package header.</summary>
        private static readonly byte[] ReaderId = Encoding.ASCII.GetBytes("CR01");

        /// <summary>Gap that ends unframed text, as on the host (its read timeout).</summary>
        private const int TextGapMs = 200;

        /// <summary>Pause kept between two frames sent to the host.</summary>
        private const int FrameGapMs = 50;

        /// <summary>Largest payload of one file package.</summary>
        private const int ChunkSize = 200;

        /// <summary>How long the reader stays silent while it restarts.</summary>
        private const int RestartMs = 2000;

        private readonly SerialPort _port;
        private readonly bool _verbose;
        private readonly Stopwatch _clock = Stopwatch.StartNew();

        /// <summary>Working parameters, key is the code in brackets, e.g. "0C" for "(0C)1".</summary>
        private SortedDictionary<string, string> _parameters;

        /// <summary>Parameters as saved by 'W'; a restart comes back with these.</summary>
        private SortedDictionary<string, string> _savedParameters;

        /// <summary>Files on the reader. Names beginning with '.' are hidden.</summary>
        private readonly SortedDictionary<string, byte[]> _files = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);

        /// <summary>Chunks received with '2', stored as a file by the next '5'.</summary>
        private readonly MemoryStream _upload = new MemoryStream();

        /// <summary>Host frames that came in while a package waited for its acknowledge.</summary>
        private readonly Queue<HostUnit> _pending = new Queue<HostUnit>();

        private byte _packetNumber;
        private long _lastSendEnd = -FrameGapMs;
        private long _restartEnd;

        public ReaderDevice(string portName, bool verbose)
        {
            _verbose = verbose;
            _parameters = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                // Factory settings: output prefix and suffix, code type output, key functions.
                { "prefix", string.Empty },
                { "suffix", "\r\n" },
                { "ED", "0" },
                { "3A", "#0" },
                { "39", "#0" },
                { "3B", "#0" },
            };
            _savedParameters = new SortedDictionary<string, string>(_parameters, StringComparer.Ordinal);

            _port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
            _port.Open();
        }

        public void Dispose()
        {
            _port.Close();
        }

        /// <summary>Answers host frames until the line goes away.</summary>
        public void Run()
        {
            while (true)
            {
                HostUnit unit;
                try
                {
                    unit = _pending.Count > 0 ? _pending.Dequeue() : ReadUnit(Timeout.Infinite);
                }
                catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
                {
                    Log("line closed: " + ex.Message);
                    return;
                }

                if (unit != null)
                {
                    Handle(unit);
                }
            }
        }

        #region Reading

        /// <summary>Reads one byte; -1 when none comes within timeout (ms).</summary>
        private int NextByte(int timeout)
        {
            _port.ReadTimeout = timeout;
            try
            {
                return _port.ReadByte();
            }
            catch (TimeoutException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the next frame or unframed text. Returns null when nothing starts within
        /// firstByteTimeout. A frame cut short (a gap of TextGapMs) comes back not Good.
        /// </summary>
        private HostUnit ReadUnit(int firstByteTimeout)
        {
            int b = NextByte(firstByteTimeout);
            if (b < 0)
            {
                return null;
            }

            if (b != 0xEE)
            {
                List<byte> text = new List<byte> { (byte)b };
                while ((b = NextByte(TextGapMs)) >= 0)
                {
                    text.Add((byte)b);
                }
                return new HostUnit { Type = '\0', Payload = text.ToArray(), Good = true };
            }

            HostUnit frame = new HostUnit { Type = '?', Payload = new byte[0], Good = false };
            for (int i = 1; i < 4; i++)
            {
                if (NextByte(TextGapMs) != 0xEE)
                {
                    return Drain(frame);
                }
            }

            // Checked part: type, length, payload and the trailing zero.
            int type = NextByte(TextGapMs);
            int length = NextByte(TextGapMs);
            if (type < 0 || length < 0)
            {
                return Drain(frame);
            }
            frame.Type = (char)type;

            byte[] body = new byte[length + 3];
            body[0] = (byte)type;
            body[1] = (byte)length;
            for (int i = 2; i < body.Length; i++)
            {
                int next = NextByte(TextGapMs);
                if (next < 0)
                {
                    return frame;
                }
                body[i] = (byte)next;
            }
            frame.Payload = body.Skip(2).Take(length).ToArray();

            int crcHi = NextByte(TextGapMs);
            int crcLo = NextByte(TextGapMs);
            if (crcHi < 0 || crcLo < 0)
            {
                return frame;
            }

            int expected = Crc16(body) & 0x7F7F;
            frame.Good = body[body.Length - 1] == 0 && ((crcHi << 8) | crcLo) == expected;
            if (!frame.Good)
            {
                Log(string.Format("bad frame '{0}': crc {1:X2}{2:X2}, expected {3:X4}", frame.Type, crcHi, crcLo, expected));
            }
            return frame;
        }

        /// <summary>Skips the rest of a broken frame up to a gap.</summary>
        private HostUnit Drain(HostUnit frame)
        {
            while (NextByte(TextGapMs) >= 0)
            {
            }
            return frame;
        }

        /// <summary>MSB-first CRC-16, polynomial 0x1021, start value 0.</summary>
        private static int Crc16(byte[] data)
        {
            int crc = 0;
            foreach (byte b in data)
            {
                crc ^= b << 8;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
                }
            }
            return crc;
        }

        #endregion

        #region Commands

        private void Handle(HostUnit unit)
        {
            if (!unit.Good)
            {
                // NACK: the frame is refused and not carried out.
                SendTyped('R', string.Empty);
                return;
            }

            if (_clock.ElapsedMilliseconds < _restartEnd)
            {
                Log("restarting, ignored '" + unit.Type + "'");
                return;
            }

            Log(string.Format("frame '{0}' \"{1}\"", unit.Type == '\0' ? ' ' : unit.Type, unit.Text));
            string data = unit.Text;
            switch (unit.Type)
            {
                case '\0':
                    // Unframed terminal text is not interpreted.
                    break;

                case 'P':
                    SetParameter(data);
                    break;

                case ',':
                    // TAB separates the entries, so control characters and '%' in a value (a TAB
                    // in a suffix) go as "%xx", as the read result panel shows and reads them.
                    SendTyped('d', string.Join("\t", _parameters.Select(p => "(" + p.Key + ")" + Regex.Replace(p.Value, @"[\p{Cc}%]", m => string.Format("%{0:x2}", (int)m.Value[0])))));
                    break;

                case 'L':
                    SendFileList(data == "1");
                    break;

                case '^':
                    SendFile(data);
                    break;

                case '1':
                    // Deletes all custom rules and any upload not yet stored.
                    foreach (string name in _files.Keys.Where(n => n.StartsWith(".rules.", StringComparison.Ordinal)).ToList())
                    {
                        _files.Remove(name);
                    }
                    _upload.SetLength(0);
                    SendTyped('d', string.Empty);
                    break;

                case '2':
                    // A chunk of the file being uploaded; no answer, as CyririoClient expects.
                    _upload.Write(unit.Payload, 0, unit.Payload.Length);
                    break;

                case '5':
                    if (_upload.Length > 0)
                    {
                        _files[data] = _upload.ToArray();
                        _upload.SetLength(0);
                    }
                    if (_files.ContainsKey(data))
                    {
                        SendTyped('d', string.Empty);
                    }
                    else
                    {
                        SendTyped('e', "file not found: " + data);
                    }
                    break;

                case '9':
                    if (_files.Remove(data))
                    {
                        SendTyped('d', string.Empty);
                    }
                    else
                    {
                        SendTyped('e', "file not found: " + data);
                    }
                    break;

                case 'W':
                    _savedParameters = new SortedDictionary<string, string>(_parameters, StringComparer.Ordinal);
                    SendTyped('d', string.Empty);
                    break;

                case 'Z':
                    SendTyped('d', string.Empty);
                    // Comes back with the saved parameters; unsaved changes and uploads are lost.
                    _parameters = new SortedDictionary<string, string>(_savedParameters, StringComparer.Ordinal);
                    _upload.SetLength(0);
                    _restartEnd = _clock.ElapsedMilliseconds + RestartMs;
                    break;

                case '>':
                    // "Are you back?": answered with the text asked for, unframed.
                    SendText(data);
                    break;

                case 'Y':
                case 'R':
                    // Acknowledge or NACK of a package that is no longer waited for.
                    break;

                default:
                    SendTyped('e', "unknown command " + unit.Type);
                    break;
            }
        }

        /// <summary>"(key)value" sets one parameter.</summary>
        private void SetParameter(string data)
        {
            int close = data.IndexOf(')');
            if (!data.StartsWith("(", StringComparison.Ordinal) || close < 2)
            {
                SendTyped('e', "bad parameter: " + data);
                return;
            }

            _parameters[data.Substring(1, close - 1)] = data.Substring(close + 1);
            SendTyped('d', string.Empty);
        }

        /// <summary>'g' "file-list", one package per name ending in NUL, then 'd'.</summary>
        private void SendFileList(bool includeHidden)
        {
            SendTyped('g', "file-list");
            foreach (string name in _files.Keys)
            {
                if (includeHidden || !name.StartsWith(".", StringComparison.Ordinal))
                {
                    SendPackage(Encoding.Default.GetBytes(name + "\0"));
                }
            }
            SendTyped('d', string.Empty);
        }

        /// <summary>'g' "name\t(size)", the content in packages, then 'd'.</summary>
        private void SendFile(string name)
        {
            byte[] content;
            if (!_files.TryGetValue(name, out content))
            {
                SendTyped('e', "file not found: " + name);
                return;
            }

            SendTyped('g', name + "\t(" + content.Length + ")");
            for (int offset = 0; offset < content.Length; offset += ChunkSize)
            {
                SendPackage(content.Skip(offset).Take(ChunkSize).ToArray());
            }
            SendTyped('d', string.Empty);
        }

        #endregion

        #region Writing

        private void Pace()
        {
            long wait = _lastSendEnd + FrameGapMs - _clock.ElapsedMilliseconds;
            if (wait > 0)
            {
                Thread.Sleep((int)wait);
            }
        }

        private void Write(byte[] bytes)
        {
            Pace();
            _port.Write(bytes, 0, bytes.Length);
            _lastSendEnd = _clock.ElapsedMilliseconds;
        }

        /// <summary>Typed reply: RawPrefix, type, text, 0x04.</summary>
        private void SendTyped(char type, string text)
        {
            List<byte> reply = new List<byte>(RawPrefix);
            reply.Add((byte)type);
            reply.AddRange(Encoding.Default.GetBytes(text));
            reply.Add(0x04);
            Log("reply '" + type + "' \"" + text + "\"");
            Write(reply.ToArray());
        }

        /// <summary>Unframed text; nothing else follows within the host's text gap.</summary>
        private void SendText(string text)
        {
            Log("text \"" + text + "\"");
            Write(Encoding.Default.GetBytes(text));
            _lastSendEnd = _clock.ElapsedMilliseconds + TextGapMs + 100 - FrameGapMs;
        }

        /// <summary>
        /// Package: PackagePrefix, reader id, packet number, timestamp, size (big-endian), the
        /// data and the unmasked CRC-16 of all of that. Waits for the host's 'Y' with the packet
        /// number and sends again on 'R', three times at most.
        /// </summary>
        private void SendPackage(byte[] data)
        {
            _packetNumber++;
            uint time = (uint)_clock.ElapsedMilliseconds;
            List<byte> package = new List<byte>(PackagePrefix);
            package.AddRange(ReaderId);
            package.Add(_packetNumber);
            package.AddRange(new[] { (byte)(time >> 24), (byte)(time >> 16), (byte)(time >> 8), (byte)time });
            package.Add((byte)(data.Length >> 8));
            package.Add((byte)data.Length);
            package.AddRange(data);
            int crc = Crc16(package.ToArray());
            package.Add((byte)(crc >> 8));
            package.Add((byte)crc);

            for (int attempt = 0; attempt < 3; attempt++)
            {
                Log("package " + _packetNumber + ", " + data.Length + " bytes");
                Write(package.ToArray());
                HostUnit answer;
                while ((answer = ReadUnit(1000)) != null)
                {
                    if (answer.Good && answer.Type == 'Y' && answer.Payload.Length == 1 && answer.Payload[0] == _packetNumber)
                    {
                        return;
                    }
                    if (answer.Good && answer.Type == 'R')
                    {
                        break;
                    }
                    _pending.Enqueue(answer);
                }
                if (answer == null)
                {
                    Log("no acknowledge for package " + _packetNumber);
                    return;
                }
            }
        }

        private void Log(string text)
        {
            if (_verbose)
            {
                Console.Error.WriteLine("[reader {0,6}] {1}", _clock.ElapsedMilliseconds, text.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\0", "\\0"));
            }
        }

        #endregion
    }
}
