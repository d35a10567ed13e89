/*
 * Keeps the scanner's 1D symbology settings in step with the checkbox grid dataGridView_Codes.
 * When a column-1 checkbox is toggled, the dirty-state handler commits the edit at once, so the
 * value-changed handler runs on every click. That handler sets the row's status icon in column 0.
 * Unless bSetValues is set, it also writes the enable flag and index into the shared
 * CyririoParameters.Instance, syncs the detail controls and sends 'P' commands over Connection. It
 * then forwards the same event to dataGridView_Codes_CellClick. The send methods here only turn
 * stored flags and indexes into command strings, so parameters must be updated before a send is
 * called.
 */
using System;

using LORVINOR.Foundation.Communication.Cyririo;

namespace LORVINOR.Sensors.Cyririo
{
    #region Using directives
    using System.Windows.Forms;
    using LORVINOR.Foundation.Localization;
    using LORVINOR.Sensors.Cyririo.Properties;
    using LORVINOR.Foundation.UI.ToolboxControls;
    #endregion

    public partial class OhvCodesymbologien1DCodes : Subtabs
    {
        #region Parameter abhängige Hilfsmethoden
        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendNec2Of5()
        {
            // Sends unconditionally, with the index in decimal after "#": an index of 9 gives
            // "(0A)#9". Disabling works only because the nec_2_of_5 case sets nec2of5Index to 0
            // first, which gives "(0A)#0".
            Connection.SendCommandData('P', "(0A)#" + CyririoParameters.Instance.nec2of5Index.Value);
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendPharmacode()
        {
            // Parameteränderung nur senden, wenn der Pharmacode aktiviert ist; 29.04.2008
            if (CyririoParameters.Instance.codeValues[32].Value)
            {
                // codeValues[32] is the flag that the pharmacode grid case writes. With the flag
                // set and pharmacodeIndex 1, this sends "(F8)#1".
                Connection.SendCommandData('P', "(F8)#" + CyririoParameters.Instance.pharmacodeIndex.Value);
            }
            // oder Pharmacode deaktivieren 29.04.2008
            else
            {
                // When disabled, the literal 0 is sent without "#", and the stored pharmacodeIndex
                // is ignored.
                Connection.SendCommandData('P', "(F8)0");
            }
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendPostcode()
        {
            // Unlike sendPharmacode and sendRss, this checks no enable flag and always sends
            // postcodeIndex in the "#" form.
            Connection.SendCommandData('P', "(4B)#" + CyririoParameters.Instance.postcodeIndex.Value);
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendRss()
        {
            // Parameteränderung nur senden, wenn RSS aktiviert ist; 29.04.2008
            if (CyririoParameters.Instance.codeValues[36].Value)
            {
                // codeValues[36] is the flag that the rss grid case writes. That case also sets
                // rsscodeIndex to 31 on enable, so enabling from the grid sends "(4C)#31".
                Connection.SendCommandData('P', "(4C)#" + CyririoParameters.Instance.rsscodeIndex.Value);
            }
            // oder RSS deaktivieren 29.04.2008
            else
            {
                // When disabled, sends a plain 0 without "#", whatever rsscodeIndex holds.
                Connection.SendCommandData('P', "(4C)0");
            }
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendTelepen()
        {
            // Telepen carries no index, only the flag in codeValues[25], sent as the digit 1 or 0.
            if (CyririoParameters.Instance.codeValues[25].Value)
            {
                Connection.SendCommandData('P', "(0C)1");
            }
            else
            {
                Connection.SendCommandData('P', "(0C)0");
            }
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendTrioptic()
        {
            // No "#" here: the index follows the key directly, so triopticIndex 1 gives "(85)1"
            // and 0 gives "(85)0".
            Connection.SendCommandData('P', String.Format("(85){0}", CyririoParameters.Instance.triopticIndex.Value));
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendUpc()
        {
            // Each UPC send method reads its own flag: 27 here, 28 for short margin, 29 for
            // extension and 37 for supplemental. Each sends it as 1 or 0.
            if (CyririoParameters.Instance.codeValues[27].Value)
            {
                Connection.SendCommandData('P', "(6A)1");
            }
            else
            {
                Connection.SendCommandData('P', "(6A)0");
            }
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendUpcShortMargin()
        {
            // Reads codeValues[28], which the upc grid case sets together with 27, 29 and 37.
            if (CyririoParameters.Instance.codeValues[28].Value)
            {
                Connection.SendCommandData('P', "(74)1");
            }
            else
            {
                Connection.SendCommandData('P', "(74)0");
            }
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendUpcExtension()
        {
            // Reads codeValues[29], written by the upc grid case along with the other three UPC
            // flags.
            if (CyririoParameters.Instance.codeValues[29].Value)
            {
                Connection.SendCommandData('P', "(4D)1");
            }
            else
            {
                Connection.SendCommandData('P', "(4D)0");
            }
        }

        /// <summary>
        /// Parameter-abhängige Methode zum Senden aller Settings.
        /// </summary>
        void sendUpcSupplemental()
        {
            // Reads codeValues[37], the supplemental flag, set by the upc grid case together with
            // 27, 28 and 29.
            if (CyririoParameters.Instance.codeValues[37].Value)
            {
                Connection.SendCommandData('P', "(4E)1");
            }
            else
            {
                Connection.SendCommandData('P', "(4E)0");
            }
        }

        /// <summary>
        /// Has three outcomes. If helleIrLedsLinearcode is set, the first group is sent, even when
        /// helleIrLedsDatamatrix is also set. If both flags are clear, the second group is sent. If
        /// only helleIrLedsDatamatrix is set, nothing is sent.
        /// </summary>
        void sendInfraredOptLinear()
        {
            // Linearcode infrarot
            if (CyririoParameters.Instance.helleIrLedsLinearcode.Value)
            {
                // The six commands form pairs with equal payloads: (0E) and (5F), (10) and (2E),
                // (15) and (2F). Changing one payload in a pair without its partner breaks that
                // symmetry.
                Connection.SendCommandData('P', "(0E)28015A5A");
                Connection.SendCommandData('P', "(10)5F0E6464");
                Connection.SendCommandData('P', "(15)6464645F");
                Connection.SendCommandData('P', "(5F)28015A5A");
                Connection.SendCommandData('P', "(2E)5F0E6464");
                Connection.SendCommandData('P', "(2F)6464645F");
            }
            else if (!CyririoParameters.Instance.helleIrLedsDatamatrix.Value)
            {
                // private Code Fast Absolut
                Connection.SendCommandData('P', "(0E)28015A00");
                // Same keys as the other branch, so whichever branch runs last overwrites what the
                // other one set.
                Connection.SendCommandData('P', "(10)5F0E6428");
                Connection.SendCommandData('P', "(15)2019110A");
                // private Code Fast Differentiell
                Connection.SendCommandData('P', "(5F)28015A00");
                Connection.SendCommandData('P', "(2E)5F0E6428");
                Connection.SendCommandData('P', "(2F)2019110A");
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs after a cell edit is committed, which the dirty-state handler forces for each
        /// checkbox click.
        /// </summary>
        void dataGridView_Codes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Returns early when the grid is empty or the row index is at or past the row count.
            // Nothing below then indexes a missing row or _codeTypes entry.
            if ((dataGridView_Codes.Rows.Count == 0) || (e.RowIndex >= dataGridView_Codes.Rows.Count))
                return;

            // Always reads the column-1 cell of the changed row, whichever column fired. The
            // as-cast gives null if that cell is not a checkbox cell. Every case reads the new
            // state through wert.Value.ToString() == "true".
            System.Windows.Forms.DataGridViewCheckBoxCell wert = dataGridView_Codes[1, e.RowIndex] as DataGridViewCheckBoxCell;
            // The icon update runs even while bSetValues is set, so values filled in by code still
            // refresh column 0.
            if (e.ColumnIndex == 1)
            {
                // The checkbox value is compared as the lowercase string "true"; the column's
                // TrueValue/FalseValue make a user toggle commit "true"/"false" as well.
                if (dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    dataGridView_Codes[0, e.RowIndex].Value = Resources.OK;
                else
                    dataGridView_Codes[0, e.RowIndex].Value = Resources.none;
            }

            // With bSetValues set, the switch is skipped, so values written by code update only
            // the icon. No parameters are changed and no commands are sent.
            if ((e.ColumnIndex == 1) && (!bSetValues))
            {
                // Row index maps to a symbology through _codeTypes, so that list must stay
                // in the same order as the grid rows.
                switch(_codeTypes[e.RowIndex])
                {
                    // Most cases follow one pattern: store the flag, run the send method, then
                    // forward the event to dataGridView_Codes_CellClick. Literal indexes and
                    // INDEX_ARRAY_HOST_ACK_03 casts both address the same codeValues array.
                    case CodeSymbologies1D.codabar:
                        CyririoParameters.Instance.codeValues[1].Value = (wert.Value.ToString() == "true");
                        sendCodabar();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.codablock_f:
                        CyririoParameters.Instance.codeValues[3].Value = (wert.Value.ToString() == "true");
                        sendCodablockF();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.code_11:
                        if (wert.Value.ToString() == "true")
                        {
                            // If enabling finds none of bits 1, 2 and 4 set, the increment sets
                            // bit 1. A value of 0 becomes 1, and 8 becomes 9, which keeps bit 8.
                            if (((CyririoParameters.Instance.code11Index.Value & 1) != 1) &&
                                ((CyririoParameters.Instance.code11Index.Value & 2) != 2) &&
                                ((CyririoParameters.Instance.code11Index.Value & 4) != 4))
                            {
                                CyririoParameters.Instance.code11Index.Value++;
                            }
                            // The three controls are read back from the bits: 1 is the two-digit
                            // checksum radio, 2 the one-digit radio and 4 the checksum-separate
                            // checkbox.
                            omniRadioButton_Code11Checksumme2Digits.Checked = (((CyririoParameters.Instance.code11Index.Value & 1) == 1));
                            omniRadioButton_Code11Checksumme1Digit.Checked = (((CyririoParameters.Instance.code11Index.Value & 2) == 2));
                            omniCheckBox_Code11ChecksummeAbtrennen.Checked = (((CyririoParameters.Instance.code11Index.Value & 4) == 4));
                        }
                        else
                        {
                            // Disabling clears the whole index, higher bits included. A later
                            // enable therefore always starts from bit 1 alone.
                            CyririoParameters.Instance.code11Index.Value = 0;
                        }

                        // The flag is written after the index, so sendCode11 sees both in their
                        // final state.
                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code11Ein].Value = (wert.Value.ToString() == "true");
                        sendCode11();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.code_32:
                        CyririoParameters.Instance.codeValues[4].Value = (wert.Value.ToString() == "true");
                        sendCode32();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.code_39:
                        // Code 39 uses exact index values 0, 1 and 2, not bits. The index is not
                        // changed here; only the radios follow it.
                        if (wert.Value.ToString() == "true")
                        {
                            omniRadioButton_Code39ChecksummeDeaktivieren.Checked = (CyririoParameters.Instance.code39Index.Value == 0);
                            omniRadioButton_Code39ChecksummeAktivieren.Checked = (CyririoParameters.Instance.code39Index.Value == 1);
                            omniRadioButton_Code39ChecksummeAktivierenAbtrennen.Checked = (CyririoParameters.Instance.code39Index.Value == 2);
                        }
                        else
                        {
                            omniRadioButton_Code39Ausgeschaltet.Checked = true;
                        }

                        // Extended and short margin simply follow the row state. Their three flags
                        // and three send calls are kept in the same order.
                        omniCheckBox_Code39Extended.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_Code39ShortMargin.Checked = (wert.Value.ToString() == "true");

                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Ein_Aus].Value = (wert.Value.ToString() == "true");
                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Extended].Value = (wert.Value.ToString() == "true");
                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39ShortMargin].Value = (wert.Value.ToString() == "true");

                        sendCode39();
                        sendCode39ExtendedFullAscii();
                        sendCode39ShortMargin();

                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.code_93:
                        CyririoParameters.Instance.codeValues[9].Value = (wert.Value.ToString() == "true");
                        sendCode93();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.code_128:
                        // Both Code 128 flags and both checkboxes follow the row value, and then
                        // each is sent on its own.
                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code128StandardEin].Value = (wert.Value.ToString() == "true");
                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code128ShortMarginEin].Value = (wert.Value.ToString() == "true");

                        omniCheckBox_Code128Standard.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_Code128ShortMargin.Checked = (wert.Value.ToString() == "true");

                        sendCode128();
                        sendCode128ShortMargin();

                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.hongkong_2_of_5:
                        CyririoParameters.Instance.codeValues[20].Value = (wert.Value.ToString() == "true");
                        // On enable with an index of 0, the Standard checkbox is ticked, so the
                        // rebuilt index has at least bit 1.
                        if (CyririoParameters.Instance.codeValues[20].Value && (CyririoParameters.Instance.hongkong2of5Index.Value == 0))
                            omniCheckBox_Hongkong2Of5Standard.Checked = true;
                        // The index is rebuilt from the checkboxes: Standard +1, one digit +2, two
                        // digits +4. Standard plus two digits gives 5. On disable, the index is
                        // still rebuilt from the checkboxes, not cleared.
                        CyririoParameters.Instance.hongkong2of5Index.Value = 0;
                        if (omniCheckBox_Hongkong2Of5Standard.Checked)
                            CyririoParameters.Instance.hongkong2of5Index.Value += 1;
                        if (omniCheckBox_Hongkong1DigitErlaubt.Checked)
                            CyririoParameters.Instance.hongkong2of5Index.Value += 2;
                        if (omniCheckBox_Hongkong2DigitsErlaubt.Checked)
                            CyririoParameters.Instance.hongkong2of5Index.Value += 4;
                        sendHongkong2Of5();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.straight_2_of_5:
                        CyririoParameters.Instance.codeValues[21].Value = (wert.Value.ToString() == "true");
                        sendIata();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.interleaved_2_of_5:
                        CyririoParameters.Instance.codeValues[30].Value = (wert.Value.ToString() == "true");
                        sendInterleaved2Of5();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.matrix_2_of_5:
                        CyririoParameters.Instance.codeValues[16].Value = (wert.Value.ToString() == "true");
                        sendMatrix2Of5();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.msi_plessey:
                        // Both this case and plessey call sendMsiPlessey, but they write different
                        // flags, 17 here and 33 there.
                        CyririoParameters.Instance.codeValues[17].Value = (wert.Value.ToString() == "true");
                        sendMsiPlessey();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.nec_2_of_5:
                        if (wert.Value.ToString() == "true")
                        {
                            // Same rule as Code 11, over five bits. When bits 1, 2 and 4 are
                            // clear, adding 1 sets the deactivate radio: 16 becomes 17, which
                            // keeps the two-digit checkbox.
                            if (((CyririoParameters.Instance.nec2of5Index.Value & 1) != 1) &&
                                ((CyririoParameters.Instance.nec2of5Index.Value & 2) != 2) &&
                                ((CyririoParameters.Instance.nec2of5Index.Value & 4) != 4))
                            {
                                CyririoParameters.Instance.nec2of5Index.Value += 1;
                            }
                            // Bits 1, 2 and 4 pick the checksum radio, and bits 8 and 16 drive the
                            // one-digit and two-digit checkboxes.
                            omniRadioButton_Nec2of5ChecksummeDeaktivieren.Checked = (((CyririoParameters.Instance.nec2of5Index.Value & 1) == 1));
                            omniRadioButton_Nec2of5ChecksummeAktivieren.Checked = (((CyririoParameters.Instance.nec2of5Index.Value & 2) == 2));
                            omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen.Checked = (((CyririoParameters.Instance.nec2of5Index.Value & 4) == 4));
                            omniCheckBox_Nec2of51DigitErlaubt.Checked = (((CyririoParameters.Instance.nec2of5Index.Value & 8) == 8));
                            omniCheckBox_Nec2of52DigitsErlaubt.Checked = (((CyririoParameters.Instance.nec2of5Index.Value & 16) == 16));
                        }
                        else
                        {
                            // Clearing the index to 0 is what makes sendNec2Of5 send "(0A)#0" for
                            // a disabled code.
                            CyririoParameters.Instance.nec2of5Index.Value = 0;
                        }

                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Nec2Of5Ein].Value = (wert.Value.ToString() == "true");
                        sendNec2Of5();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.pharmacode:
                        CyririoParameters.Instance.codeValues[32].Value = (wert.Value.ToString() == "true");
                        // The index is 1 when the flag is on and 0 when it is off. Only the
                        // Standard checkbox follows the flag; the coloured, vertical and reversed
                        // options are always cleared.
                        CyririoParameters.Instance.pharmacodeIndex.Value = (CyririoParameters.Instance.codeValues[32].Value == true) ? 1 : 0;

                        omniCheckBox_Pharmacode_Standard.Checked = CyririoParameters.Instance.codeValues[32].Value;
                        omniCheckBox_Pharmacode_Farbig.Checked = false;
                        omniCheckBox_Pharmacode_Vertikal.Checked = false;
                        omniCheckBox_Pharmacode_Umgekehrt.Checked = false;

                        sendPharmacode();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.postcode:
                        CyririoParameters.Instance.codeValues[34].Value = (wert.Value.ToString() == "true");
                        omniCheckBox_Post_Alle.Checked = CyririoParameters.Instance.codeValues[34].Value;
                        
                        // The handler is called directly after Checked is set, so it sees the new
                        // state. This case itself sends nothing.
                        this.omniCheckBox_Post_Alle_Click(this.omniCheckBox_Post_Alle, EventArgs.Empty);

                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.plessey:
                        // Writes flag 33 and reuses sendMsiPlessey, the same send method as the
                        // msi_plessey row.
                        CyririoParameters.Instance.codeValues[33].Value = (wert.Value.ToString() == "true");
                        sendMsiPlessey();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.rss:
                        CyririoParameters.Instance.codeValues[36].Value = (wert.Value.ToString() == "true");
                        // 31 is 1+2+4+8+16, so enabling sets five low bits at once. Disabling sets
                        // 0, though sendRss then sends its plain-0 form anyway.
                        CyririoParameters.Instance.rsscodeIndex.Value = (wert.Value.ToString() == "true") ? 31 : 0;

                        // All six RSS checkboxes follow the row value, matching the all-bits index
                        // set above.
                        omniCheckBox_RssAlle.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_RssErweitert.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_RssErweitertStapelcode.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_RssBegrenzt.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_Rss14Stapelcode.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_Rss14Verkuerzt.Checked = (wert.Value.ToString() == "true");

                        sendRss();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.telepen:
                        CyririoParameters.Instance.codeValues[25].Value = (wert.Value.ToString() == "true");
                        sendTelepen();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.trioptic:
                        CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value = (wert.Value.ToString() == "true");
                        // The index is 1 when enabled and 0 when disabled. Only the standard
                        // quiet-zone checkbox follows; the small and no-quiet-zone options are
                        // cleared. sendTrioptic then sends "(85)1" or "(85)0".
                        if (wert.Value.ToString() == "true")
                            CyririoParameters.Instance.triopticIndex.Value = 1;
                        else
                            CyririoParameters.Instance.triopticIndex.Value = 0;
                        omniCheckBox_TriopticStandardRuhezone.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_TriopticKleineRuhezone.Checked = false;
                        omniCheckBox_TriopticKeineRuhezone.Checked = false;

                        sendTrioptic();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                    case CodeSymbologies1D.upc:
                        // The four UPC flags are set together. The four checkboxes follow them,
                        // and all four send methods run, each sending its own 1 or 0.
                        CyririoParameters.Instance.codeValues[27].Value = (wert.Value.ToString() == "true");
                        CyririoParameters.Instance.codeValues[29].Value = (wert.Value.ToString() == "true");
                        CyririoParameters.Instance.codeValues[28].Value = (wert.Value.ToString() == "true");
                        CyririoParameters.Instance.codeValues[37].Value = (wert.Value.ToString() == "true");

                        omniCheckBox_Upc.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_UpcExtension.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_UpcShortMargin.Checked = (wert.Value.ToString() == "true");
                        omniCheckBox_UpcSupplemental.Checked = (wert.Value.ToString() == "true");

                        sendUpc();
                        sendUpcExtension();
                        sendUpcShortMargin();
                        sendUpcSupplemental();
                        dataGridView_Codes_CellClick(sender, e);
                        break;
                }
            }
        }

        /// <summary>
        /// A checkbox cell normally commits its value only when it loses focus. Committing while it
        /// is dirty makes each click reach the value-changed handler at once.
        /// </summary>
        void dataGridView_Codes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView_Codes.IsCurrentCellDirty)
            {
                // This fires the cell value changed handler
                dataGridView_Codes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion
    }
}
