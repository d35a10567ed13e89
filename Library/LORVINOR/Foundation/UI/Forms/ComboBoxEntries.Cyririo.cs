namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// The option texts of the code reader's settings, by the index the reader stores
    /// </summary>
    public static partial class ComboBoxEntries
    {
        /// <summary>reading optimisation (bit 1: linear codes, bit 2: interleaved)</summary>
        public static readonly object[] barcodes = { "None", "Linear codes", "Interleaved 2 of 5", "Linear codes and interleaved 2 of 5" };

        /// <summary>Code 11: off, then the options by their bit 1, 2, 4</summary>
        public static readonly object[] code11 = { "Off", "Checksum 2 digits", "Checksum 1 digit", "Checksum separated" };

        /// <summary>Code 39 checksum</summary>
        public static readonly object[] code39 = { "Checksum off", "Checksum on", "Checksum on and separated" };

        /// <summary>Interleaved 2 of 5 checksum</summary>
        public static readonly object[] interleaved = { "Checksum off", "Checksum on", "Checksum on and separated" };

        /// <summary>Interleaved 2 of 5 short codes</summary>
        public static readonly object[] interleavedDigits = { "Standard", "2 and 4 digits off", "2 digits on", "4 digits on" };

        /// <summary>Matrix 2 of 5</summary>
        public static readonly object[] matrix2of5 = { "Standard", "With checksum", "Checksum separated", "1 digit", "2 digits", "1 and 2 digits" };

        /// <summary>postcode</summary>
        public static readonly object[] postcode = { "Off", "All" };

        /// <summary>kind of a 2D code (Aztec, Data Matrix)</summary>
        public static readonly object[] codeart = { "Standard", "Inverse", "Standard and inverse" };

        /// <summary>composite</summary>
        public static readonly object[] composite = { "Composite A/B", "Composite C", "Composite A/B and C" };

        /// <summary>Data Matrix optimisation</summary>
        public static readonly object[] data_matrix_optimierung = { "None", "Small codes", "Damaged codes" };

        /// <summary>key functions of the OHV, in the order of the reader's values 0-3, 5-8 and the script (25)</summary>
        public static readonly object[] tastenbelegungOhv =
        {
            "Key unit", "Left key", "Right key", "Round key", "Flat key", "Left grip", "All keys", "No key", "Javascript"
        };
    }
}
