/*
 * Shows the 1D barcode symbologies in a grid and holds group boxes of option controls for
 * individual codes. At construction, FillTable picks the list of code types from the sensor's
 * firmware value. It then adds one grid row per type, writes each row's text in the current
 * language, and sizes the rows and the first layout column from the screen DPI. The _codeTypes
 * array is the shared state: the grid rows and the language handler both index into it, so its
 * order fixes what each row means. The control listens for language changes while it lives and
 * stops listening when it is disposed.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Types;

namespace LORVINOR.Sensors.Cyririo {
  public partial class OhvCodesymbologien1DCodes : Subtabs {
    #region Felder
    private bool bSetValues;

    /// <summary>
    /// This must be sorted like the codes in the SDM file
    /// </summary>
        private CodeSymbologies1D[] _codeTypes;

    private IContainer components;
    private DataGridView dataGridView_Codes;
    private OmniGroupBox omniGroupBox_KeineErweitertenEinstellungen;
    private OmniLabel omniLabel_KeineErweitertenEinstellungen;
    private OmniGroupBox omniGroupBox_Code39;
    private OmniGroupBox omniGroupBox_Code39Trioptic;
    private OmniRadioButton omniRadioButton_Code39TriopticEinKeineRuhezone;
    private OmniRadioButton omniRadioButton_Code39TriopticEinVerkleinerteRuhezone;
    private OmniRadioButton omniRadioButton_Code39TriopticAus;
    private OmniRadioButton omniRadioButton_Code39TriopticEinMitStandardRuhezone;
    private OmniGroupBox omniGroupBox_Code39Sonstige;
    private OmniCheckBox omniCheckBox_Code39ShortMargin;
    private OmniCheckBox omniCheckBox_Code39Extended;
    private OmniGroupBox omniGroupBox_Code128;
    private OmniCheckBox omniCheckBox_Code128Standard;
    private OmniCheckBox omniCheckBox_Code128ShortMargin;
    private OmniGroupBox omniGroupBox_Interleaved2Of5Digits;
    private OmniRadioButton omniRadioButton_Interleaved2Of52Und4DigitsAus;
    private OmniRadioButton omniRadioButton_Interleaved2Of52DigitsEin;
    private OmniRadioButton omniRadioButton_Interleaved2Of5Standard;
    private OmniRadioButton omniRadioButton_Interleaved2Of54DigitsEin;
    private OmniGroupBox omniGroupBox_Pharmacode;
    private OmniGroupBox omniGroupBox_Postcode;
    private OmniGroupBox omniGroupBox_Rss;
    private OmniCheckBox omniCheckBox_Rss14Stapelcode;
    private OmniCheckBox omniCheckBox_Rss14Verkuerzt;
    private OmniCheckBox omniCheckBox_RssBegrenzt;
    private OmniCheckBox omniCheckBox_RssErweitertStapelcode;
    private OmniCheckBox omniCheckBox_RssErweitert;
    private OmniCheckBox omniCheckBox_RssAlle;
    private OmniGroupBox omniGroupBox_UPC;
    private OmniCheckBox omniCheckBox_UpcSupplemental;
    private OmniCheckBox omniCheckBox_UpcExtension;
    private OmniCheckBox omniCheckBox_UpcShortMargin;
    private OmniCheckBox omniCheckBox_Upc;
    private OmniGroupBox omniGroupBox_CodeAusgeschaltet;
    private OmniLabel omniLabel_CodeAusgeschaltet;
    private OmniGroupBox omniGroupBox_Matrix2Of5;
    private OmniRadioButton omniRadioButton_Matrix2Of51Und2Digits;
    private OmniRadioButton omniRadioButton_Matrix2Of5MitChecksumme;
    private OmniRadioButton omniRadioButton_Matrix2Of52Digits;
    private OmniRadioButton omniRadioButton_Matrix2Of5Standard;
    private OmniRadioButton omniRadioButton_Matrix2Of5ChecksummeGetrennt;
    private OmniRadioButton omniRadioButton_Matrix2Of51Digit;
    private OmniGroupBox omniGroupBox_Nec2Of5;
    private OmniGroupBox omniGroupBox_Code11;
    private OmniGroupBox omniGroupBox_Leseoptimierung;
    private OmniCheckBox omniCheckBox_InfrarotHeller;
    private FlowLayoutPanel flowLayoutPanel1;
    private FlowLayoutPanel flowLayoutPanel2;
    private FlowLayoutPanel flowLayoutPanel3;
    private FlowLayoutPanel flowLayoutPanel4;
    private FlowLayoutPanel flowLayoutPanel5;
    private FlowLayoutPanel flowLayoutPanel7;
    private FlowLayoutPanel flowLayoutPanel8;
    private FlowLayoutPanel flowLayoutPanel6;
    private FlowLayoutPanel flowLayoutPanel9;
    private FlowLayoutPanel flowLayoutPanel10;
    private FlowLayoutPanel flowLayoutPanel11;
    private FlowLayoutPanel flowLayoutPanel12;
    private FlowLayoutPanel flowLayoutPanel13;
    private FlowLayoutPanel flowLayoutPanel14;
    private FlowLayoutPanel flowLayoutPanel15;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel1;
    private OmniCheckBox omniCheckBox_DekodieroptimierungLineareCodes;
    private OmniCheckBox omniCheckBox_DekodieroptimierungInterleaved;
    private OmniGroupBox omniGroupBox_Hongkong;
    private FlowLayoutPanel flowLayoutPanel16;
    private OmniCheckBox omniCheckBox_Hongkong1DigitErlaubt;
    private OmniCheckBox omniCheckBox_Hongkong2DigitsErlaubt;
    private OmniCheckBox omniCheckBox_Hongkong2Of5Standard;
    private OmniGroupBox omniGroupBox_Trioptic;
    private FlowLayoutPanel flowLayoutPanel17;
    private OmniCheckBox omniCheckBox_TriopticStandardRuhezone;
    private OmniCheckBox omniCheckBox_TriopticKleineRuhezone;
    private OmniCheckBox omniCheckBox_TriopticKeineRuhezone;
    private OmniCheckBox omniCheckBox_Code11ChecksummeAbtrennen;
    private DataGridViewImageColumn Column_Image;
    private DataGridViewCheckBoxColumn Column_Check;
    private DataGridViewTextBoxColumn Column_Text;
    #endregion

    private OmniCheckBox omniCheckBox_Nec2of51DigitErlaubt;
    private OmniCheckBox omniCheckBox_Nec2of52DigitsErlaubt;
    private OmniCheckBox omniCheckBox_Post_Alle;
    private OmniCheckBox omniCheckBox_Post_Postnet;
    private OmniCheckBox omniCheckBox_Post_Planet;
    private OmniCheckBox omniCheckBox_Post_IntelligentMail;
    private OmniCheckBox omniCheckBox_Post_AustraliaPost;
    private OmniCheckBox omniCheckBox_Post_DutchPost;
    private OmniCheckBox omniCheckBox_Post_JapanPost;
    private OmniCheckBox omniCheckBox_Post_RoyalMail;
    private OmniCheckBox omniCheckBox_Post_IdTags;
    private OmniCheckBox omniCheckBox_Pharmacode_Standard;
    private OmniCheckBox omniCheckBox_Pharmacode_Farbig;
    private OmniCheckBox omniCheckBox_Pharmacode_Vertikal;
    private OmniCheckBox omniCheckBox_Pharmacode_Umgekehrt;
    private OmniRadioButton omniRadioButton_Code39ChecksummeDeaktivieren;
    private OmniRadioButton omniRadioButton_Code39ChecksummeAktivieren;
    private OmniRadioButton omniRadioButton_Code39ChecksummeAktivierenAbtrennen;
    private OmniRadioButton omniRadioButton_Code39Ausgeschaltet;
    private OmniRadioButton omniRadioButton_Nec2of5ChecksummeDeaktivieren;
    private OmniRadioButton omniRadioButton_Nec2of5ChecksummeAktivieren;
    private OmniRadioButton omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen;
    private OmniRadioButton omniRadioButton_Code11Checksumme2Digits;
    private OmniRadioButton omniRadioButton_Code11Checksumme1Digit;
    private OmniGroupBox omniGroupBox_Interleaved2Of5;
    private FlowLayoutPanel flowLayoutPanel18;
    private OmniRadioButton omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren;
    private OmniRadioButton omniRadioButton_Interleaved2Of5ChecksummeAktivieren;
    private OmniRadioButton omniRadioButton_Interleaved2Of5ChecksummeAktivierenUndAbtrennen;

    #region Konstruktoren
        /// <summary>
        /// InitializeComponent must run first because FillTable reads and changes the controls it
        /// creates. The firmware check inside FillTable runs only here, so a firmware value that
        /// changes later does not alter the list of a control that already exists.
        /// </summary>
        public OhvCodesymbologien1DCodes() {
            this.InitializeComponent();
        // Docking to Fill makes the table layout take up the whole control before the rows and
        // column widths below are set.
        tableLayoutPanel1.Dock = DockStyle.Fill;
            FillTable();
    }
    #endregion

    #region private methods
    /// <summary>
        /// Fills the barcode type table with the codes supported by the current firmware
    /// </summary>
        void FillTable() {
            // Firmware values below 456 get the 8-entry list, and 456 and above get the 18-entry
            // list. Both lists start with none, so grid row 0 holds that entry in either case.
            if (TheSensor.Instance.CurrentFirmware < 456) {
                // códigos sin el postcode ni code 32 es el antiguo firmware para ret_scan_opt
                _codeTypes = new CodeSymbologies1D[]{
                    CodeSymbologies1D.none,
                    CodeSymbologies1D.code_39,
                    CodeSymbologies1D.code_93,
                    CodeSymbologies1D.code_128,
                    CodeSymbologies1D.rss,
                    CodeSymbologies1D.interleaved_2_of_5,
                    CodeSymbologies1D.matrix_2_of_5,
                    CodeSymbologies1D.upc
                };
            }
            else {
                // Grid rows follow this order one to one, so inserting an entry shifts the meaning
                // of every later row. Any change must keep the order noted on _codeTypes.
                _codeTypes = new CodeSymbologies1D[]{
                  CodeSymbologies1D.none,
                  CodeSymbologies1D.code_11,
                  CodeSymbologies1D.code_32,
                  CodeSymbologies1D.code_39,
                  CodeSymbologies1D.code_93,
                  CodeSymbologies1D.code_128,
                  CodeSymbologies1D.rss,
                  CodeSymbologies1D.interleaved_2_of_5,
                  CodeSymbologies1D.matrix_2_of_5,
                  CodeSymbologies1D.msi_plessey,
                  CodeSymbologies1D.nec_2_of_5,
                  CodeSymbologies1D.pharmacode,
                  CodeSymbologies1D.plessey,
                  CodeSymbologies1D.postcode,
                  CodeSymbologies1D.straight_2_of_5,
                  CodeSymbologies1D.telepen,
                  CodeSymbologies1D.trioptic,
                  CodeSymbologies1D.upc
                };
            }
            // The top padding equals the caption height of one group box, and the same value is
            // used for every panel here. Each panel's contents therefore start below a caption
            // rather than under it, provided all the group boxes share that caption height. The
            // left inset is 4 pixels.
            flowLayoutPanel1.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel2.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel3.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel4.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel4.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel6.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel7.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel8.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel9.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel10.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel11.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel12.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel13.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel14.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            flowLayoutPanel15.Padding = new Padding(4, omniGroupBox_KeineErweitertenEinstellungen.CaptionHeight, 0, 0);
            // This checkbox is hidden every time, whatever the firmware value.
            omniCheckBox_InfrarotHeller.Visible = false;

      // Grid line and background colours come from the shared DefaultColors palette instead of the
      // DataGridView defaults.
      dataGridView_Codes.GridColor = DefaultColors.pfDarkGray;
      dataGridView_Codes.BackgroundColor = DefaultColors.pfLightGray;

      // The handler is subscribed here and removed in OhvCodesymbologien1DCodes_Disposed. A newly
      // created delegate with the same target and method compares equal, so the removal there
      // cancels this subscription.
      Language.languageChangedEvent += new LanguageChangedEventHandler(Language_languageChangedEvent);
            // Hooking Disposed pairs the language subscription with the control's lifetime.
            // Without it, language changes would keep writing into the grid of a disposed control.
            Disposed += OhvCodesymbologien1DCodes_Disposed;
      // Adds exactly one row per code type, so row i lines up with _codeTypes[i]; the
      // language handler and any reader of the rows rely on this index match.
      dataGridView_Codes.Rows.Add(_codeTypes.Length);
      // setValues is called after the rows exist and before their texts are written.
      setValues();
      // The handler is called directly with newly created args to apply the current language once;
      // it never reads its argument. This call must come after Rows.Add, because the handler
      // writes into Rows[i] for every index of _codeTypes.
      Language_languageChangedEvent(new LanguageChangedEventArgs());

      // Fillheight of the dataGridView
      using (var g = CreateGraphics()) {
        // All rows get one shared height: a pixel budget of 315 (375 at other DPI values) divided
        // by the code count, with the count capped at 16. With old firmware, 315/8 gives 39 under
        // integer division. With new firmware, min(18,16)=16 and 315/16 gives 19, so the 18 rows
        // take 342 pixels and the last ones extend past the 315-pixel budget.
        foreach (DataGridViewRow row in dataGridView_Codes.Rows) {
          // Only a DpiX of exactly 96 counts as standard. Any other value, lower ones included,
          // takes the taller branch: 375/16 gives 23 for the new list and 375/8 gives 46 for the
          // old one.
          if (g.DpiX == 96) { //Handle standard resolution
            row.Height = (315 / Math.Min(_codeTypes.Length, 16)); 
          } else { //For high resolution screens we make the rows a bit higher
            row.Height = (375 / Math.Min(_codeTypes.Length, 16));
          }
        }
        // A second DPI check, this time for the first layout column's width rather than the row
        // heights.
        if (g.DpiX == 96) { //Handle standard resolution
          // The first column of tableLayoutPanel1 is set to 240 at 96 DPI and narrowed to 220 at
          // any other DPI. This assumes ColumnStyles holds at least one style; the index would
          // throw otherwise.
          tableLayoutPanel1.ColumnStyles[0].Width = 240;
        }
        else {
          tableLayoutPanel1.ColumnStyles[0].Width = 220;
        }
      }
    }
    #endregion

    /// <summary>
    /// Removes the language handler added in FillTable, so a language change after disposal no
    /// longer reaches this control or its grid.
    /// </summary>
    private void OhvCodesymbologien1DCodes_Disposed(object sender, EventArgs e) {
      Language.languageChangedEvent -= new LanguageChangedEventHandler(Language_languageChangedEvent);
    }

    /// <summary>
    /// The table uses the names as listed in the SDM-file; now the currently selected language is used
    /// </summary>
    private void Language_languageChangedEvent(LanguageChangedEventArgs lcea) {
      // Iterates over _codeTypes, not the grid rows, so it must not be raised before
      // FillTable has set the array.
      for (int i = 0; i < _codeTypes.Length; i++) {
        // Column 2 holds the text; the translation key is the enum member name, e.g. code_39, not
        // the name shown in the SDM file. If _codeTypes grows without adding rows, Rows[i]
        // throws.
        dataGridView_Codes.Rows[i].Cells[2].Value = Language.getTranslation(_codeTypes[i].ToString());
      }
    }
  }
}
