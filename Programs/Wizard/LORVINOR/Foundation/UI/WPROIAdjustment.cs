/*
 * A wizard parameter page built like the position tolerance page, with a picture area and two
 * groups of action controls, each naming in its Tag what it calls. The constructor builds the
 * designer layout, reports the page size, and then registers the control tree with
 * createOmniControlHashTable.
 */
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI
{
    /// <summary>
    /// Wizard page for the region the sensor evaluates: explanatory rich text on the left, the line
    /// picture (refreshed with GetLines) on the right, and below it, in a group box the Detector
    /// hides, the teach of the reference in that region (teach and trigger).
    /// </summary>
    public class WPROIAdjustment : WPBaseXML
    {
        /// <summary>
        /// Protected, like collapsableGroupBox1, so a derived page can reach them.
        /// </summary>
        protected TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private DiagramViewControl diagramViewControl1;
        private OmniGroupBox omniGroupBox1;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlGetLines;
        protected CollapsableGroupBox collapsableGroupBox1;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTeach;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTrigger;

        public WPROIAdjustment(WizardFormBase parent)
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
        /// The rows are 100 percent, 90 and 90 pixels. Of the 590-pixel table height, the two group
        /// rows take 180 and the picture keeps about 410, while the text spans all three rows in
        /// column 0.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            diagramViewControl1 = new DiagramViewControl();
            omniGroupBox1 = new OmniGroupBox();
            controlGetLines = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            collapsableGroupBox1 = new CollapsableGroupBox();
            controlTeach = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            controlTrigger = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            tableLayoutPanel1.SuspendLayout();
            omniGroupBox1.SuspendLayout();
            collapsableGroupBox1.SuspendLayout();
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
            tableLayoutPanel1.Controls.Add(collapsableGroupBox1, 2, 2);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            tableLayoutPanel1.Margin = new Padding(3, 4, 3, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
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
            tableLayoutPanel1.SetRowSpan(lblMain, 3);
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
            omniGroupBox1.Controls.Add(controlGetLines);
            omniGroupBox1.DefaultText = "linienbild";
            omniGroupBox1.Margin = new Padding(3, 4, 3, 4);
            omniGroupBox1.Name = "omniGroupBox1";
            omniGroupBox1.TabIndex = 3;
            // 
            // controlGetLines
            // 
            controlGetLines.Location = new System.Drawing.Point(8, 30);
            controlGetLines.Margin = new Padding(0, 4, 8, 4);
            controlGetLines.Model = null;
            controlGetLines.Size = new System.Drawing.Size(110, 37);
            controlGetLines.TabIndex = 4;
            controlGetLines.Tag = "GetLines";
            // 
            // collapsableGroupBox1
            // 
            collapsableGroupBox1.Dock = DockStyle.Fill;
            collapsableGroupBox1.BackColor = System.Drawing.Color.White;
            collapsableGroupBox1.Controls.Add(controlTeach);
            collapsableGroupBox1.Controls.Add(controlTrigger);
            collapsableGroupBox1.DefaultText = "Referenz";
            collapsableGroupBox1.Margin = new Padding(3, 4, 3, 4);
            collapsableGroupBox1.Name = "collapsableGroupBox1";
            collapsableGroupBox1.TabIndex = 5;
            // 
            // controlTeach
            // 
            controlTeach.Location = new System.Drawing.Point(8, 30);
            controlTeach.Margin = new Padding(0, 4, 8, 4);
            controlTeach.Model = null;
            controlTeach.Size = new System.Drawing.Size(110, 37);
            controlTeach.TabIndex = 6;
            controlTeach.Tag = "0x6D0001";
            // 
            // controlTrigger
            // 
            controlTrigger.Location = new System.Drawing.Point(130, 30);
            controlTrigger.Margin = new Padding(0, 4, 8, 4);
            controlTrigger.Model = null;
            controlTrigger.Size = new System.Drawing.Size(110, 37);
            controlTrigger.TabIndex = 7;
            controlTrigger.Tag = "0x640001";
            // 
            // WPROIAdjustment
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(5);
            Name = "WPROIAdjustment";
            Size = new System.Drawing.Size(1280, 679);
            tableLayoutPanel1.ResumeLayout(false);
            omniGroupBox1.ResumeLayout(false);
            collapsableGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
