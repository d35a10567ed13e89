namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// Fixed ids of the protocol and the values a message box element carries. The first
    /// member, NONE, is what VsxProtocol.GetEnumFromString gives for a string that names no member.
    /// </summary>
    public enum ConstantValues
    {
        /// <summary>no value</summary>
        NONE,
        /// <summary>id of the structure configuration that holds the host panels</summary>
        ID_Toolbar,
        /// <summary>id of the result element whose "OK" value type ends the connection</summary>
        CONFIG_RESULT_OUTPUT,

        /// <summary>message box type: OK button only</summary>
        MB_OK,
        /// <summary>message box type: OK and Cancel buttons</summary>
        MB_OKCANCEL,
        /// <summary>message box type: Yes and No buttons</summary>
        MB_YESNO,

        /// <summary>message box icon: information</summary>
        ICON_INFORMATION,
        /// <summary>message box icon: warning</summary>
        ICON_WARNING,
        /// <summary>message box icon: error</summary>
        ICON_ERROR,
        /// <summary>message box icon: question</summary>
        ICON_QUESTION,

        /// <summary>message box answer: OK</summary>
        RESULT_OK,
        /// <summary>message box answer: Cancel</summary>
        RESULT_CANCEL,
        /// <summary>message box answer: Yes</summary>
        RESULT_YES,
        /// <summary>message box answer: No</summary>
        RESULT_NO,
    }
}
