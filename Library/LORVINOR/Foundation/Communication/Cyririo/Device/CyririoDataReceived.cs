using System;
using System.Linq;
using LORVINOR.Foundation.Communication.Cyririo.Message;

namespace LORVINOR.Foundation.Communication.Cyririo.Device
{
    /// <summary>
    /// Represents the properties that are shown during the CyririoClient.DataReceived event.
    /// </summary>
    public class CyririoDataReceived : EventArgs
    {
        /// <summary>
        /// Set once by the constructor and never replaced, so every handler of one event sees the
        /// same message instance.
        /// </summary>
        private CyririoMessage message;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">Received message that comes from the OHV</param>
        public CyririoDataReceived(CyririoMessage message)
        {
            // The message is stored as given; a null message reaches handlers as null.
            this.message = message;
        }

        /// <summary>
        /// Received message from OHV device
        /// </summary>
        public CyririoMessage Message
        {
            get
            {
                return message;
            }
        }
    }
}
