using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Number between Min and Max, shown as a slider (Gauge) or a spin box (Spinbox).
    /// </summary>
    public class ElementSlider : ElementBase
    {
        /// <summary>decimal places shown (DecimalPlaces attribute, default 0)</summary>
        public int DecimalPlaces
        {
            get { return GetInt(Attributes.DecimalPlaces, 0); }
        }

        /// <summary>largest value (Max attribute, default 100)</summary>
        public double Max
        {
            get { return GetDouble(Attributes.Max, 100); }
        }

        /// <summary>smallest value (Min attribute, default 0)</summary>
        public double Min
        {
            get { return GetDouble(Attributes.Min, 0); }
        }

        /// <summary>step between values (Step attribute, default 1)</summary>
        public double Step
        {
            get { return GetDouble(Attributes.Step, 1); }
        }

        /// <summary>default value; 0 when it is no number</summary>
        public double Default
        {
            get { return ParseDouble(DefaultString, 0); }
        }

        /// <summary>
        /// The value; 0 when it is no number. Setting it sets ValueString (invariant culture).
        /// </summary>
        public double Value
        {
            get { return ParseDouble(ValueString, 0); }
            set { ValueString = FormatDouble(value); }
        }

        /// <summary>unit shown after the value</summary>
        public string Unit
        {
            get { return GetAttribute(Attributes.Unit, string.Empty); }
        }

        /// <summary>scale text of the slider</summary>
        public string Scale
        {
            get { return GetAttribute(Attributes.Scale, string.Empty); }
        }
    }
}
