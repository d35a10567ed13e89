/*
 * Lays out a wizard page with a read-only rich text box beside a diagram view and a group box
 * holding two function-call controls and a label, each told apart only by its Tag string, then
 * registers those controls with the base page.
 */
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI
{
    /// <summary>
    /// Wizard page for the final test of the Detector: explanatory rich text on the left; the user
    /// triggers (0x640001), fetches the line picture (GetLines) and sees whether the object is
    /// detected (Result).
    /// </summary>
    public class WPFinalTestDetector : WPBaseXML
    {
        /// <summary>
        /// Three columns at 33, 2 and 65 percent leave the middle one empty as a gap; the second
        /// row is fixed at 90 pixels, so only the diagram row grows with the page.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private DiagramViewControl diagramViewControl1;
        private OmniGroupBox omniGroupBox1;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTrigger;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlGetLines;
        private LORVINOR.Foundation.Controls.Xml.ControlLabel controlResult;

        public WPFinalTestDetector(WizardFormBase parent)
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
            diagramViewControl1 = new DiagramViewControl();
            omniGroupBox1 = new OmniGroupBox();
            controlTrigger = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            controlGetLines = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            controlResult = new LORVINOR.Foundation.Controls.Xml.ControlLabel();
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
            tableLayoutPanel1.Controls.Add(diagramViewControl1, 2, 0);
            tableLayoutPanel1.Controls.Add(omniGroupBox1, 2, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            tableLayoutPanel1.Margin = new Padding(3, 4, 3, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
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
            tableLayoutPanel1.SetRowSpan(lblMain, 2);
            lblMain.TabIndex = 1;
            // 
            // diagramViewControl1
            // 
            diagramViewControl1.Dock = DockStyle.Fill;
            diagramViewControl1.Margin = new Padding(3, 4, 3, 4);
            diagramViewControl1.Name = "diagramViewControl1";
            diagramViewControl1.TabIndex = 2;
            // 
            // omniGroupBox1
            // 
            omniGroupBox1.Dock = DockStyle.Fill;
            omniGroupBox1.BackColor = System.Drawing.Color.White;
            omniGroupBox1.Controls.Add(controlTrigger);
            omniGroupBox1.Controls.Add(controlGetLines);
            omniGroupBox1.Controls.Add(controlResult);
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
            // controlGetLines
            // 
            controlGetLines.Location = new System.Drawing.Point(130, 30);
            controlGetLines.Margin = new Padding(0, 4, 8, 4);
            controlGetLines.Model = null;
            controlGetLines.Size = new System.Drawing.Size(110, 37);
            controlGetLines.TabIndex = 5;
            controlGetLines.Tag = "GetLines";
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
            // WPFinalTestDetector
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(5);
            Name = "WPFinalTestDetector";
            Size = new System.Drawing.Size(1280, 679);
            tableLayoutPanel1.ResumeLayout(false);
            omniGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
