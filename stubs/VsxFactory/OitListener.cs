// Stand-in for the sensor's extended-state (OIT) output: the second TCP link of the sensor, on
// the port its parameter System/PortOut names, that sends fixed 34-byte state telegrams to the
// configurator's extended-state view (007 OitResultViewControl). Written from that reader: byte
// 0x1D holds warning bits 0-6, byte 0x1E the state. It listens on this machine (127.0.0.1) only,
// while a session with the simulated sensor is open.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LORVINOR.Foundation.VsxFactory
{
    /// <summary>
    /// The OIT telegram listener of one session: accepts clients on 127.0.0.1:PortOut and sends
    /// each a telegram of the simulated sensor's current frame every 100 ms.
    /// <para>Telegram (34 bytes): 0-3 the frame counter (big-endian); 0x1D warnings: bit 0 image
    /// too bright (more than a tenth of the pixels saturated), bit 1 image too dark (no pixel
    /// reaches the contrast threshold), bit 5 low contrast (brightest minus darkest pixel below
    /// the contrast threshold); 0x1E state: 0 no frame yet, 1 frame without warning, 2 frame
    /// with warnings.</para>
    /// </summary>
    internal sealed class OitListener
    {
        /// <summary>telegram length</summary>
        public const int LENGTH = 34;
        private const int WARNING = 0x1D;
        private const int STATE = 0x1E;
        private const string PORT_OUT = "System/PortOut";

        private readonly SimulatedSensor _sensor;
        private readonly object _sensorLock;
        private readonly TcpListener _listener;
        private volatile bool _running = true;

        private OitListener(SimulatedSensor sensor, object sensorLock, int port)
        {
            _sensor = sensor;
            _sensorLock = sensorLock;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            Thread accept = new Thread(Accept) { IsBackground = true, Name = "OitListener" };
            accept.Start();
        }

        /// <summary>
        /// Starts the listener on the sensor's PortOut; null when the sensor has none or the port
        /// is taken.
        /// </summary>
        public static OitListener Start(SimulatedSensor sensor, object sensorLock)
        {
            int port;
            lock (sensorLock)
            {
                if (!sensor.Has(PORT_OUT) || !int.TryParse(sensor.Get(PORT_OUT), NumberStyles.Integer, CultureInfo.InvariantCulture, out port))
                {
                    return null;
                }
            }
            try
            {
                return new OitListener(sensor, sensorLock, port);
            }
            catch (SocketException)
            {
                return null;
            }
        }

        /// <summary>
        /// Stops listening and ends the links of its clients.
        /// </summary>
        public void Stop()
        {
            _running = false;
            _listener.Stop();
        }

        private void Accept()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                Thread send = new Thread(() => Send(client)) { IsBackground = true, Name = "OitTelegrams" };
                send.Start();
            }
        }

        private void Send(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (_running)
                    {
                        byte[] telegram = Telegram();
                        stream.Write(telegram, 0, telegram.Length);
                        Thread.Sleep(100);
                    }
                }
                catch (Exception ex) when (ex is System.IO.IOException || ex is SocketException || ex is ObjectDisposedException)
                {
                    // the client closed its link
                }
            }
        }

        /// <summary>
        /// The telegram of the sensor's current frame.
        /// </summary>
        public byte[] Telegram()
        {
            byte[] telegram = new byte[LENGTH];
            byte[] raw = null;
            uint frame;
            double threshold;
            lock (_sensorLock)
            {
                frame = _sensor.FrameCounter;
                if (_sensor.HasFrame)
                {
                    _sensor.Image(out raw).Dispose();
                }
                threshold = _sensor.ContrastThreshold;
            }
            telegram[0] = (byte)(frame >> 24);
            telegram[1] = (byte)(frame >> 16);
            telegram[2] = (byte)(frame >> 8);
            telegram[3] = (byte)frame;
            if (raw == null)
            {
                return telegram;
            }
            int saturated = 0, min = 255, max = 0;
            foreach (byte grey in raw)
            {
                saturated += grey == 255 ? 1 : 0;
                min = Math.Min(min, grey);
                max = Math.Max(max, grey);
            }
            byte warnings = 0;
            if (saturated * 10 > raw.Length)
            {
                warnings |= 0x01;
            }
            if (max < threshold)
            {
                warnings |= 0x02;
            }
            if (max - min < threshold)
            {
                warnings |= 0x20;
            }
            telegram[WARNING] = warnings;
            telegram[STATE] = (byte)(warnings == 0 ? 1 : 2);
            return telegram;
        }
    }
}
