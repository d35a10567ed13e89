using System;

namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// State and helpers of the VSX protocol that are not tied to one message.
    /// </summary>
    public static class VsxProtocol
    {
        /// <summary>
        /// VSX version of the connected sensor. From version 2 on, elements with an unknown type or
        /// location are reported to the user.
        /// </summary>
        public static int SensorXmlVersion { get; set; } = 1;

        /// <summary>
        /// Gives the member of <typeparamref name="T"/> named by the string (case ignored), or the
        /// enum's first member (default) when no member has that name.
        /// </summary>
        /// <typeparam name="T">enum type</typeparam>
        /// <param name="value">member name, e.g. an element id</param>
        public static T GetEnumFromString<T>(string value) where T : struct
        {
            T result;
            if (value != null && Enum.TryParse<T>(value.Trim(), true, out result) && Enum.IsDefined(typeof(T), result))
            {
                return result;
            }
            return default(T);
        }
    }
}
