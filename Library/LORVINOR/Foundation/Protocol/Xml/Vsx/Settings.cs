namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// Protocol defaults of the settings.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Version given to settings and configurations whose XML carries no Version attribute.
        /// </summary>
        public const string DefaultVersion = "1";
    }
}
