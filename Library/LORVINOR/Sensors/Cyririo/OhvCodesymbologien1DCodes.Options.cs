/*
 * Drives the 1D code symbology subtab: clicking a row in dataGridView_Codes shows the group boxes
 * holding that code's extra settings, and clicking an option control writes the new setting into
 * the shared CyririoParameters singleton and calls the matching send method. Handlers turn control
 * states into either an index taken from the first checked radio button or a sum of bit values,
 * one per checked box. Some handlers also set column 1 of the grid to the string "true" or
 * "false", and the row click reads that same column to decide which boxes to show. Every option
 * handler sets bSetValues to true before touching the parameters and back to false as its last
 * step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Types;

namespace LORVINOR.Sensors.Cyririo
{
    public partial class OhvCodesymbologien1DCodes : Subtabs
    {
        #region DataGridView

        /// <summary>
        /// Runs in two phases: first it resets every settings box to a known state, then it shows
        /// only the boxes that belong to the clicked row's code. The reset runs even for header
        /// clicks, because the bounds checks come after it.
        /// </summary>
        private void dataGridView_Codes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //Hide all controls (initial event, because this is clearing up the whole enabled/disabled settings form the given code)
            this.omniGroupBox_CodeAusgeschaltet.Visible = true;
            // The reading optimisation box is only ever switched on here, never hidden, so for
            // OHV200, OHV2000 and OHV300 it keeps whatever visibility it already had.
            if ((TheSensor.Instance.Sensortype != "OHV200") && (TheSensor.Instance.Sensortype != "OHV2000") && (TheSensor.Instance.Sensortype != "OHV300"))
            {
                this.omniGroupBox_Leseoptimierung.Visible = true;
            }
            // Every code-specific box is hidden so that only the boxes picked by the switch below
            // remain. This also means an unhandled code ends up with just the 'code switched off'
            // box showing.
            this.omniGroupBox_KeineErweitertenEinstellungen.Visible = false;
            this.omniGroupBox_Code11.Visible = false;
            this.omniGroupBox_Code39.Visible = false;
            this.omniGroupBox_Code39Sonstige.Visible = false;
            this.omniGroupBox_Code39Trioptic.Visible = false;
            this.omniGroupBox_Code128.Visible = false;
            this.omniGroupBox_Hongkong.Visible = false;
            this.omniGroupBox_Interleaved2Of5.Visible = false;
            this.omniGroupBox_Interleaved2Of5Digits.Visible = false;
            this.omniGroupBox_Matrix2Of5.Visible = false;
            this.omniGroupBox_Nec2Of5.Visible = false;
            this.omniGroupBox_Pharmacode.Visible = false;
            this.omniGroupBox_Postcode.Visible = false;
            this.omniGroupBox_Rss.Visible = false;
            this.omniGroupBox_UPC.Visible = false;
            this.omniGroupBox_Trioptic.Visible = false;


            // Clicking a column header raises this event with RowIndex -1, so that index and any
            // index past the last row are rejected before _codeTypes and the grid are read.
            if (this.dataGridView_Codes.Rows.Count == 0) return;
            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridView_Codes.Rows.Count) return;

            //Make controls visible depending on the sensor settings
            CodeSymbologies1D codeType = _codeTypes[e.RowIndex];
            // _codeTypes is indexed by grid row, so its order must match the grid's row order.
            // Most cases check column 1 against the exact, case-sensitive string "true". If a code
            // is not enabled, they do nothing, and omniGroupBox_CodeAusgeschaltet stays visible
            // from the reset above. For example, a telepen row holding "false" shows only that
            // box, while "true" swaps it for the 'no extended settings' box.
            switch (codeType)
            {
                // A code with no case of its own leaves the state from the reset unchanged, so the
                // 'switched off' box stays visible even if the code is enabled.
                default:
                    break;

                // Codabar, Codablock F, Code 32, Code 93, Straight 2 of 5, MSI Plessey, Plessey
                // and Telepen have no settings of their own on this tab. When enabled, they all
                // show the shared 'no extended settings' box instead.
                case CodeSymbologies1D.codabar:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.codablock_f:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.code_11:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_Code11.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Code11.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.code_32:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                // Code 39 ignores column 1, because the Code39 box itself holds the Ausgeschaltet
                // radio button that switches the code on and off, so it must stay reachable while
                // the code is off. The Trioptic box is docked but left hidden.
                case CodeSymbologies1D.code_39:
                    this.omniGroupBox_Code39.Dock = System.Windows.Forms.DockStyle.Top;
                    this.omniGroupBox_Code39Sonstige.Dock = System.Windows.Forms.DockStyle.Top;
                    this.omniGroupBox_Code39Trioptic.Dock = System.Windows.Forms.DockStyle.Top;
                    this.omniGroupBox_Code39.Visible = true;
                    this.omniGroupBox_Code39Sonstige.Visible = true;
                    this.omniGroupBox_Code39Trioptic.Visible = false;
                    this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    break;

                case CodeSymbologies1D.code_93:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                // Code 128 also ignores column 1, because its Standard and ShortMargin checkboxes
                // are what set that column. The three sensor types named here get the 'no extended
                // settings' box instead of the Code 128 options.
                case CodeSymbologies1D.code_128:
                    if ((TheSensor.Instance.Sensortype == "OHV200") || (TheSensor.Instance.Sensortype == "OHV2000") || (TheSensor.Instance.Sensortype == "OHV300"))
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                    }
                    else
                    {
                        this.omniGroupBox_Code128.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Code128.Visible = true;
                    }
                    this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    break;

                case CodeSymbologies1D.hongkong_2_of_5:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_Hongkong.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Hongkong.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.straight_2_of_5:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                // Interleaved 2 of 5 is the only gated case that shows two boxes at once: one for
                // the digit options and one for the checksum options.
                case CodeSymbologies1D.interleaved_2_of_5:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_Interleaved2Of5Digits.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Interleaved2Of5Digits.Visible = true;
                        this.omniGroupBox_Interleaved2Of5.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Interleaved2Of5.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                // The gate on column 1 is checked first. The sensor type then only decides which
                // box replaces the 'switched off' box: OHV100 and OHV1000 get the generic box, and
                // every other type gets the Matrix 2 of 5 options.
                case CodeSymbologies1D.matrix_2_of_5:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        if ((TheSensor.Instance.Sensortype == "OHV100") || (TheSensor.Instance.Sensortype == "OHV1000"))
                        {
                            this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                            this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        }
                        else
                        {
                            this.omniGroupBox_Matrix2Of5.Dock = System.Windows.Forms.DockStyle.Top;
                            this.omniGroupBox_Matrix2Of5.Visible = true;
                        }
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.msi_plessey:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.nec_2_of_5:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_Nec2Of5.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Nec2Of5.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.pharmacode:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_Pharmacode.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Pharmacode.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.plessey:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                // Postcode, RSS and UPC show their boxes no matter what column 1 holds, just like
                // Code 39 and Code 128.
                case CodeSymbologies1D.postcode:
                    this.omniGroupBox_Postcode.Dock = System.Windows.Forms.DockStyle.Top;
                    this.omniGroupBox_Postcode.Visible = true;
                    this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    break;

                case CodeSymbologies1D.rss:
                    this.omniGroupBox_Rss.Dock = System.Windows.Forms.DockStyle.Top;
                    this.omniGroupBox_Rss.Visible = true;
                    this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    break;

                case CodeSymbologies1D.telepen:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_KeineErweitertenEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_KeineErweitertenEinstellungen.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.trioptic:
                    if (this.dataGridView_Codes[1, e.RowIndex].Value.ToString() == "true")
                    {
                        this.omniGroupBox_Trioptic.Dock = System.Windows.Forms.DockStyle.Top;
                        this.omniGroupBox_Trioptic.Visible = true;
                        this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    }
                    break;

                case CodeSymbologies1D.upc:
                    this.omniGroupBox_UPC.Dock = System.Windows.Forms.DockStyle.Top;
                    this.omniGroupBox_UPC.Visible = true;
                    this.omniGroupBox_CodeAusgeschaltet.Visible = false;
                    break;
            }

            // Docked at the top on every click, whichever case ran and whether or not the box is
            // currently visible.
            this.omniGroupBox_Leseoptimierung.Dock = System.Windows.Forms.DockStyle.Top;
        }
        #endregion

        #region Buttons - Leseoptimierung
        /// <summary>
        /// Rebuilds the whole optimisation value from both checkboxes, not just the one that was
        /// clicked, so the result is the same whichever box raised the event. Linear codes add 1
        /// and Interleaved adds 2, so both checked gives 3. The value is reset to 0 first so that
        /// bits from an earlier click cannot linger.
        /// </summary>
        private void omniCheckBox_DekodieroptimierungLineareCodes_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.barcodeOptimierung.Value = 0;
            if (this.omniCheckBox_DekodieroptimierungLineareCodes.Checked) { CyririoParameters.Instance.barcodeOptimierung.Value += 1; }
            if (this.omniCheckBox_DekodieroptimierungInterleaved.Checked) { CyririoParameters.Instance.barcodeOptimierung.Value += 2; }

            // Called only after both bits are summed, so the send sees the finished value.
            sendBarcodeOptimierung();
            this.bSetValues = false;
        }
        #endregion

        #region Buttons - Code 11
        /// <summary>
        /// Packs the Code 11 options into code11Index. The 2-digit checksum adds 1, the 1-digit
        /// checksum adds 2, and separating the checksum adds 4; for example, a 1-digit checksum
        /// with separation gives 6. If Code11Ein is false, the reset value 0 is what gets sent.
        /// </summary>
        private void omniRadioButton_Code11Checksumme2Digits_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.code11Index.Value = 0;

            //Check if control is visible -> This can happen, if sensor reads code11 and still exists in software. Checkbox is hidden, if code is disbled
            if (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code11Ein].Value == true)
            {
                if (this.omniRadioButton_Code11Checksumme2Digits.Checked) { CyririoParameters.Instance.code11Index.Value += 1; }
                if (this.omniRadioButton_Code11Checksumme1Digit.Checked) { CyririoParameters.Instance.code11Index.Value += 2; }
                if (this.omniCheckBox_Code11ChecksummeAbtrennen.Checked) { CyririoParameters.Instance.code11Index.Value += 4; }
            }

            sendCode11();
            this.bSetValues = false;
        }

        #endregion

        #region Buttons - Code 39
        /// <summary>
        /// The chosen checksum mode becomes code39Index 0, 1 or 2, taken from the first checked
        /// radio in that order. When Ausgeschaltet is the checked radio, none of these branches
        /// runs, so code39Index keeps its previous value and only the on/off flag changes.
        /// </summary>
        private void omniRadioButton_Code39ChecksummeDeaktivieren_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            //Code 39 is active, if one radiobox is checked. Code 39 is inactive, if Ausgeschaltet is checked.
            CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Ein_Aus].Value = !this.omniRadioButton_Code39Ausgeschaltet.Checked;
            if (this.omniRadioButton_Code39ChecksummeDeaktivieren.Checked) { CyririoParameters.Instance.code39Index.Value = 0; }
            else if (this.omniRadioButton_Code39ChecksummeAktivieren.Checked) { CyririoParameters.Instance.code39Index.Value = 1; }
            else if (this.omniRadioButton_Code39ChecksummeAktivierenAbtrennen.Checked) { CyririoParameters.Instance.code39Index.Value = 2; }

            // The send happens before the grid cell is updated, so the parameters already hold the
            // new on/off flag when the cell is recomputed.
            sendCode39();

            // The Code 39 row counts as off only when all four flags are false: on/off, Trioptic,
            // Extended and ShortMargin. For example, choosing Ausgeschaltet while Extended is
            // still checked leaves the row at "true". The same four-flag rule is repeated in each
            // Code 39 handler below so the row stays consistent whichever control was clicked.
            if ((CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Ein_Aus].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value == false)
                && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Extended].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39ShortMargin].Value == false))
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "false";
            }
            else
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "true";
            }

            this.bSetValues = false;
        }

        /// <summary>
        /// The Aus radio clears TriopticEin. Each of the other three radios sets it and stores its
        /// quiet-zone choice in code39TriopticIndex: 0 for standard, 1 for reduced, 2 for none.
        /// With Aus checked, the index keeps its old value.
        /// </summary>
        private void omniRadioButton_Code39TriopticAus_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            if (this.omniRadioButton_Code39TriopticAus.Checked) { CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value = false; }
            else if (this.omniRadioButton_Code39TriopticEinMitStandardRuhezone.Checked) { CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value = true; CyririoParameters.Instance.code39TriopticIndex.Value = 0; }
            else if (this.omniRadioButton_Code39TriopticEinVerkleinerteRuhezone.Checked) { CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value = true; CyririoParameters.Instance.code39TriopticIndex.Value = 1; }
            else if (this.omniRadioButton_Code39TriopticEinKeineRuhezone.Checked) { CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value = true; CyririoParameters.Instance.code39TriopticIndex.Value = 2; }

            //Check, if code 39 is inactive
            if ((CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Ein_Aus].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value == false)
                && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Extended].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39ShortMargin].Value == false))
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "false";
            }
            else
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "true";
            }

            this.bSetValues = false;
        }

        /// <summary>
        /// Copies the checkbox straight into the Code39Extended flag, sends it, and then reapplies
        /// the four-flag rule for the grid row.
        /// </summary>
        private void omniCheckBox_Code39Extended_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Extended].Value = this.omniCheckBox_Code39Extended.Checked;
            sendCode39ExtendedFullAscii();

            //Check, if code 39 is inactive
            if ((CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Ein_Aus].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value == false)
                && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Extended].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39ShortMargin].Value == false))
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "false";
            }
            else
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "true";
            }

            this.bSetValues = false;
        }

        /// <summary>
        /// Works the same way as the Extended handler, but for the ShortMargin flag and its own
        /// send call.
        /// </summary>
        private void omniCheckBox_Code39ShortMargin_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39ShortMargin].Value = this.omniCheckBox_Code39ShortMargin.Checked;
            sendCode39ShortMargin();

            //Check, if code 39 is inactive
            if ((CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Ein_Aus].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.TriopticEin].Value == false)
                && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39Extended].Value == false) && (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code39ShortMargin].Value == false))
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "false";
            }
            else
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_39)].Value = "true";
            }

            this.bSetValues = false;
        }

        #endregion

        #region Buttons - Code 128

        /// <summary>
        /// Stores the Standard checkbox in Code128StandardEin and sends it. The grid row is then
        /// "true" while either the Standard or the ShortMargin checkbox is checked, and "false"
        /// only when both are clear. The rule reads the checkboxes, not the stored parameters.
        /// </summary>
        private void omniCheckBox_Code128Standard_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code128StandardEin].Value = this.omniCheckBox_Code128Standard.Checked;

            sendCode128();

            if (this.omniCheckBox_Code128Standard.Checked) { this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_128)].Value = "true"; }
            else if (!this.omniCheckBox_Code128ShortMargin.Checked) { this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_128)].Value = "false"; }
            this.bSetValues = false;
        }

        /// <summary>
        /// Stores the ShortMargin checkbox in Code128ShortMarginEin and sends it before the grid
        /// row is updated.
        /// </summary>
        private void omniCheckBox_Code128ShortMargin_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Code128ShortMarginEin].Value = this.omniCheckBox_Code128ShortMargin.Checked;
            sendCode128ShortMargin();

            // This mirrors the rule in omniCheckBox_Code128Standard_Click, seen from the short-margin
            // side.
            if (this.omniCheckBox_Code128ShortMargin.Checked) { this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_128)].Value = "true"; }
            else if (!this.omniCheckBox_Code128Standard.Checked) { this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.code_128)].Value = "false"; }
            this.bSetValues = false;
        }
        #endregion

        #region Buttons - Hongkong 2 of 5
        /// <summary>
        /// Packs the Hongkong 2 of 5 options into hongkong2of5Index. Standard adds 1, 1 digit
        /// allowed adds 2, and 2 digits allowed adds 4. Any non-zero sum marks the row "true"; for
        /// example, only 2 digits checked gives 4, which is "true", and all boxes clear gives 0,
        /// which is "false". Here the grid is updated before the send, unlike in the Code 39
        /// handlers.
        /// </summary>
        private void omniCheckBox_Hongkong1DigitErlaubt_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.hongkong2of5Index.Value = 0;
            if (this.omniCheckBox_Hongkong2Of5Standard.Checked) { CyririoParameters.Instance.hongkong2of5Index.Value += 1; }
            if (this.omniCheckBox_Hongkong1DigitErlaubt.Checked) { CyririoParameters.Instance.hongkong2of5Index.Value += 2; }
            if (this.omniCheckBox_Hongkong2DigitsErlaubt.Checked) { CyririoParameters.Instance.hongkong2of5Index.Value += 4; }

            if (CyririoParameters.Instance.hongkong2of5Index.Value != 0)
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.hongkong_2_of_5)].Value = "true";
            }
            else
            {
                this.dataGridView_Codes[1, getArrayIndex(CodeSymbologies1D.hongkong_2_of_5)].Value = "false";
            }
            sendHongkong2Of5();

            this.bSetValues = false;
        }
        #endregion

        #region Buttons - Interleaved 2 of 5
        /// <summary>
        /// Maps the checksum radios to interleaved2of5Index 0, 1 or 2, taken from the first checked
        /// radio in that order. If none is checked, the old value is kept and sent again. The grid
        /// row is not touched here.
        /// </summary>
        private void omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            if (this.omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren.Checked) { CyririoParameters.Instance.interleaved2of5Index.Value = 0; }
            else if (this.omniRadioButton_Interleaved2Of5ChecksummeAktivieren.Checked) { CyririoParameters.Instance.interleaved2of5Index.Value = 1; }
            else if (this.omniRadioButton_Interleaved2Of5ChecksummeAktivierenUndAbtrennen.Checked) { CyririoParameters.Instance.interleaved2of5Index.Value = 2; }
            sendInterleaved2Of5();

            this.bSetValues = false;
        }

        /// <summary>
        /// The digit-length radios map to interleaved2of5Digits 0 to 3, in the order standard, 2
        /// and 4 digits off, 2 digits on, 4 digits on. This is a separate parameter with its own
        /// send call, apart from the checksum index.
        /// </summary>
        private void omniRadioButton_Interleaved2Of5Standard_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            if (this.omniRadioButton_Interleaved2Of5Standard.Checked) { CyririoParameters.Instance.interleaved2of5Digits.Value = 0; }
            else if (this.omniRadioButton_Interleaved2Of52Und4DigitsAus.Checked) { CyririoParameters.Instance.interleaved2of5Digits.Value = 1; }
            else if (this.omniRadioButton_Interleaved2Of52DigitsEin.Checked) { CyririoParameters.Instance.interleaved2of5Digits.Value = 2; }
            else if (this.omniRadioButton_Interleaved2Of54DigitsEin.Checked) { CyririoParameters.Instance.interleaved2of5Digits.Value = 3; }

            sendInterleaved2Of5Digits();

            this.bSetValues = false;
        }
        #endregion

        #region Buttons - Matrix 2 of 5
        /// <summary>
        /// The first checked radio in the listed order picks matrix2of5Index from 0 to 5. Several
        /// of these options share one index rather than separate flags, so only one of them can be
        /// stored at a time.
        /// </summary>
        private void omniRadioButton_Matrix2Of5Standard_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            if (this.omniRadioButton_Matrix2Of5Standard.Checked) { CyririoParameters.Instance.matrix2of5Index.Value = 0; }
            else if (this.omniRadioButton_Matrix2Of5MitChecksumme.Checked) { CyririoParameters.Instance.matrix2of5Index.Value = 1; }
            else if (this.omniRadioButton_Matrix2Of5ChecksummeGetrennt.Checked) { CyririoParameters.Instance.matrix2of5Index.Value = 2; }
            else if (this.omniRadioButton_Matrix2Of51Digit.Checked) { CyririoParameters.Instance.matrix2of5Index.Value = 3; }
            else if (this.omniRadioButton_Matrix2Of52Digits.Checked) { CyririoParameters.Instance.matrix2of5Index.Value = 4; }
            else if (this.omniRadioButton_Matrix2Of51Und2Digits.Checked) { CyririoParameters.Instance.matrix2of5Index.Value = 5; }

            sendMatrix2Of5();

            this.bSetValues = false;
        }
        #endregion

        #region Buttons - NEC 2 of 5
        /// <summary>
        /// Packs the NEC 2 of 5 options into nec2of5Index as bit values. The three checksum radios
        /// add 1, 2 or 4, and the 1-digit and 2-digit checkboxes add 8 and 16. For example,
        /// checksum on with 1 digit allowed gives 2 + 8 = 10.
        /// </summary>
        private void omniRadioButton_Nec2of5ChecksummeDeaktivieren_Click(object sender, EventArgs e)
        {
            //Check if control is visible -> This can happen, if sensor reads nec2of5 and still exists in software. Checkbox is hidden, if code is disbled
            this.bSetValues = true;
            CyririoParameters.Instance.nec2of5Index.Value = 0;
            // When Nec2Of5Ein is false, the packing is skipped and 0 is sent.
            if (CyririoParameters.Instance.codeValues[(int)INDEX_ARRAY_HOST_ACK_03.Nec2Of5Ein].Value == true)
            {
                if (this.omniRadioButton_Nec2of5ChecksummeDeaktivieren.Checked) { CyririoParameters.Instance.nec2of5Index.Value += 1; }
                if (this.omniRadioButton_Nec2of5ChecksummeAktivieren.Checked) { CyririoParameters.Instance.nec2of5Index.Value += 2; }
                if (this.omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen.Checked) { CyririoParameters.Instance.nec2of5Index.Value += 4; }
                if (this.omniCheckBox_Nec2of51DigitErlaubt.Checked) { CyririoParameters.Instance.nec2of5Index.Value += 8; }
                if (this.omniCheckBox_Nec2of52DigitsErlaubt.Checked) { CyririoParameters.Instance.nec2of5Index.Value += 16; }
            }
            sendNec2Of5();

            this.bSetValues = false;
        }
        #endregion

        #region Buttons - Pharmacode
        /// <summary>
        /// Packs the four Pharmacode checkboxes into pharmacodeIndex: Standard adds 1, Farbig adds
        /// 2, Vertikal adds 4, and Umgekehrt adds 8. For example, Standard plus Vertikal gives 5.
        /// All four boxes are read on every click, and the grid row is not updated here.
        /// </summary>
        private void omniCheckBox_Pharmacode_Standard_Click(object sender, EventArgs e)
        {
            this.bSetValues = true;
            CyririoParameters.Instance.pharmacodeIndex.Value = 0;
            if (this.omniCheckBox_Pharmacode_Standard.Checked) { CyririoParameters.Instance.pharmacodeIndex.Value += 1; }
            if (this.omniCheckBox_Pharmacode_Farbig.Checked) { CyririoParameters.Instance.pharmacodeIndex.Value += 2; }
            if (this.omniCheckBox_Pharmacode_Vertikal.Checked) { CyririoParameters.Instance.pharmacodeIndex.Value += 4; }
            if (this.omniCheckBox_Pharmacode_Umgekehrt.Checked) { CyririoParameters.Instance.pharmacodeIndex.Value += 8; }
            sendPharmacode();

            this.bSetValues = false;
        }
        #endregion
    }
}
