using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Text entry, with a send button (Button) or without (Textbox).
    /// </summary>
    public class ElementTextbox : ElementBase
    {
        /// <summary>most characters the text may have (MaxLength attribute, default 32767)</summary>
        public int MaxLength
        {
            get { return GetInt(Attributes.MaxLength, 32767); }
        }

        /// <summary>unit shown after the text</summary>
        public string Unit
        {
            get { return GetAttribute(Attributes.Unit, string.Empty); }
        }
    }
}
