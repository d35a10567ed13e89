/*
 * Keeps the 1D code page's controls and the shared CyririoParameters singleton in step in both
 * directions. setValues reads the parameters into the code table and the option controls without
 * sending anything. The click handlers write control states back into the parameters, refresh the
 * table row with setRow, then send the matching 'P' commands over Connection. Several options are
 * bit masks, unpacked and packed by setBits and getBits in the order of the box arrays, and a
 * code's row counts as on while any of its variants or mask bits is on. Every writer sets
 * bSetValues to true before its updates and back to false after them.
 */
using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Communication.Cyririo;

namespace LORVINOR.Sensors.Cyririo
{
    public partial class OhvCodesymbologien1DCodes
    {
        #region Werte
        /// <summary>
        /// Stellt die Tabelle und die Optionen nach CyririoParameters ein, ohne etwas zu senden
        /// </summary>
        public override void setValues()
        {
            // Without the code type list there are no rows to map, so nothing is set, not even the
            // options.
            if (_codeTypes == null)
                return;
            CyririoParameters p = CyririoParameters.Instance;
            bSetValues = true;
            // Row i belongs to _codeTypes[i], and the double bound keeps a shorter list or a
            // shorter table from indexing past the other; the cell takes the strings "true" and
            // "false", not bools.
            for (int i = 0; i < _codeTypes.Length && i < dataGridView_Codes.Rows.Count; i++)
            {
                dataGridView_Codes[1, i].Value = isCodeOn(_codeTypes[i]) ? "true" : "false";
            }

            // barcodeOptimierung is a two-bit mask, 1 for linear codes and 2 for interleaved; a
            // value of 3 ticks both boxes.
            omniCheckBox_DekodieroptimierungLineareCodes.Checked = (p.barcodeOptimierung.Value & 1) == 1;
            omniCheckBox_DekodieroptimierungInterleaved.Checked = (p.barcodeOptimierung.Value & 2) == 2;
            omniRadioButton_Code11Checksumme2Digits.Checked = (p.code11Index.Value & 1) == 1;
            omniRadioButton_Code11Checksumme1Digit.Checked = (p.code11Index.Value & 2) == 2;
            omniCheckBox_Code11ChecksummeAbtrennen.Checked = (p.code11Index.Value & 4) == 4;
            // These four buttons form one group: Ausgeschaltet when codeValues[5] is off,
            // otherwise the button matching code39Index 0, 1 or 2; any other index leaves all four
            // unchecked.
            omniRadioButton_Code39Ausgeschaltet.Checked = !p.codeValues[5].Value;
            omniRadioButton_Code39ChecksummeDeaktivieren.Checked = p.codeValues[5].Value && p.code39Index.Value == 0;
            omniRadioButton_Code39ChecksummeAktivieren.Checked = p.codeValues[5].Value && p.code39Index.Value == 1;
            omniRadioButton_Code39ChecksummeAktivierenAbtrennen.Checked = p.codeValues[5].Value && p.code39Index.Value == 2;
            omniCheckBox_Code39Extended.Checked = p.codeValues[6].Value;
            omniCheckBox_Code39ShortMargin.Checked = p.codeValues[7].Value;
            omniCheckBox_Code128Standard.Checked = p.codeValues[10].Value;
            omniCheckBox_Code128ShortMargin.Checked = p.codeValues[11].Value;
            omniCheckBox_Hongkong2Of5Standard.Checked = (p.hongkong2of5Index.Value & 1) == 1;
            omniCheckBox_Hongkong1DigitErlaubt.Checked = (p.hongkong2of5Index.Value & 2) == 2;
            omniCheckBox_Hongkong2DigitsErlaubt.Checked = (p.hongkong2of5Index.Value & 4) == 4;
            // These are two independent groups: the checksum mode from interleaved2of5Index 0 to 2
            // and the digit mode from interleaved2of5Digits 0 to 3; a value outside its range
            // leaves its group unchecked.
            omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren.Checked = p.interleaved2of5Index.Value == 0;
            omniRadioButton_Interleaved2Of5ChecksummeAktivieren.Checked = p.interleaved2of5Index.Value == 1;
            omniRadioButton_Interleaved2Of5ChecksummeAktivierenUndAbtrennen.Checked = p.interleaved2of5Index.Value == 2;
            omniRadioButton_Interleaved2Of5Standard.Checked = p.interleaved2of5Digits.Value == 0;
            omniRadioButton_Interleaved2Of52Und4DigitsAus.Checked = p.interleaved2of5Digits.Value == 1;
            omniRadioButton_Interleaved2Of52DigitsEin.Checked = p.interleaved2of5Digits.Value == 2;
            omniRadioButton_Interleaved2Of54DigitsEin.Checked = p.interleaved2of5Digits.Value == 3;
            // The array order is the index order, so matrix2of5Index 3 checks the 1-digit button
            // and a value outside 0 to 5 checks none.
            RadioButton[] matrix = { omniRadioButton_Matrix2Of5Standard, omniRadioButton_Matrix2Of5MitChecksumme, omniRadioButton_Matrix2Of5ChecksummeGetrennt, omniRadioButton_Matrix2Of51Digit, omniRadioButton_Matrix2Of52Digits, omniRadioButton_Matrix2Of51Und2Digits };
            for (int i = 0; i < matrix.Length; i++)
                matrix[i].Checked = p.matrix2of5Index.Value == i;
            omniRadioButton_Nec2of5ChecksummeDeaktivieren.Checked = (p.nec2of5Index.Value & 1) == 1;
            omniRadioButton_Nec2of5ChecksummeAktivieren.Checked = (p.nec2of5Index.Value & 2) == 2;
            omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen.Checked = (p.nec2of5Index.Value & 4) == 4;
            omniCheckBox_Nec2of51DigitErlaubt.Checked = (p.nec2of5Index.Value & 8) == 8;
            omniCheckBox_Nec2of52DigitsErlaubt.Checked = (p.nec2of5Index.Value & 16) == 16;
            // setBits maps bit i to the i-th box, so pharmacodeIndex 5 ticks Standard and Vertikal
            // and clears Farbig and Umgekehrt.
            setBits(p.pharmacodeIndex.Value, omniCheckBox_Pharmacode_Standard, omniCheckBox_Pharmacode_Farbig, omniCheckBox_Pharmacode_Vertikal, omniCheckBox_Pharmacode_Umgekehrt);
            setBits(p.postcodeIndex.Value, postcodeBoxes);
            // Alle is derived, not stored: it is ticked only when all eight postcode bits are set
            // (255), and the five RSS bits likewise give 31.
            omniCheckBox_Post_Alle.Checked = p.postcodeIndex.Value == 255;
            setBits(p.rsscodeIndex.Value, rssBoxes);
            omniCheckBox_RssAlle.Checked = p.rsscodeIndex.Value == 31;
            setBits(p.triopticIndex.Value, omniCheckBox_TriopticStandardRuhezone, omniCheckBox_TriopticKleineRuhezone, omniCheckBox_TriopticKeineRuhezone);
            omniCheckBox_Upc.Checked = p.codeValues[27].Value;
            omniCheckBox_UpcShortMargin.Checked = p.codeValues[28].Value;
            omniCheckBox_UpcExtension.Checked = p.codeValues[29].Value;
            omniCheckBox_UpcSupplemental.Checked = p.codeValues[37].Value;
            bSetValues = false;
        }

