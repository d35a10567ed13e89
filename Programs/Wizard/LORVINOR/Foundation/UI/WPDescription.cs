/*
 * Builds a wizard page that only describes. The heading and the read-only text are stacked in the
 * left column, and a zoomed picture spans both rows on the right. The constructor stores the
 * heading key and sets the text. It then applies the translation once and subscribes to language
 * changes, so later switches re-run the same handler. Image passes straight through to the picture
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI
{
    /// <summary>
    /// Wizard page that only describes: a heading, a text and a picture. Its title in the
    /// wizard's band is the heading, translated when a translation exists.
    /// </summary>
    public class WPDescription : WizardPage
    {
        /// <summary>
        /// Holds the untranslated heading so that each language change can translate it again from
        /// the source.
        /// </summary>
        private string _title;
        private TableLayoutPanel tableLayoutPanel1;
        private OmniLabel omniLabelHeading;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private PictureBox pictureBoxDescription;

        /// <summary>
        /// Creates the page.
        /// </summary>
        /// <param name="parent">the wizard form</param>
        /// <param name="type">page type</param>
        /// <param name="title">heading (a translation key or the text itself)</param>
        /// <param name="text">description text</param>
        public WPDescription(WizardFormBase parent, WizardPageType type, string title, string text)
            : base(parent, type)
        {
            InitializeComponent();
            _title = title;
            lblMain.Text = text;
            // Called once by hand with fresh args, so the heading is translated before any
            // language change occurs.
            Language_languageChangedEvent(new LanguageChangedEventArgs());
            Language.languageChangedEvent += new LanguageChangedEventHandler(Language_languageChangedEvent);
            ParentWizardForm.DiscoverPagePanelSize(Size);
        }

        /// <summary>
        /// Name of the device, shown by the pages of the wizard
        /// </summary>
        public static String DeviceName { get; set; }

        /// <summary>
        /// Gets or sets the picture of the page.
        /// </summary>
        public Image Image
        {
            // Null until a caller sets it, as createDiscriptionPage does with ScaleWithArrow.
            get { return pictureBoxDescription.Image; }
            set { pictureBoxDescription.Image = value; }
        }

        private void Language_languageChangedEvent(LanguageChangedEventArgs lcea)
        {
            // Title is set first and the label copies it, so both always show the same string.
            Title = Language.getTranslation(_title);
            omniLabelHeading.Text = Title;
        }

        #region Windows-Designer-Code

        /// <summary>
        /// Row 0 is a fixed 50-pixel heading band and row 1 takes the rest for the text. The
        /// picture spans both rows in column 2.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            omniLabelHeading = new OmniLabel();
            lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            pictureBoxDescription = new PictureBox();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDescription)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tableLayoutPanel1.Controls.Add(omniLabelHeading, 0, 0);
            tableLayoutPanel1.Controls.Add(lblMain, 0, 1);
            tableLayoutPanel1.Controls.Add(pictureBoxDescription, 2, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.TabIndex = 0;
            // 
            // omniLabelHeading
            // 
            omniLabelHeading.Dock = DockStyle.Fill;
            omniLabelHeading.Font = new Font("Arial", 16F, FontStyle.Bold);
            omniLabelHeading.Name = "omniLabelHeading";
            omniLabelHeading.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMain
            // 
            lblMain.Dock = DockStyle.Fill;
            lblMain.BackColor = SystemColors.Window;
            lblMain.BorderStyle = BorderStyle.None;
            lblMain.Font = new Font("Arial", 12F);
            lblMain.Name = "lblMain";
            lblMain.ReadOnly = true;
            lblMain.TabIndex = 1;
            // 
            // pictureBoxDescription
            // 
            pictureBoxDescription.Dock = DockStyle.Fill;
            pictureBoxDescription.Name = "pictureBoxDescription";
            tableLayoutPanel1.SetRowSpan(pictureBoxDescription, 2);
            pictureBoxDescription.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxDescription.TabStop = false;
            // 
            // WPDescription
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            BackColor = SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Name = "WPDescription";
            Size = new Size(1280, 679);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDescription)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
