using System.Drawing;

namespace LORVINOR.Sensors.Cyririo.Properties
{
    /// <summary>
    /// Bilder der Registerkarten des Codelesers. Die Bilddateien des Produkts fehlen; OK und none
    /// sind leere Platzhalter in Zellengröße, "Plus" liest OhvJavascript über einen eigenen
    /// ResourceManager und fängt sein Fehlen ab.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap _ok;
        private static Bitmap _none;

        /// <summary>Bild für einen eingeschalteten Code (Platzhalter)</summary>
        internal static Bitmap OK
        {
            get { return _ok ?? (_ok = new Bitmap(16, 16)); }
        }

        /// <summary>Bild für einen ausgeschalteten Code (Platzhalter)</summary>
        internal static Bitmap none
        {
            get { return _none ?? (_none = new Bitmap(16, 16)); }
        }
    }
}
