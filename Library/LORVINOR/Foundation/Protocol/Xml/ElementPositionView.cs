using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Orientation indicator of the position view. One element id can be shown at several
    /// positions.
    /// </summary>
    public class ElementPositionView : ElementBase
    {
        /// <summary>where the indicator is placed (Position attribute)</summary>
        public string Position
        {
            get { return GetAttribute(Attributes.Position, string.Empty); }
        }

        /// <summary>the orientation shown (Orientation attribute)</summary>
        public string Orientation
        {
            get { return GetAttribute(Attributes.Orientation, string.Empty); }
        }
    }
}
