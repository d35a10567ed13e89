/*
 * A wizard parameter page with two text boxes, each naming in its Tag the sensor parameter it
 * edits. The constructor builds the designer layout, reports the page size to the wizard form, and
 * only then registers the finished control tree with createOmniControlHashTable.
 */
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI
{
    /// <summary>
    /// Wizard page for the position tolerance: explanatory rich text on the left, and on the right
    /// the largest X and Z deviation of the object (AbsMaxXPos, AbsMaxZPos) the sensor still
    /// accepts.
    /// </summary>
    public class WPPostionTolerance : WPBaseXML
    {
        private TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private OmniGroupBox omniGroupBox1;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard controlMaxXPos;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard controlMaxZPos;

        public WPPostionTolerance(WizardFormBase parent)
            : base(parent, WizardPageType.Parameter)
        {
            InitializeComponent();

            // Reports the designer page size to the wizard form.
            ParentWizardForm.DiscoverPagePanelSize(Size);

            // Must follow InitializeComponent, so the controls are in Controls.
            createOmniControlHashTable(Controls);
        }

        #region Windows-Designer-Code

        /// <summary>
        /// The columns split 33, 2 and 65 percent: the text sits in column 0, the group box in
        /// column 2, and column 1 stays empty as a gap.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            omniGroupBox1 = new OmniGroupBox();
            controlMaxXPos = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            controlMaxZPos = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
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
            omniGroupBox1.Controls.Add(controlMaxXPos);
            omniGroupBox1.Controls.Add(controlMaxZPos);
            omniGroupBox1.DefaultText = "Positionstoleranz";
            omniGroupBox1.Margin = new Padding(3, 4, 3, 4);
            omniGroupBox1.Name = "omniGroupBox1";
            omniGroupBox1.TabIndex = 3;
            // 
            // controlMaxXPos
            // 
            controlMaxXPos.Location = new System.Drawing.Point(8, 30);
            controlMaxXPos.Margin = new Padding(0, 4, 8, 4);
            controlMaxXPos.Model = null;
            controlMaxXPos.Size = new System.Drawing.Size(260, 37);
            controlMaxXPos.TabIndex = 4;
            controlMaxXPos.Tag = "AbsMaxXPos";
            // 
            // controlMaxZPos
            // 
            controlMaxZPos.Location = new System.Drawing.Point(280, 30);
            controlMaxZPos.Margin = new Padding(0, 4, 8, 4);
            controlMaxZPos.Model = null;
            controlMaxZPos.Size = new System.Drawing.Size(260, 37);
            controlMaxZPos.TabIndex = 5;
            controlMaxZPos.Tag = "AbsMaxZPos";
            // 
            // WPPostionTolerance
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(5);
            Name = "WPPostionTolerance";
            Size = new System.Drawing.Size(1280, 679);
            tableLayoutPanel1.ResumeLayout(false);
            omniGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
