/*
 * Wizard parameter page showing a read-only description, an image and a whole-number spin box from
 * 0 to 100; the constructor builds these controls, passes the page size to the parent wizard form,
 * then registers the controls.
 */
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.Wizard.Properties;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI
{
    public class WPMinObjectSize : WPBaseXML
    {
        private TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private OmniGroupBox omniGroupBox1;
        private ControlSpinboxWizard controlToleranceObject;
        private PictureBox pictureBoxEnveloped;

        public WPMinObjectSize (WizardFormBase parent ) 
            :  base (parent, WizardPageType.Parameter)
        {
            InitializeComponent();

            Size = Size;

            base.ParentWizardForm.DiscoverPagePanelSize(Size);

            // Runs after InitializeComponent so that the control tree it walks already exists.
            createOmniControlHashTable(Controls);
        }

        #region Windows-Designer-Code

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(WPMinObjectSize));
            tableLayoutPanel1 = new TableLayoutPanel();
            lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            omniGroupBox1 = new OmniGroupBox();
            controlToleranceObject = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            pictureBoxEnveloped = new PictureBox();
            tableLayoutPanel1.SuspendLayout();
            omniGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxEnveloped)).BeginInit();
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
            tableLayoutPanel1.Controls.Add(omniGroupBox1, 2, 1);
            tableLayoutPanel1.Controls.Add(pictureBoxEnveloped, 2, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 2);
            tableLayoutPanel1.Margin = new Padding(3, 5, 3, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1413, 738);
            tableLayoutPanel1.TabIndex = 29;
            // 
            // lblMain
            // 
            lblMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblMain.BackColor = System.Drawing.SystemColors.Window;
            lblMain.BorderStyle = BorderStyle.None;
            lblMain.FilePath = resources.GetString("lblMain.FilePath");
            lblMain.Font = new System.Drawing.Font("Arial", 12F);
            lblMain.Location = new System.Drawing.Point(3, 5);
            lblMain.Margin = new Padding(3, 5, 3, 5);
            lblMain.Name = "lblMain";
            lblMain.ReadOnly = true;
            tableLayoutPanel1.SetRowSpan(lblMain, 2);
            lblMain.Size = new System.Drawing.Size(460, 728);
            lblMain.TabIndex = 26;            
            // 
            // omniGroupBox1
            // 
            omniGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            omniGroupBox1.AutoHide = false;
            omniGroupBox1.BackColor = System.Drawing.Color.White;
            omniGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            omniGroupBox1.BorderVisible = true;
            omniGroupBox1.CaptionHeight = 25;
            omniGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            omniGroupBox1.CaptionTextColor = System.Drawing.Color.White;
            omniGroupBox1.Collapsed = false;
            omniGroupBox1.Controls.Add(controlToleranceObject);
            omniGroupBox1.DefaultText = "Objektgroesse";
            omniGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            omniGroupBox1.isCollapsable = false;
            omniGroupBox1.Location = new System.Drawing.Point(497, 632);
            omniGroupBox1.Margin = new Padding(3, 5, 3, 5);
            omniGroupBox1.Name = "omniGroupBox1";
            omniGroupBox1.Size = new System.Drawing.Size(913, 101);
            omniGroupBox1.SmoothCollapse = false;
            omniGroupBox1.SmoothCollapseSpeed = 5;
            omniGroupBox1.TabIndex = 27;
            omniGroupBox1.Text = "Minimale Objektgröße";
            omniGroupBox1.TimeToAutoHide = 0;
            // 
            // controlToleranceObject
            // 
            controlToleranceObject.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            controlToleranceObject.DecimalPlaces = 0;
            controlToleranceObject.Font = new System.Drawing.Font("Arial", 10.2F);
			controlToleranceObject.Hit = true;
            controlToleranceObject.Location = new System.Drawing.Point(9, 29);
            controlToleranceObject.Margin = new Padding(0, 5, 4, 5);
            controlToleranceObject.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            controlToleranceObject.MaximumSize = new System.Drawing.Size(600, 115);
            controlToleranceObject.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            controlToleranceObject.MinimumSize = new System.Drawing.Size(300, 45);
            controlToleranceObject.Model = null;
            controlToleranceObject.Name = "controlToleranceObject";
            controlToleranceObject.Size = new System.Drawing.Size(463, 68);
            controlToleranceObject.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            controlToleranceObject.TabIndex = 26;
            controlToleranceObject.Tag = "0xC60001";
            controlToleranceObject.Unit = "unit";
            controlToleranceObject.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});

            // 
            // pictureBoxEnveloped
            // 
            pictureBoxEnveloped.Image = Resources.ObjectSizeSRArrow;
            pictureBoxEnveloped.Location = new System.Drawing.Point(497, 5);
            pictureBoxEnveloped.Margin = new Padding(3, 5, 3, 5);
            pictureBoxEnveloped.Name = "pictureBoxEnveloped";
            pictureBoxEnveloped.Size = new System.Drawing.Size(913, 617);
            pictureBoxEnveloped.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxEnveloped.TabIndex = 28;
            pictureBoxEnveloped.TabStop = false;
            // 
            // WPMinObjectSize
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(3, 3, 3, 3);
            Name = "WPMinObjectSize";
            Size = new System.Drawing.Size(1440, 849);
            tableLayoutPanel1.ResumeLayout(false);
            omniGroupBox1.ResumeLayout(false);
            omniGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxEnveloped)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
