namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Check box. Its value is "1" (checked) or "0".
    /// </summary>
    public class ElementCheckbox : ElementBase
    {
        /// <summary>
        /// Checked state; setting it sets ValueString to "1" or "0".
        /// </summary>
        public bool Value
        {
            get { return GetBool(ValueString, false); }
            set { ValueString = FormatBool(value); }
        }

        /// <summary>default checked state</summary>
        public bool Default
        {
            get { return GetBool(DefaultString, false); }
        }
    }
}