        /// <summary>
        /// Ob die Codeart eingeschaltet ist; Code 39, Code 128 und UPC gelten als eingeschaltet,
        /// solange eine ihrer Varianten es ist
        /// </summary>
        private bool isCodeOn(CodeSymbologies1D code)
        {
            CyririoParameter<bool>[] c = CyririoParameters.Instance.codeValues;
            switch (code)
            {
                case CodeSymbologies1D.code_11: return c[31].Value;
                case CodeSymbologies1D.code_32: return c[4].Value;
                case CodeSymbologies1D.code_39: return c[5].Value || c[6].Value || c[7].Value || c[26].Value;
                case CodeSymbologies1D.code_93: return c[9].Value;
                case CodeSymbologies1D.code_128: return c[10].Value || c[11].Value;
                case CodeSymbologies1D.rss: return c[36].Value;
                case CodeSymbologies1D.interleaved_2_of_5: return c[30].Value;
                case CodeSymbologies1D.matrix_2_of_5: return c[16].Value;
                case CodeSymbologies1D.msi_plessey: return c[17].Value;
                case CodeSymbologies1D.nec_2_of_5: return c[18].Value;
                case CodeSymbologies1D.pharmacode: return c[32].Value;
                case CodeSymbologies1D.plessey: return c[33].Value;
                case CodeSymbologies1D.postcode: return c[34].Value;
                case CodeSymbologies1D.straight_2_of_5: return c[21].Value;
                case CodeSymbologies1D.telepen: return c[25].Value;
                case CodeSymbologies1D.trioptic: return c[26].Value;
                case CodeSymbologies1D.upc: return c[27].Value || c[28].Value || c[29].Value || c[37].Value;
                case CodeSymbologies1D.codabar: return c[1].Value;
                case CodeSymbologies1D.codablock_f: return c[3].Value;
                case CodeSymbologies1D.hongkong_2_of_5: return c[20].Value;
            }
            // Any code type without a case above reads as off.
            return false;
        }

