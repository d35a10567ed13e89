/*
 * Lays out a wizard page with a read-only rich text box beside one group box holding two
 * function-call controls, a label and a quality bar, each told apart only by its Tag string, then
 * registers them with the base page.
 */
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI
{
    /// <summary>
    /// Wizard page for the final test of the Matcher: explanatory rich text on the left; the user
    /// triggers (0x640001, then SrStartRequest) with good and bad parts and sees the result
    /// (Result) and quality (QualityGood).
    /// </summary>
    public class WPFinalTestMatcher : WPBaseXML
    {
        /// <summary>
        /// One 100 percent row with columns at 33, 2 and 65 percent, the middle one an empty gap;
        /// the four test controls sit side by side in the group box at x = 8, 130, 252 and 524.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private OmniGroupBox omniGroupBox1;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTrigger;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlStart;
        private LORVINOR.Foundation.Controls.Xml.ControlLabel controlResult;
        private LORVINOR.Products.Wizard.Templates.ControlQualityBar controlQualityGood;

        public WPFinalTestMatcher(WizardFormBase parent)
            : base(parent, WizardPageType.Normal)
        {
            InitializeComponent();

            // Reports the designer page size to the wizard form.
            ParentWizardForm.DiscoverPagePanelSize(Size);

            // Must follow InitializeComponent, so the controls are in Controls.
            createOmniControlHashTable(Controls);
        }

        #region Windows-Designer-Code

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            omniGroupBox1 = new OmniGroupBox();
            controlTrigger = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            controlStart = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            controlResult = new LORVINOR.Foundation.Controls.Xml.ControlLabel();
            controlQualityGood = new LORVINOR.Products.Wizard.Templates.ControlQualityBar();
            tableLayoutPanel1.SuspendLayout();
            omniGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            tableLayoutPanel1.Controls.Add(lblMain, 0, 0);
            tableLayoutPanel1.Controls.Add(omniGroupBox1, 2, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            tableLayoutPanel1.Margin = new Padding(3, 4, 3, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1256, 590);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblMain
            // 
            lblMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblMain.BackColor = System.Drawing.SystemColors.Window;
            lblMain.BorderStyle = BorderStyle.None;
            lblMain.Font = new System.Drawing.Font("Arial", 12F);
            lblMain.Margin = new Padding(3, 4, 3, 4);
            lblMain.Name = "lblMain";
            lblMain.ReadOnly = true;
            tableLayoutPanel1.SetRowSpan(lblMain, 1);
            lblMain.TabIndex = 1;
            // 
            // omniGroupBox1
            // 
            omniGroupBox1.Dock = DockStyle.Fill;
            omniGroupBox1.BackColor = System.Drawing.Color.White;
            omniGroupBox1.Controls.Add(controlTrigger);
            omniGroupBox1.Controls.Add(controlStart);
            omniGroupBox1.Controls.Add(controlResult);
            omniGroupBox1.Controls.Add(controlQualityGood);
            omniGroupBox1.DefaultText = "Test";
            omniGroupBox1.Margin = new Padding(3, 4, 3, 4);
            omniGroupBox1.Name = "omniGroupBox1";
            omniGroupBox1.TabIndex = 3;
            // 
            // controlTrigger
            // 
            controlTrigger.Location = new System.Drawing.Point(8, 30);
            controlTrigger.Margin = new Padding(0, 4, 8, 4);
            controlTrigger.Model = null;
            controlTrigger.Size = new System.Drawing.Size(110, 37);
            controlTrigger.TabIndex = 4;
            controlTrigger.Tag = "0x640001";
            // 
            // controlStart
            // 
            controlStart.Location = new System.Drawing.Point(130, 30);
            controlStart.Margin = new Padding(0, 4, 8, 4);
            controlStart.Model = null;
            controlStart.Size = new System.Drawing.Size(110, 37);
            controlStart.TabIndex = 5;
            controlStart.Tag = "SrStartRequest";
            // 
            // controlResult
            // 
            controlResult.Location = new System.Drawing.Point(252, 30);
            controlResult.Margin = new Padding(0, 4, 8, 4);
            controlResult.Model = null;
            controlResult.Size = new System.Drawing.Size(260, 37);
            controlResult.TabIndex = 6;
            controlResult.Tag = "Result";
            // 
            // controlQualityGood
            // 
            controlQualityGood.Location = new System.Drawing.Point(524, 30);
            controlQualityGood.Margin = new Padding(0, 4, 8, 4);
            controlQualityGood.Model = null;
            controlQualityGood.Size = new System.Drawing.Size(260, 37);
            controlQualityGood.TabIndex = 7;
            controlQualityGood.Tag = "QualityGood";
            // 
            // WPFinalTestMatcher
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(5);
            Name = "WPFinalTestMatcher";
            Size = new System.Drawing.Size(1280, 679);
            tableLayoutPanel1.ResumeLayout(false);
            omniGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
