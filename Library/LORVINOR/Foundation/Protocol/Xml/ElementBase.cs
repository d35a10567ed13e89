using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// An element as the sensor describes it: its XML attributes (see XmlParser) and the
    /// configuration it belongs to. Every property reads the attributes, and the typed values of
    /// the subclasses are read from and written to ValueString, so ValueString always holds the
    /// value that goes to the sensor.
    /// </summary>
    public class ElementBase : IElement
    {
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>();

        /// <summary>
        /// Raised by sendValue, on the caller's thread, before sendValue returns.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        #region IElement

        /// <summary>id of the element, unique in its configuration</summary>
        public string Id
        {
            get { return GetAttribute(Attributes.Id, string.Empty); }
        }

        /// <summary>kind of the element; ElementFactory picks the class from it</summary>
        public ParameterTypes Type { get; internal set; }

        /// <summary>
        /// The element's Location attribute, or else its configuration's; null when neither has
        /// one.
        /// </summary>
        public string AbsoluteLocation
        {
            get { return GetAttribute(Attributes.Location, ConfigurationLocation); }
        }

        /// <summary>version of the settings the element came with</summary>
        public string SettingsVersion { get; internal set; } = Vsx.Settings.DefaultVersion;

        /// <summary>version of the configuration the element belongs to</summary>
        public string ConfigurationVersion { get; internal set; } = Vsx.Settings.DefaultVersion;

        /// <summary>id of the configuration the element belongs to</summary>
        public string ConfigurationId { get; internal set; } = string.Empty;

        /// <summary>the value as the sensor sends and receives it (the Value attribute)</summary>
        public string ValueString
        {
            get { return GetAttribute(Attributes.Value, string.Empty); }
            set { SetAttribute(Attributes.Value.ToString(), value); }
        }

        /// <summary>the default value as text (the Default attribute)</summary>
        public string DefaultString
        {
            get { return GetAttribute(Attributes.Default, string.Empty); }
        }

        /// <summary>
        /// Hands the current value to whoever sends it to the sensor: raises ValueChanged at once.
        /// </summary>
        public void sendValue()
        {
            ValueChangedEventHandler handler = ValueChanged;
            if (handler != null)
            {
                handler(this);
            }
        }

        #endregion

        #region Description

        /// <summary>name shown to the user</summary>
        public string Name
        {
            get { return GetAttribute(Attributes.Name, string.Empty); }
        }

        /// <summary>
        /// Access string with one character per user level, lowest first ('W' change, 'R' see,
        /// 'N' neither), as User.GetCurrentUserRestrictions reads it; empty restricts nothing.
        /// </summary>
        public string UserLevel
        {
            get { return GetAttribute(Attributes.UserLevel, string.Empty); }
        }

        /// <summary>false when the sensor does not let the element be changed</summary>
        public bool Enable
        {
            get { return GetBool(GetAttribute(Attributes.Enable, null), true); }
        }

        /// <summary>false when the sensor hides the element</summary>
        public bool Visible
        {
            get { return GetBool(GetAttribute(Attributes.Visible, null), true); }
        }

        /// <summary>colour of the element; black when not given</summary>
        public Color Color
        {
            get { return GetColor(Attributes.Color, Color.Black); }
        }

        /// <summary>help text</summary>
        public string Help
        {
            get { return GetAttribute(Attributes.Help, string.Empty); }
        }

        /// <summary>suffix of the value, or the kind of a result value (e.g. "OK")</summary>
        public string ValueType
        {
            get { return GetAttribute(Attributes.ValueType, string.Empty); }
        }

        /// <summary>Location of the configuration, used when the element names none</summary>
        internal string ConfigurationLocation { get; set; }

        /// <summary>the attributes as read from the XML, Value as it is now</summary>
        internal IDictionary<string, string> AttributeList
        {
            get { return _attributes; }
        }

        #endregion

        #region Attribute access

        /// <summary>
        /// The attribute's text, or the fallback when the element has no such attribute.
        /// </summary>
        protected string GetAttribute(Attributes name, string fallback)
        {
            string value;
            return _attributes.TryGetValue(name.ToString(), out value) ? value : fallback;
        }

        /// <summary>
        /// Sets the attribute's text.
        /// </summary>
        internal void SetAttribute(string name, string value)
        {
            _attributes[name] = value;
        }

        /// <summary>
        /// The attribute as a number (invariant culture), or the fallback when it is missing or no
        /// number.
        /// </summary>
        protected double GetDouble(Attributes name, double fallback)
        {
            return ParseDouble(GetAttribute(name, null), fallback);
        }

        /// <summary>
        /// The attribute as a whole number (rounded), or the fallback when it is missing or no
        /// number.
        /// </summary>
        protected int GetInt(Attributes name, int fallback)
        {
            return (int)Math.Round(GetDouble(name, fallback));
        }

        /// <summary>
        /// The attribute as a colour: a name ("red") or "#RRGGBB"; the fallback when it is missing
        /// or names no colour.
        /// </summary>
        protected Color GetColor(Attributes name, Color fallback)
        {
            string text = GetAttribute(name, null);
            if (string.IsNullOrEmpty(text))
            {
                return fallback;
            }
            try
            {
                Color color = ColorTranslator.FromHtml(text.Trim());
                return color.IsEmpty ? fallback : color;
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        /// <summary>
        /// The attribute as a member of <typeparamref name="T"/> (case ignored), or the fallback.
        /// </summary>
        protected T GetEnum<T>(Attributes name, T fallback) where T : struct
        {
            T result;
            string text = GetAttribute(name, null);
            if (text != null && Enum.TryParse<T>(text.Trim(), true, out result) && Enum.IsDefined(typeof(T), result))
            {
                return result;
            }
            return fallback;
        }

        /// <summary>
        /// Text as a number (invariant culture), or the fallback.
        /// </summary>
        protected static double ParseDouble(string text, double fallback)
        {
            double value;
            if (text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return fallback;
        }

        /// <summary>
        /// Number as the sensor reads it (invariant culture).
        /// </summary>
        protected static string FormatDouble(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Text as a switch: "1" or "true" is on, "0" or "false" off, anything else the fallback.
        /// </summary>
        protected static bool GetBool(string text, bool fallback)
        {
            if (text == null)
            {
                return fallback;
            }
            text = text.Trim();
            if (text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (text == "0" || string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return fallback;
        }

        /// <summary>
        /// Switch as the sensor reads it: "1" or "0".
        /// </summary>
        protected static string FormatBool(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// The numbers of a text such as "10;20;30.5;40" or "1,2;3,4" (separated by ';' or ',',
        /// invariant culture); a part that is no number counts as 0.
        /// </summary>
        protected static float[] ParseNumbers(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new float[0];
            }
            string[] parts = text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            float[] numbers = new float[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                numbers[i] = (float)ParseDouble(parts[i], 0);
            }
            return numbers;
        }

        /// <summary>
        /// The i-th number, or 0 when there are fewer.
        /// </summary>
        protected static float NumberAt(float[] numbers, int i)
        {
            return i < numbers.Length ? numbers[i] : 0f;
        }

        #endregion
    }
}
