using System;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Event data naming the element whose value changed.
    /// </summary>
    public class ElementChangedEventHandlerArg : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="element">the element whose value changed</param>
        public ElementChangedEventHandlerArg(IElement element)
        {
            Element = element;
        }

        /// <summary>the element whose value changed</summary>
        public IElement Element { get; private set; }
    }
}
