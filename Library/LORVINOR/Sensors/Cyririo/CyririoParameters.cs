/*
 * Holds the code reader's parameter set, with a current and a factory value for each setting, and
 * converts it to and from the reader's "(key)value" text. setData builds a fresh set at factory
 * values and applies each tab-separated entry of a ',' reply through setEntry. It then carries
 * over the panel's javascriptText and replaces the shared static instance. The static get methods
 * read whatever _instance holds when they are called, so they reflect the last setData. Several
 * keys map to codeValues positions that differ from the key, and a few keys set only an index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Ein Parameter des Codelesers: der aktuelle Wert und der Werkswert
    /// </summary>
    [Serializable]
    public class CyririoParameter<T>
    {
        /// <summary>aktueller Wert</summary>
        public T Value;

        /// <summary>Werkseinstellung</summary>
        public T Default;

        /// <summary>
        /// Value starts equal to Default. For string parameters both fields hold the same
        /// reference, and since strings are immutable, changing Value later does not touch Default.
        /// </summary>
        public CyririoParameter(T defaultValue)
        {
            Value = defaultValue;
            Default = defaultValue;
        }
    }

    /// <summary>
    /// Der Parametersatz des Codelesers. Jeder Parameter hat beim Leser einen Schlüssel, in der
    /// Form "(schlüssel)wert" wird er mit 'P' gesetzt und so steht er, durch Tabulatoren getrennt,
    /// in der Antwort auf ',' (alle Parameter). Ein Code mit Optionen steht als "#optionen" wenn
    /// er eingeschaltet ist und als "0" wenn nicht. Die get-Methoden liefern den Befehl, der die
    /// aktuelle Einstellung setzt; sie bilden die Blöcke des Steuercodes.
    /// </summary>
    [Serializable]
    public class CyririoParameters
    {
        /// <summary>
        /// Codearten, die ab Werk eingeschaltet sind: Code 39, Code 128, Data Matrix, UPC,
        /// Interleaved 2/5, QR
        /// </summary>
        private static readonly int[] _codesOnByDefault = { 5, 10, 14, 27, 30, 35 };

        /// <summary>
        /// setData replaces this reference instead of changing the object in place, so a caller
        /// that stored an earlier Instance keeps reading the old set.
        /// </summary>
        private static CyririoParameters _instance = new CyririoParameters();

        /// <summary>
        /// Der Parametersatz des verbundenen Lesers
        /// </summary>
        public static CyririoParameters Instance
        {
            get { return _instance; }
        }

        #region Felder
        /// <summary>
        /// Codearten ein/aus: 0 Aztec, 1 Codabar, 2/3 Codablock A/F, 4 Code 32, 5 Code 39, 6 Code 39
        /// Extended, 7 Code 39 Short Margin, 9 Code 93, 10/11 Code 128 (+Short Margin), 12
        /// Composite, 13 Data Matrix rechteckig, 14 Data Matrix, 15 Maxicode, 16 Matrix 2/5, 17 MSI,
        /// 18 NEC, 19 Han Xin, 20 Hongkong, 21 Straight 2/5, 22 PDF417, 23 Micro PDF, 24 Macro PDF,
        /// 25 Telepen, 26 Trioptic, 27 UPC, 28 UPC Short Margin, 29 UPC Extension, 30 Interleaved,
        /// 31 Code 11, 32 Pharmacode, 33 Plessey, 34 Postcode, 35 QR, 36 RSS, 37 UPC Supplemental
        /// (8 ist frei)
        /// </summary>
        public CyririoParameter<bool>[] codeValues = new CyririoParameter<bool>[38];
        /// <summary>
        /// Read back from key 0E only when the value equals the bright string exactly, and it
        /// decides which of the two blocks getInfraredOptLinear returns.
        /// </summary>
        public CyririoParameter<bool> helleIrLedsLinearcode = new CyririoParameter<bool>(false);
        public CyririoParameter<bool> helleIrLedsDatamatrix = new CyririoParameter<bool>(false);
        public CyririoParameter<bool> codeartAusgeben = new CyririoParameter<bool>(false);
        public CyririoParameter<bool> qrChecksummeEin = new CyririoParameter<bool>(false);

        /// <summary>
        /// Index fields hold the number after '#'. They become 0 when the reply gives a plain value
        /// such as "0" or "1", or a '#' value that does not parse.
        /// </summary>
        public CyririoParameter<int> nec2of5Index = new CyririoParameter<int>(0);
        public CyririoParameter<int> pharmacodeIndex = new CyririoParameter<int>(0);
        public CyririoParameter<int> postcodeIndex = new CyririoParameter<int>(0);
        public CyririoParameter<int> rsscodeIndex = new CyririoParameter<int>(0);
        public CyririoParameter<int> triopticIndex = new CyririoParameter<int>(0);
        public CyririoParameter<int> code11Index = new CyririoParameter<int>(0);
        public CyririoParameter<int> code39Index = new CyririoParameter<int>(0);
        public CyririoParameter<int> code39TriopticIndex = new CyririoParameter<int>(0);
        public CyririoParameter<int> hongkong2of5Index = new CyririoParameter<int>(0);
        public CyririoParameter<int> interleaved2of5Index = new CyririoParameter<int>(0);
        public CyririoParameter<int> interleaved2of5Digits = new CyririoParameter<int>(0);
        public CyririoParameter<int> matrix2of5Index = new CyririoParameter<int>(0);
        public CyririoParameter<int> barcodeOptimierung = new CyririoParameter<int>(0);
        public CyririoParameter<int> aztekIndex = new CyririoParameter<int>(0);
        public CyririoParameter<int> compositeIndex = new CyririoParameter<int>(0);
        /// <summary>
        /// Unlike the other indexes this defaults to 1, and Data Matrix is on by default, so a
        /// fresh set makes getDataMatrix return "(17)#1".
        /// </summary>
        public CyririoParameter<int> datamatrixIndex = new CyririoParameter<int>(1);
        public CyririoParameter<int> dataMatrixOptimierung = new CyririoParameter<int>(0);
        public CyririoParameter<int> dekodierZeitLimit = new CyririoParameter<int>(0);
        public CyririoParameter<int> obereTaste = new CyririoParameter<int>(0);
        public CyririoParameter<int> untereTaste = new CyririoParameter<int>(0);
        public CyririoParameter<int> beideTasten = new CyririoParameter<int>(0);

        /// <summary>
        /// No reader key sets this, so setData copies it from the previous instance to keep it
        /// across a reload.
        /// </summary>
        public CyririoParameter<string> javascriptText = new CyririoParameter<string>(string.Empty);
        public CyririoParameter<string> praefix = new CyririoParameter<string>(string.Empty);
        /// <summary>
        /// Defaults to carriage return plus line feed, and is replaced by the raw text of a
        /// "suffix" entry.
        /// </summary>
        public CyririoParameter<string> suffix = new CyririoParameter<string>("\r\n");
        #endregion

        public CyririoParameters()
        {
            // Index 8 has no code, so it only ever gets a factory value of false.
            for (int i = 0; i < codeValues.Length; i++)
            {
                // A linear search over the six on-by-default entries, for example i = 5 is found
                // and starts on, while i = 8 is not found and starts off.
                codeValues[i] = new CyririoParameter<bool>(Array.IndexOf(_codesOnByDefault, i) >= 0);
            }
        }

        #region Lesen
        /// <summary>
        /// Übernimmt die Antwort des Lesers auf ',' in Instance: jeder Eintrag "(schlüssel)wert"
        /// setzt seinen Parameter, was die Antwort nicht nennt, steht auf der Werkseinstellung.
        /// Ein vorangestelltes "mahdata" (so reicht OhvJavascript die Antwort nach dem Neustart
        /// weiter) gehört nicht zum ersten Eintrag.
        /// </summary>
        public static void setData(string data)
        {
            // The reply is applied to a new set, so any parameter the reply does not mention stays
            // at its factory value.
            CyririoParameters p = new CyririoParameters();
            // Only a leading "mahdata" is removed. Without this, the first entry would not start
            // with '(' and would be skipped.
            if (data != null && data.StartsWith("mahdata"))
                data = data.Substring("mahdata".Length);
            // A null reply is treated as empty, and splitting an empty string yields one empty
            // entry that fails the '(' test below.
            foreach (string entry in (data ?? string.Empty).Split('\t'))
            {
                // Only the first ')' counts, so any ')' inside the value stays part of the value.
                int close = entry.IndexOf(')');
                // close > 1 demands a key of at least one character, so "()x" and entries without
                // ')' (close = -1) are ignored.
                if (entry.StartsWith("(") && close > 1)
                {
                    // For example "(0B)1" gives close = 3, key "0B" and value "1". Keys the switch
                    // does not know are silently ignored.
                    p.setEntry(entry.Substring(1, close - 1), entry.Substring(close + 1));
                }
            }
            // the rules of the panel are not among the reader's parameters
            p.javascriptText.Value = _instance.javascriptText.Value;
            // javascriptText is copied onto the new set before the swap, so the panel's rules are
            // never briefly lost.
            _instance = p;
        }

        /// <summary>
        /// Setzt den Parameter mit dem Schlüssel key auf den Wert value aus der Parameterliste
        /// </summary>
        private void setEntry(string key, string value)
        {
            // A value counts as on when it is "1" or starts with '#', even "#0". So "#3" gives on
            // with index 3, "1" gives on with index 0, and "0" gives off with index 0.
            bool on = value == "1" || value.StartsWith("#");
            int index = value.StartsWith("#") ? toInt(value.Substring(1)) : 0;
            switch (key)
            {
                // Prefix and suffix keep the raw value, not the on/index interpretation.
                case "prefix": praefix.Value = value; break;
                case "suffix": suffix.Value = value; break;
                case "ED": codeartAusgeben.Value = on; break;
                // The key assignments read only the index, so they stay 0 unless the reply uses
                // the '#' form.
                case "3A": obereTaste.Value = index; break;
                case "39": untereTaste.Value = index; break;
                case "3B": beideTasten.Value = index; break;
                case "01": codeValues[1].Value = on; break;
                case "02": codeValues[2].Value = on; break;
                case "03": codeValues[3].Value = on; break;
                case "04": codeValues[4].Value = on; break;
                case "05": codeValues[5].Value = on; code39Index.Value = index; break;
                case "06": codeValues[6].Value = on; break;
                case "07": codeValues[7].Value = on; break;
                case "09": codeValues[9].Value = on; break;
                // Here on is derived from the index, not from '#', so "#0" leaves NEC 2/5 off.
                case "0A": nec2of5Index.Value = index; codeValues[18].Value = index != 0; break;
                case "0B": codeValues[10].Value = on; break;
                case "0C": codeValues[25].Value = on; break;
                case "0D": codeValues[11].Value = on; break;
                // Compared with the exact bright value that getInfraredOptLinear sends first, so a
                // reader configured by that block reads back as bright.
                case "0E": helleIrLedsLinearcode.Value = value == "28015A5A"; break;
                case "12": codeValues[12].Value = on; break;
                case "13": compositeIndex.Value = index; break;
                case "16": codeValues[13].Value = on; break;
                case "17": codeValues[14].Value = on; datamatrixIndex.Value = index; break;
                case "18": dataMatrixOptimierung.Value = index; break;
                case "19": helleIrLedsDatamatrix.Value = on; break;
                case "1A": codeValues[0].Value = on; aztekIndex.Value = index; break;
                case "1E": codeValues[15].Value = on; break;
                case "1F": codeValues[16].Value = on; matrix2of5Index.Value = index; break;
                // One key holds two codes as bits: bit 1 is MSI and bit 2 is Plessey. For example
                // "#3" turns both on and "#2" turns on only Plessey. getMsiPlessey rebuilds the
                // same sum.
                case "20": codeValues[17].Value = (index & 1) != 0; codeValues[33].Value = (index & 2) != 0; break;
                case "21": codeValues[19].Value = on; break;
                case "23": codeValues[20].Value = on; hongkong2of5Index.Value = index; break;
                case "24": codeValues[21].Value = on; break;
                case "25": codeValues[22].Value = on; break;
                case "26": codeValues[23].Value = on; break;
                case "27": codeValues[24].Value = on; break;
                case "28": codeValues[30].Value = on; break;
                case "29": interleaved2of5Index.Value = index; break;
                case "2A": interleaved2of5Digits.Value = index; break;
                case "2B": code11Index.Value = index; codeValues[31].Value = on; break;
                case "2C": codeValues[35].Value = on; break;
                case "2D": qrChecksummeEin.Value = on; break;
                case "30": barcodeOptimierung.Value = index; break;
                case "31": dekodierZeitLimit.Value = index; break;
                case "4B": postcodeIndex.Value = index; codeValues[34].Value = index != 0; break;
                case "4C": codeValues[36].Value = on; rsscodeIndex.Value = index; break;
                case "4D": codeValues[29].Value = on; break;
                case "4E": codeValues[37].Value = on; break;
                case "6A": codeValues[27].Value = on; break;
                case "74": codeValues[28].Value = on; break;
                // This key is parsed without the '#' prefix, so "1" gives 1 and turns Trioptic on.
                // A "#1" would fail to parse and leave 0.
                case "85": triopticIndex.Value = toInt(value); codeValues[26].Value = triopticIndex.Value != 0; break;
                case "F8": codeValues[32].Value = on; pharmacodeIndex.Value = index; break;
            }
        }

        private static int toInt(string text)
        {
            int value;
            // A failed parse leaves value at 0, and the result is not checked, so any unreadable
            // number becomes 0. NumberStyles.Integer allows surrounding whitespace and a leading
            // sign.
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }
        #endregion

        #region Befehle
        /// <summary>"(key)1" oder "(key)0" für einen Schalter</summary>
        private static string onOff(string key, bool on)
        {
            // Used for codes whose reader setting is only a switch.
            return "(" + key + ")" + (on ? "1" : "0");
        }

        /// <summary>"(key)#index" für einen eingeschalteten Code mit Optionen, sonst "(key)0"</summary>
        private static string withIndex(string key, bool on, int index)
        {
            // For example withIndex("05", true, 2) gives "(05)#2". When off it gives "(05)0",
            // which drops the index on the reader while this set still keeps it.
            return "(" + key + ")" + (on ? "#" + index : "0");
        }

        /// <summary>
        /// Reads _instance on each access, so the get methods pick up a set installed by setData
        /// after they were first used.
        /// </summary>
        private static CyririoParameter<bool>[] codes
        {
            get { return _instance.codeValues; }
        }

        /// <summary>
        /// Settings that have no on/off state always go out in the '#' form, even when the index is
        /// 0.
        /// </summary>
        public static string getBarcodeOptimierung() { return "(30)#" + _instance.barcodeOptimierung.Value; }
        public static string getCodabar() { return onOff("01", codes[1].Value); }
        public static string getCodablockA() { return onOff("02", codes[2].Value); }
        public static string getCodablockF() { return onOff("03", codes[3].Value); }
        public static string getCode32() { return onOff("04", codes[4].Value); }
        public static string getCode39() { return withIndex("05", codes[5].Value, _instance.code39Index.Value); }
        public static string getCode39ExtendedFullAscii() { return onOff("06", codes[6].Value); }
        public static string getCode39ShortMargin() { return onOff("07", codes[7].Value); }
        public static string getCode93() { return onOff("09", codes[9].Value); }
        public static string getCode128() { return onOff("0B", codes[10].Value); }
        public static string getCode128ShortMargin() { return onOff("0D", codes[11].Value); }
        public static string getCode11() { return withIndex("2B", codes[31].Value, _instance.code11Index.Value); }
        public static string getIata() { return onOff("24", codes[21].Value); }
        public static string getInterleavedDigits() { return "(2A)#" + _instance.interleaved2of5Digits.Value; }
        public static string getHonkongCode() { return withIndex("23", codes[20].Value, _instance.hongkong2of5Index.Value); }
        public static string getMatrix2Of5() { return withIndex("1F", codes[16].Value, _instance.matrix2of5Index.Value); }
        /// <summary>
        /// Adds 1 for MSI and 2 for Plessey. Both on gives "(20)#3" and both off gives "(20)#0",
        /// which reverses case "20" in setEntry.
        /// </summary>
        public static string getMsiPlessey() { return "(20)#" + ((codes[17].Value ? 1 : 0) + (codes[33].Value ? 2 : 0)); }
        /// <summary>
        /// NEC 2/5 has no separate switch in the command. Reading back "#0" turns it off because
        /// setEntry derives its state from the index.
        /// </summary>
        public static string getNec2Of5() { return "(0A)#" + _instance.nec2of5Index.Value; }
        public static string getPharmacode() { return withIndex("F8", codes[32].Value, _instance.pharmacodeIndex.Value); }
        public static string getPostcode() { return "(4B)#" + _instance.postcodeIndex.Value; }
        public static string getRss() { return withIndex("4C", codes[36].Value, _instance.rsscodeIndex.Value); }
        public static string getTelepen() { return onOff("0C", codes[25].Value); }
        /// <summary>
        /// Written without '#', the same form case "85" parses, so the value survives a read-back.
        /// </summary>
        public static string getTrioptic() { return "(85)" + _instance.triopticIndex.Value; }
        public static string getUpc() { return onOff("6A", codes[27].Value); }
        public static string getUpcExtension() { return onOff("4D", codes[29].Value); }
        public static string getUpcShortMargin() { return onOff("74", codes[28].Value); }
        public static string getUpcSupplemental() { return onOff("4E", codes[37].Value); }
        public static string getAztekCode() { return withIndex("1A", codes[0].Value, _instance.aztekIndex.Value); }
        public static string getDekodierZeitLimit() { return "(31)#" + _instance.dekodierZeitLimit.Value; }
        public static string getDataMatrix() { return withIndex("17", codes[14].Value, _instance.datamatrixIndex.Value); }
        public static string getDataMatrixRectangle() { return onOff("16", codes[13].Value); }
        public static string getDataMatrixOptimierung() { return "(18)#" + _instance.dataMatrixOptimierung.Value; }
        public static string getHanXinCode() { return onOff("21", codes[19].Value); }
        public static string getMaxicode() { return onOff("1E", codes[15].Value); }
        public static string getPdf417() { return onOff("25", codes[22].Value); }
        public static string getMicroPdf417() { return onOff("26", codes[23].Value); }
        public static string getMacroPdf417() { return onOff("27", codes[24].Value); }
        public static string getQrCode() { return onOff("2C", codes[35].Value); }
        public static string getQrChecksum() { return onOff("2D", _instance.qrChecksummeEin.Value); }

        /// <summary>Code 32 und Code 39 mit seinen Prüfsummenoptionen</summary>
        public static IEnumerable<string> getCode32AndCode39()
        {
            // Code 32 comes before Code 39 in the returned block.
            return new[] { getCode32(), getCode39() };
        }

        /// <summary>Interleaved 2/5 ein/aus und seine Prüfsummenoption</summary>
        public static IEnumerable<string> getInterleaved2Of5()
        {
            // The checksum index is always sent, even when Interleaved 2/5 is off, because key 29
            // has no off form here.
            return new[] { onOff("28", codes[30].Value), "(29)#" + _instance.interleaved2of5Index.Value };
        }

        /// <summary>Composite ein/aus und seine Art</summary>
        public static IEnumerable<string> getComposite()
        {
            // Like Interleaved 2/5, the Composite type index goes out regardless of the on/off
            // switch.
            return new[] { onOff("12", codes[12].Value), "(13)#" + _instance.compositeIndex.Value };
        }

        /// <summary>
        /// Belichtung der linearen Codes: die hellen Werte der IR-LEDs, sonst die schwächeren,
        /// jeweils für "Fast Absolut" (0E/10/15) und "Fast Differentiell" (5F/2E/2F)
        /// </summary>
        public static IEnumerable<string> getInfraredOptLinear()
        {
            // Either way all six keys are sent, so one block fully overwrites the other.
            if (_instance.helleIrLedsLinearcode.Value)
            {
                return new[] { "(0E)28015A5A", "(10)5F0E6464", "(15)6464645F", "(5F)28015A5A", "(2E)5F0E6464", "(2F)6464645F" };
            }
            return new[] { "(0E)28015A00", "(10)5F0E6428", "(15)2019110A", "(5F)28015A00", "(2E)5F0E6428", "(2F)2019110A" };
        }

        /// <summary>helle IR-LEDs für Data Matrix</summary>
        public static IEnumerable<string> getInfraredOptDataMatrix()
        {
            // Returned as a one-element block so it can be combined with the other command blocks.
            return new[] { onOff("19", _instance.helleIrLedsDatamatrix.Value) };
        }
        #endregion
    }
}
