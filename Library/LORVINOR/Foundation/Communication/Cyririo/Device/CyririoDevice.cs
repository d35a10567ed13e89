/*
 * Abstract base that holds the StreamTransport a device communicates over. Its internal
 * constructor and internal setter mean only this assembly can create devices or replace their
 * transport.
 */
using System.IO.Ports;

using LORVINOR.Foundation.Communication.Cyririo.Transport;

namespace LORVINOR.Foundation.Communication.Cyririo.Device
{
    public abstract class CyririoDevice
    {
        private StreamTransport _transport;

        internal CyririoDevice(StreamTransport transport)
        {
            _transport = transport;
        }

        public StreamTransport Transport
        {
            get { return _transport; }
            internal set { _transport = value; }
        }
    }
}
