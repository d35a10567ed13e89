namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// The entries of the selection boxes of the PCV/PGV/PXV control code. Where the code packs
    /// the entry's own number, the entry is a ComboBoxEntry with that Index; the others are
    /// packed by their position (index + 1, flash time index + 2), so each list is no longer
    /// than its field in the code allows.
    /// </summary>
    public static partial class ComboBoxEntries
    {
        /// <summary>
        /// An entry that shows a text and carries the number the code packs for it
        /// </summary>
        public class ComboBoxEntry
        {
            /// <summary>
            /// The entry with its text and number
            /// </summary>
            public ComboBoxEntry(string text, int index)
            {
                Text = text;
                Index = index;
            }

            /// <summary>shown text</summary>
            public string Text { get; private set; }

            /// <summary>number packed into the code; never 0, which means "not chosen"</summary>
            public int Index { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>RS485 address (3 bits: at most 7 entries)</summary>
        public static readonly object[] rs485Adressen = { "0", "1", "2", "3" };

        /// <summary>resolution (2 bits: at most 3 entries)</summary>
        public static readonly object[] auflösung = { "0.1 mm", "0.2 mm", "1 mm" };

        /// <summary>trigger (3 bits)</summary>
        public static readonly ComboBoxEntry[] trigger =
        {
            new ComboBoxEntry("Continuous", 1), new ComboBoxEntry("Input 1", 2), new ComboBoxEntry("RS485", 3)
        };

        /// <summary>baud rate (4 bits: at most 15 entries)</summary>
        public static readonly object[] baudraten = { "9600", "19200", "38400", "57600", "115200" };

        /// <summary>code band width (4 bits)</summary>
        public static readonly ComboBoxEntry[] codebandBreite =
        {
            new ComboBoxEntry("25 mm", 1), new ComboBoxEntry("30 mm", 2)
        };

        /// <summary>RS485 termination (2 bits)</summary>
        public static readonly ComboBoxEntry[] rs485Suffix =
        {
            new ComboBoxEntry("Off", 1), new ComboBoxEntry("On", 2)
        };

        /// <summary>gray or binary image (2 bits)</summary>
        public static readonly ComboBoxEntry[] grauBinaer =
        {
            new ComboBoxEntry("Gray", 1), new ComboBoxEntry("Binary", 2)
        };

        /// <summary>input 1 (4 bits)</summary>
        public static readonly ComboBoxEntry[] eingang =
        {
            new ComboBoxEntry("Off", 1), new ComboBoxEntry("Trigger", 2)
        };

        /// <summary>input/output 2 and 3 (4 bits)</summary>
        public static readonly ComboBoxEntry[] eingangAusgang =
        {
            new ComboBoxEntry("Off", 1), new ComboBoxEntry("Input", 2), new ComboBoxEntry("Output", 3)
        };

        /// <summary>output 4 (4 bits)</summary>
        public static readonly ComboBoxEntry[] ausgang =
        {
            new ComboBoxEntry("Off", 1), new ComboBoxEntry("Error", 2), new ComboBoxEntry("Warning", 3)
        };

        /// <summary>flash time (4 bits, packed as index + 2: at most 14 entries)</summary>
        public static readonly object[] blitzzeit = { "50 µs", "100 µs", "200 µs", "400 µs", "800 µs" };

        /// <summary>video gain (4 bits: at most 15 entries)</summary>
        public static readonly object[] videoVerstaerkung = { "1", "2", "4", "8" };

        /// <summary>gray value range (4 bits: at most 15 entries)</summary>
        public static readonly object[] grauwertBereich = { "Low", "Medium", "High" };

        /// <summary>orientation (4 bits)</summary>
        public static readonly ComboBoxEntry[] orientierung =
        {
            new ComboBoxEntry("0°", 1), new ComboBoxEntry("90°", 2), new ComboBoxEntry("180°", 3), new ComboBoxEntry("270°", 4)
        };
    }
}
