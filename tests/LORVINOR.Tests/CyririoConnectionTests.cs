/*
 * Runs the static Connection against a separate reader process over a socat pty pair and checks
 * what the reader does with settings, chunked script files, a restart, raw requests, reconnects
 * and a frame with a corrupt checksum. The fixture has a fixed start order: it creates the ptys,
 * waits for both links, starts the reader, waits for its "ready" line, then installs the client
 * and connects. All test classes in the "Connection" collection share the static Connection and
 * run one after another, so a test that changes reader settings leaves them for the tests that
 * follow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Foundation.Communication.Cyririo.Device;
using LORVINOR.Foundation.Communication.Cyririo.Message;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// A pty pair made by socat, the CyririoReader stand-in on one end, and Connection with an
    /// OhvClient on the other, installed and connected as the program that hosts the reader's
    /// setting panels does. The reader is found through CYRIRIO_READER_EXE or, failing that, in
    /// stubs/CyririoReader/bin/{Release,Debug}/net48 above the test assembly. The test process
    /// runs with LD_PRELOAD of stubs/PtyModemLines, which the reader inherits.
    /// </summary>
    public sealed class CyririoReaderFixture : IDisposable
    {
        /// <summary>
        /// The folder name is unique per fixture, so parallel runs never share pty links; Dispose
        /// deletes the folder and its contents.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "cyririo-" + Guid.NewGuid().ToString("N"));
        public string HostPort { get { return Path.Combine(Folder, "host"); } }
        public string ReaderPort { get { return Path.Combine(Folder, "reader"); } }

        /// <summary>
        /// These stay null if the constructor fails before starting them, and Stop accepts that.
        /// </summary>
        private Process _socat;
        private Process _reader;

        public CyririoReaderFixture()
        {
            string readerExe = ReaderExe();
            Directory.CreateDirectory(Folder);
            try
            {
                // Raw mode with no echo passes bytes through unchanged; link= creates the two
                // symlinks the tests open by path.
                _socat = Start("socat", string.Format("-d -d pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", ReaderPort, HostPort));
                // This waits at most 100 × 50 ms = 5 s and does not fail by itself; if the links
                // never appear, the reader's ready check fails instead.
                for (int i = 0; i < 100 && !(File.Exists(ReaderPort) && File.Exists(HostPort)); i++)
                {
                    Thread.Sleep(50);
                }

                _reader = Start("mono", string.Format("\"{0}\" \"{1}\"", readerExe, ReaderPort));
                // This blocks until the reader writes its first stdout line; if the reader exits
                // without writing, ReadLine returns null and the assertion fails.
                string ready = _reader.StandardOutput.ReadLine();
                Assert.True(ready == "ready", "the reader did not open " + ReaderPort + " (LD_PRELOAD of libptymodemlines.so missing?)");

                // The client is installed before Connect, because Connect opens whichever client
                // was set.
                Connection.SetClient(OhvClient.CreateDevice(new SerialPort(HostPort, 9600)));
                Connection.Connect();
                Assert.True(Connection.Connected, "the host port did not open (LD_PRELOAD of libptymodemlines.so missing?)");
            }
            catch
            {
                // A constructor that throws produces no fixture, so its Dispose would never be
                // called; this cleans up the processes and the folder here instead.
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            // The host port is closed before socat, which owns the ptys, is killed.
            Connection.Disconnect();
            Stop(_reader);
            Stop(_socat);
            Directory.Delete(Folder, true);
        }

        private static string ReaderExe()
        {
            // A non-empty variable takes precedence over the folder search.
            string exe = Environment.GetEnvironmentVariable("CYRIRIO_READER_EXE");
            if (!string.IsNullOrEmpty(exe))
            {
                return exe;
            }

            // The search climbs from the test assembly's folder towards the root and tries Release
            // before Debug at each level. A Debug build at a nearer level is therefore found
            // before a Release build further up.
            for (DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(typeof(CyririoReaderFixture).Assembly.Location)); dir != null; dir = dir.Parent)
            {
                foreach (string config in new[] { "Release", "Debug" })
                {
                    string path = Path.Combine(dir.FullName, "stubs", "CyririoReader", "bin", config, "net48", "CyririoReader.exe");
                    if (File.Exists(path))
                    {
                        return path;
                    }
                }
            }
            throw new FileNotFoundException("CyririoReader.exe not found; set CYRIRIO_READER_EXE");
        }

        private static Process Start(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process process = Process.Start(info);
            // Stderr is drained asynchronously and discarded so a full pipe cannot stall the
            // child. Stdout stays unread except for the reader's ready line.
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            return process;
        }

        private static void Stop(Process process)
        {
            if (process == null)
            {
                return;
            }
            try
            {
                // The process can exit between the check and Kill; the catch absorbs the
                // InvalidOperationException that race can raise.
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }

    /// <summary>
    /// The CyririoPanelsTests class uses the same collection name, so xUnit never runs the two
    /// classes concurrently against the shared Connection.
    /// </summary>
    [CollectionDefinition("Connection")]
    public class ConnectionCollection
    {
    }

    /// <summary>
    /// The reader's jobs of part 009 through the static Connection, against the reader stand-in.
    /// </summary>
    [Collection("Connection")]
    public class CyririoConnectionTests : IClassFixture<CyririoReaderFixture>
    {
        private readonly CyririoReaderFixture _line;

        public CyririoConnectionTests(CyririoReaderFixture line)
        {
            _line = line;
        }

        /// <summary>
        /// The ',' command answers with all settings as tab-separated entries such as "(ED)1".
        /// </summary>
        private static string[] ParameterDump()
        {
            string dump;
            Assert.True(Connection.SendCommandDataBlocking(',', string.Empty, out dump));
            return dump.Split('\t');
        }

        [Fact]
        public void SettingSentBlocking_IsAcknowledgedAndInParameterDump()
        {
            // As OhvLeseergebnis100 sends the code type output setting.
            Assert.True(Connection.SendCommandDataBlocking('P', "(ED)1"));

            Assert.Contains("(ED)1", ParameterDump());
        }

        [Fact]
        public void JavascriptFileSentInChunks_IsListedAndFetchedBack()
        {
            const string name = ".rules.PFCustom.js";
            StringBuilder script = new StringBuilder();
            // Each line is 56 ASCII bytes, so the script is 1400 bytes. That splits into five full
            // 240-byte chunks and a final chunk of 200 bytes.
            for (int i = 0; i < 25; i++)
            {
                script.AppendFormat("if (code.indexOf(\"{0:D4}\") >= 0) {{ output(code + \";\"); }}\r\n", i);
            }
            byte[] content = Encoding.ASCII.GetBytes(script.ToString());

            // As OhvJavascript.SendJavascriptFile: delete the custom rules, 240-byte chunks, activate.
            Assert.True(Connection.SendCommandDataBlocking('1', string.Empty));
            for (int offset = 0; offset < content.Length; offset += 240)
            {
                // Math.Min trims the last chunk to what remains, for example 200 bytes at offset
                // 1200. The content is ASCII only, so converting it through Encoding.Default
                // leaves the bytes unchanged.
                Connection.SendCommandDataNonBlocking('2', Encoding.Default.GetString(content, offset, Math.Min(240, content.Length - offset)));
            }
            Assert.True(Connection.SendCommandDataBlocking('5', name));

            List<string> files;
            Assert.True(Connection.GetFileList(true, out files));
            Assert.Contains(name, files);

            MemoryStream fetched;
            Assert.True(Connection.SnapFile(name, out fetched));
            // The whole file is compared byte for byte, so a lost, reordered or duplicated chunk
            // fails here.
            Assert.Equal(content, fetched.ToArray());
        }

        [Fact]
        public void SensorRestart_ComesBackWithSavedSettings()
        {
            Assert.True(Connection.SendCommandDataBlocking('P', "(3A)#2"));

            // As OhvJavascript.SensorNeuStarten: save, restart, poll until it is back, reload.
            Assert.True(Connection.SendCommandDataBlocking('W', string.Empty));
            Assert.True(Connection.SendCommandDataBlocking('Z', string.Empty));
            bool restarted = false;
            // This polls up to 10 times, one second apart, and also sleeps once after the poll
            // that succeeds.
            for (int i = 0; !restarted && i < 10; i++)
            {
                restarted = Connection.SendCommandDataBlocking('>', "restarted");
                Thread.Sleep(1000);
            }
            Assert.True(restarted);

            Assert.Contains("(3A)#2", ParameterDump());
        }

        [Fact]
        public void RawDataBlocking_TakesItsAnswerTypeAfterOthersAndAMarkerOfBufferedCodes()
        {
            // The stand-in answers the raw text with an 'e' packet, not the type asked for; a
            // marker and then the answer are written onto the reader's line beside it.
            string answer = null;
            bool answered = false;
            // The blocking request runs on its own thread because the test has to write the
            // reader's answers while the request waits.
            Thread request = new Thread(() => answered = Connection.SendRawDataBlocking("version?", 'd', out answer));
            request.Start();
            // The delay lets the request go out before the injected packets arrive.
            Thread.Sleep(500);
            // Bytes written to the reader's end of the pair reach the host as if the reader had
            // sent them.
            using (FileStream line = new FileStream(_line.ReaderPort, FileMode.Open, FileAccess.Write))
            {
                foreach (string packet in new[] { "gcomplete set", "d1.2.3" })
                {
                    // Each packet gets the same fixed leading bytes and a trailing 0x04. The
                    // expected answer "1.2.3" shows that the leading 'd' type character is removed
                    // from the returned text.
                    byte[] typed = new byte[] { 0x01, 0x58, 0x1E, 0x61, 0x70, 0x2F }.Concat(Encoding.Default.GetBytes(packet)).Concat(new byte[] { 0x04 }).ToArray();
                    line.Write(typed, 0, typed.Length);
                    line.Flush();
                    // The pause makes the two packets arrive as separate writes.
                    Thread.Sleep(300);
                }
            }

            // The 15 s limit makes a lost answer fail the test instead of hanging it.
            Assert.True(request.Join(15000));
            Assert.True(answered);
            Assert.Equal("1.2.3", answer);
        }

        [Fact]
        public void Reconnect_EndsTheEarlierReadingThread()
        {
            OhvClient client = (OhvClient)Connection.GetCyririoClient();
            // The private field is read by reflection, so this name must match the field in
            // OhvClient.
            FieldInfo readingThread = typeof(OhvClient).GetField("_readingThread", BindingFlags.NonPublic | BindingFlags.Instance);
            List<Thread> earlier = new List<Thread>();
            // Each of the 20 rounds records the reading thread of the connection that is about to
            // be closed.
            for (int i = 0; i < 20; i++)
            {
                earlier.Add((Thread)readingThread.GetValue(client));
                Connection.Disconnect();
                Connection.Connect();
            }

            // Every recorded thread has to end within 2 s of the reconnects.
            Assert.All(earlier, thread => Assert.True(thread.Join(2000)));
            // one reader of the line: the reader's answer reaches the request
            ParameterDump();
        }

        [Fact]
        public void FrameWithBadCrc_IsRefusedWithNack()
        {
            OhvClient client = (OhvClient)Connection.GetCyririoClient();
            ManualResetEventSlim nack = new ManualResetEventSlim();
            // Only an 'R' message counts as the refusal being waited for.
            CyririoDataReceivedEventHandler onReceived = message =>
            {
                if (message.CommandType == 'R')
                {
                    nack.Set();
                }
            };

            // A key setting framed by CyririoMessage, with checksum bytes that no masked CRC can
            // have, written onto the host's line beside the client.
            byte[] body;
            ushort buildHeader;
            // Only the framed body is used; the header value is discarded.
            new CyririoMessage('P', "(3A)#7").GenerateData(out body, out buildHeader);
            byte[] frame = new byte[] { 0xEE, 0xEE, 0xEE, 0xEE }.Concat(body).Concat(new byte[] { 0xFF, 0xFF }).ToArray();

            // The handler is attached before the frame is written so an early answer is not
            // missed, and removed in finally so later tests do not trigger it.
            client.cyririoDataReceived += onReceived;
            try
            {
                using (FileStream line = new FileStream(_line.HostPort, FileMode.Open, FileAccess.Write))
                {
                    line.Write(frame, 0, frame.Length);
                }
                Assert.True(nack.Wait(3000), "no NACK for the frame with a bad CRC");
            }
            finally
            {
                client.cyririoDataReceived -= onReceived;
            }

            // The refused frame's setting must not show up in the reader's dump.
            Assert.DoesNotContain("(3A)#7", ParameterDump());
        }
    }
}