        /// <summary>Zeile der Codeart in der Tabelle, -1 wenn die Firmware sie nicht kennt</summary>
        private int getArrayIndex(CodeSymbologies1D code)
        {
            // Array.IndexOf returns -1 when the code is not in the list, and setRow uses that to
            // skip the update.
            return Array.IndexOf(_codeTypes, code);
        }

        /// <summary>
        /// Returns a fresh array on every read, and its order fixes each box's bit, from Postnet at
        /// 1 to ID-Tags at 128; both setBits and getBits depend on that order.
        /// </summary>
        private CheckBox[] postcodeBoxes
        {
            get { return new CheckBox[] { omniCheckBox_Post_Postnet, omniCheckBox_Post_Planet, omniCheckBox_Post_IntelligentMail, omniCheckBox_Post_AustraliaPost, omniCheckBox_Post_DutchPost, omniCheckBox_Post_JapanPost, omniCheckBox_Post_RoyalMail, omniCheckBox_Post_IdTags }; }
        }

        /// <summary>
        /// Same scheme for RSS: Erweitert 1, Erweitert Stapelcode 2, Begrenzt 4, RSS-14 Stapelcode
        /// 8, RSS-14 verkürzt 16.
        /// </summary>
        private CheckBox[] rssBoxes
        {
            get { return new CheckBox[] { omniCheckBox_RssErweitert, omniCheckBox_RssErweitertStapelcode, omniCheckBox_RssBegrenzt, omniCheckBox_Rss14Stapelcode, omniCheckBox_Rss14Verkuerzt }; }
        }

        /// <summary>Setzt die Boxen nach den Bits 1, 2, 4, ... von value</summary>
        private static void setBits(int value, params CheckBox[] boxes)
        {
            // Bits of value with no box are ignored and boxes whose bit is clear are unticked;
            // value 6 with three boxes gives off, on, on.
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Checked = (value & (1 << i)) != 0;
        }

        /// <summary>Die Bits 1, 2, 4, ... der gesetzten Boxen</summary>
        private static int getBits(params CheckBox[] boxes)
        {
            int value = 0;
            for (int i = 0; i < boxes.Length; i++)
                if (boxes[i].Checked) value += 1 << i;
            return value;
        }

        /// <summary>Setzt die Zeile der Codeart auf ein oder aus, ohne zu senden</summary>
        private void setRow(CodeSymbologies1D code, bool on)
        {
            // Writes the same "true" and "false" strings as setValues and ignores a code that has
            // no row.
            int row = getArrayIndex(code);
            if (row >= 0)
                dataGridView_Codes[1, row].Value = on ? "true" : "false";
        }
        #endregion

        #region Senden
        /// <summary>
        /// Each sender passes one command string that CyririoParameters builds from its current
        /// values, so those values must be updated before the call.
        /// </summary>
        void sendCodabar() { Connection.SendCommandData('P', CyririoParameters.getCodabar()); }
        void sendCodablockF() { Connection.SendCommandData('P', CyririoParameters.getCodablockF()); }
        void sendCode11() { Connection.SendCommandData('P', CyririoParameters.getCode11()); }
        void sendCode32() { Connection.SendCommandData('P', CyririoParameters.getCode32()); }
        void sendCode39() { Connection.SendCommandData('P', CyririoParameters.getCode39()); }
        void sendCode39ExtendedFullAscii() { Connection.SendCommandData('P', CyririoParameters.getCode39ExtendedFullAscii()); }
        void sendCode39ShortMargin() { Connection.SendCommandData('P', CyririoParameters.getCode39ShortMargin()); }
        void sendCode93() { Connection.SendCommandData('P', CyririoParameters.getCode93()); }
        void sendCode128() { Connection.SendCommandData('P', CyririoParameters.getCode128()); }
        void sendCode128ShortMargin() { Connection.SendCommandData('P', CyririoParameters.getCode128ShortMargin()); }
        void sendHongkong2Of5() { Connection.SendCommandData('P', CyririoParameters.getHonkongCode()); }
        void sendIata() { Connection.SendCommandData('P', CyririoParameters.getIata()); }
        void sendInterleaved2Of5()
        {
            // Interleaved 2 of 5 yields several commands, and they are sent one by one in the
            // order the getter returns them.
            foreach (string command in CyririoParameters.getInterleaved2Of5())
                Connection.SendCommandData('P', command);
        }
        void sendInterleaved2Of5Digits() { Connection.SendCommandData('P', CyririoParameters.getInterleavedDigits()); }
        void sendMatrix2Of5() { Connection.SendCommandData('P', CyririoParameters.getMatrix2Of5()); }
        void sendMsiPlessey() { Connection.SendCommandData('P', CyririoParameters.getMsiPlessey()); }
        void sendBarcodeOptimierung() { Connection.SendCommandData('P', CyririoParameters.getBarcodeOptimierung()); }
        #endregion

