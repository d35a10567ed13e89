using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Message box popped up with a result; Name is its caption and Help its text. Its value is
    /// the answer (a ConstantValues name such as RESULT_OK).
    /// </summary>
    public class ElementMessageBox : ElementBase
    {
        /// <summary>icon (IconType attribute, default ICON_INFORMATION)</summary>
        public ConstantValues IconType
        {
            get { return GetEnum<ConstantValues>(Attributes.IconType, ConstantValues.ICON_INFORMATION); }
        }

        /// <summary>buttons (MessageBoxType attribute, default MB_OK)</summary>
        public ConstantValues MessageBoxType
        {
            get { return GetEnum<ConstantValues>(Attributes.MessageBoxType, ConstantValues.MB_OK); }
        }

        /// <summary>
        /// The answer; NONE when there is none. Setting it sets ValueString to the member's name.
        /// </summary>
        public ConstantValues Value
        {
            get { return VsxProtocol.GetEnumFromString<ConstantValues>(ValueString); }
            set { ValueString = value.ToString(); }
        }
    }
}
