using LORVINOR.Foundation.Localization;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Hält einen Übersetzungsschlüssel und gibt bei jedem Lesen die Übersetzung in der aktuellen
    /// Sprache zurück, so dass gebundene Anzeigen einem Sprachwechsel folgen.
    /// </summary>
    public class StringTranslator
    {
        private readonly string _key;

        /// <summary>
        /// Übersetzer für den Schlüssel key
        /// </summary>
        public StringTranslator(string key)
        {
            _key = key;
        }

        /// <summary>
        /// Die Übersetzung des Schlüssels (ein leerer Schlüssel bleibt leer)
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(_key) ? string.Empty : Language.getTranslation(_key);
        }
    }
}
