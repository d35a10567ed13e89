using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Text mark; its value is "X;Y", the text and its size are attributes.
    /// </summary>
    public class ElementShapeText : ElementShapeBase
    {
        /// <summary>font size (FontSize attribute, default 10)</summary>
        public int FontSize
        {
            get { return GetInt(Attributes.FontSize, 10); }
        }

        /// <summary>the text (Text attribute)</summary>
        public string Text
        {
            get { return GetAttribute(Attributes.Text, string.Empty); }
        }
    }
}
