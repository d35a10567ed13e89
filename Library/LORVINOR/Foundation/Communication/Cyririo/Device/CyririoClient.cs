/*
 * Drives a command-and-response device over a transport: callers queue commands, and a worker
 * thread started by Connect sends the head of that queue, then polls the transport's response
 * queue about every 20 ms and dispatches each response by its type letter and by the type of the
 * command still in flight. Accepting a response removes the head and clears the waiting flag, so
 * the next queued command goes out on the following pass. A command that gets no accepting
 * response is resent after a count of passes, then reported as "error" with the whole queue
 * cleared. Multi-part answers such as images and files are built up in a MemoryStream, with size
 * and progress notices, before the stream is handed to the received event. Sending some parameter
 * commands also switches the transport's baud rate, parity or stop bits, and all responses except
 * 'd' are dropped until the next 'd' arrives.
 */
namespace LORVINOR.Foundation.Communication.Cyririo.Device
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using LORVINOR.Foundation.Communication.Cyririo.IO;
    using LORVINOR.Foundation.Communication.Cyririo.Message;
    using LORVINOR.Foundation.Communication.Cyririo.Transport;

    /// <summary>
    /// The CyririoCLient class
    /// </summary>
    public class CyririoClient : CyririoDevice, ICyririoClient
    {
        /// <summary>
        /// Initialise a new instance of the CyririoClient class.
        /// </summary>
        /// <param name="transport">An interface <see cref="StreamTransport"/>to the IMT-Hardware.</param>
        internal CyririoClient(StreamTransport transport)
            : base(transport)
        {
            // Starts with no answer suppression, no restart wait, nothing in flight and no
            // transfer size; the outgoing queue built below is shared by caller threads, which
            // enqueue, and the worker thread, which sends and removes.
            this._answerSuppressed = false;
            this._sensorIsRestarting = false;
            this._waitingForResponse = false;
            this._lastData = string.Empty;
            this._completeDatasize = 0;
            this._ignoreData = false;
            this._timecounter = 0;

            this._packets = new Queue<CyririoMessage>();
            this._bufferedZData = new Queue<CyririoMessage>();
        }

        /// <summary>
        /// Creates a new host instance for the SerialPort.
        /// </summary>
        /// <param name="serialPort">SerialPort.</param>
        /// <returns>An instance of CyririoClient.</returns>
        public static CyririoClient CreateDevice(SerialPort serialPort)
        {
            // Wraps the port in a SerialPortAdapter and delegates to the stream overload, so both
            // factories yield a client whose Transport is a CyririoTransport, the type the
            // serial-setting properties and the worker cast it to.
            if (serialPort == null)
            {
                throw new ArgumentNullException("serialPort");
            }

            return CyririoClient.CreateDevice(new SerialPortAdapter(serialPort));
        }

        /// <summary>
        /// Creates a new host instance for the IMT-Serialport.
        /// </summary>
        /// <param name="streamResource">StreamResouce.</param>
        /// <returns>An instance of CyririoClient.</returns>
        public static CyririoClient CreateDevice(ICyririoStreamResource streamResource)
        {
            if (streamResource == null)
            {
                throw new ArgumentNullException("streamResource");
            }

            // The transport wraps the stream resource; the client itself does not open it, which
            // happens in Connect through Transport.Connect.
            return new CyririoClient(new CyririoTransport(streamResource));
        }

        /// <summary>
        /// Establishes ICT-HArdwa connection with the IMT-Server.
        /// </summary>
        public void Connect()
        {
            // Each call creates a fresh worker; an older worker still looping sees that
            // _workerThread no longer refers to it and leaves its loop after the current pass.
            this._workerThread = new Thread(this.Run);

            this._workerThread.Name = "CyririoClient";
            this._doThreadRun = true;
            this._workerThread.Start();
            // The worker is started before the transport connects, so its first passes may find no
            // responses; it only sends queued commands and counts passes until answers arrive.
            this.Transport.Connect();
        }

        /// <summary>
        /// Terminates ICT-HArdwa connection with the IMT-Server.
        /// </summary>
        public void Disconnect()
        {
            // Pending commands are dropped, and the worker stops after its current pass, or, when
            // Connect has started a new one by then, as it is no longer the worker thread.
            lock (this._packets)
            {
                // Clearing under the same lock the worker uses for Peek and Dequeue keeps the
                // queue consistent while the worker may be mid-pass.
                this._packets.Clear();
            }
            this._waitingForResponse = false;
            this._doThreadRun = false;
            this.Transport.Disconnect();
        }

        /// <summary>
        /// Gets or sets the baudrate for communicating with the IMT-Server.
        /// </summary>
        public int Baudrate
        {
            get
            {
                // The value lives on the transport; threadSendData may also change it on its own
                // when a sent command carries a new rate, so a read can reflect such a switch.
                return (this.Transport as CyririoTransport).Baudrate;
            }

            set
            {
                (this.Transport as CyririoTransport).Baudrate = value;
            }
        }

        /// <summary>
        /// Gets or sets the parity for communicating with the IMT-Server.
        /// </summary>
        public Parity Paritaet
        {
            get
            {
                // Also changed by threadSendData for parity commands and for any 'J' command,
                // which forces Parity.None.
                return (this.Transport as CyririoTransport).Paritaet;
            }

            set
            {
                (this.Transport as CyririoTransport).Paritaet = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of databit for communicating with the IMT-Server.
        /// </summary>
        public int Datenbit
        {
            get
            {
                // Only set from outside; the worker compares baud rate, parity and stop bits
                // before each send but not the data bits.
                return (this.Transport as CyririoTransport).Datenbit;
            }

            set
            {
                (this.Transport as CyririoTransport).Datenbit = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of EndBit for communicating with the IMT-Server.
        /// </summary>
        public StopBits Stopbit
        {
            get
            {
                // Changed by threadSendData when a 'P' command with the "(1D)" prefix names one or
                // two stop bits.
                return (this.Transport as CyririoTransport).Stopbit;
            }

            set
            {
                (this.Transport as CyririoTransport).Stopbit = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CyririoCLient instance is connected with the IMT-Hardware.
        /// </summary>
        public bool Connected
        {
            get
            {
                // Reflects only the transport's state; the worker thread keeps running after a
                // lost connection until Disconnect clears _doThreadRun.
                return this.Transport.Connected;
            }
        }

        /// <summary>
        /// Send Rawdata.
        /// </summary>
        /// <param name="data">data to be sent.</param>
        public void SendRawData(string data)
        {
            // These two control strings only switch answer suppression on or off and are never
            // queued or sent to the device.
            if (data == "suppressAnswer")
            {
                this._answerSuppressed = true;
            }
            else if (data == "notSuppressAnswer")
            {
                this._answerSuppressed = false;
            }
            else if (data.StartsWith("B"))
            {
                // Queued with type 'B'; threadSendData removes such a command right after sending
                // it, so no answer is awaited and the next command can go out on the next pass.
                lock (this._packets)
                {
                    this._packets.Enqueue(new CyririoMessage('B', data));
                }
            }
            else if (data != "showFileDialog")
            {
                // Everything else except "showFileDialog" goes out as a 't' command, whose text is
                // still checked in threadSendData for leading "2", "X" or "B" and for a leading
                // "5" when answers are suppressed.
                lock (this._packets)
                {
                    this._packets.Enqueue(new CyririoMessage('t', data));
                }
            }

            // The sent event fires for every call, including the control strings and
            // "showFileDialog" that were not queued, and it runs on the caller's thread, not the
            // worker.
            if (this._dataSentHandler != null)
            {
                this._dataSentHandler(new CyririoDataSent(data));
            }
        }

        /// <summary>
        /// SendCommandData.
        /// </summary>
        /// <param name="commandType">Command Type.</param>
        /// <param name="dataString">Actual Command.</param>
        public void SendCommandData(char commandType, string dataString)
        {
            // No filtering here: the command is queued as given and the worker sends it once every
            // earlier command has been accepted or dropped.
            lock (this._packets)
            {
                this._packets.Enqueue(new CyririoMessage(commandType, dataString));
            }

            if (this._dataSentHandler != null)
            {
                // Raised right after queuing, before the command actually reaches the device.
                this._dataSentHandler(new CyririoDataSent(commandType, dataString));
            }
        }

        /// <summary>
        /// SendXmlCommand.
        /// </summary>
        /// <param name="xmlData">Xml Command.</param>
        public void SendXmlCommand(string xmlData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SendFirmwareDsp.
        /// </summary>
        /// <param name="firmwareData">Firmware Data.</param>
        public void SendFirmwareDsp(string firmwareData)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SendImage.
        /// </summary>
        /// <param name="image">Image to be sent.</param>
        public void SendImage(Image image)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SerialDataReceived.
        /// </summary>
        /// <param name="dataPair">dataPair.</param>
        private void CyririoClient_serialDataReceived(CommandPair dataPair)
        {
            // Called only from Run on the worker thread, so all received-event handlers also run
            // on that thread; the response is matched against _lastCommandTypeSend, the type of
            // the command at the head of the queue.
            char commandType = dataPair.CommandType;
            string data = Encoding.Default.GetString(dataPair.Data);
            byte[] dataBytes = dataPair.Data;
            // After a serial-setting switch every response except 'd' is discarded, because it may
            // have been read with the old settings; the next 'd' ends this state.
            if (commandType != 'd' && this._ignoreData)
            {
                return;
            }

            switch (commandType)
            {
                case 'd':
                    {
                        // A 'd' response closes a command: it restarts the timeout count and ends
                        // the ignore state, and the command type in flight decides whether its
                        // payload is reported, appended or dropped.
                        this._timecounter = 0;
                        this._ignoreData = false;
                        switch (this._lastCommandTypeSend)
                        {
                            case 't':
                                this.AcceptOnly();
                                break;
                            case 'L':
                                // Completes a transfer begun by 'g' and filled by 'z' chunks: the
                                // final bytes are appended, capacity is trimmed to the used
                                // length, the stream goes to the handler and is then closed, so
                                // the handler must read it during the call.
                                this._dataStream.Write(dataBytes, 0, dataBytes.Length);
                                this._dataStream.Capacity = (int)this._dataStream.Length;

                                if (this._dataReceivedHandler != null)
                                {
                                    this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, this._dataStream));
                                }

                                this._dataStream.Close();
                                this.AcceptOnly();
                                break;
                            case ',':
                                // A 'd' of 100 bytes or fewer leaves the ',' command outstanding,
                                // so Run resends it at 800 and 1050 passes and fails it at 1300.
                                if (dataBytes.Length > 100)
                                {
                                    this.AcceptAndSendReceivedEvent(dataBytes);
                                }

                                break;
                            case '~':
                                this.AcceptAndSendReceivedEvent(dataBytes);
                                break;
                            case 'K':
                                this.AcceptOnly();
                                break;
                            case '^':
                                // Nothing here is accepted when no handler is attached, so the '^'
                                // command then stays in flight until the timeout in Run.
                                if (this._dataReceivedHandler != null)
                                {
                                    if (this._dataStream == null)
                                    {
                                        // A null stream means the preceding 'g' announcement gave
                                        // size zero or no announcement was parsed, so only this
                                        // fixed text is reported.
                                        this.AcceptAndSendReceivedEvent("mahxmlrules");
                                    }
                                    else
                                    {
                                        this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, this._dataStream));
                                        this.AcceptOnly();
                                    }

                                    // Cleared after either branch so a later transfer cannot
                                    // append to this stream.
                                    this._dataStream = null;
                                }

                                break;
                            case '$':
                                if (this._dataReceivedHandler != null)
                                {
                                    // Reports the image start without accepting: the '$' command
                                    // stays at the head while 'p' packets arrive, and the last 'p'
                                    // packet accepts it.
                                    this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, "imagestart"));
                                }

                                break;
                            case '5':
                                // Takes the instance lock, also held by the synchronized event
                                // accessors, so the handler list cannot change between the report
                                // and setting the restart flag, which makes Run enter its restart
                                // wait.
                                lock (this)
                                {
                                    this.AcceptAndSendReceivedEvent(dataBytes);
                                    this._sensorIsRestarting = true;
                                }

                                break;
                            case 'P':
                                this.AcceptOnly();
                                break;
                            case '+':
                            case '-':
                            case '1':
                            case '7':
                            case '9':
                            case '=':
                            case 'B':
                            case 'J':
                            case 'N':
                            case 'O':
                            case 'Q':
                            case 'U':
                            case '_':
                            case 'Z':
                                // These types are acknowledged without reporting the 'd' payload
                                // to the handler.
                                this.AcceptOnly();
                                break;
                            case '{':
                                // The '{' transfer collects 'z' chunks into a stream opened by
                                // 'g'; without that stream the 'd' is ignored and the command
                                // stays outstanding.
                                if (this._dataStream != null)
                                {
                                    this.AcceptAndSendReceivedEvent(this._dataStream);
                                    this._dataStream = null;
                                }

                                break;

                            case '@':
                            case '#':
                            case '*':
                            case '<':
                            case 'G':
                            case 'T':
                            case 'W':
                            case '\\':
                                // For these types the 'd' payload itself is the answer and is
                                // reported as text.
                                this.AcceptAndSendReceivedEvent(dataBytes);
                                break;
                        }

                        break;
                    }

                case 'p':
                    {
                        // 'p' packets carry image data after a '$' command; each one restarts the
                        // timeout count, so the limit in Run applies to gaps between packets
                        // rather than to the whole image.
                        this._timecounter = 0;
                        // A packet whose first byte is 56 is the header; its last twelve bytes are
                        // three big-endian 32-bit numbers: width, height and total size.
                        if (dataBytes[0] == 56)
                        {
                            if (dataBytes.Length < 12)
                            {
                                // This reports "error" but does not return, so the header parse
                                // below still runs on the short packet.
                                this.SendReceivedEventOnly("error");
                            }

                            this._dataStream = new MemoryStream();
                            // Each byte is formatted as two hex digits and the eight digits are
                            // parsed base 16; for example bytes 00 00 02 80 give "00000280", which
                            // is 640.
                            string width = string.Format("{0:X2}", dataBytes[dataBytes.Length - 12]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 11]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 10]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 9]);
                            int actualWidth = Convert.ToInt32(width, 16);
                            string height = string.Format("{0:X2}", dataBytes[dataBytes.Length - 8]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 7]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 6]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 5]);
                            int actualHeight = Convert.ToInt32(height, 16);
                            string size = string.Format("{0:X2}", dataBytes[dataBytes.Length - 4]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 3]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 2]) + string.Format("{0:X2}", dataBytes[dataBytes.Length - 1]);
                            this._completeDatasize = Convert.ToInt32(size, 16);
                            // When size equals width times height the data is raw 8-bit grey
                            // pixels, so a Netpbm P5 header (magic, width and height, maximum
                            // value 255) is written first to make the stream a complete PGM image.
                            if (this._completeDatasize == actualWidth * actualHeight)
                            {
                                byte[] header = Encoding.Default.GetBytes("P5");
                                this._dataStream.Write(header, 0, header.Length);
                                this._dataStream.WriteByte(10);
                                byte[] header1 = Encoding.Default.GetBytes(Convert.ToString(actualWidth));
                                this._dataStream.Write(header1, 0, header1.Length);
                                this._dataStream.WriteByte(32);
                                byte[] header2 = Encoding.Default.GetBytes(Convert.ToString(actualHeight));
                                this._dataStream.Write(header2, 0, header2.Length);
                                this._dataStream.WriteByte(10);
                                byte[] header3 = Encoding.Default.GetBytes("255");
                                this._dataStream.Write(header3, 0, header3.Length);
                                this._dataStream.WriteByte(10);
                                // The header length is added to the target so the completion test
                                // compares whole stream lengths; for 640 by 480 the size 307200
                                // plus the 15-byte header "P5", width 640, height 480 and "255"
                                // with separators gives 307215.
                                this._completeDatasize += (int)this._dataStream.Length;
                            }

                            size = Convert.ToString(this._completeDatasize);
                            // The client learns the expected total before any data packet arrives,
                            // as "imagesize" followed by the number.
                            this.SendReceivedEventOnly("imagesize" + size);
                            return;
                        }

                        // Only packets whose first byte is 44 carry image bytes; other 'p' packets
                        // are skipped after resetting the timeout count.
                        if (dataBytes[0] != 44)
                        {
                            return;
                        }

                        // Starts at index 1 to skip the marker byte; the rest is unescaped into
                        // the stream created by the header packet.
                        for (int i = 1; i < dataBytes.Length; i++)
                        {
                            // An escape needs two bytes after it, so the last two bytes of a
                            // packet are always copied unchanged.
                            if (i < dataBytes.Length - 2)
                            {
                                // Each recognised three-byte sequence starting with byte 37
                                // becomes one byte, and adding 2 to i plus the loop's own step
                                // moves past all three input bytes.
                                if (dataBytes[i] == 37 && dataBytes[i + 1] == 48 && dataBytes[i + 2] == 52)
                                {
                                    this._dataStream.WriteByte(4);
                                    i = i + 2;
                                }
                                else if (dataBytes[i] == 37 && dataBytes[i + 1] == 49 && dataBytes[i + 2] == 100)
                                {
                                    this._dataStream.WriteByte(29);
                                    i = i + 2;
                                }
                                else if (dataBytes[i] == 37 && dataBytes[i + 1] == 49 && dataBytes[i + 2] == 101)
                                {
                                    this._dataStream.WriteByte(30);
                                    i = i + 2;
                                }
                                else if (dataBytes[i] == 37 && dataBytes[i + 1] == 50 && dataBytes[i + 2] == 53)
                                {
                                    this._dataStream.WriteByte(37);
                                    i = i + 2;
                                }
                                else
                                {
                                    // A byte 37 not followed by one of the four known pairs is
                                    // copied as is.
                                    this._dataStream.WriteByte(dataBytes[i]);
                                }
                            }
                            else
                            {
                                this._dataStream.WriteByte(dataBytes[i]);
                            }
                        }

                        // The image is complete once the stream reaches the announced size. The
                        // header bytes count toward Length too, so the announced size includes
                        // them.
                        if (this._dataStream.Length >= this._completeDatasize)
                        {
                            try
                            {
                                // Trims the buffer to the data length before handing the stream
                                // over, then completes the command the same way
                                // AcceptAndSendReceivedEvent does: reset the type, drop the head
                                // and stop waiting.
                                this._dataStream.Capacity = (int)this._dataStream.Length;
                                this._completeDatasize = 0;
                                if (this._dataReceivedHandler != null)
                                {
                                    this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, this._dataStream));
                                }

                                this._lastCommandTypeSend = '0';

                                lock (this._packets)
                                {
                                    if (this._packets.Count > 0)
                                    {
                                        this._packets.Dequeue();
                                    }
                                }

                                this._waitingForResponse = false;
                            }
                            catch
                            {
                            }

                            if (this._dataStream != null)
                            {
                                this._dataStream.Close();
                            }
                        }
                        else
                        {
                            // Below the target size each packet reports the bytes gathered so far,
                            // header included, as "progress" plus the stream length.
                            this.SendReceivedEventOnly("progress" + this._dataStream.Length);
                        }
                    }

                    break;

                case 'g':
                    {
                        // A 'g' response announces a file transfer; what it sets up depends on the
                        // command in flight and on the announcement text.
                        this._timecounter = 0;

                        if (this._lastCommandTypeSend == '{')
                        {
                            // For '{' the announcement only opens an empty stream, which 'z'
                            // chunks fill and the closing 'd' hands over.
                            this._dataStream = new MemoryStream();
                            break;
                        }

                        // This announcement opens no stream, so any 'z' chunks that follow for '^'
                        // are skipped.
                        if (data.StartsWith("set of buffered codes"))
                        {
                            break;
                        }

                        // Both spellings of this file name are treated alike: the size sits after
                        // the first tab and before the first closing bracket, and the stream
                        // starts with a fixed prefix before any file bytes.
                        if (data.StartsWith("rules.imf") || data.StartsWith(".rules.imf"))
                        {
                            int tabIndex = data.IndexOf(Convert.ToChar(9));
                            int bracketIndex = data.IndexOf(Convert.ToChar(41));
                            if (tabIndex >= 0 && bracketIndex > tabIndex + 2)
                            {
                                // The size starts two characters after the tab and ends before the
                                // bracket; for a tab at 10 and the bracket at 17 this parses the
                                // five characters from 12 to 16.
                                this._completeDatasize = Convert.ToInt32(data.Substring(tabIndex + 2, bracketIndex - tabIndex - 2));
                                byte[] fileHeader = new byte[] { 109, 97, 104, 120, 109, 108, 114, 117, 108, 101, 115 };
                                this._dataStream = new MemoryStream();
                                this._dataStream.Write(fileHeader, 0, fileHeader.Length);
                                // The prefix bytes are not part of the announced size, so progress
                                // values reported for this file include them.
                                this.SendReceivedEventOnly("datalength" + this._completeDatasize);
                            }

                            break;
                        }

                        if (data.StartsWith("file-list"))
                        {
                            // A file listing is gathered the same way as other transfers, but no
                            // size is announced.
                            this._dataStream = new MemoryStream();
                            break;
                        }

                        // Any other announcement is parsed the same way as the one above, and the
                        // text before the first tab is taken as the file name.
                        int index = data.IndexOf(Convert.ToChar(9));
                        int index2 = data.IndexOf(Convert.ToChar(41));
                        if (index >= 0 && index2 > index + 2)
                        {
                            this._completeDatasize = Convert.ToInt32(data.Substring(index + 2, index2 - index - 2));

                            // A zero or negative size opens no stream, so 'z' chunks for '^' are
                            // skipped and the closing 'd' reports the fixed text instead of a
                            // stream.
                            if (this._completeDatasize > 0)
                            {
                                this._dataStream = new MemoryStream();
                            }
                            else
                            {
                                this._dataStream = null;
                            }

                            // Sends "datalength", the size, "filename" and the name, as one text
                            // message.
                            this.SendReceivedEventOnly("datalength" + this._completeDatasize + "filename" + data.Substring(0, index));
                        }
                    }

                    break;

                case 'e':
                    // 'e' responses are errors; only the four recognised texts are reported, and
                    // any other 'e' leaves the command outstanding so Run's timeout handles it.
                    if (data.StartsWith("settings are locked"))
                    {
                        lock (this._packets)
                        {
                            // The queue is cleared before accepting, so the accept finds it empty
                            // and removes nothing; every pending command is dropped, not just the
                            // one in flight.
                            this._packets.Clear();
                        }
                        this._timecounter = 0;
                        this.AcceptAndSendReceivedEvent(dataBytes);
                    }
                    else if (data.StartsWith("download end without start"))
                    {
                        lock (this._packets)
                        {
                            this._packets.Clear();
                        }
                        this._timecounter = 0;
                        // Reports a fixed text rather than the raw bytes.
                        this.AcceptAndSendReceivedEvent("download end without start");
                    }
                    else if (data.Contains("rules.imf"))
                    {
                        this._timecounter = 0;
                        if (data.Contains("rules.imf"))
                        {
                            this.AcceptAndSendReceivedEvent(dataBytes);
                        }
                    }
                    else if (data.Contains("disallowed javascript file"))
                    {
                        this._timecounter = 0;
                        // The device text is replaced by the shorter fixed text "disallowed file".
                        this.AcceptAndSendReceivedEvent("disallowed file");
                    }

                    break;

                case 'm':
                    // 'm', 'r' and 'i' responses complete whatever command is in flight and report
                    // their raw text under that command's type.
                    this._timecounter = 0;
                    this.AcceptAndSendReceivedEvent(dataBytes);
                    break;

                case 'r':
                    this._timecounter = 0;
                    this.AcceptAndSendReceivedEvent(dataBytes);
                    break;

                case 'i':
                    this._timecounter = 0;
                    this.AcceptAndSendReceivedEvent(dataBytes);
                    break;

                case 'z':
                    {
                        // 'z' responses are unsolicited text or chunks of a running transfer; the
                        // command in flight decides which.
                        switch (this._lastCommandTypeSend)
                        {
                            case '0':
                            case 'K':
                                this._timecounter = 0;
                                // The handler sees the text under type 'z'; the saved type is
                                // restored afterwards and overrides the '0' set by the accept,
                                // while the head is still removed and waiting ends.
                                char tempLastCommandTypeSend = this._lastCommandTypeSend;
                                lock (this)
                                {
                                    this._lastCommandTypeSend = 'z';
                                    this.AcceptAndSendReceivedEvent(dataBytes);
                                    this._lastCommandTypeSend = tempLastCommandTypeSend;
                                }

                                break;
                            case '>':
                                this._timecounter = 0;
                                // For '>' the 'z' response is itself the answer and completes the
                                // command.
                                this.AcceptAndSendReceivedEvent(dataBytes);
                                break;
                            case ',':
                            case 'B':
                            case 't':
                                // Ignored without resetting the timeout count, so these commands
                                // still need their own completing response.
                                break;
                            case 'L':
                                this._timecounter = 0;
                                // Appends a chunk of the 'L' transfer; the stream must already be
                                // open from an earlier 'g', and the closing 'd' hands it over.
                                this._dataStream.Write(dataBytes, 0, dataBytes.Length);
                                break;
                            case '^':
                                this._timecounter = 0;
                                if (this._dataStream != null)
                                {
                                    this._dataStream.Write(dataBytes, 0, dataBytes.Length);

                                    // Progress is only reported for announced sizes above 1000,
                                    // which keeps small files from producing progress noise.
                                    if (this._completeDatasize > 1000)
                                    {
                                        this.SendReceivedEventOnly("progress" + this._dataStream.Length);
                                    }
                                }

                                break;
                            case '{':
                                if (this._dataStream != null)
                                {
                                    // The timeout count is not reset here, so a long '{' transfer
                                    // must finish before Run's pass limit.
                                    this._dataStream.Write(dataBytes, 0, dataBytes.Length);
                                }

                                break;

                            default:
                                // Reported under type 'z' without accepting, so the command in
                                // flight stays at the head and keeps waiting.
                                char tempLastCommandType = this._lastCommandTypeSend;
                                lock (this)
                                {
                                    this._lastCommandTypeSend = 'z';
                                    this.SendReceivedEventOnly(dataBytes);
                                    this._lastCommandTypeSend = tempLastCommandType;
                                }

                                break;
                        }

                        break;
                    }

                case 'a':
                case 'h':
                    // These types neither report nor reset the timeout count, so they do not
                    // extend the wait.
                    break;

                case 'b':
                case 'c':
                case 'f':
                case 'q':
                case 'j':
                case 'k':
                case 'l':
                default:
                    // Unknown types, listed or not, only restart the timeout count.
                    this._timecounter = 0;
                    break;
            }
        }

        /// <summary>
        /// AcceptAndSendReceivedEvent.
        /// </summary>
        /// <param name="dataBytes">Byte.</param>
        private void AcceptAndSendReceivedEvent(byte[] dataBytes)
        {
            // Completes the command in flight: the handler receives the text under the current
            // type before the type is reset to '0', the head is removed, and clearing the waiting
            // flag lets Run send the next command on its next pass.
            string data = Encoding.Default.GetString(dataBytes);
            if (this._dataReceivedHandler != null)
            {
                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, data));
            }

            this._lastCommandTypeSend = '0';

            lock (this._packets)
            {
                // The count check makes a second accept for the same command harmless when the
                // queue is already empty, but a non-empty queue always loses its head here.
                if (this._packets.Count > 0)
                {
                    this._packets.Dequeue();
                }
            }

            this._waitingForResponse = false;
        }

        /// <summary>
        /// AcceptOnly.
        /// </summary>
        private void AcceptOnly()
        {
            // Completes the command without telling the handler; the same three steps as the
            // accepting overloads.
            this._lastCommandTypeSend = '0';

            lock (this._packets)
            {
                if (this._packets.Count > 0)
                {
                    this._packets.Dequeue();
                }
            }

            this._waitingForResponse = false;
        }

        /// <summary>
        /// SendReceivedEventOnly.
        /// </summary>
        /// <param name="dataBytes">Byte.</param>
        private void SendReceivedEventOnly(byte[] dataBytes)
        {
            // Reports only: the command stays at the head and the worker keeps waiting, so some
            // later response must still accept it.
            string data = Encoding.Default.GetString(dataBytes);

            if (this._dataReceivedHandler != null)
            {
                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, data));
            }
        }

        /// <summary>
        /// AcceptAndSendReceivedEvent.
        /// </summary>
        /// <param name="data">data.</param>
        private void AcceptAndSendReceivedEvent(string data)
        {
            // Same completion as the byte overload, used where the reported text is fixed rather
            // than taken from the response.
            if (this._dataReceivedHandler != null)
            {
                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, data));
            }

            this._lastCommandTypeSend = '0';

            lock (this._packets)
            {
                if (this._packets.Count > 0)
                {
                    this._packets.Dequeue();
                }
            }

            this._waitingForResponse = false;
        }

        /// <summary>
        /// AcceptAndSendReceivedEvent.
        /// </summary>
        /// <param name="stream">stream.</param>
        private void AcceptAndSendReceivedEvent(MemoryStream stream)
        {
            // Hands the stream itself, not a copy of its bytes, to the handler, and the caller
            // drops its own reference afterwards.
            if (this._dataReceivedHandler != null)
            {
                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, stream));
            }

            this._lastCommandTypeSend = '0';

            lock (this._packets)
            {
                if (this._packets.Count > 0)
                {
                    this._packets.Dequeue();
                }
            }

            this._waitingForResponse = false;
        }

        /// <summary>
        /// SendReceivedEventOnly.
        /// </summary>
        /// <param name="data">data.</param>
        private void SendReceivedEventOnly(string data)
        {
            // Notification only, for size, progress and error notices that must not end the
            // transfer.
            if (this._dataReceivedHandler != null)
            {
                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, data));
            }
        }

        /// <summary>
        /// Run Mehod.
        /// </summary>
        private void Run()
        {
            // Each pass first sends or checks the timeout, then waits out a sensor restart if one
            // is flagged, then handles at most one response, then sleeps 20 ms; the count of
            // passes in _timecounter is the only clock.
            CommandPair commandPair = null;
            // Stops when Disconnect clears the flag or when a newer Connect has replaced this
            // thread.
            while (this._doThreadRun && this._workerThread == Thread.CurrentThread)
            {
                try
                {
                    if (!this._waitingForResponse)
                    {
                        // While idle the count stays at zero; a send that expects an answer sets
                        // the waiting flag and starts the timeout.
                        this._timecounter = 0;
                        if (this._packets.Count > 0)
                        {
                            this._waitingForResponse = this.threadSendData();
                        }
                    }
                    else
                    {
                        // Each pass takes at least 20 ms, so the head is resent after about 50 and
                        // about 200 passes without a resetting response; '$' and '^' are never
                        // resent, and ',' uses the longer limits below.
                        if ((this._timecounter == 50 || this._timecounter == 200) &&
                            this._lastCommandTypeSend != '$' && this._lastCommandTypeSend != '^' && this._lastCommandTypeSend != ',')
                        {
                            // Incrementing first makes the count move past 50 or 200, so the
                            // resend happens once per threshold.
                            this._timecounter++;
                            if (this._packets.Count > 0)
                            {
                                this._waitingForResponse = this.threadSendData();
                            }
                        }
                        else if ((this._timecounter == 800 || this._timecounter == 1050) && this._lastCommandTypeSend == ',')
                        {
                            // ',' commands are resent at 800 and 1050 passes, at least 16 and 21
                            // seconds of silence.
                            this._timecounter++;
                            if (this._packets.Count > 0)
                            {
                                this._waitingForResponse = this.threadSendData();
                            }
                        }
                        else if (this._timecounter == 400 && this._lastCommandTypeSend != ',')
                        {
                            // At 400 passes, at least eight seconds without a resetting response,
                            // the command fails: "error" is reported under its type and every
                            // queued command is dropped.
                            if (this._dataReceivedHandler != null)
                            {
                                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, "error"));
                            }

                            this._lastCommandTypeSend = '0';
                            lock (this._packets)
                            {
                                this._packets.Clear();
                            }

                            this._waitingForResponse = false;
                            this._timecounter = 0;
                            this._completeDatasize = 0;
                        }
                        else if (this._timecounter == 1300 && this._lastCommandTypeSend == ',')
                        {
                            // The same failure for ',' at 1300 passes, at least 26 seconds.
                            if (this._dataReceivedHandler != null)
                            {
                                this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, "error"));
                            }

                            this._lastCommandTypeSend = '0';
                            lock (this._packets)
                            {
                                this._packets.Clear();
                            }

                            this._waitingForResponse = false;
                            this._timecounter = 0;
                            this._completeDatasize = 0;
                        }
                        else
                        {
                            this._timecounter++;
                        }
                    }

                    // A restart flag set by a '5' command, in threadSendData or in the 'd'
                    // handling, starts the wait below with a fresh count.
                    if (this._sensorIsRestarting)
                    {
                        this._timecounter = 0;
                    }

                    // Up to ten polls two seconds apart read the transport's queue directly; each
                    // poll without a non-'z' response sends the current head, if any, and counts
                    // one attempt.
                    while (this._sensorIsRestarting && this._timecounter < 10)
                    {
                        Thread.Sleep(2000);
                        if ((this.Transport as CyririoTransport).Responses.Count > 0)
                        {
                            commandPair = (this.Transport as CyririoTransport).Responses.Dequeue();
                        }
                        else
                        {
                            commandPair = null;
                        }

                        if (commandPair != null && commandPair.CommandType != 'z')
                        {
                            // The first non-'z' response ends the wait and is dispatched normally,
                            // which restores regular sending.
                            this._sensorIsRestarting = false;
                            this.CyririoClient_serialDataReceived(commandPair);
                        }
                        else
                        {
                            this._waitingForResponse = this.threadSendData();

                            this._timecounter++;
                        }
                    }

                    // Still restarting after ten attempts means the device gave no answer in about
                    // 20 seconds of waiting, so the same failure as a timeout is applied.
                    if (this._sensorIsRestarting)
                    {
                        if (this._dataReceivedHandler != null)
                        {
                            this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, "error"));
                        }

                        this._lastCommandTypeSend = '0';
                        lock (this._packets)
                        {
                            this._packets.Clear();
                        }

                        this._waitingForResponse = false;
                        this._sensorIsRestarting = false;
                        this._timecounter = 0;
                        this._completeDatasize = 0;
                    }

                    // At most one response is handled per pass, so a burst of responses is worked
                    // off at one per 20 ms pass.
                    if ((this.Transport as CyririoTransport).Responses.Count > 0)
                    {
                        commandPair = (this.Transport as CyririoTransport).Responses.Dequeue();
                    }
                    else
                    {
                        commandPair = null;
                    }

                    if (commandPair != null)
                    {
                        this.CyririoClient_serialDataReceived(commandPair);
                    }

                    // The sleep paces both polling and the timeout, which counts passes rather
                    // than measuring time.
                    Thread.Sleep(20);
                }
                catch (ThreadInterruptedException)
                {
                }
                catch (Exception)
                {
                    // Any other failure during a pass is reported as "error" for the command in
                    // flight and empties the queue; the loop then continues with the next pass.
                    if (this._dataReceivedHandler != null)
                    {
                        this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, "error"));
                    }

                    this._lastCommandTypeSend = '0';
                    lock (this._packets)
                    {
                        this._packets.Clear();
                    }

                    this._waitingForResponse = false;
                    this._timecounter = 0;
                    this._completeDatasize = 0;
                }
            }
        }

        /// <summary>
        /// ThreadSendData.
        /// </summary>
        /// <returns>Boolean.</returns>
        private bool threadSendData()
        {
            // Sends the head without removing it, so timeout resends repeat the same command until
            // a response or a rule below removes it; returns whether Run must now wait for an
            // answer.
            bool sendData = false;
            if (this._packets.Count > 0)
            {
                CyririoMessage cyririoItem;
                lock (this._packets)
                {
                    // Peek keeps the command at the head; acceptance in the response handlers or
                    // the rules below removes it.
                    cyririoItem = this._packets.Peek();
                }
                this._lastCommandTypeSend = cyririoItem.CommandType;
                // The type is recorded before sending so that any response read afterwards is
                // matched against this command.
                this.Transport.SendMessage(cyririoItem);

                sendData = true;

                // The settings are compared after sending so the command still goes out with the
                // old settings; only the first differing one of baud rate, parity and stop bits is
                // changed, and stale responses are then dropped until a 'd'.
                if (this.CalculateNewBaudrate(cyririoItem) != (this.Transport as CyririoTransport).Baudrate)
                {
                    (this.Transport as CyririoTransport).Baudrate = this.CalculateNewBaudrate(cyririoItem);
                    this._ignoreData = true;
                }
                else if (this.CalculateNewParity(cyririoItem) != (this.Transport as CyririoTransport).Paritaet)
                {
                    (this.Transport as CyririoTransport).Paritaet = this.CalculateNewParity(cyririoItem);
                    this._ignoreData = true;
                }
                else if (this.CalculateNewStoppbit(cyririoItem) != (this.Transport as CyririoTransport).Stopbit)
                {
                    (this.Transport as CyririoTransport).Stopbit = this.CalculateNewStoppbit(cyririoItem);
                    this._ignoreData = true;
                }

                this._sentData = cyririoItem.DataString;
                // A '$' command whose text lacks "07" is handled as 'K', so its 'd' only
                // acknowledges and no image transfer is expected.
                if (this._lastCommandTypeSend == '$' && !this._sentData.Contains("07"))
                {
                    this._lastCommandTypeSend = 'K';
                }

                // These types get no answer: the command is removed at once and false tells Run to
                // send the next one on its next pass.
                if ((this._lastCommandTypeSend == '2' || this._lastCommandTypeSend == 'X' ||
                    this._lastCommandTypeSend == 'B' || this._lastCommandTypeSend == ';') &&
                    this._packets.Count > 0)
                {
                    lock (this._packets)
                    {
                        this._packets.Dequeue();
                    }

                    sendData = false;
                }
                else if (this._lastCommandTypeSend == 't' &&
                    (this._sentData.StartsWith("2") || this._sentData.StartsWith("X") ||
                    this._sentData.StartsWith("B")))
                {
                    // A 't' text starting with "2", "X" or "B" is handled like those types and
                    // removed without waiting.
                    lock (this._packets)
                    {
                        this._packets.Dequeue();
                    }

                    sendData = false;
                }
                else if (this._answerSuppressed)
                {
                    // While answers are suppressed, these types are completed right away with an
                    // empty report to the handler instead of waiting for the device.
                    if (this._lastCommandTypeSend == '#' || this._lastCommandTypeSend == 'K' ||
                        this._lastCommandTypeSend == ')' || this._lastCommandTypeSend == '*' ||
                        this._lastCommandTypeSend == '+' || this._lastCommandTypeSend == '-' ||
                        this._lastCommandTypeSend == '.' || this._lastCommandTypeSend == '/' ||
                        this._lastCommandTypeSend == '1' || this._lastCommandTypeSend == '5' ||
                        this._lastCommandTypeSend == '7' || this._lastCommandTypeSend == '9' ||
                        this._lastCommandTypeSend == '=' || this._lastCommandTypeSend == '?' ||
                        this._lastCommandTypeSend == '@' || this._lastCommandTypeSend == 'B' ||
                        this._lastCommandTypeSend == 'J' || this._lastCommandTypeSend == 'N' ||
                        this._lastCommandTypeSend == 'O' || this._lastCommandTypeSend == 'P' ||
                        this._lastCommandTypeSend == 'Q' || this._lastCommandTypeSend == 'U' ||
                        this._lastCommandTypeSend == 'W' || this._lastCommandTypeSend == 'Z' ||
                        this._lastCommandTypeSend == '_' || this._lastCommandTypeSend == '|' ||
                        this._lastCommandTypeSend == '~' || this._lastCommandTypeSend == '0' ||
                        this._lastCommandTypeSend == 't')
                    {
                        if (this._dataReceivedHandler != null)
                        {
                            this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, string.Empty));
                        }

                        lock (this._packets)
                        {
                            if (this._packets.Count > 0)
                            {
                                this._packets.Dequeue();
                            }
                        }

                        sendData = false;
                        // Nothing is awaited, so any ignore state set above by a settings switch
                        // is cleared at once.
                        this._ignoreData = false;
                    }
                    else if (this._lastCommandTypeSend == '$')
                    {
                        // A '$' with "07" still waits for its image data, so the image start is
                        // announced here and the timeout count is restarted.
                        this._timecounter = 0;
                        if (this._dataReceivedHandler != null)
                        {
                            this._dataReceivedHandler(new CyririoMessage(this._lastCommandTypeSend, "imagestart"));
                        }
                    }

                    // With answers suppressed, a '5' command, or a '0' or 't' command whose text
                    // starts with "5", makes Run wait for the device to come back, since no 'd'
                    // will announce it.
                    if (this._lastCommandTypeSend == '5')
                    {
                        this._sensorIsRestarting = true;
                    }
                    else if (this._lastCommandTypeSend == '0' || this._lastCommandTypeSend == 't')
                    {
                        if (cyririoItem.DataString.StartsWith("5"))
                        {
                            this._sensorIsRestarting = true;
                        }
                    }
                }

                // The longer markers are tested first because any text containing "(41)7" or
                // "P%417" also contains "(41)" or "P%41"; the first pair turns suppression on and
                // the second turns it off for the commands that follow.
                if (this._sentData.Contains("(41)7") || this._sentData.Contains("P%417"))
                {
                    this._answerSuppressed = true;
                }
                else if (this._sentData.Contains("(41)") || this._sentData.Contains("P%41"))
                {
                    this._answerSuppressed = false;
                }
            }

            return sendData;
        }

        /// <summary>
        /// CalculateNewBaudrate.
        /// </summary>
        /// <param name="message">Cyririo Message.</param> 
        /// <returns>Integer.</returns>
        private int CalculateNewBaudrate(CyririoMessage message)
        {
            // The new baud rate follows the "(1C)" prefix and one separator character. If the text
            // is short or not a number, the current rate is kept, so no change happens.
            if ((message.DataString == null) || (message.DataString.Length < 6))
            {
                // Too short to hold the prefix, a separator and at least one digit, so the current
                // rate is kept.
                return (this.Transport as CyririoTransport).Baudrate;
            }

            if (message.CommandType == 'P' && message.DataString.StartsWith("(1C)"))
            {
                try
                {
                    // For a text made of "(1C)", one separator character and "9600", Substring(5)
                    // gives "9600" and the new rate 9600.
                    return Convert.ToInt32(message.DataString.Substring(5));
                }
                catch
                {
                    // Nothing
                }
            }

            return (this.Transport as CyririoTransport).Baudrate;
        }

        /// <summary>
        /// CalculateNewParity.
        /// </summary>
        /// <param name="message">Cyririo Message.</param> 
        /// <returns>Parity.</returns>
        private Parity CalculateNewParity(CyririoMessage message)
        {
            if (message.CommandType == 'J')
            {
                // Any 'J' command, whatever its text, switches parity to None.
                return Parity.None;
            }

            if ((message.DataString == null) || (message.DataString.Length < 5))
            {
                return (this.Transport as CyririoTransport).Paritaet;
            }

            if (message.CommandType == 'P' && message.DataString.StartsWith("(22)"))
            {
                try
                {
                    // The value follows the four-character prefix directly; "(22)2", for example,
                    // gives 2 and Parity.Even, while values other than 0, 1 or 2 keep the current
                    // parity.
                    int par = Convert.ToInt32(message.DataString.Substring(4));
                    switch (par)
                    {
                        case 0: return Parity.None;
                        case 1: return Parity.Odd;
                        case 2: return Parity.Even;
                    }
                }
                catch
                {
                    // Nothing
                }
            }

            return (this.Transport as CyririoTransport).Paritaet;
        }

        /// <summary>
        /// CalculateNewDatabit.
        /// </summary>
        /// <param name="message">Cyririo Message.</param>
        /// <returns>Integer.</returns>
        private int CalculateNewDatabit(CyririoMessage message)
        {
            if ((message.DataString == null) || (message.DataString.Length < 5))
            {
                return (this.Transport as CyririoTransport).Datenbit;
            }

            // Unlike the other three, this test does not check the command type and looks for the
            // prefix "P%1E"; for "P%1E7" the result is 7.
            if (message.DataString.StartsWith("P%1E"))
            {
                try
                {
                    return Convert.ToInt32(message.DataString.Substring(4));
                }
                catch
                {
                    // Nothing
                }
            }

            return (this.Transport as CyririoTransport).Datenbit;
        }

        /// <summary>
        /// CalculateNewStoppbit.
        /// </summary>
        /// <param name="message">Cyririo Message.</param>
        /// <returns>StopBits.</returns>
        private StopBits CalculateNewStoppbit(CyririoMessage message)
        {
            if ((message.DataString == null) || (message.DataString.Length < 5))
            {
                return (this.Transport as CyririoTransport).Stopbit;
            }

            if (message.CommandType == 'P' && message.DataString.StartsWith("(1D)"))
            {
                try
                {
                    // "(1D)1" gives StopBits.One and "(1D)2" gives StopBits.Two; any other number
                    // or unparsable text keeps the current setting.
                    int stb = Convert.ToInt32(message.DataString.Substring(4));
                    switch (stb)
                    {
                        case 1: return StopBits.One;
                        case 2: return StopBits.Two;
                    }
                }
                catch
                {
                    // Nothing
                }
            }

            return (this.Transport as CyririoTransport).Stopbit;
        }

        #region cyririo 232

        #region unused members

        /// <summary>
        /// Gets a value indicating the Current Com port.
        /// </summary>
        public string CurrentComPort
        {
            get
            {
                return this.Transport.CurrentComPort;
            }
        }

        /// <summary>
        /// SendCommandDataNonBlocking.
        /// </summary>
        /// <param name="commandType">Command Type.</param>
        /// <param name="data">Data.</param>
        public void SendCommandDataNonBlocking(char commandType, string data)
        {
        }

        /// <summary>
        /// SendRawDataBlocking.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="answerType">Answer Type.</param>
        /// <param name="receivedData">Received Data.</param>
        /// <returns>Boolean.</returns>
        public bool SendRawDataBlocking(string data, char answerType, out string receivedData)
        {
            receivedData = string.Empty;
            return false;
        }

        /// <summary>
        /// SendCommandDataBlocking.
        /// </summary>
        /// <param name="commandType">Command type.</param>
        /// <param name="data">Data.</param>
        /// <param name="answerType">Answer Type.</param>
        /// <param name="receivedData">Received Data.</param>
        /// <returns>Boolean.</returns>
        public bool SendCommandDataBlocking(char commandType, string data, char answerType, out string receivedData)
        {
            receivedData = string.Empty;
            return false;
        }

        /// <summary>
        /// SendCommandDataBlocking.
        /// </summary>
        /// <param name="commandType">Command Type.</param>
        /// <param name="data">Data.</param>
        /// <param name="receivedData">Received data.</param>
        /// <returns>Boolean.</returns>
        public bool SendCommandDataBlocking(char commandType, string data, out string receivedData)
        {
            receivedData = string.Empty;
            return false;
        }

        /// <summary>
        /// SendCommandDataBlocking.
        /// </summary>
        /// <param name="commandType">Command Type.</param>
        /// <param name="data">Data.</param>
        /// <returns>Boolean.</returns>
        public bool SendCommandDataBlocking(char commandType, string data)
        {
            return false;
        }

        /// <summary>
        /// SnapFile.
        /// </summary>
        /// <param name="fileName">File Name to be saved.</param>
        /// <param name="fileData">Exported File.</param>
        /// <returns>Bolean.</returns>
        public bool SnapFile(string fileName, out MemoryStream fileData)
        {
            fileData = new MemoryStream();
            return false;
        }
        #endregion
        /// <summary>
        /// Gets licence.
        /// </summary>
        /// <param name="licenseList">licenseList.</param>
        /// <returns>Bolean.</returns>
        public bool GetJsLicenseList(out List<string> licenseList)
        {
            licenseList = new List<string>();
            return false;
        }

        /// <summary>
        /// Gets list of files in a sensor.
        /// </summary>
        /// <param name="incHiddenFiles">Hidden Files.</param>
        /// <param name="files">Files.</param>
        /// <returns>List of files.</returns>
        public bool GetFileList(bool incHiddenFiles, out List<string> files)
        {
            files = new List<string>();
            return false;
        }

        /// <summary>
        /// Occurs when CyririoDataSent.
        /// </summary>
        public event CyririoDataSentEventHandler cyririoDataSent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Synchronized instance accessors lock the instance, the same lock taken in the
                // '5' and 'z' handling, so subscribing cannot interleave with those sections.
                this._dataSentHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._dataSentHandler -= value;
            }
        }
        #endregion

        /// <summary>
        /// Occurs when CyririoDataReceived.
        /// </summary>
        public event CyririoDataReceivedEventHandler cyririoDataReceived
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Handlers added here are called on the worker thread, and a handler exception
                // outside the image completion is caught by Run, which reports "error" and drops
                // every queued command.
                this._dataReceivedHandler += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this._dataReceivedHandler -= value;
            }
        }

        /// <summary>
        /// Gets or sets the resultBuffer.
        /// </summary>
        private string _resultBuffer = string.Empty;

        /// <summary>
        /// Gets or sets packets.
        /// </summary>
        private Queue<CyririoMessage> _packets;

        /// <summary>
        /// Gets or sets workerThread.
        /// </summary>
        private Thread _workerThread;

        /// <summary>
        /// Gets or sets a value indicating if true, the thread should be run.
        /// </summary>
        protected bool _doThreadRun;

        /// <summary>
        /// Gets or sets commandType.
        /// </summary>
        private char _lastCommandTypeSend;

        /// <summary>
        /// Gets or sets sentData.
        /// </summary>
        private string _sentData;

        /// <summary>
        /// Gets or sets completeDatasize.
        /// </summary>
        private int _completeDatasize;

        /// <summary>
        /// Gets or sets dataStream.
        /// </summary>
        private MemoryStream _dataStream;

        /// <summary>
        /// Gets or sets last data.
        /// </summary>
        private string _lastData;

        /// <summary>
        /// Gets or sets a value indicating if true, we are waiting for response.
        /// </summary>
        private bool _waitingForResponse;

        /// <summary>
        /// Gets or sets a value indicating if true, if the sensor is restarting.
        /// </summary>
        private bool _sensorIsRestarting;

        /// <summary>
        /// Gets or sets bufferedZData.
        /// </summary>
        private Queue<CyririoMessage> _bufferedZData;

        /// <summary>
        /// Gets or sets a value indicating if true, data is ignored while baudrate-change.
        /// </summary>
        private bool _ignoreData;

        /// <summary>
        /// Gets or sets timecounter.
        /// </summary>
        private int _timecounter;

        /// <summary>
        /// Gets or sets answerSuppressed.
        /// </summary>
        private bool _answerSuppressed;

        /// <summary>
        /// Gets or sets methodSent.
        /// </summary>
        private CyririoDataSentEventHandler _dataSentHandler;

        /// <summary>
        /// Gets or sets method.
        /// </summary>
        private CyririoDataReceivedEventHandler _dataReceivedHandler;
    }
}
