using System.Windows.Forms;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Basis der Registerkarten des Codelesers: eine Seite zeigt die Parameter aus
    /// CyririoParameters (setValues) und sendet sie an den Sensor (sendValues).
    /// </summary>
    public class Subtabs : UserControl
    {
        /// <summary>
        /// Überträgt die Werte aus CyririoParameters in die Elemente der Seite; der Host ruft es
        /// auf, nachdem die Parameter des Sensors gelesen wurden.
        /// </summary>
        public virtual void setValues()
        {
        }

        /// <summary>
        /// Sendet alle Einstellungswerte dieser Seite an den Sensor
        /// </summary>
        public virtual void sendValues()
        {
        }
    }
}
