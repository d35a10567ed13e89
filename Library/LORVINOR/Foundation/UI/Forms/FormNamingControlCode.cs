/*
 * Builds a dialog where the user picks a sensor type, sees three DataMatrix code cards for it, and
 * sends them to a printer, a print preview or a PNG file. A radio-button change creates the
 * matching ControlCode, docks it in the function group box and encodes its enable and save
 * commands onto cards 1 and 3. The control then fills card 2 through its CodeTextChanged event.
 * Every output path runs the same PrintPage handler. It draws page 1 by walking the live card
 * panels through FillPrintArea, and the shared _currentPage field lets it continue with up to two
 * instruction pages. Comment text and print options are loaded from VCSettings when the form is
 * shown and written back when it closes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using DataMatrix.net;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using System.Xml;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// Shows three code cards (enable, selected function, save) and prints, previews or saves them.
    /// Page 1 is drawn from the live on-screen controls.
    /// </summary>
    public class FormNamingControlCode : Form
    {
        /// <summary>
        /// Write-only. A non-null value must have a first child that carries an Id attribute,
        /// because both are read before the comparison is made.
        /// </summary>
        public XmlNode SrNode
        {
            // Only a node whose first child has Id "General" is kept; null or any other node is
            // ignored and the previous one stays. It is stored for Smartrunner controls created
            // later and also handed to the current one if it is a Smartrunner.
            set { if (value != null && value.FirstChild.Attributes["Id"].Value == "General") { _srNode = value; if (_controlCode != null && _controlCode is ControlCodeSmartrunner) (_controlCode as ControlCodeSmartrunner).AllParameters = value; } }
        }

        /// <summary>
        /// Page state carried across PrintPage calls: 1 is the card page, 2 and 3 are instruction
        /// pages. Every entry point resets it to 1, since a finished run leaves it at 2 or 3.
        /// </summary>
        int _currentPage = 1;
        /// <summary>
        /// The function control now docked in omniGroupBox_FunktionAuswaehlenAll, replaced on every
        /// radio-button change. If the constructor gets an index outside 0 to 2, no button changes
        /// state, so this stays null and the cards stay empty until the user picks a type.
        /// </summary>
        ControlCode _controlCode;
        /// <summary>
        /// Last node that SrNode accepted. It is handed to every Smartrunner control created
        /// afterwards.
        /// </summary>
        XmlNode _srNode;

        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PrintDialog printDialog;
        /// <summary>
        /// Its filter is replaced with a translated one each time the save button is used.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        /// <summary>
        /// The single PrintDocument behind printDialog and printPreviewDialog. Its PrintPage
        /// handler also renders the PNG that the save button writes.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printImage;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        /// <summary>
        /// Its only direct child is flowLayoutPanel1, which is what the page-1 loop in
        /// printImage_PrintPage finds and hands to FillPrintArea.
        /// </summary>
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_Steuercode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_Sensortyp;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton omniRadioButton_Smartrunner;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton omniRadioButton_Opx;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton omniRadioButton_PcvPgv;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_Anleitung;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox omniCheckBox_DeutscheVersionMitAusdrucken;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox omniCheckBox_EnglischeVersionMitAudrucken;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_PdfReaderBenoetigt;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLinkLabel omniLinkLabel_DeutscheVersionAnzeigen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLinkLabel omniLinkLabel_EnglischeVersionAnzeigen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_ZusatzKommentare;
        private System.Windows.Forms.TextBox textBox_Kommentare;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox omniCheckBox_ZusatzkommentareAusdrucken;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Speichern;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Drucken;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Druckvorschau;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Schliessen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Save card. Its on-screen position and height also place the printed comment box.
        /// </summary>
        private System.Windows.Forms.Panel panel_ControlCode_3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.PictureBox pictureBox321;
        private System.Windows.Forms.PictureBox pictureBox322;
        private System.Windows.Forms.PictureBox pictureBox323;
        private System.Windows.Forms.PictureBox pictureBox324;
        private System.Windows.Forms.PictureBox pictureBox325;
        private System.Windows.Forms.PictureBox pictureBox326;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.PictureBox pictureBox331;
        private System.Windows.Forms.PictureBox pictureBox332;
        private System.Windows.Forms.PictureBox pictureBox333;
        private System.Windows.Forms.PictureBox pictureBox334;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.PictureBox pictureBox341;
        private System.Windows.Forms.PictureBox pictureBox342;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.PictureBox pictureBox351;
        private System.Windows.Forms.Label label_Text_3;
        private System.Windows.Forms.Panel panel_ControlCode_1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox121;
        private System.Windows.Forms.PictureBox pictureBox122;
        private System.Windows.Forms.PictureBox pictureBox123;
        private System.Windows.Forms.PictureBox pictureBox124;
        private System.Windows.Forms.PictureBox pictureBox125;
        private System.Windows.Forms.PictureBox pictureBox126;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.PictureBox pictureBox131;
        private System.Windows.Forms.PictureBox pictureBox132;
        private System.Windows.Forms.PictureBox pictureBox133;
        private System.Windows.Forms.PictureBox pictureBox134;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.PictureBox pictureBox141;
        private System.Windows.Forms.PictureBox pictureBox142;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.PictureBox pictureBox151;
        private System.Windows.Forms.Label label_Text_1;
        /// <summary>
        /// Middle card. It is never hidden, and the shared Paint handler sizes every border from
        /// this panel.
        /// </summary>
        private System.Windows.Forms.Panel panel_ControlCode_2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_2;
        private System.Windows.Forms.PictureBox pictureBox221;
        private System.Windows.Forms.PictureBox pictureBox222;
        private System.Windows.Forms.PictureBox pictureBox223;
        private System.Windows.Forms.PictureBox pictureBox224;
        private System.Windows.Forms.PictureBox pictureBox225;
        private System.Windows.Forms.PictureBox pictureBox226;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_3;
        private System.Windows.Forms.PictureBox pictureBox231;
        private System.Windows.Forms.PictureBox pictureBox232;
        private System.Windows.Forms.PictureBox pictureBox233;
        private System.Windows.Forms.PictureBox pictureBox234;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_4;
        private System.Windows.Forms.PictureBox pictureBox241;
        private System.Windows.Forms.PictureBox pictureBox242;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_5;
        private System.Windows.Forms.PictureBox pictureBox251;
        /// <summary>
        /// Caption of card 2. Its font is shrunk in _controlCode_CodeTextChanged until the text
        /// fits the 554 wide label.
        /// </summary>
        private System.Windows.Forms.Label label_Text_2;
        /// <summary>
        /// The only protected field. The function control for the chosen type is added to and
        /// removed from this box by its Name.
        /// </summary>
        protected LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_FunktionAuswaehlenAll;

        /// <summary>
        /// Checking the button for index raises CheckedChanged. That builds the function control
        /// and encodes cards 1 and 3 before the form is ever shown.
        /// </summary>
        public FormNamingControlCode(int index)
        {
            // Must come first, because every control used below, including the radio buttons and
            // printImage, is created here.
            InitializeComponent();

            BackColor = DefaultColors.pfLightGray;

            // The CheckedChanged handler is what creates _controlCode and its cards, so one of
            // these three must end up checked. Index 0 selects PCV/PGV, 1 SMARTRUNNER and 2 OPX.
            omniRadioButton_PcvPgv.Checked = index == 0;
            omniRadioButton_Smartrunner.Checked = index == 1;
            omniRadioButton_Opx.Checked = index == 2;

            // Captions of cards 1 and 3 are fixed English text set only here. Only card 2's
            // caption changes at run time.
            label_Text_1.Text = "Enable configuration mode";

            label_Text_3.Text = "Save settings";

            // This handler is added after InitializeComponent subscribed omniButton_Schliessen_Click to
            // the same button, so Close runs first and then Hide. The settings reach storage only
            // through OnClosing.
            omniButton_Schliessen.Click += new System.EventHandler((s, e) => { this.Hide(); });

            // Every print run, including one started from the preview window, begins at the card page.
            printImage.BeginPrint += new PrintEventHandler((s, e) => { _currentPage = 1; });
        }

        private void FormNamingControlCode_Shown(object sender, System.EventArgs e)
        {
            // Replaces the designer's untranslated title on every show.
            Text = Language.getTranslation("steuercode");

            // Only a Smartrunner control is refreshed on show. PCV and OPX controls keep their
            // state.
            if (_controlCode != null && _controlCode is ControlCodeSmartrunner)
                (_controlCode as ControlCodeSmartrunner).Update();

            // Stored settings are reloaded every time the form is shown, replacing whatever was
            // left in the controls.
            textBox_Kommentare.Text = VCSettings.Instance.ControlCodeComments;
            omniCheckBox_ZusatzkommentareAusdrucken.Checked = VCSettings.Instance.ControlCodeCommentsPrint;
            omniCheckBox_EnglischeVersionMitAudrucken.Checked = VCSettings.Instance.ControlCodeEnInstPrint;
            omniCheckBox_DeutscheVersionMitAusdrucken.Checked = VCSettings.Instance.ControlCodeGerInstPrint;
        }

        /// <summary>
        /// Close, whether from the close button or the window frame, comes through here, so every
        /// close attempt writes the four values.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Saved before base raises Closing, so they are stored even if a handler cancels the
            // close.
            VCSettings.Instance.ControlCodeComments = textBox_Kommentare.Text;
            VCSettings.Instance.ControlCodeCommentsPrint = omniCheckBox_ZusatzkommentareAusdrucken.Checked;
            VCSettings.Instance.ControlCodeEnInstPrint = omniCheckBox_EnglischeVersionMitAudrucken.Checked;
            VCSettings.Instance.ControlCodeGerInstPrint = omniCheckBox_DeutscheVersionMitAusdrucken.Checked;

            // Writes all settings at once. The same call follows a successful PNG save.
            VCSettings.SaveParameters();

            base.OnClosing(e);
        }

        /// <summary>
        /// Raised by the function control with the caption and the payload for card 2. The payload
        /// is encoded first. If encoding fails, an error box appears but the caption below still
        /// changes.
        /// </summary>
        private void _controlCode_CodeTextChanged(object sender, String text, String codeContent)
        {
            createDmCodes(codeContent, 1);

            label_Text_2.Text = text;

            // Reset to full size first, so a short text after a long one grows back instead of
            // keeping the shrunken font.
            label_Text_2.Font = new System.Drawing.Font(label_Text_2.Font.FontFamily, 15.75f, System.Drawing.FontStyle.Bold);

            //// Shrink the font until it fits with 15.75 as maximum
            while (label_Text_2.Width < TextRenderer.MeasureText(label_Text_2.Text, new Font(label_Text_2.Font.FontFamily, label_Text_2.Font.Size, label_Text_2.Font.Style)).Width)
            {
                // The size check runs before each step. Starting at 15.75 and stepping by 0.5, the
                // smallest font reached is therefore 4.75 (from 5.25). A text that still doesn't
                // fit then overflows the label.
                if (label_Text_2.Font.Size <= 5)
                    break;

                // A caption that needs 13.25 to fit takes five steps: 15.75, 15.25, 14.75, 14.25,
                // 13.75, 13.25.
                label_Text_2.Font = new Font(label_Text_2.Font.FontFamily, label_Text_2.Font.Size - 0.5f, label_Text_2.Font.Style);
            }
        }

        /// <summary>
        /// field selects the card: 0 is the enable card, 1 the function card fed by the function
        /// control, 2 the save card. Other values encode but assign nothing.
        /// </summary>
        private void createDmCodes(String text, int field)
        {
            DmtxImageEncoder encoder = new DmtxImageEncoder();

            DmtxImageEncoderOptions options = new DmtxImageEncoderOptions();
            // All four sizes use the ASCII scheme. Only ModuleSize changes between the encode
            // calls below.
            options.Scheme = DmtxScheme.DmtxSchemeAscii;
            options.MarginSize = 9;
            options.IsControlCode = true;

            // Declared outside the try so the switch can use them once all four encodes have
            // succeeded.
            Bitmap image11_1L = null;
            Bitmap image5_1L = null;
            Bitmap image2_1L = null;
            Bitmap image1L = null;
            try
            {
                // The same text is encoded at module sizes 1, 2, 5 and 11 for the four columns of
                // a card. Any failure returns before an image is assigned, so the card keeps its
                // previous images.
                options.ModuleSize = 1;
                image1L = encoder.EncodeImage(text, options);

                options.ModuleSize = 2;
                image2_1L = encoder.EncodeImage(text, options);

                options.ModuleSize = 5;
                image5_1L = encoder.EncodeImage(text, options);

                options.ModuleSize = 11;
                image11_1L = encoder.EncodeImage(text, options);
            }
            catch (Exception ex)
            {
                // The box is modal and appears for each failed call. A type switch encodes two
                // cards and may run the handler more than once, so it can appear several times.
                MessageBoxExManager.Show(this, "Error creating code image: " + ex.Message, Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                return;
            }

            // Every box in a column is given the same Bitmap object, not a copy per box.
            switch (field)
            {
                // Card 1 layout, right to left: six boxes take module size 1, four take size 2,
                // two take size 5, and the single big box takes size 11.
                case 0:
                    pictureBox121.Image = image1L;
                    pictureBox122.Image = image1L;
                    pictureBox123.Image = image1L;
                    pictureBox124.Image = image1L;
                    pictureBox125.Image = image1L;
                    pictureBox126.Image = image1L;
                    pictureBox131.Image = image2_1L;
                    pictureBox132.Image = image2_1L;
                    pictureBox133.Image = image2_1L;
                    pictureBox134.Image = image2_1L;
                    pictureBox141.Image = image5_1L;
                    pictureBox142.Image = image5_1L;
                    pictureBox151.Image = image11_1L;
                    break;

                case 1:
                    {
                        // Each picture box on this card has a MaximumSize of 42, 64, 129 or 245
                        // pixels square, by column. A larger image is scaled down with Zoom; a
                        // smaller one is shown at its own size with AutoSize. The other two cards
                        // set no limit and always use AutoSize.
                        if (image1L.Width > pictureBox221.MaximumSize.Width ||
                            image1L.Height > pictureBox221.MaximumSize.Height)
                        {
                            pictureBox221.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox222.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox223.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox224.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox225.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox226.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            pictureBox221.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox222.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox223.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox224.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox225.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox226.SizeMode = PictureBoxSizeMode.AutoSize;
                        }
                        pictureBox221.Image = image1L;
                        pictureBox222.Image = image1L;
                        pictureBox223.Image = image1L;
                        pictureBox224.Image = image1L;
                        pictureBox225.Image = image1L;
                        pictureBox226.Image = image1L;

                        // Each column is tested on its own, because the four module sizes give
                        // four image sizes. One column may zoom while another uses AutoSize.
                        if (image2_1L.Width > pictureBox231.MaximumSize.Width ||
                            image2_1L.Height > pictureBox231.MaximumSize.Height)
                        {
                            pictureBox231.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox232.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox233.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox234.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            pictureBox231.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox232.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox233.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox234.SizeMode = PictureBoxSizeMode.AutoSize;
                        }
                        pictureBox231.Image = image2_1L;
                        pictureBox232.Image = image2_1L;
                        pictureBox233.Image = image2_1L;
                        pictureBox234.Image = image2_1L;

                        if (image5_1L.Width > pictureBox241.MaximumSize.Width ||
                            image5_1L.Height > pictureBox241.MaximumSize.Height)
                        {
                            pictureBox241.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBox242.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            pictureBox241.SizeMode = PictureBoxSizeMode.AutoSize;
                            pictureBox242.SizeMode = PictureBoxSizeMode.AutoSize;
                        }
                        pictureBox241.Image = image5_1L;
                        pictureBox242.Image = image5_1L;

                        if (image11_1L.Width > pictureBox251.MaximumSize.Width ||
                            image11_1L.Height > pictureBox251.MaximumSize.Height)
                        {
                            pictureBox251.SizeMode = PictureBoxSizeMode.Zoom;
                        }
                        else
                        {
                            pictureBox251.SizeMode = PictureBoxSizeMode.AutoSize;
                        }
                        pictureBox251.Image = image11_1L;
                    }
                    break;

                // Same layout as case 0. Only the encoded text, the save command, differs.
                case 2://saveControlCode
                    pictureBox321.Image = image1L;
                    pictureBox322.Image = image1L;
                    pictureBox323.Image = image1L;
                    pictureBox324.Image = image1L;
                    pictureBox325.Image = image1L;
                    pictureBox326.Image = image1L;
                    pictureBox331.Image = image2_1L;
                    pictureBox332.Image = image2_1L;
                    pictureBox333.Image = image2_1L;
                    pictureBox334.Image = image2_1L;
                    pictureBox341.Image = image5_1L;
                    pictureBox342.Image = image5_1L;
                    pictureBox351.Image = image11_1L;
                    break;
            }
        }

        /// <summary>
        /// Renders page 1 into a bitmap instead of running printImage, so BeginPrint never fires
        /// and the page is reset by hand below.
        /// </summary>
        private void omniButton_Speichern_Click(object sender, EventArgs e)
        {
            // Opens in the folder of the last successful save.
            saveFileDialog.InitialDirectory = VCSettings.Instance.FilePath;
            // Replaces the designer filter with a translated label for the same *.png pattern.
            saveFileDialog.Filter = Language.getTranslation("bilddatei") + " (*.png)|*.png";

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                _currentPage = 1;

                try
                {
                    // The image is the paper size less 40 in each direction, with PaperSize units
                    // (hundredths of an inch) used as pixels. For example, Letter at 850 × 1100
                    // gives an 810 × 1060 bitmap.
                    using (Bitmap b = new Bitmap(printImage.DefaultPageSettings.PaperSize.Width - 40, printImage.DefaultPageSettings.PaperSize.Height - 40))
                    {
                        using (Graphics g = Graphics.FromImage(b))
                        {
                            g.Clear(Color.White);
                            // A second Graphics is made for e1, and it also draws into b, already
                            // whitened by g. The page handler reads only Graphics and PageBounds,
                            // so the fresh PageSettings does not affect the result.
                            PrintPageEventArgs e1 = new PrintPageEventArgs(Graphics.FromImage(b), new Rectangle(new Point(0, 0), b.Size), new Rectangle(new Point(0, 0), b.Size), new PageSettings());
                            // The save button is passed as sender so the page handler never asks
                            // for instruction pages, and the image holds page 1 only.
                            printImage_PrintPage(omniButton_Speichern, e1);
                        }

                        // Written once the drawing Graphics block has ended, so the file holds the
                        // finished page.
                        b.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    }

                    // The folder is remembered only after the image was written, so a failed save
                    // keeps the old start folder.
                    VCSettings.Instance.FilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                    // Persists the new folder at once rather than waiting for the form to close.
                    VCSettings.SaveParameters();
                }
                catch (Exception ex)
                {
                    // Covers rendering, writing and settings alike. When the file write throws,
                    // the folder update above is skipped.
                    MessageBoxExManager.Show(this, "Error saving file: " + ex.Message, Brandlabels.SoftwareName, MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
            }
        }

        /// <summary>
        /// printDialog is bound to printImage, so the printer and settings chosen there are the
        /// ones Print uses.
        /// </summary>
        private void omniButton_Drucken_Click(object sender, EventArgs e)
        {
            if (printDialog.ShowDialog(this) == DialogResult.OK)
            {
                _currentPage = 1;

                // Raises BeginPrint, then PrintPage again and again while a call leaves
                // HasMorePages true.
                printImage.Print();
            }
        }

        /// <summary>
        /// Called once per page by printImage, and once directly by the save button. The sender
        /// tells them apart: the PrintDocument in one case, omniButton_Speichern in the other.
        /// _currentPage and HasMorePages together step through the pages.
        /// </summary>
        private void printImage_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // PCV/PGV with both languages gives three pages: cards, English, German. With German
            // only it gives two: cards, German.
            if (_currentPage == 1)
            {
                // Stays empty when no radio button is checked, which leaves a gap in the title.
                string sensorType = String.Empty;
                if (omniRadioButton_PcvPgv.Checked)
                {
                    sensorType = "PCV/PGV";
                }
                else if (omniRadioButton_Smartrunner.Checked)
                {
                    sensorType = "SMARTRUNNER";
                }
                else if (omniRadioButton_Opx.Checked)
                {
                    sensorType = "OPX";
                }

                // The title starts where the first card starts. With a page 850 wide and the card
                // 567 wide at X 14, that is 425 - 283 + 14 = 156.
                e.Graphics.DrawString(
                    string.Format(Language.getTranslation("codekarten_fuer_die_externe_parametrierung_von"), sensorType), 
                    new Font("Microsoft Sans Serif", 16.0f, FontStyle.Bold),
                    new SolidBrush(Color.Black),
                    e.PageBounds.Width / 2 - panel_ControlCode_1.Width / 2 + panel_ControlCode_1.Location.X,
                    30);

                // flowLayoutPanel1 is a FlowLayoutPanel and so a Panel, so this loop passes it
                // once and the cards are reached by recursion. On a page 850 wide the container
                // lands at 425 - 298 = 127, card 1 at X 141 and Y 40 + 23 = 63.
                foreach (Control control in omniGroupBox_Steuercode.Controls)
                {
                    if (control is Panel && control.Visible)
                    {
                        // Positions come from the on-screen layout. The added 40 leaves room below
                        // the title drawn at Y 30.
                        FillPrintArea(control, e.Graphics, e.PageBounds.Width / 2 - control.Width / 2 + control.Location.X, control.Location.Y + 40);
                    }
                }

                ////////
                /// Zusatzkommentar
                if (omniCheckBox_ZusatzkommentareAusdrucken.Checked)
                {
                    // Placed 55 below the save card. With the designer layout (Y 633, height 299),
                    // the box starts at 987 and is 120 high.
                    e.Graphics.DrawString(textBox_Kommentare.Text,
                        new Font(textBox_Kommentare.Font, FontStyle.Bold), 
                        new SolidBrush(textBox_Kommentare.ForeColor),
                        new Rectangle(e.PageBounds.Width / 2 - panel_ControlCode_1.Width / 2 + panel_ControlCode_1.Location.X,
                                      panel_ControlCode_3.Location.Y + panel_ControlCode_3.Height + 55,
                                      panel_ControlCode_3.Bounds.Width, 120),
                        new StringFormat()); 
                }

                ////////
                /// Footer
                ///
                using (Bitmap b = Properties.Resources.company_logo_trans)
                {
                    // The logo sits 5 inside the right edge of the card column and 40 above the
                    // page bottom.
                    e.Graphics.DrawImage(b, new Point(e.PageBounds.Width / 2 + panel_ControlCode_1.Width / 2 + panel_ControlCode_1.Location.X - b.Width  - 5, e.PageBounds.Height - 40 - b.Height));
                }

                ////////
                /// Zusätzliche Seite
                ///
                if ((omniCheckBox_EnglischeVersionMitAudrucken.Checked || omniCheckBox_DeutscheVersionMitAusdrucken.Checked) &&
                    sender.Equals(omniButton_Speichern) == false &&
                    omniRadioButton_PcvPgv.Checked)
                {
                    // Instruction pages follow only for PCV/PGV, and only when printing or
                    // previewing, where the sender is the PrintDocument. A saved image is always a
                    // single page.
                    e.HasMorePages = true;
                    // Stored for the next call, which the print system makes because HasMorePages
                    // is true.
                    _currentPage = 2;
                }
            }
            else if (_currentPage == 2)
            {
                // Page 2 shows the English instructions when chosen, otherwise the German ones.
                // Page 3 is added only when both are chosen and is always German.
                if (omniCheckBox_EnglischeVersionMitAudrucken.Checked)
                {
                    using (Bitmap b = Properties.Resources.CCeng_1)
                    {
                        // Stretched over the whole page bounds, ignoring margins.
                        e.Graphics.DrawImage(b, e.PageBounds);
                    }
                }
                else if (omniCheckBox_DeutscheVersionMitAusdrucken.Checked)
                {
                    using (Bitmap b = Properties.Resources.CCger_1)
                    {
                        e.Graphics.DrawImage(b, e.PageBounds);
                    }
                }

                // With both languages, English went on this page, so German follows on page 3.
                if (omniCheckBox_EnglischeVersionMitAudrucken.Checked && omniCheckBox_DeutscheVersionMitAusdrucken.Checked)
                {
                    e.HasMorePages = true;
                    _currentPage = 3;
                }
            }
            else if (_currentPage == 3)
            {
                // Reached only from page 2 when both language boxes are checked.
                using (Bitmap b = Properties.Resources.CCger_1)
                {
                    e.Graphics.DrawImage(b, e.PageBounds);
                }
            }
        }

        /// <summary>
        /// Draws a control and its visible descendants onto g. Offsets are absolute page
        /// coordinates, and each child adds its own Location. A hidden control is skipped together
        /// with all its children.
        /// </summary>
        private void FillPrintArea(Control control, Graphics g, int xOffset, int yOffset)
        {
            // Hidden cards are skipped here. On screen, flowLayoutPanel1 moves the visible cards
            // up, and print positions follow that layout: with SMARTRUNNER, card 2 prints at the
            // top.
            if (control.Visible == false)
                return;

            // Labels are drawn 5 to the right of their position.
            if (control is Label)
            {
                Label label = (Label)control;
                // A default StringFormat places the text top-left in the rectangle, whatever the
                // label's TextAlign is.
                g.DrawString(label.Text, label.Font, new SolidBrush(label.ForeColor), new Rectangle(xOffset + 5, yOffset, control.Bounds.Width, control.Bounds.Height), new StringFormat());
            }
            else if (control is PictureBox)
            {
                PictureBox pictureBox = (PictureBox)control;
                Rectangle r = new Rectangle(xOffset, yOffset, pictureBox.Width, pictureBox.Height);

                // The image is resampled to the box size first, so Zoom-mode boxes print at their
                // scaled size rather than the image's own size.
                using (Bitmap b = new Bitmap(pictureBox.Image, new Size(pictureBox.Width, pictureBox.Height)))
                {
                    // The resampled bitmap is exactly the size of r, so it is neither clipped nor
                    // scaled again.
                    g.DrawImageUnscaledAndClipped(b, r);
                }
            }
            else if (control is Panel && (control is FlowLayoutPanel) == false)
            {
                // Only plain panels, which are the card frames, get a 2.5 wide border.
                // FlowLayoutPanels are containers and draw nothing.
                g.DrawRectangle(new Pen(Color.Black, 2.5f), new Rectangle(xOffset, yOffset, control.Bounds.Width, control.Bounds.Height));
            }

            // Depth-first in Controls order. A card's border is drawn before its children, so they
            // paint over it.
            foreach (Control c in control.Controls)
            {
                // Location is relative to the parent, so adding it gives the page position.
                // pictureBox121 lands at container X + 14 + 503 + 0.
                FillPrintArea(c, g, xOffset + c.Location.X, yOffset + c.Location.Y);
            }
        }

        /// <summary>
        /// The preview dialog runs printImage itself. A print started from inside the preview is a
        /// new run, which BeginPrint sends back to page 1.
        /// </summary>
        private void omniButton_Druckvorschau_Click(object sender, EventArgs e)
        {
            // Reset so the preview starts from the card page.
            _currentPage = 1;
            printPreviewDialog.ShowDialog(this);
        }

        private void omniButton_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// All three cards share this handler, but the rectangle is sized from panel_ControlCode_2;
        /// it fits the others because all three are 567 × 299. The pen is centred on the line, so
        /// the 1 offset keeps the 2 wide border inside the panel. For a 565 × 297 client area, the
        /// rectangle is (1, 1, 563, 295).
        /// </summary>
        private void panel_ControlCode_Paint(object sender, PaintEventArgs e)
        {
            int borderWidth = 2;
            int halfBorderWidth = borderWidth / 2;

            using (Pen borderPen = new Pen(Color.Black, borderWidth))
            {
                e.Graphics.DrawRectangle(borderPen, new Rectangle(halfBorderWidth, halfBorderWidth, panel_ControlCode_2.ClientSize.Width - borderWidth, panel_ControlCode_2.ClientSize.Height - borderWidth));
            }
        }

        /// <summary>
        /// Runs for every radio button whose state changes, so one switch may rebuild the function
        /// control more than once; the last run sees the final state. PCV/PGV shows all three cards
        /// and the instructions, SMARTRUNNER cards 2 and 3, OPX cards 1 and 2.
        /// </summary>
        private void omniRadioButton_PcvPgv_CheckedChanged(object sender, EventArgs e)
        {
            // Card 2 is never hidden here. OPX hides card 3, and SMARTRUNNER hides card 1.
            panel_ControlCode_1.Visible = omniRadioButton_PcvPgv.Checked || omniRadioButton_Opx.Checked;
            panel_ControlCode_3.Visible = omniRadioButton_PcvPgv.Checked || omniRadioButton_Smartrunner.Checked;
            // Instruction options show only for PCV/PGV, the same condition that allows extra
            // print pages.
            omniGroupBox_Anleitung.Visible = omniRadioButton_PcvPgv.Checked;
            // The previous function control is found by the Name set below. Changing that name
            // would leave old controls stacked in the group box.
            omniGroupBox_FunktionAuswaehlenAll.Controls.RemoveByKey("ControlCode");

            _controlCode = null;

            if (omniRadioButton_PcvPgv.Checked)
            {
                _controlCode = new ControlCodePcv();
            }
            else if(omniRadioButton_Smartrunner.Checked)
            {
                // Gets whatever SrNode last accepted, which is still null if SrNode hasn't been
                // set.
                _controlCode = new ControlCodeSmartrunner();
                (_controlCode as ControlCodeSmartrunner).AllParameters = this._srNode;
            }
            else if (omniRadioButton_Opx.Checked)
            {
                _controlCode = new ControlCodeOpx();
            }
            else
            {
                // Reached when no button is checked.
                _controlCode = new ControlCodePcv();
            }

            _controlCode.Dock = DockStyle.Fill;
            _controlCode.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            // Card 2 is filled only through this event. A function control that never raises it
            // leaves card 2 with the previous type's images.
            _controlCode.CodeTextChanged += new ControlCode.CodeTextChangedHandler(this._controlCode_CodeTextChanged);
            _controlCode.Name = "ControlCode";

            omniGroupBox_FunktionAuswaehlenAll.Controls.Add(_controlCode);

            // The enable and save cards follow the chosen type; the middle card is filled through
            // CodeTextChanged from the function control.
            createDmCodes(_controlCode.GetEnableCommand(), 0);
            // Both cards are re-encoded on every type change, including a card that this change
            // just hid.
            createDmCodes(_controlCode.GetSaveCommand(), 2);
        }

        private void omniLinkLabel_EnglischeVersionAnzeigen_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start on a file path hands it to the shell, so whichever PDF viewer is
                // associated opens it. The files are expected in a Resources folder next to the
                // executing assembly.
                String folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                String pdfPath = String.Empty;

                // Both link labels share this handler, and the sender picks the PDF.
                if (sender.Equals(omniLinkLabel_EnglischeVersionAnzeigen))
                {
                    pdfPath = folder + "\\Resources\\CCeng.pdf";
                }
                else if (sender.Equals(omniLinkLabel_DeutscheVersionAnzeigen))
                {
                    pdfPath = folder + "\\Resources\\CCger.pdf";
                }

                // A missing file does nothing, and any failure to open it is swallowed.
                if (File.Exists(pdfPath))
                    System.Diagnostics.Process.Start(pdfPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pasting a 70-character line keeps its first 64 characters, and typing a sixth line drops
        /// it.
        /// </summary>
        private void textBox_Kommentare_TextChanged(object sender, EventArgs e)
        {
            // Comments are held to 5 lines of at most 64 characters. With CRLF breaks that is at
            // most 5 × 64 + 4 × 2 = 328 characters, under MaxLength 330.
            bool overflow = textBox_Kommentare.Lines.Length > 5;

            // Sizing the array to at most 5 is what drops every line past the fifth.
            String[] lines = new String[Math.Min(textBox_Kommentare.Lines.Length, 5)];

            for (int i = 0; i < lines.Length; ++i)
            {
                if (textBox_Kommentare.Lines[i].Length > 64)
                {
                    lines[i] = textBox_Kommentare.Lines[i].Substring(0, 64);
                    // Lines within the limit are copied unchanged. Only this truncation or an
                    // extra line triggers a rewrite.
                    overflow = true;
                }
                else
                {
                    lines[i] = textBox_Kommentare.Lines[i];
                }
            }

            // Text is only rewritten on overflow, because setting it raises TextChanged again. The
            // second pass finds nothing to trim and stops.
            if (overflow)
            {
                // Clearing raises TextChanged with no lines, and assigning Lines raises it with
                // lines already in range. Neither pass overflows, so the recursion ends there.
                textBox_Kommentare.Text = String.Empty;
                textBox_Kommentare.Lines = lines;
            }
        }

        /// <summary>
        /// Releases the components container. The base Form then disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a left column (sensor type, function, instructions, comments, buttons) and a
        /// right group box with three 567 × 299 cards stacked in flowLayoutPanel1. Each card has
        /// four columns of 6, 4, 2 and 1 picture boxes, right to left, and a caption label. Only
        /// card 2's boxes have a MaximumSize and no AutoSize. The three radio buttons share one
        /// CheckedChanged handler, and both link labels share one Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNamingControlCode));
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printImage = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.omniGroupBox_Sensortyp = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.omniRadioButton_Smartrunner = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
            this.omniRadioButton_Opx = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
            this.omniRadioButton_PcvPgv = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
            this.omniGroupBox_FunktionAuswaehlenAll = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.omniGroupBox_Anleitung = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.omniCheckBox_DeutscheVersionMitAusdrucken = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniCheckBox_EnglischeVersionMitAudrucken = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniLabel_PdfReaderBenoetigt = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLinkLabel_DeutscheVersionAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniLinkLabel();
            this.omniLinkLabel_EnglischeVersionAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniLinkLabel();
            this.omniGroupBox_ZusatzKommentare = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.textBox_Kommentare = new System.Windows.Forms.TextBox();
            this.omniCheckBox_ZusatzkommentareAusdrucken = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniButton_Drucken = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Druckvorschau = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Speichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Schliessen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniGroupBox_Steuercode = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_ControlCode_1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox121 = new System.Windows.Forms.PictureBox();
            this.pictureBox122 = new System.Windows.Forms.PictureBox();
            this.pictureBox123 = new System.Windows.Forms.PictureBox();
            this.pictureBox124 = new System.Windows.Forms.PictureBox();
            this.pictureBox125 = new System.Windows.Forms.PictureBox();
            this.pictureBox126 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox131 = new System.Windows.Forms.PictureBox();
            this.pictureBox132 = new System.Windows.Forms.PictureBox();
            this.pictureBox133 = new System.Windows.Forms.PictureBox();
            this.pictureBox134 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox141 = new System.Windows.Forms.PictureBox();
            this.pictureBox142 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox151 = new System.Windows.Forms.PictureBox();
            this.label_Text_1 = new System.Windows.Forms.Label();
            this.panel_ControlCode_2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox221 = new System.Windows.Forms.PictureBox();
            this.pictureBox222 = new System.Windows.Forms.PictureBox();
            this.pictureBox223 = new System.Windows.Forms.PictureBox();
            this.pictureBox224 = new System.Windows.Forms.PictureBox();
            this.pictureBox225 = new System.Windows.Forms.PictureBox();
            this.pictureBox226 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel_3 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox231 = new System.Windows.Forms.PictureBox();
            this.pictureBox232 = new System.Windows.Forms.PictureBox();
            this.pictureBox233 = new System.Windows.Forms.PictureBox();
            this.pictureBox234 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel_4 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox241 = new System.Windows.Forms.PictureBox();
            this.pictureBox242 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel_5 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox251 = new System.Windows.Forms.PictureBox();
            this.label_Text_2 = new System.Windows.Forms.Label();
            this.panel_ControlCode_3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox321 = new System.Windows.Forms.PictureBox();
            this.pictureBox322 = new System.Windows.Forms.PictureBox();
            this.pictureBox323 = new System.Windows.Forms.PictureBox();
            this.pictureBox324 = new System.Windows.Forms.PictureBox();
            this.pictureBox325 = new System.Windows.Forms.PictureBox();
            this.pictureBox326 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox331 = new System.Windows.Forms.PictureBox();
            this.pictureBox332 = new System.Windows.Forms.PictureBox();
            this.pictureBox333 = new System.Windows.Forms.PictureBox();
            this.pictureBox334 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox341 = new System.Windows.Forms.PictureBox();
            this.pictureBox342 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox351 = new System.Windows.Forms.PictureBox();
            this.label_Text_3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel11.SuspendLayout();
            this.omniGroupBox_Sensortyp.SuspendLayout();
            this.omniGroupBox_Anleitung.SuspendLayout();
            this.omniGroupBox_ZusatzKommentare.SuspendLayout();
            this.omniGroupBox_Steuercode.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_ControlCode_1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox126)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox134)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox141)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox142)).BeginInit();
            this.flowLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox151)).BeginInit();
            this.panel_ControlCode_2.SuspendLayout();
            this.flowLayoutPanel_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox221)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox222)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox224)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox225)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox226)).BeginInit();
            this.flowLayoutPanel_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox231)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox232)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox233)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox234)).BeginInit();
            this.flowLayoutPanel_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox241)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox242)).BeginInit();
            this.flowLayoutPanel_5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox251)).BeginInit();
            this.panel_ControlCode_3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox321)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox322)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox323)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox324)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox325)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox326)).BeginInit();
            this.flowLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox331)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox332)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox333)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox334)).BeginInit();
            this.flowLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox341)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox342)).BeginInit();
            this.flowLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox351)).BeginInit();
            this.SuspendLayout();

            this.printDialog.Document = this.printImage;
            this.printDialog.UseEXDialog = true;

            this.printImage.DocumentName = "LORVINOR Control code";
            this.printImage.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printImage_PrintPage);

            this.saveFileDialog.Filter = "Image file (*.png)|*.png";

            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Document = this.printImage;
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.ShowIcon = false;
            this.printPreviewDialog.Visible = false;

            this.flowLayoutPanel11.Controls.Add(this.omniGroupBox_Sensortyp);
            this.flowLayoutPanel11.Controls.Add(this.omniGroupBox_FunktionAuswaehlenAll);
            this.flowLayoutPanel11.Controls.Add(this.omniGroupBox_Anleitung);
            this.flowLayoutPanel11.Controls.Add(this.omniGroupBox_ZusatzKommentare);
            this.flowLayoutPanel11.Controls.Add(this.omniButton_Drucken);
            this.flowLayoutPanel11.Controls.Add(this.omniButton_Druckvorschau);
            this.flowLayoutPanel11.Controls.Add(this.omniButton_Speichern);
            this.flowLayoutPanel11.Controls.Add(this.omniButton_Schliessen);
            this.flowLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(521, 960);
            this.flowLayoutPanel11.TabIndex = 24;

            this.omniGroupBox_Sensortyp.AutoHide = false;
            this.omniGroupBox_Sensortyp.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Sensortyp.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Sensortyp.BorderVisible = true;
            this.omniGroupBox_Sensortyp.CaptionHeight = 15;
            this.omniGroupBox_Sensortyp.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Sensortyp.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Sensortyp.Collapsed = false;
            this.omniGroupBox_Sensortyp.Controls.Add(this.omniRadioButton_Smartrunner);
            this.omniGroupBox_Sensortyp.Controls.Add(this.omniRadioButton_Opx);
            this.omniGroupBox_Sensortyp.Controls.Add(this.omniRadioButton_PcvPgv);
            this.omniGroupBox_Sensortyp.DefaultText = "sensortyp";
            this.omniGroupBox_Sensortyp.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_Sensortyp.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Sensortyp.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Sensortyp.isCollapsable = false;
            this.omniGroupBox_Sensortyp.Location = new System.Drawing.Point(3, 3);
            this.omniGroupBox_Sensortyp.Name = "omniGroupBox_Sensortyp";
            this.omniGroupBox_Sensortyp.Size = new System.Drawing.Size(513, 48);
            this.omniGroupBox_Sensortyp.SmoothCollapse = false;
            this.omniGroupBox_Sensortyp.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Sensortyp.TabIndex = 29;
            this.omniGroupBox_Sensortyp.Text = "Sensortyp";
            this.omniGroupBox_Sensortyp.TimeToAutoHide = 0;

            this.omniRadioButton_Smartrunner.AutoSize = true;
            this.omniRadioButton_Smartrunner.DefaultText = "SMARTRUNNER";
            this.omniRadioButton_Smartrunner.Location = new System.Drawing.Point(118, 23);
            this.omniRadioButton_Smartrunner.Name = "omniRadioButton_Smartrunner";
            this.omniRadioButton_Smartrunner.Size = new System.Drawing.Size(110, 17);
            this.omniRadioButton_Smartrunner.TabIndex = 10;
            this.omniRadioButton_Smartrunner.TabStop = true;
            this.omniRadioButton_Smartrunner.Text = "SMARTRUNNER";
            this.omniRadioButton_Smartrunner.UseVisualStyleBackColor = true;
            this.omniRadioButton_Smartrunner.CheckedChanged += new System.EventHandler(this.omniRadioButton_PcvPgv_CheckedChanged);

            this.omniRadioButton_Opx.AutoSize = true;
            this.omniRadioButton_Opx.DefaultText = "BIS/OIT/OPX/PHA";
            this.omniRadioButton_Opx.Location = new System.Drawing.Point(239, 23);
            this.omniRadioButton_Opx.Name = "omniRadioButton_Opx";
            this.omniRadioButton_Opx.Size = new System.Drawing.Size(119, 17);
            this.omniRadioButton_Opx.TabIndex = 9;
            this.omniRadioButton_Opx.TabStop = true;
            this.omniRadioButton_Opx.Text = "BIS/OIT/OPX/PHA";
            this.omniRadioButton_Opx.UseVisualStyleBackColor = true;
            this.omniRadioButton_Opx.CheckedChanged += new System.EventHandler(this.omniRadioButton_PcvPgv_CheckedChanged);

            this.omniRadioButton_PcvPgv.AutoSize = true;
            this.omniRadioButton_PcvPgv.DefaultText = "PCV/PGV/PXV";
            this.omniRadioButton_PcvPgv.Location = new System.Drawing.Point(9, 23);
            this.omniRadioButton_PcvPgv.Name = "omniRadioButton_PcvPgv";
            this.omniRadioButton_PcvPgv.Size = new System.Drawing.Size(99, 17);
            this.omniRadioButton_PcvPgv.TabIndex = 8;
            this.omniRadioButton_PcvPgv.TabStop = true;
            this.omniRadioButton_PcvPgv.Text = "PCV/PGV/PXV";
            this.omniRadioButton_PcvPgv.UseVisualStyleBackColor = true;
            this.omniRadioButton_PcvPgv.CheckedChanged += new System.EventHandler(this.omniRadioButton_PcvPgv_CheckedChanged);

            this.omniGroupBox_FunktionAuswaehlenAll.AutoHide = false;
            this.omniGroupBox_FunktionAuswaehlenAll.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_FunktionAuswaehlenAll.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_FunktionAuswaehlenAll.BorderVisible = true;
            this.omniGroupBox_FunktionAuswaehlenAll.CaptionHeight = 15;
            this.omniGroupBox_FunktionAuswaehlenAll.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_FunktionAuswaehlenAll.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_FunktionAuswaehlenAll.Collapsed = false;
            this.omniGroupBox_FunktionAuswaehlenAll.DefaultText = "funktion_auswaehlen";
            this.omniGroupBox_FunktionAuswaehlenAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_FunktionAuswaehlenAll.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_FunktionAuswaehlenAll.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_FunktionAuswaehlenAll.isCollapsable = false;
            this.omniGroupBox_FunktionAuswaehlenAll.Location = new System.Drawing.Point(3, 57);
            this.omniGroupBox_FunktionAuswaehlenAll.Name = "omniGroupBox_FunktionAuswaehlenAll";
            this.omniGroupBox_FunktionAuswaehlenAll.Size = new System.Drawing.Size(513, 482);
            this.omniGroupBox_FunktionAuswaehlenAll.SmoothCollapse = false;
            this.omniGroupBox_FunktionAuswaehlenAll.SmoothCollapseSpeed = 5;
            this.omniGroupBox_FunktionAuswaehlenAll.TabIndex = 28;
            this.omniGroupBox_FunktionAuswaehlenAll.Text = "Funktion auswählen";
            this.omniGroupBox_FunktionAuswaehlenAll.TimeToAutoHide = 0;

            this.omniGroupBox_Anleitung.AutoHide = false;
            this.omniGroupBox_Anleitung.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Anleitung.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Anleitung.BorderVisible = true;
            this.omniGroupBox_Anleitung.CaptionHeight = 15;
            this.omniGroupBox_Anleitung.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Anleitung.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Anleitung.Collapsed = false;
            this.omniGroupBox_Anleitung.Controls.Add(this.omniCheckBox_DeutscheVersionMitAusdrucken);
            this.omniGroupBox_Anleitung.Controls.Add(this.omniCheckBox_EnglischeVersionMitAudrucken);
            this.omniGroupBox_Anleitung.Controls.Add(this.omniLabel_PdfReaderBenoetigt);
            this.omniGroupBox_Anleitung.Controls.Add(this.omniLinkLabel_DeutscheVersionAnzeigen);
            this.omniGroupBox_Anleitung.Controls.Add(this.omniLinkLabel_EnglischeVersionAnzeigen);
            this.omniGroupBox_Anleitung.DefaultText = "anleitung";
            this.omniGroupBox_Anleitung.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_Anleitung.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Anleitung.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Anleitung.isCollapsable = false;
            this.omniGroupBox_Anleitung.Location = new System.Drawing.Point(3, 545);
            this.omniGroupBox_Anleitung.Name = "omniGroupBox_Anleitung";
            this.omniGroupBox_Anleitung.Size = new System.Drawing.Size(513, 74);
            this.omniGroupBox_Anleitung.SmoothCollapse = false;
            this.omniGroupBox_Anleitung.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Anleitung.TabIndex = 31;
            this.omniGroupBox_Anleitung.Text = "Anleitung";
            this.omniGroupBox_Anleitung.TimeToAutoHide = 0;

            this.omniCheckBox_DeutscheVersionMitAusdrucken.AutoSize = true;
            this.omniCheckBox_DeutscheVersionMitAusdrucken.DefaultText = "deutsche_version_mit_codes_ausdrucken";
            this.omniCheckBox_DeutscheVersionMitAusdrucken.Location = new System.Drawing.Point(250, 23);
            this.omniCheckBox_DeutscheVersionMitAusdrucken.Name = "omniCheckBox_DeutscheVersionMitAusdrucken";
            this.omniCheckBox_DeutscheVersionMitAusdrucken.Size = new System.Drawing.Size(269, 17);
            this.omniCheckBox_DeutscheVersionMitAusdrucken.TabIndex = 12;
            this.omniCheckBox_DeutscheVersionMitAusdrucken.Text = "Deutsche Version mit den Steuercodes ausdrucken";
            this.omniCheckBox_DeutscheVersionMitAusdrucken.UseVisualStyleBackColor = true;

            this.omniCheckBox_EnglischeVersionMitAudrucken.AutoSize = true;
            this.omniCheckBox_EnglischeVersionMitAudrucken.DefaultText = "englische_version_mit_codes_ausdrucken";
            this.omniCheckBox_EnglischeVersionMitAudrucken.Location = new System.Drawing.Point(9, 23);
            this.omniCheckBox_EnglischeVersionMitAudrucken.Name = "omniCheckBox_EnglischeVersionMitAudrucken";
            this.omniCheckBox_EnglischeVersionMitAudrucken.Size = new System.Drawing.Size(269, 17);
            this.omniCheckBox_EnglischeVersionMitAudrucken.TabIndex = 11;
            this.omniCheckBox_EnglischeVersionMitAudrucken.Text = "Englische Version mit den Steuercodes ausdrucken";
            this.omniCheckBox_EnglischeVersionMitAudrucken.UseVisualStyleBackColor = true;

            this.omniLabel_PdfReaderBenoetigt.AutoEllipsis = true;
            this.omniLabel_PdfReaderBenoetigt.AutoSize = true;
            this.omniLabel_PdfReaderBenoetigt.DefaultText = "pdf_reader_benoetigt";
            this.omniLabel_PdfReaderBenoetigt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.omniLabel_PdfReaderBenoetigt.Location = new System.Drawing.Point(392, 53);
            this.omniLabel_PdfReaderBenoetigt.Name = "omniLabel_PdfReaderBenoetigt";
            this.omniLabel_PdfReaderBenoetigt.Size = new System.Drawing.Size(107, 13);
            this.omniLabel_PdfReaderBenoetigt.TabIndex = 10;
            this.omniLabel_PdfReaderBenoetigt.Text = "PDF Reader benötigt";

            this.omniLinkLabel_DeutscheVersionAnzeigen.AutoEllipsis = true;
            this.omniLinkLabel_DeutscheVersionAnzeigen.AutoSize = true;
            this.omniLinkLabel_DeutscheVersionAnzeigen.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniLinkLabel_DeutscheVersionAnzeigen.DefaultText = "deutsche_version_anzeigen";
            this.omniLinkLabel_DeutscheVersionAnzeigen.Location = new System.Drawing.Point(247, 53);
            this.omniLinkLabel_DeutscheVersionAnzeigen.Name = "omniLinkLabel_DeutscheVersionAnzeigen";
            this.omniLinkLabel_DeutscheVersionAnzeigen.Size = new System.Drawing.Size(137, 13);
            this.omniLinkLabel_DeutscheVersionAnzeigen.TabIndex = 9;
            this.omniLinkLabel_DeutscheVersionAnzeigen.TabStop = true;
            this.omniLinkLabel_DeutscheVersionAnzeigen.Text = "Deutsche Version anzeigen";
            this.omniLinkLabel_DeutscheVersionAnzeigen.Click += new System.EventHandler(this.omniLinkLabel_EnglischeVersionAnzeigen_Click);

            this.omniLinkLabel_EnglischeVersionAnzeigen.AutoEllipsis = true;
            this.omniLinkLabel_EnglischeVersionAnzeigen.AutoSize = true;
            this.omniLinkLabel_EnglischeVersionAnzeigen.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniLinkLabel_EnglischeVersionAnzeigen.DefaultText = "englische_version_anzeigen";
            this.omniLinkLabel_EnglischeVersionAnzeigen.Location = new System.Drawing.Point(6, 53);
            this.omniLinkLabel_EnglischeVersionAnzeigen.Name = "omniLinkLabel_EnglischeVersionAnzeigen";
            this.omniLinkLabel_EnglischeVersionAnzeigen.Size = new System.Drawing.Size(137, 13);
            this.omniLinkLabel_EnglischeVersionAnzeigen.TabIndex = 8;
            this.omniLinkLabel_EnglischeVersionAnzeigen.TabStop = true;
            this.omniLinkLabel_EnglischeVersionAnzeigen.Text = "Englische Version anzeigen";
            this.omniLinkLabel_EnglischeVersionAnzeigen.Click += new System.EventHandler(this.omniLinkLabel_EnglischeVersionAnzeigen_Click);

            this.omniGroupBox_ZusatzKommentare.AutoHide = false;
            this.omniGroupBox_ZusatzKommentare.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_ZusatzKommentare.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_ZusatzKommentare.BorderVisible = true;
            this.omniGroupBox_ZusatzKommentare.CaptionHeight = 15;
            this.omniGroupBox_ZusatzKommentare.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_ZusatzKommentare.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_ZusatzKommentare.Collapsed = false;
            this.omniGroupBox_ZusatzKommentare.Controls.Add(this.textBox_Kommentare);
            this.omniGroupBox_ZusatzKommentare.Controls.Add(this.omniCheckBox_ZusatzkommentareAusdrucken);
            this.omniGroupBox_ZusatzKommentare.DefaultText = "zusatzkommentare";
            this.omniGroupBox_ZusatzKommentare.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_ZusatzKommentare.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_ZusatzKommentare.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_ZusatzKommentare.isCollapsable = false;
            this.omniGroupBox_ZusatzKommentare.Location = new System.Drawing.Point(3, 625);
            this.omniGroupBox_ZusatzKommentare.Name = "omniGroupBox_ZusatzKommentare";
            this.omniGroupBox_ZusatzKommentare.Size = new System.Drawing.Size(513, 137);
            this.omniGroupBox_ZusatzKommentare.SmoothCollapse = false;
            this.omniGroupBox_ZusatzKommentare.SmoothCollapseSpeed = 5;
            this.omniGroupBox_ZusatzKommentare.TabIndex = 30;
            this.omniGroupBox_ZusatzKommentare.Text = "Zusatzkommentare";
            this.omniGroupBox_ZusatzKommentare.TimeToAutoHide = 0;

            this.textBox_Kommentare.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox_Kommentare.Location = new System.Drawing.Point(9, 46);
            this.textBox_Kommentare.MaxLength = 330;
            this.textBox_Kommentare.Multiline = true;
            this.textBox_Kommentare.Name = "textBox_Kommentare";
            this.textBox_Kommentare.Size = new System.Drawing.Size(453, 83);
            this.textBox_Kommentare.TabIndex = 11;
            this.textBox_Kommentare.TextChanged += new System.EventHandler(this.textBox_Kommentare_TextChanged);

            this.omniCheckBox_ZusatzkommentareAusdrucken.AutoSize = true;
            this.omniCheckBox_ZusatzkommentareAusdrucken.DefaultText = "zusatzkommentare_mit_codes_ausdrucken";
            this.omniCheckBox_ZusatzkommentareAusdrucken.Location = new System.Drawing.Point(9, 23);
            this.omniCheckBox_ZusatzkommentareAusdrucken.Name = "omniCheckBox_ZusatzkommentareAusdrucken";
            this.omniCheckBox_ZusatzkommentareAusdrucken.Size = new System.Drawing.Size(301, 17);
            this.omniCheckBox_ZusatzkommentareAusdrucken.TabIndex = 10;
            this.omniCheckBox_ZusatzkommentareAusdrucken.Text = "Zusätzliche Kommentare mit den Steuercodes ausdrucken";
            this.omniCheckBox_ZusatzkommentareAusdrucken.UseVisualStyleBackColor = true;

            this.omniButton_Drucken.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Drucken.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Drucken.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Drucken.DefaultText = "drucken";
            this.omniButton_Drucken.HelpText = null;
            this.omniButton_Drucken.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_Drucken.Image")));
            this.omniButton_Drucken.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_Drucken.IsCancelButton = false;
            this.omniButton_Drucken.Location = new System.Drawing.Point(3, 778);
            this.omniButton_Drucken.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.omniButton_Drucken.Name = "omniButton_Drucken";
            this.omniButton_Drucken.Size = new System.Drawing.Size(127, 68);
            this.omniButton_Drucken.TabIndex = 24;
            this.omniButton_Drucken.Text = "Drucken";
            this.omniButton_Drucken.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_Drucken.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.omniButton_Drucken.UseVisualStyleBackColor = true;
            this.omniButton_Drucken.Value = null;
            this.omniButton_Drucken.Click += new System.EventHandler(this.omniButton_Drucken_Click);

            this.omniButton_Druckvorschau.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Druckvorschau.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Druckvorschau.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Druckvorschau.DefaultText = "druckvorschau";
            this.omniButton_Druckvorschau.HelpText = null;
            this.omniButton_Druckvorschau.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_Druckvorschau.Image")));
            this.omniButton_Druckvorschau.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_Druckvorschau.IsCancelButton = false;
            this.omniButton_Druckvorschau.Location = new System.Drawing.Point(146, 778);
            this.omniButton_Druckvorschau.Margin = new System.Windows.Forms.Padding(13, 13, 3, 3);
            this.omniButton_Druckvorschau.Name = "omniButton_Druckvorschau";
            this.omniButton_Druckvorschau.Size = new System.Drawing.Size(127, 68);
            this.omniButton_Druckvorschau.TabIndex = 26;
            this.omniButton_Druckvorschau.Text = "Druckvorschau";
            this.omniButton_Druckvorschau.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_Druckvorschau.UseVisualStyleBackColor = true;
            this.omniButton_Druckvorschau.Value = null;
            this.omniButton_Druckvorschau.Click += new System.EventHandler(this.omniButton_Druckvorschau_Click);

            this.omniButton_Speichern.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Speichern.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Speichern.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Speichern.DefaultText = "bild_speichern";
            this.omniButton_Speichern.HelpText = null;
            this.omniButton_Speichern.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_Speichern.Image")));
            this.omniButton_Speichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_Speichern.IsCancelButton = false;
            this.omniButton_Speichern.Location = new System.Drawing.Point(388, 778);
            this.omniButton_Speichern.Margin = new System.Windows.Forms.Padding(112, 13, 3, 3);
            this.omniButton_Speichern.Name = "omniButton_Speichern";
            this.omniButton_Speichern.Size = new System.Drawing.Size(127, 68);
            this.omniButton_Speichern.TabIndex = 25;
            this.omniButton_Speichern.Text = "Bild s&peichern";
            this.omniButton_Speichern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_Speichern.UseVisualStyleBackColor = true;
            this.omniButton_Speichern.Value = null;
            this.omniButton_Speichern.Click += new System.EventHandler(this.omniButton_Speichern_Click);

            this.omniButton_Schliessen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Schliessen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Schliessen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Schliessen.DefaultText = "schliessen";
            this.omniButton_Schliessen.HelpText = null;
            this.omniButton_Schliessen.IsCancelButton = false;
            this.omniButton_Schliessen.Location = new System.Drawing.Point(3, 882);
            this.omniButton_Schliessen.Margin = new System.Windows.Forms.Padding(3, 33, 3, 3);
            this.omniButton_Schliessen.Name = "omniButton_Schliessen";
            this.omniButton_Schliessen.Size = new System.Drawing.Size(127, 68);
            this.omniButton_Schliessen.TabIndex = 32;
            this.omniButton_Schliessen.Text = "Schließen";
            this.omniButton_Schliessen.UseVisualStyleBackColor = true;
            this.omniButton_Schliessen.Value = null;
            this.omniButton_Schliessen.Click += new System.EventHandler(this.omniButton_Schliessen_Click);

            this.omniGroupBox_Steuercode.AutoHide = false;
            this.omniGroupBox_Steuercode.BackColor = System.Drawing.Color.FromArgb(208, 215, 223);
            this.omniGroupBox_Steuercode.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Steuercode.BorderVisible = true;
            this.omniGroupBox_Steuercode.CaptionHeight = 15;
            this.omniGroupBox_Steuercode.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Steuercode.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox_Steuercode.Collapsed = false;
            this.omniGroupBox_Steuercode.Controls.Add(this.flowLayoutPanel1);
            this.omniGroupBox_Steuercode.DefaultText = "steuercode";
            this.omniGroupBox_Steuercode.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Steuercode.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Steuercode.isCollapsable = false;
            this.omniGroupBox_Steuercode.Location = new System.Drawing.Point(528, 3);
            this.omniGroupBox_Steuercode.Name = "omniGroupBox_Steuercode";
            this.omniGroupBox_Steuercode.Size = new System.Drawing.Size(597, 957);
            this.omniGroupBox_Steuercode.SmoothCollapse = false;
            this.omniGroupBox_Steuercode.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Steuercode.TabIndex = 17;
            this.omniGroupBox_Steuercode.Text = "Steuercode";
            this.omniGroupBox_Steuercode.TimeToAutoHide = 0;

            this.flowLayoutPanel1.Controls.Add(this.panel_ControlCode_1);
            this.flowLayoutPanel1.Controls.Add(this.panel_ControlCode_2);
            this.flowLayoutPanel1.Controls.Add(this.panel_ControlCode_3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(597, 957);
            this.flowLayoutPanel1.TabIndex = 8;

            this.panel_ControlCode_1.BackColor = System.Drawing.Color.White;
            this.panel_ControlCode_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ControlCode_1.Controls.Add(this.flowLayoutPanel2);
            this.panel_ControlCode_1.Controls.Add(this.flowLayoutPanel3);
            this.panel_ControlCode_1.Controls.Add(this.flowLayoutPanel4);
            this.panel_ControlCode_1.Controls.Add(this.flowLayoutPanel12);
            this.panel_ControlCode_1.Controls.Add(this.label_Text_1);
            this.panel_ControlCode_1.Location = new System.Drawing.Point(14, 23);
            this.panel_ControlCode_1.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.panel_ControlCode_1.Name = "panel_ControlCode_1";
            this.panel_ControlCode_1.Size = new System.Drawing.Size(567, 299);
            this.panel_ControlCode_1.TabIndex = 19;
            this.panel_ControlCode_1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ControlCode_Paint);

            this.flowLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel2.Controls.Add(this.pictureBox121);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox122);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox123);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox124);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox125);
            this.flowLayoutPanel2.Controls.Add(this.pictureBox126);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(503, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(58, 262);
            this.flowLayoutPanel2.TabIndex = 18;

            this.pictureBox121.BackColor = System.Drawing.Color.White;
            this.pictureBox121.Location = new System.Drawing.Point(0, 0);
            this.pictureBox121.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox121.Name = "pictureBox121";
            this.pictureBox121.Size = new System.Drawing.Size(18, 18);
            this.pictureBox121.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox121.TabIndex = 24;
            this.pictureBox121.TabStop = false;

            this.pictureBox122.BackColor = System.Drawing.Color.White;
            this.pictureBox122.Location = new System.Drawing.Point(0, 18);
            this.pictureBox122.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox122.Name = "pictureBox122";
            this.pictureBox122.Size = new System.Drawing.Size(18, 18);
            this.pictureBox122.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox122.TabIndex = 25;
            this.pictureBox122.TabStop = false;

            this.pictureBox123.BackColor = System.Drawing.Color.White;
            this.pictureBox123.Location = new System.Drawing.Point(0, 36);
            this.pictureBox123.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox123.Name = "pictureBox123";
            this.pictureBox123.Size = new System.Drawing.Size(18, 18);
            this.pictureBox123.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox123.TabIndex = 26;
            this.pictureBox123.TabStop = false;

            this.pictureBox124.BackColor = System.Drawing.Color.White;
            this.pictureBox124.Location = new System.Drawing.Point(0, 54);
            this.pictureBox124.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox124.Name = "pictureBox124";
            this.pictureBox124.Size = new System.Drawing.Size(18, 18);
            this.pictureBox124.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox124.TabIndex = 27;
            this.pictureBox124.TabStop = false;

            this.pictureBox125.BackColor = System.Drawing.Color.White;
            this.pictureBox125.Location = new System.Drawing.Point(0, 72);
            this.pictureBox125.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox125.Name = "pictureBox125";
            this.pictureBox125.Size = new System.Drawing.Size(18, 18);
            this.pictureBox125.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox125.TabIndex = 28;
            this.pictureBox125.TabStop = false;

            this.pictureBox126.BackColor = System.Drawing.Color.White;
            this.pictureBox126.Location = new System.Drawing.Point(0, 90);
            this.pictureBox126.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox126.Name = "pictureBox126";
            this.pictureBox126.Size = new System.Drawing.Size(18, 18);
            this.pictureBox126.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox126.TabIndex = 29;
            this.pictureBox126.TabStop = false;

            this.flowLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel3.Controls.Add(this.pictureBox131);
            this.flowLayoutPanel3.Controls.Add(this.pictureBox132);
            this.flowLayoutPanel3.Controls.Add(this.pictureBox133);
            this.flowLayoutPanel3.Controls.Add(this.pictureBox134);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(420, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(82, 262);
            this.flowLayoutPanel3.TabIndex = 17;

            this.pictureBox131.BackColor = System.Drawing.Color.White;
            this.pictureBox131.Location = new System.Drawing.Point(0, 0);
            this.pictureBox131.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox131.Name = "pictureBox131";
            this.pictureBox131.Size = new System.Drawing.Size(41, 41);
            this.pictureBox131.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox131.TabIndex = 20;
            this.pictureBox131.TabStop = false;

            this.pictureBox132.BackColor = System.Drawing.Color.White;
            this.pictureBox132.Location = new System.Drawing.Point(0, 41);
            this.pictureBox132.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox132.Name = "pictureBox132";
            this.pictureBox132.Size = new System.Drawing.Size(41, 41);
            this.pictureBox132.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox132.TabIndex = 21;
            this.pictureBox132.TabStop = false;

            this.pictureBox133.BackColor = System.Drawing.Color.White;
            this.pictureBox133.Location = new System.Drawing.Point(0, 82);
            this.pictureBox133.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox133.Name = "pictureBox133";
            this.pictureBox133.Size = new System.Drawing.Size(41, 41);
            this.pictureBox133.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox133.TabIndex = 22;
            this.pictureBox133.TabStop = false;

            this.pictureBox134.BackColor = System.Drawing.Color.White;
            this.pictureBox134.Location = new System.Drawing.Point(0, 123);
            this.pictureBox134.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox134.Name = "pictureBox134";
            this.pictureBox134.Size = new System.Drawing.Size(41, 41);
            this.pictureBox134.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox134.TabIndex = 23;
            this.pictureBox134.TabStop = false;

            this.flowLayoutPanel4.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel4.Controls.Add(this.pictureBox141);
            this.flowLayoutPanel4.Controls.Add(this.pictureBox142);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(278, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(141, 262);
            this.flowLayoutPanel4.TabIndex = 16;

            this.pictureBox141.BackColor = System.Drawing.Color.White;
            this.pictureBox141.Location = new System.Drawing.Point(0, 0);
            this.pictureBox141.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox141.Name = "pictureBox141";
            this.pictureBox141.Size = new System.Drawing.Size(91, 91);
            this.pictureBox141.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox141.TabIndex = 17;
            this.pictureBox141.TabStop = false;

            this.pictureBox142.BackColor = System.Drawing.Color.White;
            this.pictureBox142.Location = new System.Drawing.Point(0, 91);
            this.pictureBox142.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox142.Name = "pictureBox142";
            this.pictureBox142.Size = new System.Drawing.Size(91, 91);
            this.pictureBox142.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox142.TabIndex = 18;
            this.pictureBox142.TabStop = false;

            this.flowLayoutPanel12.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel12.Controls.Add(this.pictureBox151);
            this.flowLayoutPanel12.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(274, 262);
            this.flowLayoutPanel12.TabIndex = 15;

            this.pictureBox151.BackColor = System.Drawing.Color.White;
            this.pictureBox151.Location = new System.Drawing.Point(3, 3);
            this.pictureBox151.Name = "pictureBox151";
            this.pictureBox151.Size = new System.Drawing.Size(191, 191);
            this.pictureBox151.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox151.TabIndex = 16;
            this.pictureBox151.TabStop = false;

            this.label_Text_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_Text_1.Location = new System.Drawing.Point(6, 264);
            this.label_Text_1.Name = "label_Text_1";
            this.label_Text_1.Size = new System.Drawing.Size(555, 28);
            this.label_Text_1.TabIndex = 19;
            this.label_Text_1.Text = "label1";
            this.label_Text_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.panel_ControlCode_2.BackColor = System.Drawing.Color.White;
            this.panel_ControlCode_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ControlCode_2.Controls.Add(this.flowLayoutPanel_2);
            this.panel_ControlCode_2.Controls.Add(this.flowLayoutPanel_3);
            this.panel_ControlCode_2.Controls.Add(this.flowLayoutPanel_4);
            this.panel_ControlCode_2.Controls.Add(this.flowLayoutPanel_5);
            this.panel_ControlCode_2.Controls.Add(this.label_Text_2);
            this.panel_ControlCode_2.Location = new System.Drawing.Point(14, 328);
            this.panel_ControlCode_2.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.panel_ControlCode_2.Name = "panel_ControlCode_2";
            this.panel_ControlCode_2.Size = new System.Drawing.Size(567, 299);
            this.panel_ControlCode_2.TabIndex = 18;
            this.panel_ControlCode_2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ControlCode_Paint);

            this.flowLayoutPanel_2.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_2.Controls.Add(this.pictureBox221);
            this.flowLayoutPanel_2.Controls.Add(this.pictureBox222);
            this.flowLayoutPanel_2.Controls.Add(this.pictureBox223);
            this.flowLayoutPanel_2.Controls.Add(this.pictureBox224);
            this.flowLayoutPanel_2.Controls.Add(this.pictureBox225);
            this.flowLayoutPanel_2.Controls.Add(this.pictureBox226);
            this.flowLayoutPanel_2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_2.Location = new System.Drawing.Point(503, 3);
            this.flowLayoutPanel_2.Name = "flowLayoutPanel_2";
            this.flowLayoutPanel_2.Size = new System.Drawing.Size(58, 262);
            this.flowLayoutPanel_2.TabIndex = 18;

            this.pictureBox221.BackColor = System.Drawing.Color.White;
            this.pictureBox221.Location = new System.Drawing.Point(0, 0);
            this.pictureBox221.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox221.MaximumSize = new System.Drawing.Size(42, 42);
            this.pictureBox221.Name = "pictureBox221";
            this.pictureBox221.Size = new System.Drawing.Size(42, 42);
            this.pictureBox221.TabIndex = 24;
            this.pictureBox221.TabStop = false;

            this.pictureBox222.BackColor = System.Drawing.Color.White;
            this.pictureBox222.Location = new System.Drawing.Point(0, 42);
            this.pictureBox222.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox222.MaximumSize = new System.Drawing.Size(42, 42);
            this.pictureBox222.Name = "pictureBox222";
            this.pictureBox222.Size = new System.Drawing.Size(42, 42);
            this.pictureBox222.TabIndex = 25;
            this.pictureBox222.TabStop = false;

            this.pictureBox223.BackColor = System.Drawing.Color.White;
            this.pictureBox223.Location = new System.Drawing.Point(0, 84);
            this.pictureBox223.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox223.MaximumSize = new System.Drawing.Size(42, 42);
            this.pictureBox223.Name = "pictureBox223";
            this.pictureBox223.Size = new System.Drawing.Size(42, 42);
            this.pictureBox223.TabIndex = 26;
            this.pictureBox223.TabStop = false;

            this.pictureBox224.BackColor = System.Drawing.Color.White;
            this.pictureBox224.Location = new System.Drawing.Point(0, 126);
            this.pictureBox224.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox224.MaximumSize = new System.Drawing.Size(42, 42);
            this.pictureBox224.Name = "pictureBox224";
            this.pictureBox224.Size = new System.Drawing.Size(42, 42);
            this.pictureBox224.TabIndex = 27;
            this.pictureBox224.TabStop = false;

            this.pictureBox225.BackColor = System.Drawing.Color.White;
            this.pictureBox225.Location = new System.Drawing.Point(0, 168);
            this.pictureBox225.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox225.MaximumSize = new System.Drawing.Size(42, 42);
            this.pictureBox225.Name = "pictureBox225";
            this.pictureBox225.Size = new System.Drawing.Size(42, 42);
            this.pictureBox225.TabIndex = 28;
            this.pictureBox225.TabStop = false;

            this.pictureBox226.BackColor = System.Drawing.Color.White;
            this.pictureBox226.Location = new System.Drawing.Point(0, 210);
            this.pictureBox226.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox226.MaximumSize = new System.Drawing.Size(42, 42);
            this.pictureBox226.Name = "pictureBox226";
            this.pictureBox226.Size = new System.Drawing.Size(42, 42);
            this.pictureBox226.TabIndex = 29;
            this.pictureBox226.TabStop = false;

            this.flowLayoutPanel_3.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_3.Controls.Add(this.pictureBox231);
            this.flowLayoutPanel_3.Controls.Add(this.pictureBox232);
            this.flowLayoutPanel_3.Controls.Add(this.pictureBox233);
            this.flowLayoutPanel_3.Controls.Add(this.pictureBox234);
            this.flowLayoutPanel_3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_3.Location = new System.Drawing.Point(420, 3);
            this.flowLayoutPanel_3.Name = "flowLayoutPanel_3";
            this.flowLayoutPanel_3.Size = new System.Drawing.Size(82, 262);
            this.flowLayoutPanel_3.TabIndex = 17;

            this.pictureBox231.BackColor = System.Drawing.Color.White;
            this.pictureBox231.Location = new System.Drawing.Point(0, 0);
            this.pictureBox231.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox231.MaximumSize = new System.Drawing.Size(64, 64);
            this.pictureBox231.Name = "pictureBox231";
            this.pictureBox231.Size = new System.Drawing.Size(64, 64);
            this.pictureBox231.TabIndex = 20;
            this.pictureBox231.TabStop = false;

            this.pictureBox232.BackColor = System.Drawing.Color.White;
            this.pictureBox232.Location = new System.Drawing.Point(0, 64);
            this.pictureBox232.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox232.MaximumSize = new System.Drawing.Size(64, 64);
            this.pictureBox232.Name = "pictureBox232";
            this.pictureBox232.Size = new System.Drawing.Size(64, 64);
            this.pictureBox232.TabIndex = 21;
            this.pictureBox232.TabStop = false;

            this.pictureBox233.BackColor = System.Drawing.Color.White;
            this.pictureBox233.Location = new System.Drawing.Point(0, 128);
            this.pictureBox233.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox233.MaximumSize = new System.Drawing.Size(64, 64);
            this.pictureBox233.Name = "pictureBox233";
            this.pictureBox233.Size = new System.Drawing.Size(64, 64);
            this.pictureBox233.TabIndex = 22;
            this.pictureBox233.TabStop = false;

            this.pictureBox234.BackColor = System.Drawing.Color.White;
            this.pictureBox234.Location = new System.Drawing.Point(0, 192);
            this.pictureBox234.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox234.MaximumSize = new System.Drawing.Size(64, 64);
            this.pictureBox234.Name = "pictureBox234";
            this.pictureBox234.Size = new System.Drawing.Size(64, 64);
            this.pictureBox234.TabIndex = 23;
            this.pictureBox234.TabStop = false;

            this.flowLayoutPanel_4.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_4.Controls.Add(this.pictureBox241);
            this.flowLayoutPanel_4.Controls.Add(this.pictureBox242);
            this.flowLayoutPanel_4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_4.Location = new System.Drawing.Point(278, 3);
            this.flowLayoutPanel_4.Name = "flowLayoutPanel_4";
            this.flowLayoutPanel_4.Size = new System.Drawing.Size(141, 262);
            this.flowLayoutPanel_4.TabIndex = 16;

            this.pictureBox241.BackColor = System.Drawing.Color.White;
            this.pictureBox241.Location = new System.Drawing.Point(0, 0);
            this.pictureBox241.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox241.MaximumSize = new System.Drawing.Size(129, 129);
            this.pictureBox241.Name = "pictureBox241";
            this.pictureBox241.Size = new System.Drawing.Size(129, 129);
            this.pictureBox241.TabIndex = 17;
            this.pictureBox241.TabStop = false;

            this.pictureBox242.BackColor = System.Drawing.Color.White;
            this.pictureBox242.Location = new System.Drawing.Point(0, 129);
            this.pictureBox242.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox242.MaximumSize = new System.Drawing.Size(129, 129);
            this.pictureBox242.Name = "pictureBox242";
            this.pictureBox242.Size = new System.Drawing.Size(129, 129);
            this.pictureBox242.TabIndex = 18;
            this.pictureBox242.TabStop = false;

            this.flowLayoutPanel_5.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel_5.Controls.Add(this.pictureBox251);
            this.flowLayoutPanel_5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_5.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel_5.Name = "flowLayoutPanel_5";
            this.flowLayoutPanel_5.Size = new System.Drawing.Size(274, 262);
            this.flowLayoutPanel_5.TabIndex = 15;

            this.pictureBox251.BackColor = System.Drawing.Color.White;
            this.pictureBox251.Location = new System.Drawing.Point(3, 3);
            this.pictureBox251.MaximumSize = new System.Drawing.Size(245, 245);
            this.pictureBox251.Name = "pictureBox251";
            this.pictureBox251.Size = new System.Drawing.Size(245, 245);
            this.pictureBox251.TabIndex = 16;
            this.pictureBox251.TabStop = false;

            this.label_Text_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_Text_2.Location = new System.Drawing.Point(7, 264);
            this.label_Text_2.Name = "label_Text_2";
            this.label_Text_2.Size = new System.Drawing.Size(554, 28);
            this.label_Text_2.TabIndex = 19;
            this.label_Text_2.Text = "label1";
            this.label_Text_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.panel_ControlCode_3.BackColor = System.Drawing.Color.White;
            this.panel_ControlCode_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ControlCode_3.Controls.Add(this.flowLayoutPanel5);
            this.panel_ControlCode_3.Controls.Add(this.flowLayoutPanel6);
            this.panel_ControlCode_3.Controls.Add(this.flowLayoutPanel7);
            this.panel_ControlCode_3.Controls.Add(this.flowLayoutPanel8);
            this.panel_ControlCode_3.Controls.Add(this.label_Text_3);
            this.panel_ControlCode_3.Location = new System.Drawing.Point(14, 633);
            this.panel_ControlCode_3.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.panel_ControlCode_3.Name = "panel_ControlCode_3";
            this.panel_ControlCode_3.Size = new System.Drawing.Size(567, 299);
            this.panel_ControlCode_3.TabIndex = 20;
            this.panel_ControlCode_3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ControlCode_Paint);

            this.flowLayoutPanel5.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel5.Controls.Add(this.pictureBox321);
            this.flowLayoutPanel5.Controls.Add(this.pictureBox322);
            this.flowLayoutPanel5.Controls.Add(this.pictureBox323);
            this.flowLayoutPanel5.Controls.Add(this.pictureBox324);
            this.flowLayoutPanel5.Controls.Add(this.pictureBox325);
            this.flowLayoutPanel5.Controls.Add(this.pictureBox326);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(503, 3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(58, 262);
            this.flowLayoutPanel5.TabIndex = 18;

            this.pictureBox321.BackColor = System.Drawing.Color.White;
            this.pictureBox321.Location = new System.Drawing.Point(0, 0);
            this.pictureBox321.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox321.Name = "pictureBox321";
            this.pictureBox321.Size = new System.Drawing.Size(18, 18);
            this.pictureBox321.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox321.TabIndex = 24;
            this.pictureBox321.TabStop = false;

            this.pictureBox322.BackColor = System.Drawing.Color.White;
            this.pictureBox322.Location = new System.Drawing.Point(0, 18);
            this.pictureBox322.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox322.Name = "pictureBox322";
            this.pictureBox322.Size = new System.Drawing.Size(18, 18);
            this.pictureBox322.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox322.TabIndex = 25;
            this.pictureBox322.TabStop = false;

            this.pictureBox323.BackColor = System.Drawing.Color.White;
            this.pictureBox323.Location = new System.Drawing.Point(0, 36);
            this.pictureBox323.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox323.Name = "pictureBox323";
            this.pictureBox323.Size = new System.Drawing.Size(18, 18);
            this.pictureBox323.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox323.TabIndex = 26;
            this.pictureBox323.TabStop = false;

            this.pictureBox324.BackColor = System.Drawing.Color.White;
            this.pictureBox324.Location = new System.Drawing.Point(0, 54);
            this.pictureBox324.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox324.Name = "pictureBox324";
            this.pictureBox324.Size = new System.Drawing.Size(18, 18);
            this.pictureBox324.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox324.TabIndex = 27;
            this.pictureBox324.TabStop = false;

            this.pictureBox325.BackColor = System.Drawing.Color.White;
            this.pictureBox325.Location = new System.Drawing.Point(0, 72);
            this.pictureBox325.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox325.Name = "pictureBox325";
            this.pictureBox325.Size = new System.Drawing.Size(18, 18);
            this.pictureBox325.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox325.TabIndex = 28;
            this.pictureBox325.TabStop = false;

            this.pictureBox326.BackColor = System.Drawing.Color.White;
            this.pictureBox326.Location = new System.Drawing.Point(0, 90);
            this.pictureBox326.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox326.Name = "pictureBox326";
            this.pictureBox326.Size = new System.Drawing.Size(18, 18);
            this.pictureBox326.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox326.TabIndex = 29;
            this.pictureBox326.TabStop = false;

            this.flowLayoutPanel6.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel6.Controls.Add(this.pictureBox331);
            this.flowLayoutPanel6.Controls.Add(this.pictureBox332);
            this.flowLayoutPanel6.Controls.Add(this.pictureBox333);
            this.flowLayoutPanel6.Controls.Add(this.pictureBox334);
            this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(420, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(82, 262);
            this.flowLayoutPanel6.TabIndex = 17;

            this.pictureBox331.BackColor = System.Drawing.Color.White;
            this.pictureBox331.Location = new System.Drawing.Point(0, 0);
            this.pictureBox331.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox331.Name = "pictureBox331";
            this.pictureBox331.Size = new System.Drawing.Size(41, 41);
            this.pictureBox331.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox331.TabIndex = 20;
            this.pictureBox331.TabStop = false;

            this.pictureBox332.BackColor = System.Drawing.Color.White;
            this.pictureBox332.Location = new System.Drawing.Point(0, 41);
            this.pictureBox332.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox332.Name = "pictureBox332";
            this.pictureBox332.Size = new System.Drawing.Size(41, 41);
            this.pictureBox332.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox332.TabIndex = 21;
            this.pictureBox332.TabStop = false;

            this.pictureBox333.BackColor = System.Drawing.Color.White;
            this.pictureBox333.Location = new System.Drawing.Point(0, 82);
            this.pictureBox333.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox333.Name = "pictureBox333";
            this.pictureBox333.Size = new System.Drawing.Size(41, 41);
            this.pictureBox333.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox333.TabIndex = 22;
            this.pictureBox333.TabStop = false;

            this.pictureBox334.BackColor = System.Drawing.Color.White;
            this.pictureBox334.Location = new System.Drawing.Point(0, 123);
            this.pictureBox334.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox334.Name = "pictureBox334";
            this.pictureBox334.Size = new System.Drawing.Size(41, 41);
            this.pictureBox334.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox334.TabIndex = 23;
            this.pictureBox334.TabStop = false;

            this.flowLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel7.Controls.Add(this.pictureBox341);
            this.flowLayoutPanel7.Controls.Add(this.pictureBox342);
            this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(278, 3);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(141, 262);
            this.flowLayoutPanel7.TabIndex = 16;

            this.pictureBox341.BackColor = System.Drawing.Color.White;
            this.pictureBox341.Location = new System.Drawing.Point(0, 0);
            this.pictureBox341.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox341.Name = "pictureBox341";
            this.pictureBox341.Size = new System.Drawing.Size(91, 91);
            this.pictureBox341.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox341.TabIndex = 17;
            this.pictureBox341.TabStop = false;

            this.pictureBox342.BackColor = System.Drawing.Color.White;
            this.pictureBox342.Location = new System.Drawing.Point(0, 91);
            this.pictureBox342.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox342.Name = "pictureBox342";
            this.pictureBox342.Size = new System.Drawing.Size(91, 91);
            this.pictureBox342.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox342.TabIndex = 18;
            this.pictureBox342.TabStop = false;

            this.flowLayoutPanel8.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel8.Controls.Add(this.pictureBox351);
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(274, 262);
            this.flowLayoutPanel8.TabIndex = 15;

            this.pictureBox351.BackColor = System.Drawing.Color.White;
            this.pictureBox351.Location = new System.Drawing.Point(3, 3);
            this.pictureBox351.Name = "pictureBox351";
            this.pictureBox351.Size = new System.Drawing.Size(191, 191);
            this.pictureBox351.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox351.TabIndex = 16;
            this.pictureBox351.TabStop = false;

            this.label_Text_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label_Text_3.Location = new System.Drawing.Point(6, 264);
            this.label_Text_3.Name = "label_Text_3";
            this.label_Text_3.Size = new System.Drawing.Size(555, 28);
            this.label_Text_3.TabIndex = 19;
            this.label_Text_3.Text = "label1";
            this.label_Text_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1195, 856);
            this.Controls.Add(this.flowLayoutPanel11);
            this.Controls.Add(this.omniGroupBox_Steuercode);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1295, 1004);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(564, 530);
            this.Name = "FormNamingControlCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "code_karte";
            this.Shown += new System.EventHandler(this.FormNamingControlCode_Shown);
            this.flowLayoutPanel11.ResumeLayout(false);
            this.omniGroupBox_Sensortyp.ResumeLayout(false);
            this.omniGroupBox_Sensortyp.PerformLayout();
            this.omniGroupBox_Anleitung.ResumeLayout(false);
            this.omniGroupBox_Anleitung.PerformLayout();
            this.omniGroupBox_ZusatzKommentare.ResumeLayout(false);
            this.omniGroupBox_ZusatzKommentare.PerformLayout();
            this.omniGroupBox_Steuercode.ResumeLayout(false);
            this.omniGroupBox_Steuercode.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel_ControlCode_1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox126)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox134)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox141)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox142)).EndInit();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox151)).EndInit();
            this.panel_ControlCode_2.ResumeLayout(false);
            this.flowLayoutPanel_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox221)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox222)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox224)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox225)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox226)).EndInit();
            this.flowLayoutPanel_3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox231)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox232)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox233)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox234)).EndInit();
            this.flowLayoutPanel_4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox241)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox242)).EndInit();
            this.flowLayoutPanel_5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox251)).EndInit();
            this.panel_ControlCode_3.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox321)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox322)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox323)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox324)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox325)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox326)).EndInit();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox331)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox332)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox333)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox334)).EndInit();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox341)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox342)).EndInit();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox351)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
