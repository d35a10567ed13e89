using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Raised when an element's value is to be sent to the sensor.
    /// </summary>
    /// <param name="element">the element</param>
    public delegate void ValueChangedEventHandler(IElement element);

    /// <summary>
    /// One element of a configuration: a parameter, a result, a shape or a host panel of the
    /// sensor's user interface.
    /// </summary>
    public interface IElement
    {
        /// <summary>id of the element, unique in its configuration</summary>
        string Id { get; }

        /// <summary>kind of the element</summary>
        ParameterTypes Type { get; }

        /// <summary>"configuration id/element id" of the host the element is shown in, or
        /// "Result" / "Image"; null when the element names no location</summary>
        string AbsoluteLocation { get; }

        /// <summary>version of the settings the element came with</summary>
        string SettingsVersion { get; }

        /// <summary>version of the configuration the element belongs to</summary>
        string ConfigurationVersion { get; }

        /// <summary>id of the configuration the element belongs to</summary>
        string ConfigurationId { get; }

        /// <summary>the value as the sensor sends and receives it</summary>
        string ValueString { get; set; }

        /// <summary>the default value as text</summary>
        string DefaultString { get; }

        /// <summary>
        /// Hands the current value to whoever sends it to the sensor: raises ValueChanged at once.
        /// </summary>
        void sendValue();

        /// <summary>
        /// Raised by sendValue, on the caller's thread, before sendValue returns.
        /// </summary>
        event ValueChangedEventHandler ValueChanged;
    }
}
