/*
 * Adapts a SerialPort to ICyririoStreamResource. The constructor sets 200 ms read and write
 * timeouts and an 8192-byte read buffer. It also forwards the port's DataReceived as the
 * argument-less serialDataReceived event, so handlers must pull bytes through Read, ReadByte or
 * DataAvailable. Read, ReadByte and both Write methods catch their exceptions, turning timeouts
 * and failures into 0, -1 or a silent return. Each line-setting property closes the port, applies
 * the value and reopens it under a lock on the adapter.
 */
using System;
using System.Threading;
using System.IO.Ports;

namespace LORVINOR.Foundation.Communication.Cyririo.IO
{
    /// <summary>
    /// The implementation of ICyririoStreamResource for Serial Ports.
    /// </summary>
    class SerialPortAdapter : ICyririoStreamResource
    {
        SerialPort _serialPort;

        public event SerialConnectionDataReceivedEventHandler serialDataReceived;

        public SerialPortAdapter(SerialPort serialPort)
        {
            _serialPort = serialPort;
            // With these timeouts a read on an idle line gives up after about 200 ms and reports
            // no data instead of blocking.
            _serialPort.ReadTimeout = 200;
            _serialPort.WriteTimeout = 200;
            _serialPort.ReadBufferSize = 8192;
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);
        }

        /// <summary>
        /// WatchData also calls this with null event args, which are not used.
        /// </summary>
        void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (serialDataReceived != null)
            {
                serialDataReceived();
            }
        }

        /// <summary>
        /// Timeout.Infinite is -1, the value SerialPort takes as no timeout for ReadTimeout and
        /// WriteTimeout.
        /// </summary>
        public int InfiniteTimeout
        {
            get
            {
                return System.Threading.Timeout.Infinite;
            }
        }

        public int ReadTimeout
        {
            get
            {
                return _serialPort.ReadTimeout;
            }
            set
            {
                _serialPort.ReadTimeout = value;
            }
        }

        public int WriteTimeout
        {
            get
            {
                return _serialPort.WriteTimeout;
            }
            set
            {
                _serialPort.WriteTimeout = value;
            }
        }

        public void Write(string data)
        {
            try
            {
                _serialPort.Write(data);
            }
            catch
            {
            }
        }

        public void Connect()
        {
            try
            {
                // Opening only a closed port keeps a repeated Connect from reopening it or
                // starting a second watcher; a failed open is swallowed and leaves Connected
                // false.
                if (_serialPort.IsOpen == false)
                {
                    _serialPort.Open();
                    StartDataWatcher();
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Mono's SerialPort never raises DataReceived. There a watcher thread raises
        /// serialDataReceived while bytes wait in the input buffer, one call at a time as the
        /// event does on .NET Framework. A reopen starts a new watcher and the old one ends.
        /// </summary>
        Thread _dataWatcher;

        private void StartDataWatcher()
        {
            // Mono.Runtime exists only under Mono, so on other runtimes the port's own
            // DataReceived event is relied on.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }

            _dataWatcher = new Thread(WatchData);
            _dataWatcher.Name = "SerialPortAdapter";
            // Background, so the watcher does not keep the process alive if the port is never
            // closed.
            _dataWatcher.IsBackground = true;
            _dataWatcher.Start();
        }

        private void WatchData()
        {
            while (_dataWatcher == Thread.CurrentThread && _serialPort.IsOpen)
            {
                try
                {
                    if (_serialPort.BytesToRead > 0)
                    {
                        // Skipping the sleep rechecks at once, so a burst is handed on without 5
                        // ms gaps; BytesToRead throws once the port is closed, and the catch falls
                        // through to the sleep and the loop check.
                        _serialPort_DataReceived(_serialPort, null);
                        continue;
                    }
                }
                catch (Exception)
                {
                }

                Thread.Sleep(5);
            }
        }

        void ICyririoStreamResource.Disconnect()
        {
            Disconnect();
        }

        /// <summary>
        /// Returns true if the port ends closed, including when it already was; returns false only
        /// when Close throws.
        /// </summary>
        public bool Disconnect()
        {
            try
            { 
                if (_serialPort.IsOpen == true)
                {
                    _serialPort.Close();
                }
                else
                {
                    return true;
                }
            }
            catch(Exception)
            {
                return false;
            }

            return true;
            
        }

        public void DiscardInBuffer()
        {
            // Not wrapped: SerialPort throws InvalidOperationException here if the port is closed.
            _serialPort.DiscardInBuffer();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            int read = 0;

            try
            {
                // A TimeoutException leaves read at 0, and any other error also returns 0, so a
                // result of 0 covers both an idle line and a failure.
                read = _serialPort.Read(buffer, offset, count);
                return read;
            }
            catch (TimeoutException)
            {
                //Consume
            }
            catch (Exception)
            {
                return 0;
            }

            return read;
        }

        public int ReadByte()
        {
            try
            {
                // Returns -1 after a timeout or any other error.
                return _serialPort.ReadByte();
            }
            catch (TimeoutException)
            {
                //Consume
            }
            catch (Exception)
            {
            }

            return -1;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                // Timeouts and other errors end silently, as in Write(string).
                _serialPort.Write(buffer, offset, count);
            }
            catch (TimeoutException)
            {
            }
            catch (Exception)
            {
            }
        }

        public bool Connected
        {
            get
            {
                return _serialPort.IsOpen;
            }
        }

        public int Baudrate
        {
            get
            {
                return _serialPort.BaudRate;
            }
            set
            {
                // The lock keeps two setters from interleaving their close and reopen. Connect
                // reopens the port even if it was closed before. For example, setting 115200 on a
                // closed port opens it at 115200, and on Mono this also starts a watcher.
                lock (this)
                {
                    Disconnect();
                    _serialPort.BaudRate = value;
                    Connect();
                }
            }
        }

        public Parity Paritaet
        {
            get
            {
                return _serialPort.Parity;
            }
            set
            {
                lock (this)
                {
                    // The same close, set and reopen sequence as Baudrate, under the same lock.
                    Disconnect();
                    _serialPort.Parity = value;
                    Connect();
                }
            }
        }

        public int Datenbit
        {
            get
            {
                return _serialPort.DataBits;
            }
            set
            {
                lock (this)
                {
                    Disconnect();
                    _serialPort.DataBits = value;
                    Connect();
                }
            }
        }

        public StopBits Stopbit
        {
            get
            {
                return _serialPort.StopBits;
            }
            set
            {
                lock (this)
                {
                    Disconnect();
                    _serialPort.StopBits = value;
                    Connect();
                }
            }
        }

        public int DataAvailable
        {
            get
            {
                // Counts bytes waiting in the driver input buffer; SerialPort throws
                // InvalidOperationException when the port is closed.
                return _serialPort.BytesToRead;
            }
        }

        public string CurrentComPort
        {
            get
            {
                return _serialPort.PortName;
            }
        }
    }
}
