namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// Names of the XML attributes of the protocol and of the job files. See XmlParser for what
    /// each element attribute means.
    /// </summary>
    public enum Attributes
    {
        /// <summary>id of a configuration, element or item</summary>
        Id,
        /// <summary>value of an element</summary>
        Value,
        /// <summary>version of the settings, the structure or a configuration</summary>
        Version,
        /// <summary>kind of an element (a ParameterTypes name)</summary>
        Type,
        /// <summary>name shown to the user</summary>
        Name,
        /// <summary>host an element is shown in</summary>
        Location,
        /// <summary>default value</summary>
        Default,
        /// <summary>access string, one character per user level</summary>
        UserLevel,
        /// <summary>"0" when the element may not be changed</summary>
        Enable,
        /// <summary>"0" when the element is hidden</summary>
        Visible,
        /// <summary>colour of an element</summary>
        Color,
        /// <summary>fill colour of a shape</summary>
        FillColor,
        /// <summary>help text</summary>
        Help,
        /// <summary>suffix of a value, or the kind of a result value</summary>
        ValueType,
        /// <summary>smallest value</summary>
        Min,
        /// <summary>largest value</summary>
        Max,
        /// <summary>step between values</summary>
        Step,
        /// <summary>decimal places shown</summary>
        DecimalPlaces,
        /// <summary>unit shown after a value</summary>
        Unit,
        /// <summary>scale text of a slider</summary>
        Scale,
        /// <summary>most characters of a text</summary>
        MaxLength,
        /// <summary>icon of a message box (a ConstantValues name)</summary>
        IconType,
        /// <summary>buttons of a message box (a ConstantValues name)</summary>
        MessageBoxType,
        /// <summary>where a position indicator is placed</summary>
        Position,
        /// <summary>orientation a position indicator shows</summary>
        Orientation,
        /// <summary>font size of a text mark</summary>
        FontSize,
        /// <summary>text of a text mark</summary>
        Text,
        /// <summary>rectangle a diagram region must stay inside</summary>
        ConstrainIn,
        /// <summary>rectangle a diagram region must cover</summary>
        ConstrainOut,

        /// <summary>sensor type</summary>
        TYPE,
        /// <summary>sensor name</summary>
        EQUIPMENT_ID,
        /// <summary>VSX version of the sensor</summary>
        VSX_VERSION,
        /// <summary>firmware version of the sensor</summary>
        FIRMWARE_VERSION,
        /// <summary>MAC address of the sensor</summary>
        MAC_ADDRESS,

        /// <summary>type of an image file</summary>
        ImageType,
        /// <summary>bit depth of raw image data</summary>
        bitdepth,
    }
}
