using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using LORVINOR.Foundation.Communication.Cyririo.IO;
using LORVINOR.Foundation.Communication.Cyririo.Message;
using LORVINOR.Foundation.Communication.Cyririo.Transport;
using System.IO.Ports;

namespace LORVINOR.Foundation.Communication.Cyririo.Device
{
    /// <summary>
    /// Serial client that sends one command at a time under _messageLock and matches the answers
    /// that the reading thread queues.
    /// </summary>
    public class OhvClient : CyririoDevice, ICyririoClient
    {
        /// <summary>
        /// Thread that reads the incoming data.
        /// </summary>
        Thread _readingThread;

        /// <summary>
        /// Indicator if a thread is started, which is needed for listening.
        /// </summary>
        protected bool _doThreadRun;

        /// <summary>
        /// Auto reset event that indicates that a new message was sent and received and wants to be processed.
        /// </summary>
        AutoResetEvent _autoEventSentData;

        /// <summary>
        /// Queue with received packets from the CyririoTransport.
        /// </summary>
        Queue<CommandPair> _receivedPackets;

        /// <summary>
        /// Object that can be locked.
        /// </summary>
        object _messageLock;

        /// <summary>
        /// Current message, that was sent to OHV. Needed for processing the answers.
        /// </summary>
        CyririoMessage _currentMessage;

        /// <summary>
        /// Wipers_Indicates if several data packets in a row belong together and if they need to be collected before 
        /// handing them to the upper level.
        /// </summary>
        bool collectReadData = false;

        /// <summary>
        /// Wipers_Contains the collected data packets.
        /// </summary>
        string collectedDataString = string.Empty;

        internal OhvClient(StreamTransport transport)
            : base(transport)
        {
            // The packet queue is shared by the reading thread and the waiting sender, so every
            // access to it locks on the queue itself.
            _receivedPackets = new Queue<CommandPair>();
            // Starts unsignalled so that a wait only returns once the reading thread has queued a
            // packet after the send.
            _autoEventSentData = new AutoResetEvent(false);
            _messageLock = new object();
        }

        public static OhvClient CreateDevice(SerialPort serialPort)
        {
            if (serialPort == null)
            {
                throw new ArgumentNullException("serialPort");
            }

            return CreateDevice(new SerialPortAdapter(serialPort));
        }

        public static OhvClient CreateDevice(ICyririoStreamResource streamResource)
        {
            if (streamResource == null)
            {
                throw new ArgumentNullException("streamResource");
            }

            return new OhvClient(new CyririoTransport(streamResource));
        }

        /// <summary>
        /// Connects to the specified serial port adapter and starts the reading thread.
        /// </summary>
        public void Connect()
        {
            // Packets left over from an earlier session are dropped so that they are not matched
            // against the first new command.
            _receivedPackets.Clear();
            _autoEventSentData.Reset();

            _readingThread = new Thread(Listen);
            _readingThread.Name = "CyririoClient";
            // The flag is set before Start so that the loop in Listen does not exit on its first
            // check.
            _doThreadRun = true;
            _readingThread.Start();

            // The reading thread is already running when the port opens, so early responses are
            // picked up as soon as they arrive.
            this.Transport.Connect();
        }

        /// <summary>
        /// Closes the serial port adapter and stops the reading thread.
        /// </summary>
        public void Disconnect()
        {
            _receivedPackets.Clear();
            // Only clears the flag; Listen ends after its current pass, and this method does not
            // wait for it. A Connect before then starts a new thread, and the old one ends as it
            // is no longer the reading thread.
            _doThreadRun = false;

            this.Transport.Disconnect();
        }

