using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Sensors.Cyririo
{
    public partial class OhvCodesymbologien1DCodes
    {
        /// <summary>
        /// Aufbau der Registerkarte: links die Tabelle der Codearten (Bild, ein/aus, Name), rechts
        /// die Optionen der gewählten Codeart, je eine Gruppe mit ihren Elementen untereinander.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dataGridView_Codes = new DataGridView();
            this.Column_Image = new DataGridViewImageColumn();
            this.Column_Check = new DataGridViewCheckBoxColumn();
            this.Column_Text = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Codes)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            // Each group box holds one flow panel, the options top down; the groups dock to the top
            // of panel1 and CellClick shows the ones of the chosen code.
            Func<string, string, OmniGroupBox> group = (name, key) => new OmniGroupBox { Name = name, DefaultText = key, Dock = DockStyle.Top, AutoSize = true, Visible = false };
            Func<string, FlowLayoutPanel> flow = name => new FlowLayoutPanel { Name = name, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Dock = DockStyle.Top };
            Func<string, string, EventHandler, OmniCheckBox> check = (name, key, click) =>
            {
                OmniCheckBox c = new OmniCheckBox { Name = name, DefaultText = key, AutoSize = true };
                if (click != null) c.Click += click;
                return c;
            };
            Func<string, string, EventHandler, OmniRadioButton> radio = (name, key, click) =>
            {
                OmniRadioButton r = new OmniRadioButton { Name = name, DefaultText = key, AutoSize = true };
                r.Click += click;
                return r;
            };

            this.omniGroupBox_KeineErweitertenEinstellungen = group("omniGroupBox_KeineErweitertenEinstellungen", "erweiterte_einstellungen");
            this.flowLayoutPanel1 = flow("flowLayoutPanel1");
            this.omniLabel_KeineErweitertenEinstellungen = new OmniLabel { Name = "omniLabel_KeineErweitertenEinstellungen", DefaultText = "keine_erweiterten_einstellungen", AutoSize = true };
            this.flowLayoutPanel1.Controls.Add(this.omniLabel_KeineErweitertenEinstellungen);

            this.omniGroupBox_Code39 = group("omniGroupBox_Code39", "code_39");
            this.flowLayoutPanel2 = flow("flowLayoutPanel2");
            this.omniRadioButton_Code39ChecksummeDeaktivieren = radio("omniRadioButton_Code39ChecksummeDeaktivieren", "checksumme_deaktivieren", this.omniRadioButton_Code39ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Code39ChecksummeAktivieren = radio("omniRadioButton_Code39ChecksummeAktivieren", "checksumme_aktivieren", this.omniRadioButton_Code39ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Code39ChecksummeAktivierenAbtrennen = radio("omniRadioButton_Code39ChecksummeAktivierenAbtrennen", "checksumme_aktivieren_und_abtrennen", this.omniRadioButton_Code39ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Code39Ausgeschaltet = radio("omniRadioButton_Code39Ausgeschaltet", "ausgeschaltet", this.omniRadioButton_Code39ChecksummeDeaktivieren_Click);
            this.flowLayoutPanel2.Controls.AddRange(new Control[] { this.omniRadioButton_Code39ChecksummeDeaktivieren, this.omniRadioButton_Code39ChecksummeAktivieren, this.omniRadioButton_Code39ChecksummeAktivierenAbtrennen, this.omniRadioButton_Code39Ausgeschaltet });

            this.omniGroupBox_Code39Trioptic = group("omniGroupBox_Code39Trioptic", "trioptic");
            this.flowLayoutPanel3 = flow("flowLayoutPanel3");
            this.omniRadioButton_Code39TriopticAus = radio("omniRadioButton_Code39TriopticAus", "ausgeschaltet", this.omniRadioButton_Code39TriopticAus_Click);
            this.omniRadioButton_Code39TriopticEinMitStandardRuhezone = radio("omniRadioButton_Code39TriopticEinMitStandardRuhezone", "standard_ruhezone", this.omniRadioButton_Code39TriopticAus_Click);
            this.omniRadioButton_Code39TriopticEinVerkleinerteRuhezone = radio("omniRadioButton_Code39TriopticEinVerkleinerteRuhezone", "verkleinerte_ruhezone", this.omniRadioButton_Code39TriopticAus_Click);
            this.omniRadioButton_Code39TriopticEinKeineRuhezone = radio("omniRadioButton_Code39TriopticEinKeineRuhezone", "keine_ruhezone", this.omniRadioButton_Code39TriopticAus_Click);
            this.flowLayoutPanel3.Controls.AddRange(new Control[] { this.omniRadioButton_Code39TriopticAus, this.omniRadioButton_Code39TriopticEinMitStandardRuhezone, this.omniRadioButton_Code39TriopticEinVerkleinerteRuhezone, this.omniRadioButton_Code39TriopticEinKeineRuhezone });

            this.omniGroupBox_Code39Sonstige = group("omniGroupBox_Code39Sonstige", "sonstige_einstellungen");
            this.flowLayoutPanel4 = flow("flowLayoutPanel4");
            this.omniCheckBox_Code39Extended = check("omniCheckBox_Code39Extended", "code_39_extended_full_ascii", this.omniCheckBox_Code39Extended_Click);
            this.omniCheckBox_Code39ShortMargin = check("omniCheckBox_Code39ShortMargin", "code_39_short_margin", this.omniCheckBox_Code39ShortMargin_Click);
            this.flowLayoutPanel4.Controls.AddRange(new Control[] { this.omniCheckBox_Code39Extended, this.omniCheckBox_Code39ShortMargin });

            this.omniGroupBox_Code128 = group("omniGroupBox_Code128", "code_128");
            this.flowLayoutPanel5 = flow("flowLayoutPanel5");
            this.omniCheckBox_Code128Standard = check("omniCheckBox_Code128Standard", "code_128", this.omniCheckBox_Code128Standard_Click);
            this.omniCheckBox_Code128ShortMargin = check("omniCheckBox_Code128ShortMargin", "code_128_short_margin", this.omniCheckBox_Code128ShortMargin_Click);
            this.flowLayoutPanel5.Controls.AddRange(new Control[] { this.omniCheckBox_Code128Standard, this.omniCheckBox_Code128ShortMargin });

            this.omniGroupBox_Interleaved2Of5Digits = group("omniGroupBox_Interleaved2Of5Digits", "interleaved_2_of_5");
            this.flowLayoutPanel6 = flow("flowLayoutPanel6");
            this.omniRadioButton_Interleaved2Of5Standard = radio("omniRadioButton_Interleaved2Of5Standard", "standard", this.omniRadioButton_Interleaved2Of5Standard_Click);
            this.omniRadioButton_Interleaved2Of52Und4DigitsAus = radio("omniRadioButton_Interleaved2Of52Und4DigitsAus", "2_und_4_digits_aus", this.omniRadioButton_Interleaved2Of5Standard_Click);
            this.omniRadioButton_Interleaved2Of52DigitsEin = radio("omniRadioButton_Interleaved2Of52DigitsEin", "2_digits_ein", this.omniRadioButton_Interleaved2Of5Standard_Click);
            this.omniRadioButton_Interleaved2Of54DigitsEin = radio("omniRadioButton_Interleaved2Of54DigitsEin", "4_digits_ein", this.omniRadioButton_Interleaved2Of5Standard_Click);
            this.flowLayoutPanel6.Controls.AddRange(new Control[] { this.omniRadioButton_Interleaved2Of5Standard, this.omniRadioButton_Interleaved2Of52Und4DigitsAus, this.omniRadioButton_Interleaved2Of52DigitsEin, this.omniRadioButton_Interleaved2Of54DigitsEin });

            this.omniGroupBox_Pharmacode = group("omniGroupBox_Pharmacode", "pharmacode");
            this.flowLayoutPanel7 = flow("flowLayoutPanel7");
            this.omniCheckBox_Pharmacode_Standard = check("omniCheckBox_Pharmacode_Standard", "standard", this.omniCheckBox_Pharmacode_Standard_Click);
            this.omniCheckBox_Pharmacode_Farbig = check("omniCheckBox_Pharmacode_Farbig", "farbig", this.omniCheckBox_Pharmacode_Standard_Click);
            this.omniCheckBox_Pharmacode_Vertikal = check("omniCheckBox_Pharmacode_Vertikal", "vertikal", this.omniCheckBox_Pharmacode_Standard_Click);
            this.omniCheckBox_Pharmacode_Umgekehrt = check("omniCheckBox_Pharmacode_Umgekehrt", "umgekehrt", this.omniCheckBox_Pharmacode_Standard_Click);
            this.flowLayoutPanel7.Controls.AddRange(new Control[] { this.omniCheckBox_Pharmacode_Standard, this.omniCheckBox_Pharmacode_Farbig, this.omniCheckBox_Pharmacode_Vertikal, this.omniCheckBox_Pharmacode_Umgekehrt });

            this.omniGroupBox_Postcode = group("omniGroupBox_Postcode", "postcode");
            this.flowLayoutPanel8 = flow("flowLayoutPanel8");
            this.omniCheckBox_Post_Alle = check("omniCheckBox_Post_Alle", "alle", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_Postnet = check("omniCheckBox_Post_Postnet", "postnet", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_Planet = check("omniCheckBox_Post_Planet", "planet", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_IntelligentMail = check("omniCheckBox_Post_IntelligentMail", "intelligent_mail", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_AustraliaPost = check("omniCheckBox_Post_AustraliaPost", "australia_post", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_DutchPost = check("omniCheckBox_Post_DutchPost", "dutch_post", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_JapanPost = check("omniCheckBox_Post_JapanPost", "japan_post", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_RoyalMail = check("omniCheckBox_Post_RoyalMail", "royal_mail", this.omniCheckBox_Post_Alle_Click);
            this.omniCheckBox_Post_IdTags = check("omniCheckBox_Post_IdTags", "id_tags", this.omniCheckBox_Post_Alle_Click);
            this.flowLayoutPanel8.Controls.AddRange(new Control[] { this.omniCheckBox_Post_Alle, this.omniCheckBox_Post_Postnet, this.omniCheckBox_Post_Planet, this.omniCheckBox_Post_IntelligentMail, this.omniCheckBox_Post_AustraliaPost, this.omniCheckBox_Post_DutchPost, this.omniCheckBox_Post_JapanPost, this.omniCheckBox_Post_RoyalMail, this.omniCheckBox_Post_IdTags });

            this.omniGroupBox_Rss = group("omniGroupBox_Rss", "rss");
            this.flowLayoutPanel9 = flow("flowLayoutPanel9");
            this.omniCheckBox_RssAlle = check("omniCheckBox_RssAlle", "alle", this.omniCheckBox_RssAlle_Click);
            this.omniCheckBox_RssErweitert = check("omniCheckBox_RssErweitert", "rss_erweitert", this.omniCheckBox_RssAlle_Click);
            this.omniCheckBox_RssErweitertStapelcode = check("omniCheckBox_RssErweitertStapelcode", "rss_erweitert_stapelcode", this.omniCheckBox_RssAlle_Click);
            this.omniCheckBox_RssBegrenzt = check("omniCheckBox_RssBegrenzt", "rss_begrenzt", this.omniCheckBox_RssAlle_Click);
            this.omniCheckBox_Rss14Stapelcode = check("omniCheckBox_Rss14Stapelcode", "rss_14_stapelcode", this.omniCheckBox_RssAlle_Click);
            this.omniCheckBox_Rss14Verkuerzt = check("omniCheckBox_Rss14Verkuerzt", "rss_14_verkuerzt", this.omniCheckBox_RssAlle_Click);
            this.flowLayoutPanel9.Controls.AddRange(new Control[] { this.omniCheckBox_RssAlle, this.omniCheckBox_RssErweitert, this.omniCheckBox_RssErweitertStapelcode, this.omniCheckBox_RssBegrenzt, this.omniCheckBox_Rss14Stapelcode, this.omniCheckBox_Rss14Verkuerzt });

            this.omniGroupBox_UPC = group("omniGroupBox_UPC", "upc");
            this.flowLayoutPanel10 = flow("flowLayoutPanel10");
            this.omniCheckBox_Upc = check("omniCheckBox_Upc", "upc", this.omniCheckBox_Upc_Click);
            this.omniCheckBox_UpcExtension = check("omniCheckBox_UpcExtension", "upc_extension", this.omniCheckBox_Upc_Click);
            this.omniCheckBox_UpcShortMargin = check("omniCheckBox_UpcShortMargin", "upc_short_margin", this.omniCheckBox_Upc_Click);
            this.omniCheckBox_UpcSupplemental = check("omniCheckBox_UpcSupplemental", "upc_supplemental", this.omniCheckBox_Upc_Click);
            this.flowLayoutPanel10.Controls.AddRange(new Control[] { this.omniCheckBox_Upc, this.omniCheckBox_UpcExtension, this.omniCheckBox_UpcShortMargin, this.omniCheckBox_UpcSupplemental });

            this.omniGroupBox_CodeAusgeschaltet = group("omniGroupBox_CodeAusgeschaltet", "erweiterte_einstellungen");
            this.omniGroupBox_CodeAusgeschaltet.Visible = true;
            this.flowLayoutPanel11 = flow("flowLayoutPanel11");
            this.omniLabel_CodeAusgeschaltet = new OmniLabel { Name = "omniLabel_CodeAusgeschaltet", DefaultText = "code_ausgeschaltet", AutoSize = true };
            this.flowLayoutPanel11.Controls.Add(this.omniLabel_CodeAusgeschaltet);

            this.omniGroupBox_Matrix2Of5 = group("omniGroupBox_Matrix2Of5", "matrix_2_of_5");
            this.flowLayoutPanel12 = flow("flowLayoutPanel12");
            this.omniRadioButton_Matrix2Of5Standard = radio("omniRadioButton_Matrix2Of5Standard", "standard", this.omniRadioButton_Matrix2Of5Standard_Click);
            this.omniRadioButton_Matrix2Of5MitChecksumme = radio("omniRadioButton_Matrix2Of5MitChecksumme", "mit_checksumme", this.omniRadioButton_Matrix2Of5Standard_Click);
            this.omniRadioButton_Matrix2Of5ChecksummeGetrennt = radio("omniRadioButton_Matrix2Of5ChecksummeGetrennt", "checksumme_getrennt", this.omniRadioButton_Matrix2Of5Standard_Click);
            this.omniRadioButton_Matrix2Of51Digit = radio("omniRadioButton_Matrix2Of51Digit", "1_digit", this.omniRadioButton_Matrix2Of5Standard_Click);
            this.omniRadioButton_Matrix2Of52Digits = radio("omniRadioButton_Matrix2Of52Digits", "2_digits", this.omniRadioButton_Matrix2Of5Standard_Click);
            this.omniRadioButton_Matrix2Of51Und2Digits = radio("omniRadioButton_Matrix2Of51Und2Digits", "1_und_2_digits", this.omniRadioButton_Matrix2Of5Standard_Click);
            this.flowLayoutPanel12.Controls.AddRange(new Control[] { this.omniRadioButton_Matrix2Of5Standard, this.omniRadioButton_Matrix2Of5MitChecksumme, this.omniRadioButton_Matrix2Of5ChecksummeGetrennt, this.omniRadioButton_Matrix2Of51Digit, this.omniRadioButton_Matrix2Of52Digits, this.omniRadioButton_Matrix2Of51Und2Digits });

            this.omniGroupBox_Nec2Of5 = group("omniGroupBox_Nec2Of5", "nec_2_of_5");
            this.flowLayoutPanel13 = flow("flowLayoutPanel13");
            this.omniRadioButton_Nec2of5ChecksummeDeaktivieren = radio("omniRadioButton_Nec2of5ChecksummeDeaktivieren", "checksumme_deaktivieren", this.omniRadioButton_Nec2of5ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Nec2of5ChecksummeAktivieren = radio("omniRadioButton_Nec2of5ChecksummeAktivieren", "checksumme_aktivieren", this.omniRadioButton_Nec2of5ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen = radio("omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen", "checksumme_aktivieren_und_abtrennen", this.omniRadioButton_Nec2of5ChecksummeDeaktivieren_Click);
            this.omniCheckBox_Nec2of51DigitErlaubt = check("omniCheckBox_Nec2of51DigitErlaubt", "1_digit_erlaubt", this.omniRadioButton_Nec2of5ChecksummeDeaktivieren_Click);
            this.omniCheckBox_Nec2of52DigitsErlaubt = check("omniCheckBox_Nec2of52DigitsErlaubt", "2_digits_erlaubt", this.omniRadioButton_Nec2of5ChecksummeDeaktivieren_Click);
            this.flowLayoutPanel13.Controls.AddRange(new Control[] { this.omniRadioButton_Nec2of5ChecksummeDeaktivieren, this.omniRadioButton_Nec2of5ChecksummeAktivieren, this.omniRadioButton_Nec2of5ChecksummeAktivierenUndAbtrennen, this.omniCheckBox_Nec2of51DigitErlaubt, this.omniCheckBox_Nec2of52DigitsErlaubt });

            this.omniGroupBox_Code11 = group("omniGroupBox_Code11", "code_11");
            this.flowLayoutPanel14 = flow("flowLayoutPanel14");
            this.omniRadioButton_Code11Checksumme2Digits = radio("omniRadioButton_Code11Checksumme2Digits", "checksumme_2_digits", this.omniRadioButton_Code11Checksumme2Digits_Click);
            this.omniRadioButton_Code11Checksumme1Digit = radio("omniRadioButton_Code11Checksumme1Digit", "checksumme_1_digit", this.omniRadioButton_Code11Checksumme2Digits_Click);
            this.omniCheckBox_Code11ChecksummeAbtrennen = check("omniCheckBox_Code11ChecksummeAbtrennen", "checksumme_abtrennen", this.omniRadioButton_Code11Checksumme2Digits_Click);
            this.flowLayoutPanel14.Controls.AddRange(new Control[] { this.omniRadioButton_Code11Checksumme2Digits, this.omniRadioButton_Code11Checksumme1Digit, this.omniCheckBox_Code11ChecksummeAbtrennen });

            this.omniGroupBox_Leseoptimierung = group("omniGroupBox_Leseoptimierung", "leseoptimierung");
            this.omniGroupBox_Leseoptimierung.Visible = true;
            this.flowLayoutPanel15 = flow("flowLayoutPanel15");
            this.omniCheckBox_InfrarotHeller = check("omniCheckBox_InfrarotHeller", "erhoehte_ir_leistung", null);
            this.omniCheckBox_DekodieroptimierungLineareCodes = check("omniCheckBox_DekodieroptimierungLineareCodes", "dekodieroptimierung_lineare_codes", this.omniCheckBox_DekodieroptimierungLineareCodes_Click);
            this.omniCheckBox_DekodieroptimierungInterleaved = check("omniCheckBox_DekodieroptimierungInterleaved", "dekodieroptimierung_interleaved", this.omniCheckBox_DekodieroptimierungLineareCodes_Click);
            this.flowLayoutPanel15.Controls.AddRange(new Control[] { this.omniCheckBox_InfrarotHeller, this.omniCheckBox_DekodieroptimierungLineareCodes, this.omniCheckBox_DekodieroptimierungInterleaved });

            this.omniGroupBox_Hongkong = group("omniGroupBox_Hongkong", "hongkong_2_of_5");
            this.flowLayoutPanel16 = flow("flowLayoutPanel16");
            this.omniCheckBox_Hongkong2Of5Standard = check("omniCheckBox_Hongkong2Of5Standard", "standard", this.omniCheckBox_Hongkong1DigitErlaubt_Click);
            this.omniCheckBox_Hongkong1DigitErlaubt = check("omniCheckBox_Hongkong1DigitErlaubt", "1_digit_erlaubt", this.omniCheckBox_Hongkong1DigitErlaubt_Click);
            this.omniCheckBox_Hongkong2DigitsErlaubt = check("omniCheckBox_Hongkong2DigitsErlaubt", "2_digits_erlaubt", this.omniCheckBox_Hongkong1DigitErlaubt_Click);
            this.flowLayoutPanel16.Controls.AddRange(new Control[] { this.omniCheckBox_Hongkong2Of5Standard, this.omniCheckBox_Hongkong1DigitErlaubt, this.omniCheckBox_Hongkong2DigitsErlaubt });

            this.omniGroupBox_Trioptic = group("omniGroupBox_Trioptic", "trioptic");
            this.flowLayoutPanel17 = flow("flowLayoutPanel17");
            this.omniCheckBox_TriopticStandardRuhezone = check("omniCheckBox_TriopticStandardRuhezone", "standard_ruhezone", this.omniCheckBox_TriopticStandardRuhezone_Click);
            this.omniCheckBox_TriopticKleineRuhezone = check("omniCheckBox_TriopticKleineRuhezone", "verkleinerte_ruhezone", this.omniCheckBox_TriopticStandardRuhezone_Click);
            this.omniCheckBox_TriopticKeineRuhezone = check("omniCheckBox_TriopticKeineRuhezone", "keine_ruhezone", this.omniCheckBox_TriopticStandardRuhezone_Click);
            this.flowLayoutPanel17.Controls.AddRange(new Control[] { this.omniCheckBox_TriopticStandardRuhezone, this.omniCheckBox_TriopticKleineRuhezone, this.omniCheckBox_TriopticKeineRuhezone });

            this.omniGroupBox_Interleaved2Of5 = group("omniGroupBox_Interleaved2Of5", "interleaved_2_of_5");
            this.flowLayoutPanel18 = flow("flowLayoutPanel18");
            this.omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren = radio("omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren", "checksumme_deaktivieren", this.omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Interleaved2Of5ChecksummeAktivieren = radio("omniRadioButton_Interleaved2Of5ChecksummeAktivieren", "checksumme_aktivieren", this.omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren_Click);
            this.omniRadioButton_Interleaved2Of5ChecksummeAktivierenUndAbtrennen = radio("omniRadioButton_Interleaved2Of5ChecksummeAktivierenUndAbtrennen", "checksumme_aktivieren_und_abtrennen", this.omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren_Click);
            this.flowLayoutPanel18.Controls.AddRange(new Control[] { this.omniRadioButton_Interleaved2Of5ChecksummeDeaktivieren, this.omniRadioButton_Interleaved2Of5ChecksummeAktivieren, this.omniRadioButton_Interleaved2Of5ChecksummeAktivierenUndAbtrennen });

            // group boxes with their flow panels; docked to the top, the last added stands on top
            OmniGroupBox[] groups =
            {
                this.omniGroupBox_Leseoptimierung, this.omniGroupBox_CodeAusgeschaltet, this.omniGroupBox_UPC, this.omniGroupBox_Trioptic,
                this.omniGroupBox_Rss, this.omniGroupBox_Postcode, this.omniGroupBox_Pharmacode, this.omniGroupBox_Nec2Of5,
                this.omniGroupBox_Matrix2Of5, this.omniGroupBox_Interleaved2Of5Digits, this.omniGroupBox_Interleaved2Of5, this.omniGroupBox_Hongkong,
                this.omniGroupBox_Code128, this.omniGroupBox_Code39Sonstige, this.omniGroupBox_Code39Trioptic, this.omniGroupBox_Code39,
                this.omniGroupBox_Code11, this.omniGroupBox_KeineErweitertenEinstellungen
            };
            FlowLayoutPanel[] flows =
            {
                this.flowLayoutPanel15, this.flowLayoutPanel11, this.flowLayoutPanel10, this.flowLayoutPanel17,
                this.flowLayoutPanel9, this.flowLayoutPanel8, this.flowLayoutPanel7, this.flowLayoutPanel13,
                this.flowLayoutPanel12, this.flowLayoutPanel6, this.flowLayoutPanel18, this.flowLayoutPanel16,
                this.flowLayoutPanel5, this.flowLayoutPanel4, this.flowLayoutPanel3, this.flowLayoutPanel2,
                this.flowLayoutPanel14, this.flowLayoutPanel1
            };
            for (int i = 0; i < groups.Length; i++)
            {
                groups[i].Controls.Add(flows[i]);
                // caption, the flow panel's top padding of a caption height (FillTable) and the options
                groups[i].AutoSize = false;
                groups[i].Height = 2 * groups[i].CaptionHeight + flows[i].GetPreferredSize(Size.Empty).Height + 6;
                this.panel1.Controls.Add(groups[i]);
            }
            // 
            // Column_Image
            // 
            this.Column_Image.HeaderText = string.Empty;
            this.Column_Image.Name = "Column_Image";
            this.Column_Image.Width = 24;
            this.Column_Image.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // 
            // Column_Check: the cell holds the strings "true" and "false", as the handlers compare and
            // write them
            // 
            this.Column_Check.CellTemplate = new CheckBoxTextCell();
            this.Column_Check.HeaderText = string.Empty;
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Width = 24;
            this.Column_Check.TrueValue = "true";
            this.Column_Check.FalseValue = "false";
            this.Column_Check.ValueType = typeof(string);
            // 
            // Column_Text
            // 
            this.Column_Text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Text.HeaderText = string.Empty;
            this.Column_Text.Name = "Column_Text";
            this.Column_Text.ReadOnly = true;
            // 
            // dataGridView_Codes
            // 
            this.dataGridView_Codes.AllowUserToAddRows = false;
            this.dataGridView_Codes.AllowUserToDeleteRows = false;
            this.dataGridView_Codes.AllowUserToResizeRows = false;
            this.dataGridView_Codes.ColumnHeadersVisible = false;
            this.dataGridView_Codes.RowHeadersVisible = false;
            this.dataGridView_Codes.MultiSelect = false;
            this.dataGridView_Codes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Codes.Columns.AddRange(new DataGridViewColumn[] { this.Column_Image, this.Column_Check, this.Column_Text });
            this.dataGridView_Codes.Dock = DockStyle.Fill;
            this.dataGridView_Codes.Name = "dataGridView_Codes";
            this.dataGridView_Codes.CellClick += new DataGridViewCellEventHandler(this.dataGridView_Codes_CellClick);
            this.dataGridView_Codes.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_Codes_CellValueChanged);
            this.dataGridView_Codes.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView_Codes_CurrentCellDirtyStateChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridView_Codes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new Size(640, 330);
            // 
            // OhvCodesymbologien1DCodes
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OhvCodesymbologien1DCodes";
            this.Size = new Size(640, 330);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Codes)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Check box cell that commits a click as its TrueValue or FalseValue and draws a value
        /// equal to TrueValue as checked, as the .NET cell does; Mono's cell would commit the bool
        /// converted to the value type ("True"/"False") and draw only bool values.
        /// </summary>
        private class CheckBoxTextCell : DataGridViewCheckBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                if ((paintParts & DataGridViewPaintParts.ContentForeground) == 0)
                    return;
                bool on = IsInEditMode && EditingCellValueChanged ? Equals(EditingCellFormattedValue, true) : Equals(value, TrueValue);
                Rectangle box = new Rectangle(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(graphics, box, on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                if (formattedValue is bool && TrueValue != null && FalseValue != null)
                    return (bool)formattedValue ? TrueValue : FalseValue;
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
