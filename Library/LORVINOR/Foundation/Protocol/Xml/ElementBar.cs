using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Level bar showing a whole-number value between Min and Max.
    /// </summary>
    public class ElementBar : ElementBase
    {
        /// <summary>upper end of the bar (Max attribute, default 100)</summary>
        public int Max
        {
            get { return GetInt(Attributes.Max, 100); }
        }

        /// <summary>lower end of the bar (Min attribute, default 0)</summary>
        public int Min
        {
            get { return GetInt(Attributes.Min, 0); }
        }

        /// <summary>the value, rounded; 0 when it is no number</summary>
        public int Value
        {
            get { return (int)System.Math.Round(ParseDouble(ValueString, 0)); }
        }
    }
}