        /// <summary>
        /// Not supported by this client.
        /// </summary>
        public void SendXmlCommand(string data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Not supported by this client.
        /// </summary>
        /// <param name="data">firmwarefilename.hox</param>
        public void SendFirmwareDsp(string data)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Not supported by this client.
        /// </summary>
        public void SendImage(System.Drawing.Image image)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the current baudrate for the serial port.
        /// </summary>
        /// <value>
        /// The baudrate of the serial port.
        /// </value>
        public int Baudrate
        {
            get
            {
                // Throws NullReferenceException when the transport is not a CyririoTransport.
                return (Transport as CyririoTransport).Baudrate;
            }
            set
            {
                (Transport as CyririoTransport).Baudrate = value;
            }
        }

        /// <summary>
        /// Gets the current paritaet setting for the serial port.
        /// </summary>
        /// <value>
        /// The paritaet of the serial port.
        /// </value>
        public System.IO.Ports.Parity Paritaet
        {
            get
            {
                return (Transport as CyririoTransport).Paritaet;
            }
            set
            {
                (Transport as CyririoTransport).Paritaet = value;
            }
        }

        /// <summary>
        /// Gets the current databit setting for the serial port.
        /// </summary>
        /// <value>
        /// The databit of the serial port.
        /// </value>
        public int Datenbit
        {
            get
            {
                return (Transport as CyririoTransport).Datenbit;
            }
            set
            {
                (Transport as CyririoTransport).Datenbit = value;
            }
        }

        /// <summary>
        /// Gets the current stopbit setting for the serial port.
        /// </summary>
        /// <value>
        /// The stopbit of the serial port.
        /// </value>
        public System.IO.Ports.StopBits Stopbit
        {
            get
            {
                return (Transport as CyririoTransport).Stopbit;
            }
            set
            {
                (Transport as CyririoTransport).Stopbit = value;
            }
        }

        /// <summary>
        /// Checks the connection state and returns it.
        /// </summary>
        /// <returns>Indicates if the device is connected.</returns>
        public bool Connected
        {
            get
            {
                return Transport.Connected;
            }
        }

        /// <summary>
        /// Event that is raised when data was send to the OHV.
        /// </summary>
        public event CyririoDataSentEventHandler cyririoDataSent;

        /// <summary>
        /// Sends simple string data.
        /// </summary>
        /// <param name="data"></param>
        public void SendRawData(string data)
        {
            //Not needed.
        }

        /// <summary>
        /// Sends data via CyririoMessage and waits for the acknowledge.
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="data"></param>
        public void SendCommandData(char commandType, string data)
        {
            SendCommandDataBlocking(commandType, data);
        }

        /// <summary>
        /// Returns without waiting; a later answer is matched against _currentMessage by whichever
        /// receive method runs next, or raised through cyririoDataReceived if none is pending.
        /// </summary>
        public void SendCommandDataNonBlocking(char commandType, string data)
        {
            lock (_messageLock)
            {
                _currentMessage = new CyririoMessage(commandType, data);
                SendData(_currentMessage);
            }

            if (cyririoDataSent != null)
            {
                // Raised outside the lock, so handlers can run at the same time as another send.
                cyririoDataSent(new CyririoDataSent(commandType, data));
            }
        }

        /// <summary>
        /// Sends any message and waits for the acknowledge.
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SendCommandDataBlocking(char commandType, string data)
        {
            string answer;
            return SendCommandDataBlocking(commandType, data, out answer);
        }


        /// <summary>
        /// Sends raw data and waits for the specified answer
        /// </summary>
        /// <param name="data"></param>
        /// <param name="answerType">Data in the blocking return.</param>
        /// <param name="receivedData"></param>
        /// <returns></returns>
        public bool SendRawDataBlocking(string data, char answerType, out string receivedData)
        {
            // Raw data is sent as command 't', and only an answer packet of answerType is
            // accepted.
            return SendCommandDataBlocking('t', data, answerType, out receivedData);
        }


        /// <summary>
        /// Sends the specified data in a blocking way and returns the answer in the specified datapacket as string.
        /// </summary>
        /// <param name="data">Data that will be sent via CyririoMessage.</param>
        /// <param name="receivedData">String with the received data.</param>
        /// <returns></returns>
        public bool SendCommandDataBlocking(char commandType, string data, out string receivedData)
        {
            // The lock keeps one request and answer pair outstanding at a time, so each answer is
            // matched against the right _currentMessage.
            lock (_messageLock)
            {
                receivedData = string.Empty;

                _currentMessage = new CyririoMessage(commandType, data);
                SendData(_currentMessage);

                if (cyririoDataSent != null)
                {
                    cyririoDataSent(new CyririoDataSent(commandType, data));
                }

                // Waits up to 4000 ms for one matching packet. _currentMessage is cleared on both
                // paths so that Listen raises later packets as unsolicited.
                if (ReceiveAcceptData(4000, out receivedData) == false)
                {
                    _currentMessage = null;
                    return false;
                }

                _currentMessage = null;

                return true;
            }
        }

        /// <summary>
        /// Sends the specified data in a blocking way and returns the answer in the specified datapacket as string.
        /// </summary>
        /// <param name="data">Data that will be sent via CyririoMessage.</param>
        /// <param name="receivedData">String with the received data.</param>
        /// <param name="answerType">Defines if a special answersonly. If not the overall answer is returned in the string parameter.</param>
        /// <returns></returns>
        public bool SendCommandDataBlocking(char commandType, string data, char answerType, out string receivedData)
        {
            lock (_messageLock)
            {
                receivedData = string.Empty;

                _currentMessage = new CyririoMessage(commandType, data);
                SendData(_currentMessage);

                if (cyririoDataSent != null)
                {
                    cyririoDataSent(new CyririoDataSent(commandType, data));
                }

                // Polls in 4000 ms slices for up to 12000 ms, which gives three tries. Packets of
                // other types are consumed and dropped. _currentMessage is cleared on both paths.
                if (ReceiveAcceptData(4000, 12000, answerType, out receivedData) == false)
                {
                    _currentMessage = null;
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Requests a file from the device and receives its content. Uses ^ command.
        /// </summary>
        /// <param name="fileName">Name of the requested file.</param>
        /// <param name="fileData">Received file content.</param>
        /// <returns>Indicates if the file was received completely.</returns>
        public bool SnapFile(string fileName, out System.IO.MemoryStream fileData)
        {
            lock (_messageLock)
            {
                // The reply to '^' is a sequence of g, z and d packets, which ReceiveFileData
                // collects.
                _currentMessage = new CyririoMessage('^', fileName);
                SendData(_currentMessage);

                if (cyririoDataSent != null)
                {
                    // The event reports an empty payload, not the file name.
                    cyririoDataSent(new CyririoDataSent('^', string.Empty));
                }

                if (ReceiveFileData(out fileData) == false)
                {
                    _currentMessage = null;
                    return false;
                }

                _currentMessage = null;

                return true;
            }
        }

        /// <summary>
        /// Gets the license list from the device. Uses command {.
        /// </summary>
        /// <param name="licenseList"></param>
        /// <returns></returns>
        public bool GetJsLicenseList(out List<string> licenseList)
        {
            lock (_messageLock)
            {
                _currentMessage = new CyririoMessage('{', string.Empty);
                SendData(_currentMessage);

                // No sent event is raised for this command. The reply has the same g, z and d
                // framing as the file list.
                if (ReceiveFileList(out licenseList) == false)
                {
                    _currentMessage = null;
                    return false;
                }

                _currentMessage = null;

                return true;
            }
        }

        /// <summary>
        /// Gets the file list from the device. Uses L command.
        /// </summary>
        /// <param name="incHiddenFiles">Indicator if hidden files should be included. </param>
        /// <param name="files">List of received file entries.</param>
        /// <returns>Indicates if the list was received completely.</returns>
        public bool GetFileList(bool incHiddenFiles, out List<string> files)
        {
            lock (_messageLock)
            {
                if (incHiddenFiles)
                {
                    // The payload "1" asks for hidden files as well; an empty payload leaves them
                    // out.
                    _currentMessage = new CyririoMessage('L', "1");
                }
                else
                {
                    _currentMessage = new CyririoMessage('L', string.Empty);
                }

                SendData(_currentMessage);

                if (cyririoDataSent != null)
                {
                    cyririoDataSent(new CyririoDataSent('L', string.Empty));
                }

                if (ReceiveFileList(out files) == false)
                {
                    _currentMessage = null;
                    return false;
                }

                _currentMessage = null;

                return true;
            }
        }

        /// <summary>
        /// Awaits the acknowledge for the current message.
        /// </summary>
        /// <returns>Indicates if the expected acknowledge was received.</returns>
        private bool ReceiveAcceptData(int timeout, out string receivedData)
        {
            bool result = false;
            receivedData = string.Empty;

            //Received through ack event, than watchdog

            if (_autoEventSentData.WaitOne(timeout))
            {
                lock (_receivedPackets)
                {
                    // The event can be left set while the queue is empty, for example after an
                    // unsolicited packet was dequeued by Listen; this counts as failure.
                    if (_receivedPackets.Count == 0)
                    {
                        return false;
                    }

                    CommandPair pair = _receivedPackets.Dequeue();

                    // Only the first queued packet is examined; a non-matching packet is consumed
                    // and fails the call.
                    if (IsExpectedAnswer(pair) == true)
                    {
                        result = true;

                        if (pair.Data.Length > 0)
                        {
                            // A payload whose first byte is zero counts as a negative
                            // acknowledgement even when the packet type matched.
                            result &= (pair.Data[0] != 0);
                        }

                        receivedData = Encoding.Default.GetString(pair.Data);
                    }

                    // The auto-reset event released only this one waiter, so it is set again while
                    // packets remain to let the next wait return at once.
                    if (_receivedPackets.Count > 0)
                    {
                        _autoEventSentData.Set();
                    }
                }
            }

            return result;
        }

        public bool ReceiveAcceptData(int singleTimeout, int allTimeout, char answerType, out string receivedData)
        {
            bool result = false;
            receivedData = string.Empty;

            // i counts elapsed budget in slices, for example 0, 4000 and 8000 with the values used
            // by the caller. A timed-out slice still advances i.
            for (int i = 0; (i < allTimeout) && (result == false); i += singleTimeout)
            {
                //Received through ack event, than watchdog
                if (_autoEventSentData.WaitOne(singleTimeout))
                {
                    lock (_receivedPackets)
                    {
                        if (_receivedPackets.Count == 0)
                        {
                            return false;
                        }

                        CommandPair pair = _receivedPackets.Dequeue();

                        // Packets of any other type are dropped, not requeued.
                        if (pair.CommandType == answerType)
                        {
                            if (IsExpectedAnswer(pair) == true)
                            {
                                result = true;

                                receivedData = Encoding.Default.GetString(pair.Data);
                                _currentMessage = null;
                            }
                        }

                        if (_receivedPackets.Count > 0)
                        {
                            _autoEventSentData.Set();
                        }
                    }
                }
            }

            return result;
        }


        public bool ReceiveFileData(out System.IO.MemoryStream fileData)
        {
            // Stays an empty, growable stream when the header carries no usable size.
            fileData = new MemoryStream();
            int size = 0;
            string header = string.Empty;

            //Awaits g(67) i.e file found
            //d(64)
            //z(7a) n-times
            //d(64) end

            //Received through ack event, than watchdog
            char commandType;
            while (_autoEventSentData.WaitOne(5000))
            {
                lock (_receivedPackets)
                {
                    if (_receivedPackets.Count == 0)
                    {
                        return false;
                    }

                    CommandPair pair = _receivedPackets.Dequeue();
                    commandType = pair.CommandType;
                    if (commandType != 'g')
                    {
                        _receivedPackets.Clear();
                        return false;
                    }

                    header = Encoding.Default.GetString(pair.Data);

                    // The size sits between a tab (char 9) and a ')' (char 41). Its digits start
                    // two characters after the tab, so the tab and the one character after it are
                    // skipped.
                    int startIndex = header.IndexOf(Convert.ToChar(9));
                    int endIndex = header.IndexOf(Convert.ToChar(41));

                    // Requires at least one character between the skipped part and ')'. A
                    // non-numeric value makes Convert.ToInt32 throw out of this method.
                    if ((startIndex >= 0) && (endIndex > startIndex + 2))
                    {
                        size = Convert.ToInt32(header.Substring(startIndex + 2, endIndex - startIndex - 2));

                        if (size > 0)
                        {
                            // The capacity is only a hint; the length is what is compared with
                            // size at the end.
                            fileData = new MemoryStream(size);
                        }
                    }

                    if (_receivedPackets.Count > 0)
                    {
                        _autoEventSentData.Set();
                    }
                }

                //Add data
                while (commandType != 'd')
                {
                    //Received through ack event, than watchdog
                    if (_autoEventSentData.WaitOne(10000))
                    {
                        lock (_receivedPackets)
                        {
                            if (_receivedPackets.Count == 0)
                            {
                                return false;
                            }

                            CommandPair pair = _receivedPackets.Dequeue();
                            commandType = pair.CommandType;
                            if (commandType == 'z')
                            {
                                fileData.Write(pair.Data, 0, pair.Data.Length);
                            }
                            else if (commandType == 'd')
                            {
                                // A file is accepted only when the byte count written equals the
                                // announced size. A missing header gives size 0, so only an empty
                                // file then passes.
                                if (fileData.Length == size)
                                {
                                    return true;
                                }
                                else
                                {
                                    _receivedPackets.Clear();
                                    return false;
                                }
                            }

                            if (_receivedPackets.Count > 0)
                            {
                                _autoEventSentData.Set();
                            }
                        }
                    }
                    else
                    {
                        _receivedPackets.Clear();
                        return false;
                    }
                }
            }

            // Reached when no header packet arrives within 5000 ms.
            return false;
        }

        private bool ReceiveFileList(out List<string> files)
        {
            files = new List<string>();
            string nextLine = string.Empty;
            char commandType;

            //Received through ack event, than watchdog
            if (_autoEventSentData.WaitOne(2000))
            {
                lock (_receivedPackets)
                {
                    if (_receivedPackets.Count == 0)
                    {
                        return false;
                    }

                    CommandPair pair = _receivedPackets.Dequeue();
                    commandType = pair.CommandType;
                    // Every reply must open with a 'g' packet. Anything else empties the queue so
                    // that stale packets do not confuse the next request.
                    if (commandType != 'g')
                    {
                        _receivedPackets.Clear();
                        return false;
                    }

                    if (_receivedPackets.Count > 0)
                    {
                        _autoEventSentData.Set();
                    }
                }

                //Add data
                while (commandType != 'd')
                {
                    //Received through ack event, than watchdog
                    if (_autoEventSentData.WaitOne(4000))
                    {
                        lock (_receivedPackets)
                        {
                            if (_receivedPackets.Count == 0)
                            {
                                return false;
                            }

                            CommandPair pair = _receivedPackets.Dequeue();
                            commandType = pair.CommandType;
                            nextLine = Encoding.Default.GetString(pair.Data);
                            // Only z entries ending in a NUL are kept, with every NUL removed.
                            // Unterminated entries are dropped silently.
                            if ((commandType == 'z') && (nextLine.EndsWith("\0")))
                            {
                                files.Add(nextLine.Replace("\0", string.Empty));
                            }
                            else if (commandType == 'd')
                            {
                                return true;
                            }

                            if (_receivedPackets.Count > 0)
                            {
                                _autoEventSentData.Set();
                            }
                        }
                    }
                    else
                    {
                        _receivedPackets.Clear();
                        return false;
                    }
                }
            }

            // Reached when the first packet does not arrive within 2000 ms.
            _receivedPackets.Clear();
            return false;
        }

        /// <summary>
        /// Tells whether a packet is the expected answer type for the command in _currentMessage. A
        /// null current message never matches.
        /// </summary>
        private bool IsExpectedAnswer(CommandPair dataPair)
        {
            if (_currentMessage == null)
            {
                return false;
            }

            switch (_currentMessage.CommandType)
            {
                case '#':
                case '/':
                case '1':
                case '2':
                case ',':
                case '5':
                case 'P':
                case '<':
                case '9':
                case 'G':
                case 'J':
                case 'O':
                case 'Q':
                case 'T':
                case 'W':
                case 'Z':
                case '_':
                case '=':
                case '|':
                    if (dataPair.CommandType == 'd')
                    {
                        return true;
                    }
                    return false;

                // These commands answer with several packets and never validate here, so sending
                // them through the acknowledgement path always reports failure.
                case '@': //Multiple answers, to complicated to verify in here.
                case 'Y':
                case 'R':
                case 'A':
                case 'L':
                case '^':
                case '{':
                    return false;

                case '$':
                    if ((dataPair.CommandType == 'd') || (dataPair.CommandType == 'm'))
                    {
                        return true;
                    }
                    return false;

                case 'I':
                    if (dataPair.CommandType == 'i')
                    {
                        return true;
                    }
                    return false;

                case '>':
                    if (dataPair.CommandType == 'z')
                    {
                        return true;
                    }
                    return false;

                // Raw text from SendRawDataBlocking: the caller names the answer type, which
                // ReceiveAcceptData has already compared.
                case 't':
                    return true;

                // Other unlisted commands never match.
                default:
                    return false;
            }
        }

        /// <summary>
        /// A never ending thread that reads all bytes from the serial port adapter until a command or all packets are assembled:
        /// 1) Gets all CommandPairs from serialPortAdapter and handel each CommandPair
        /// </summary>
        private void Listen()
        {
            while (_doThreadRun && _readingThread == Thread.CurrentThread)
            {
                try
                {
                    CyririoTransport transport = (this.Transport as CyririoTransport);
                    // Responses is dequeued without a lock here; anything else using that queue
                    // would race with this thread.
                    CommandPair currentCommandPair = transport != null
                        ? (transport.Responses.Count > 0 ? transport.Responses.Dequeue() : null)
                        : null;
                    if (currentCommandPair != null)
                    {
                        lock (_receivedPackets)
                        {
                            //Adding data packet into the buffer
                            _receivedPackets.Enqueue(currentCommandPair);
                        }

                        //Check if data is expected
                        if (CheckIfExpected())
                        {
                            // With no request outstanding, the packet is treated as unsolicited
                            // and raised as an event at once.
                            if (_currentMessage == null)
                            {
                                CommandPair cp = new CommandPair();
                                lock (_receivedPackets)
                                {
                                    cp = _receivedPackets.Dequeue();
                                }

                                if (cyririoDataReceived != null)
                                {
                                    cyririoDataReceived(new CyririoMessage(cp.CommandType, Encoding.Default.GetString(cp.Data)));
                                }
                            }
                            else
                            {
                                // Wakes the sender waiting in one of the receive methods. The
                                // packet stays queued for that sender to dequeue.
                                _autoEventSentData.Set();
                            }
                        }
                    }
                }
                catch
                {
                }

                // Keeps the loop from spinning at full CPU when the queue is empty.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Event that is raised once the message is received.
        /// </summary>
        public event CyririoDataReceivedEventHandler cyririoDataReceived;

        /// <summary>
        /// Checks if the received datapacket was expected.
        /// </summary>
        /// <returns></returns>
        private bool CheckIfExpected()
        {
            lock (_receivedPackets)
            {
                if (_receivedPackets.Count > 0)
                {
                    if (_receivedPackets.Peek().CommandType != 'z')
                    {
                        // Marker packets are removed from the queue here; they answer no request,
                        // so they are not reported as expected.
                        int count = _receivedPackets.Count;
                        checkSpecialDataPackets(_receivedPackets.Peek());
                        return _receivedPackets.Count == count;
                    }
                    else if ((_currentMessage == null) && (collectReadData == true))
                    {
                        while (_receivedPackets.Count > 0)
                        {
                            CommandPair cmdPair = _receivedPackets.Dequeue();
                            string packageString = Encoding.Default.GetString(cmdPair.Data);
                            collectedDataString += packageString;
                        }
                        return false;
                    }
                    else if (Encoding.Default.GetString(_receivedPackets.Peek().Data) == "restarted")
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The start marker switches on collection. The end marker switches it off, raises
        /// everything collected as one 'z' message, and resets the buffer.
        /// </summary>
        private void checkSpecialDataPackets(CommandPair currentPackage)
        {
            if (Encoding.Default.GetString(currentPackage.Data) == "set of buffered codes")
            {
                // Must run under the queue lock that the caller holds, because this method
                // dequeues.
                collectReadData = true;
                _receivedPackets.Dequeue();
            }
            else if (Encoding.Default.GetString(currentPackage.Data) == "complete set")
            {
                collectReadData = false;
                _receivedPackets.Dequeue();

                if (cyririoDataReceived != null)
                {
                    cyririoDataReceived(new CyririoMessage('z', collectedDataString));
                }

                collectedDataString = string.Empty;
            }
        }

        private void SendData(CyririoMessage message)
        {
            Transport.SendMessage(message);
        }

        /// <summary>
        /// Expects DataString "(1C)" followed by one separator character and then the number; the
        /// value begins at index 5. Otherwise it falls back to the current rate.
        /// </summary>
        private int CalculateNewBaudrate(CyririoMessage message)
        {
            if ((message.DataString == null) || (message.DataString.Length < 6))
            {
                return (Transport as CyririoTransport).Baudrate;
            }

            if (message.CommandType == 'P')
            {
                if (message.DataString.StartsWith("(1C)"))
                {
                    try
                    {
                        return Convert.ToInt32(message.DataString.Substring(5));
                    }
                    catch
                    {
                    }
                }
            }

            return (Transport as CyririoTransport).Baudrate;
        }

        private Parity CalculateNewParity(CyririoMessage message)
        {
            // Command 'J' always maps to no parity, whatever its data.
            if (message.CommandType == 'J')
            {
                return System.IO.Ports.Parity.None;
            }

            if ((message.DataString == null) || (message.DataString.Length < 5))
            {
                return (Transport as CyririoTransport).Paritaet;
            }

            if (message.CommandType == 'P')
            {
                if (message.DataString.StartsWith("(22)"))
                {
                    try
                    {
                        // The digits start right after "(22)": 0 is None, 1 is Odd, 2 is Even. Any
                        // other value falls back to the current parity.
                        int value = Convert.ToInt32(message.DataString.Substring(4));
                        switch (value)
                        {
                            case 0:
                                return System.IO.Ports.Parity.None;
                            case 1:
                                return System.IO.Ports.Parity.Odd;
                            case 2:
                                return System.IO.Ports.Parity.Even;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return (Transport as CyririoTransport).Paritaet;
        }

        private int CalculateNewDatabit(CyririoMessage message)
        {
            if ((message.DataString == null) || (message.DataString.Length < 5))
            {
                return (Transport as CyririoTransport).Datenbit;
            }

            // Unlike the other parsers, this does not check the command type and matches the
            // prefix "P%1E" in the data.
            if (message.DataString.StartsWith("P%1E"))
            {
                try
                {
                    return Convert.ToInt32(message.DataString.Substring(4));
                }
                catch
                {
                }
            }

            return (Transport as CyririoTransport).Datenbit;
        }

        private StopBits CalculateNewStoppbit(CyririoMessage message)
        {
            if ((message.DataString == null) || (message.DataString.Length < 5))
            {
                return (Transport as CyririoTransport).Stopbit;
            }

            if (message.CommandType == 'P')
            {
                if (message.DataString.StartsWith("(1D)"))
                {
                    try
                    {
                        // 1 maps to One and 2 to Two. Other values, including 0, fall back to the
                        // current setting.
                        int value = Convert.ToInt32(message.DataString.Substring(4));
                        switch (value)
                        {
                            case 1:
                                return System.IO.Ports.StopBits.One;
                            case 2:
                                return System.IO.Ports.StopBits.Two;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return (Transport as CyririoTransport).Stopbit;
        }


        /// <summary>
        /// Gets the current com port used for this device.
        /// </summary>
        /// <value>
        /// Name of the com port.
        /// </value>
        public string CurrentComPort
        {
            get
            {
                return this.Transport.CurrentComPort;
            }
        }
    }
}
