/*
 * Shows the readability warnings and the last status byte that a device sends over TCP as fixed
 * 34-byte blocks. StartConnection opens the socket and starts two background threads: RunTcp reads
 * whole blocks into a bounded queue and signals _waitForMessages, and ProcessStates drains the
 * queue and hands each block to the UI thread. There SetResult lights one LED per warning bit and
 * prints the status byte in hex. The Stop button, a lost connection and Dispose all clear _readTcp
 * and _processStates, which both loops poll to end.
 */
using LORVINOR.Types;
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    public partial class OitResultViewControl : UserControl
    {
        private enum States : byte
        {
            NO_HOLE_STRUCTURE_FOUND = 0x1,
            NOT_ENOUGH_HOLE_STRUCTURES_FIRST_LOOP = 0x2,
            NOT_ENOUGH_HOLE_STRUCTURES_SECOND_LOOP = 0x3,
            NO_CHECK_MARKS_CHECK_1 = 0x4,
            DECODING_NOT_POSSIBLE_CHECK_1 = 0x5,
            NO_CHECK_MARKS_CHECK_2 = 0x6,
            POOR_CONTRAST = 0x7,
            NO_CHECK_MARKS_CHECK_3 = 0x8,
            NO_CHECK_MARKS_CHECK_4 = 0xA,
            DECODING_NOT_POSSIBLE_CHECK_2 = 0xB,
            CHECKSUM_ERROR = 0xF,
            TIMEOUT = 0x2A,
            POOR_READONLY_TAG = 0x31,
            TIMEOUT_DETERMINING_CORNER_POINTS = 50,
            TIMEOUT_DECODING = 51,
            MAXIMUM_READ_REACHED = 153,
            DISCONNECT_DURING_MEASURING = 154,
            NO_USABLE_DATA = 254,
            UNKNOWN = 255,
        }

        /// <summary>
        /// Byte offsets inside a 34-byte block: offset 29 holds the warning bit mask and offset 30
        /// the status code.
        /// </summary>
        private enum Telegram : byte
        {
            WARNING = 0x1D,
            STATE = 0x1E,
        }

        /// <summary>
        /// Bit positions in the warning byte, in the same order as _leds.
        /// </summary>
        private enum Warnings : byte
        {
            IMAGE_TOO_BRIGHT = 0,
            IMAGE_TOO_DARK = 1,
            TOO_MANY_STRUCTURES = 2,
            DISTANCE_TOO_FAR = 3,
            DISTANCE_TOO_SMALL = 4,
            LOW_CONTRAST = 5,
            CODE_OUTSIDE_OF_RANGE = 6,
        }

        public event MeasurementStartStopDelegate OitStartEvent;

        /// <summary>
        /// Caps the queue length; Connect also reuses it as its connect wait, in milliseconds.
        /// </summary>
        private const int _maxMessages = 1000;
        /// <summary>
        /// Every block read from the socket has exactly this many bytes, and SetResult ignores any
        /// other length.
        /// </summary>
        private const int BLOCKLENGTH = 34;

        private System.Collections.Generic.Queue<byte[]> _messageQueue = new System.Collections.Generic.Queue<byte[]>();

        // 1 = IMAGE_TOO_BRIGHT 
        // 2 = IMAGE_TOO_DARK 
        // 3 = TOO_MANY_STRUCTURES 
        // 4 = DISTANCE_TOO_FAR 
        // 5 = DISTANCE_TOO_SMALL 
        // 6 = LOW_CONTRAST 
        // 7 = CODE_OUTSIDE_OF_RANGE 
        private LedBulb[] _leds = new LedBulb[7];

        TcpClient _tcpClient;
        Thread _tcpThread;
        Thread _collectThread;
        /// <summary>
        /// Loop flags read by the two worker threads and cleared from the UI thread; each thread
        /// leaves its loop only after it next checks its flag.
        /// </summary>
        bool _readTcp;
        bool _processStates;

        private readonly Color COLOR_NOT_ACTIVE = System.Drawing.Color.FromArgb(128, 128, 128);
        private readonly Color COLOR_WARNING = System.Drawing.Color.IndianRed;
        private readonly Color COLOR_ACTIVE = DefaultColors.pfLightGreen;

        /// <summary>
        /// Set by RunTcp when a frame lands in an empty queue; as an AutoResetEvent it wakes
        /// ProcessStates once and then rearms itself.
        /// </summary>
        private AutoResetEvent _waitForMessages;

        public OitResultViewControl()
        {
            InitializeComponent();
            // Index i of _leds is the LED for bit i of the warning byte, so this order must match
            // the bits SetResult reads.
            _leds[0] = ledBulb1;
            _leds[1] = ledBulb2;
            _leds[2] = ledBulb3;
            _leds[3] = ledBulb4;
            _leds[4] = ledBulb5;
            _leds[5] = ledBulb6;
            _leds[6] = ledBulb7;

            _waitForMessages = new AutoResetEvent(false);
        }

        bool Connect(String ip, int port)
        {
            _tcpClient = new TcpClient();
            // The 100 ms receive timeout makes a blocked Read throw about every 100 ms, with the
            // socket error TimedOut (WouldBlock under Mono). The catch swallows that timeout, so
            // the loop rechecks _readTcp and Stop takes effect even when no data arrives.
            _tcpClient.ReceiveTimeout = 100;
            // Connects asynchronously so the wait is bounded: after 1000 ms without completion the
            // client is closed and false is returned.
            IAsyncResult result = _tcpClient.BeginConnect(ip, port, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(_maxMessages, false);
            if (!success)
            {
                _tcpClient.Close();
                return false;
            }

            try
            {
                // EndConnect throws if the attempt itself failed, for example on a refused port,
                // and that case also returns false.
                _tcpClient.EndConnect(result);
            }
            catch (SocketException)
            {
                _tcpClient.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the reader thread, so the button update is posted to the UI thread with
        /// BeginInvoke instead of being called directly.
        /// </summary>
        private void StopOnConnectionLoss()
        {
            _readTcp = false;
            _processStates = false;
            this.BeginInvoke((EventHandler)omniButton_Stopp_Click);
        }

        void SetResult(byte[] resultBytes)
        {
            if (resultBytes.Length != BLOCKLENGTH)
            {
                return;
            }

            // Bit i of the warning byte turns LED i red. Example: a warning byte of 0x05 lights
            // LED 0 and LED 2 and greys the other five.
            _leds[0].Color = (resultBytes[(int)Telegram.WARNING] & 0x01) == 0x01 ? COLOR_WARNING : COLOR_NOT_ACTIVE;
            _leds[1].Color = (resultBytes[(int)Telegram.WARNING] & 0x02) == 0x02 ? COLOR_WARNING : COLOR_NOT_ACTIVE;
            _leds[2].Color = (resultBytes[(int)Telegram.WARNING] & 0x04) == 0x04 ? COLOR_WARNING : COLOR_NOT_ACTIVE;
            _leds[3].Color = (resultBytes[(int)Telegram.WARNING] & 0x08) == 0x08 ? COLOR_WARNING : COLOR_NOT_ACTIVE;
            _leds[4].Color = (resultBytes[(int)Telegram.WARNING] & 0x10) == 0x10 ? COLOR_WARNING : COLOR_NOT_ACTIVE;
            _leds[5].Color = (resultBytes[(int)Telegram.WARNING] & 0x20) == 0x20 ? COLOR_WARNING : COLOR_NOT_ACTIVE;
            _leds[6].Color = (resultBytes[(int)Telegram.WARNING] & 0x40) == 0x40 ? COLOR_WARNING : COLOR_NOT_ACTIVE;

            // The status code is shown raw as two hex digits; a state byte of 42 prints as 0x2A.
            label_StatusAusgabe.Text = "0x" + resultBytes[(int)Telegram.STATE].ToString("X2");

        }

        private void omniButton_Start_Click(object sender, EventArgs e)
        {
            // The button opens no connection itself; it only raises OitStartEvent with true, and
            // the threads start only when StartConnection is called.
            if (OitStartEvent != null)
            {
                OitStartEvent(this, true);
            }
        }

        public bool StartConnection(String ip, int port)
        {
            // On a failed connect the buttons and threads are left untouched.
            if (!Connect(ip, port))
            {
                return false;
            }

            omniButton_Start.Enabled = false;
            omniButton_Stopp.Enabled = true;

            // Each flag is set before its thread starts, so the thread's first loop check sees
            // true.
            _processStates = true;
            _collectThread = new Thread(() => ProcessStates());
            _collectThread.Name = "OitResultProcessThread";
            _collectThread.IsBackground = true;
            _collectThread.Start();

            _readTcp = true;
            _tcpThread = new Thread(() => RunTcp());
            _tcpThread.Name = "OitResultViewThread";
            _tcpThread.IsBackground = true;
            _tcpThread.Start();

            return true;
        }

        private void omniButton_Stopp_Click(object sender, EventArgs e)
        {
            _readTcp = false;
            _processStates = false;

            omniButton_Start.Enabled = true;
            omniButton_Stopp.Enabled = false;
        }

        private void RunTcp()
        {
            NetworkStream clientStream = _tcpClient.GetStream();
            int recSz = 0, bytesRead = 0;
            // Each pass fills a fresh 34-byte buffer; Read may return fewer bytes than asked, so
            // recSz tracks the offset until the block is full.
            while (_readTcp)
            {
                byte[] message = new byte[BLOCKLENGTH];
                recSz = 0;
                bytesRead = 0;
                do
                {
                    if (clientStream.CanRead)
                    {
                        try
                        {
                            bytesRead = clientStream.Read(message, recSz, BLOCKLENGTH - recSz);
                            recSz += bytesRead;
                            // Zero bytes means the peer closed the stream; StopOnConnectionLoss
                            // clears _readTcp, which ends both loops.
                            if (bytesRead == 0)
                            {
                                StopOnConnectionLoss();
                            }
                        }
                        catch (System.IO.IOException ex)
                        {
                            SocketException se = ex.InnerException as SocketException;
                            // Receive timeouts are expected every 100 ms while idle and are
                            // ignored; any other IO failure is treated as a lost connection.
                            if (se == null || (se.SocketErrorCode != SocketError.TimedOut && se.SocketErrorCode != SocketError.WouldBlock))
                            {
                                StopOnConnectionLoss();
                            }
                        }
                        catch { }
                    }
                } while (recSz != BLOCKLENGTH && _readTcp);

                bool addMessage = false;
                lock (_messageQueue)
                {
                    // Only the change from empty to non-empty sets the event, because
                    // ProcessStates drains the whole queue each time it wakes. Once 1000 blocks
                    // are waiting, new blocks are dropped.
                    addMessage = _messageQueue.Count == 0;

                    if (_messageQueue.Count < _maxMessages)
                    {
                        _messageQueue.Enqueue(message);
                    }
                }

                if (addMessage)
                {
                    _waitForMessages.Set();
                }
            }

            clientStream.Close();
            _tcpClient.Close();
        }

        private void ProcessStates()
        {
            while (_processStates)
            {
                // The loop condition is checked only after a wake-up, so the thread ends when it
                // is signaled while _processStates is false.
                _waitForMessages.WaitOne();

                while (true)
                {

                    byte[] frame;
                    // Only the dequeue runs under the lock, so RunTcp is not held up while a frame
                    // is posted to the UI.
                    lock (_messageQueue)
                    {
                        if (_messageQueue.Count == 0)
                        {
                            break;
                        }

                        frame = _messageQueue.Dequeue();

                    }

                    if (frame == null)
                    {
                        continue;
                    }

                    if (_processStates)
                    {
                        // SetResult touches controls, so it is posted to the UI thread; frame is
                        // declared inside the loop, so each delegate captures its own block.
                        this.BeginInvoke((EventHandler)delegate
                        {
                            SetResult(frame);
                        });
                    }
                }
            }

            // Drops leftover frames and any pending signal, so the next run starts with an empty
            // queue and an unsignaled event.
            _messageQueue.Clear();
            _waitForMessages.Reset();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Clearing the flags lets both background threads leave their loops once the control
            // is disposed.
            _readTcp = false;
            _processStates = false;
            base.Dispose(disposing);
        }


    }
}
#pragma warning restore
