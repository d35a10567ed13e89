namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// On/off lamp in the element's Color. Its value is "1" (on) or "0".
    /// </summary>
    public class ElementSignal : ElementBase
    {
        /// <summary>true when the lamp is on</summary>
        public bool Value
        {
            get { return GetBool(ValueString, false); }
        }

        /// <summary>default state</summary>
        public bool Default
        {
            get { return GetBool(DefaultString, false); }
        }
    }
}