        #region Buttons - Postcode, RSS, UPC, Trioptic
        /// <summary>
        /// "Alle" schaltet alle Postcodes, jede andere Box ihren; der Postcode-Index sind die Bits
        /// der Boxen (Postnet 1 ... ID-Tags 128)
        /// </summary>
        private void omniCheckBox_Post_Alle_Click(object sender, EventArgs e)
        {
            bSetValues = true;
            // Only the Alle box overwrites the others: ticked sets all eight (255) and unticked
            // clears them, while a click on a single box leaves the rest as they are.
            if (sender == omniCheckBox_Post_Alle)
                setBits(omniCheckBox_Post_Alle.Checked ? 255 : 0, postcodeBoxes);
            // The index is always read back from the boxes, so it matches the screen whichever box
            // was clicked.
            CyririoParameters.Instance.postcodeIndex.Value = getBits(postcodeBoxes);
            // Alle is recomputed here, so ticking the last missing box turns it on and unticking
            // any box turns it off.
            omniCheckBox_Post_Alle.Checked = CyririoParameters.Instance.postcodeIndex.Value == 255;
            // Postcode counts as on while any bit is set: Postnet and Planet alone give index 3,
            // Alle unticked, codeValues[34] true and the row "true".
            CyririoParameters.Instance.codeValues[34].Value = CyririoParameters.Instance.postcodeIndex.Value != 0;
            setRow(CodeSymbologies1D.postcode, CyririoParameters.Instance.codeValues[34].Value);
            // The send comes after the parameters are updated, because the command is built from
            // them.
            sendPostcode();
            bSetValues = false;
        }

        /// <summary>
        /// "Alle" schaltet alle RSS-Arten, jede andere Box ihre (Bits 1 ... 16)
        /// </summary>
        private void omniCheckBox_RssAlle_Click(object sender, EventArgs e)
        {
            bSetValues = true;
            // Same pattern as the postcode handler, with 31 covering the five RSS boxes.
            if (sender == omniCheckBox_RssAlle)
                setBits(omniCheckBox_RssAlle.Checked ? 31 : 0, rssBoxes);
            CyririoParameters.Instance.rsscodeIndex.Value = getBits(rssBoxes);
            omniCheckBox_RssAlle.Checked = CyririoParameters.Instance.rsscodeIndex.Value == 31;
            // All five boxes cleared gives index 0, which switches the RSS row off.
            CyririoParameters.Instance.codeValues[36].Value = CyririoParameters.Instance.rsscodeIndex.Value != 0;
            setRow(CodeSymbologies1D.rss, CyririoParameters.Instance.codeValues[36].Value);
            sendRss();
            bSetValues = false;
        }

        /// <summary>
        /// Die vier UPC-Varianten einzeln; die Zeile ist eingeschaltet, solange eine es ist
        /// </summary>
        private void omniCheckBox_Upc_Click(object sender, EventArgs e)
        {
            bSetValues = true;
            // All four slots are copied whichever box was clicked, and all four commands are sent,
            // so the scanner always receives the state of every box.
            CyririoParameters.Instance.codeValues[27].Value = omniCheckBox_Upc.Checked;
            CyririoParameters.Instance.codeValues[28].Value = omniCheckBox_UpcShortMargin.Checked;
            CyririoParameters.Instance.codeValues[29].Value = omniCheckBox_UpcExtension.Checked;
            CyririoParameters.Instance.codeValues[37].Value = omniCheckBox_UpcSupplemental.Checked;
            // The row uses isCodeOn's OR over the four slots, so it goes off only when every UPC
            // box is cleared.
            setRow(CodeSymbologies1D.upc, isCodeOn(CodeSymbologies1D.upc));
            sendUpc();
            sendUpcShortMargin();
            sendUpcExtension();
            sendUpcSupplemental();
            bSetValues = false;
        }

        /// <summary>
        /// Ruhezonen des Trioptic (Bits: Standard 1, verkleinert 2, keine 4)
        /// </summary>
        private void omniCheckBox_TriopticStandardRuhezone_Click(object sender, EventArgs e)
        {
            bSetValues = true;
            // Standard is 1, verkleinert 2 and keine 4, so Standard and keine ticked give 5.
            CyririoParameters.Instance.triopticIndex.Value = getBits(omniCheckBox_TriopticStandardRuhezone, omniCheckBox_TriopticKleineRuhezone, omniCheckBox_TriopticKeineRuhezone);
            // No box ticked gives 0, which turns trioptic off and sets its row to "false".
            CyririoParameters.Instance.codeValues[26].Value = CyririoParameters.Instance.triopticIndex.Value != 0;
            setRow(CodeSymbologies1D.trioptic, CyririoParameters.Instance.codeValues[26].Value);
            sendTrioptic();
            bSetValues = false;
        }
        #endregion
    }
}
