using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Frame of a wizard: a title band with the page's title and subtitle, the page panel, a row
    /// of step LEDs and the Start, Back, Next and Cancel buttons. The pages put themselves into
    /// it; the derived wizard links them, moves through PageChain and raises the page change,
    /// which shows the page.
    /// </summary>
    public class WizardFormBase : Form
    {
        private Color _graphicPanelGradientColor = Color.White;

        /// <summary>band at the top with the title and subtitle</summary>
        protected Panel graphicPanelTop;
        /// <summary>title of the page shown</summary>
        protected Label labelTitle;
        /// <summary>subtitle of the page shown</summary>
        protected Label labelSubtitle;
        /// <summary>line below the title band</summary>
        protected Label labelTopSeparatorLine;
        /// <summary>panel holding the pages</summary>
        protected Panel pagePanel;
        /// <summary>line above the step row and buttons</summary>
        protected Label labelBottomSeparatorLine;
        /// <summary>row of the step LEDs and the lines between them</summary>
        protected Panel panel_Steps;
        /// <summary>panel of the navigation buttons</summary>
        protected Panel panel_Buttons;
        protected LedBulb ledBulb_Step0;
        protected LedBulb ledBulb_Step1;
        protected LedBulb ledBulb_Step2;
        protected LedBulb ledBulb_Step3;
        protected LedBulb ledBulb_Step4;
        protected LedBulb ledBulb_Step5;
        protected LedBulb ledBulb_Step6;
        protected LedBulb ledBulb_Step7;
        protected LedBulb ledBulb_Step8;
        protected LedBulb ledBulb_Step9;
        protected LedBulb ledBulb_Step10;
        protected LedBulb ledBulb_Step11;
        protected LedBulb ledBulb_Step12;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected Label label5;
        protected Label label6;
        protected Label label7;
        protected Label label8;
        protected Label label9;
        protected Label label10;
        protected Label label11;
        protected Label label12;
        /// <summary>goes back to the first page</summary>
        protected OmniButton buttonStart;
        /// <summary>goes back one page</summary>
        protected OmniButton buttonBack;
        /// <summary>goes on to the next page</summary>
        protected OmniButton buttonNext;
        /// <summary>ends the wizard</summary>
        protected OmniButton buttonCancel;

        /// <summary>
        /// Raised when the wizard shows another page
        /// </summary>
        public event WizardPageChangeHandler WizardPageChangeEvent;

        /// <summary>
        /// Raised with the clicks the wizard hands on from its pages
        /// </summary>
        public event WizardButtonClickedHandler WizardButtonClickedEvent;

        /// <summary>
        /// The frame without pages
        /// </summary>
        public WizardFormBase()
        {
            PageChain = new PageChain();
            InitializeComponent();
        }

        /// <summary>
        /// The pages, the page shown and the way back
        /// </summary>
        public PageChain PageChain { get; private set; }

        /// <summary>
        /// Caption of the wizard's window
        /// </summary>
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Colour of the title band
        /// </summary>
        public Color GraphicPanelBackgroundColor
        {
            get { return graphicPanelTop.BackColor; }
            set { graphicPanelTop.BackColor = value; }
        }

        /// <summary>
        /// Colour the title band fades to on its right
        /// </summary>
        public Color GraphicPanelGradientColor
        {
            get { return _graphicPanelGradientColor; }
            set
            {
                _graphicPanelGradientColor = value;
                graphicPanelTop.Invalidate();
            }
        }

        /// <summary>
        /// Takes a new page into the page panel, hidden, and into the page chain
        /// </summary>
        internal void AddPage(WizardPage page)
        {
            page.Visible = false;
            page.Location = new Point(0, 0);
            pagePanel.Controls.Add(page);
            PageChain.Add(page);
        }

        /// <summary>
        /// Makes the page panel at least as large as a page needs; the window grows by what is
        /// missing
        /// </summary>
        public void DiscoverPagePanelSize(Size pageSize)
        {
            PerformLayout();
            int growWidth = Math.Max(0, pageSize.Width - pagePanel.ClientSize.Width);
            int growHeight = Math.Max(0, pageSize.Height - pagePanel.ClientSize.Height);
            if (growWidth > 0 || growHeight > 0)
                ClientSize = new Size(ClientSize.Width + growWidth, ClientSize.Height + growHeight);
        }

        /// <summary>
        /// Shows the first page
        /// </summary>
        protected void StartWizard()
        {
            WizardPage first = PageChain.GoFirst();
            if (first != null)
                Raise_WizardPageChangeEvent(new WizardPageChangeArgs(first, WizardStepType.FirstStep));
        }

        /// <summary>
        /// Shows the page of the change, hiding the others, tells the page it is active, applies
        /// its button state and raises WizardPageChangeEvent
        /// </summary>
        protected void Raise_WizardPageChangeEvent(WizardPageChangeArgs e)
        {
            foreach (Control control in pagePanel.Controls)
            {
                if (control != e.Page)
                    control.Visible = false;
            }
            e.Page.Dock = DockStyle.Fill;
            e.Page.Visible = true;
            e.Page.Raise_WizardPageActivated(e.StepType);
            PaintTitle();
            UpdateWizardForm(e.Page);

            if (WizardPageChangeEvent != null)
                WizardPageChangeEvent(this, e);
        }

        /// <summary>
        /// Hands a click of a page's button on to the wizard's subscribers
        /// </summary>
        protected void Raise_WizardButtonClickedEvent(WizardButtonClickedArgs e)
        {
            if (WizardButtonClickedEvent != null)
                WizardButtonClickedEvent(this, e);
        }

        /// <summary>
        /// Shows the title and subtitle of the page shown
        /// </summary>
        protected void PaintTitle()
        {
            WizardPage page = PageChain.GetCurrentPage();
            labelTitle.Text = page != null ? page.Title : string.Empty;
            labelSubtitle.Text = page != null ? page.Subtitle : string.Empty;
        }

        /// <summary>
        /// Applies the page's Next state to the Next button: hidden, enabled (only where there
        /// is a next page or the page stops the wizard), default button, pressed at once. Back is
        /// enabled unless the page is a StartPage.
        /// </summary>
        public void UpdateWizardForm(WizardPage page)
        {
            if (page != PageChain.GetCurrentPage())
                return;

            WizardButtonState state = page.ButtonStateNext;
            buttonNext.Visible = (state & WizardButtonState.Hide) == 0;
            buttonNext.Enabled = (state & WizardButtonState.Enabled) != 0 &&
                                 (page.GetNextPage() != null || page.WizardPageType == WizardPageType.StopPage);
            AcceptButton = (state & WizardButtonState.EnabledAndDefault) == WizardButtonState.EnabledAndDefault ? buttonNext : null;
            buttonBack.Enabled = page.WizardPageType != WizardPageType.StartPage;

            if ((state & WizardButtonState.EnabledAndDefaultAndExecute) == WizardButtonState.EnabledAndDefaultAndExecute && buttonNext.Enabled)
            {
                // pressed once: shown again (Back), the page stays with Next as its default button
                page.ButtonStateNext = WizardButtonState.EnabledAndDefault;
                buttonNext.PerformClick();
            }
        }

        /// <summary>
        /// Applies the shown page's button state again, as the page may have changed it when the
        /// window came up
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (PageChain.GetCurrentPage() != null)
                UpdateWizardForm(PageChain.GetCurrentPage());
            base.OnShown(e);
        }

        private void graphicPanelTop_Paint(object sender, PaintEventArgs e)
        {
            Rectangle area = graphicPanelTop.ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(area, graphicPanelTop.BackColor, _graphicPanelGradientColor, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, area);
            }
        }

        private void InitializeComponent()
        {
            graphicPanelTop = new Panel();
            labelTitle = new Label();
            labelSubtitle = new Label();
            labelTopSeparatorLine = new Label();
            pagePanel = new Panel();
            labelBottomSeparatorLine = new Label();
            panel_Steps = new Panel();
            panel_Buttons = new Panel();
            buttonStart = new OmniButton();
            buttonBack = new OmniButton();
            buttonNext = new OmniButton();
            buttonCancel = new OmniButton();

            SuspendLayout();

            // title band
            graphicPanelTop.Dock = DockStyle.Top;
            graphicPanelTop.Size = new Size(726, 70);
            graphicPanelTop.BackColor = Color.White;
            graphicPanelTop.Name = "graphicPanelTop";
            graphicPanelTop.Paint += new PaintEventHandler(graphicPanelTop_Paint);
            labelTitle.AutoSize = true;
            labelTitle.BackColor = Color.Transparent;
            labelTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            labelTitle.Location = new Point(12, 10);
            labelTitle.Name = "labelTitle";
            labelSubtitle.AutoSize = true;
            labelSubtitle.BackColor = Color.Transparent;
            labelSubtitle.Font = new Font("Microsoft Sans Serif", 9.75F);
            labelSubtitle.Location = new Point(30, 40);
            labelSubtitle.Name = "labelSubtitle";
            graphicPanelTop.Controls.Add(labelTitle);
            graphicPanelTop.Controls.Add(labelSubtitle);

            labelTopSeparatorLine.Dock = DockStyle.Top;
            labelTopSeparatorLine.Height = 2;
            labelTopSeparatorLine.BorderStyle = BorderStyle.Fixed3D;
            labelTopSeparatorLine.Name = "labelTopSeparatorLine";

            pagePanel.Dock = DockStyle.Fill;
            pagePanel.Size = new Size(726, 272);
            pagePanel.Name = "pagePanel";

            labelBottomSeparatorLine.Dock = DockStyle.Bottom;
            labelBottomSeparatorLine.Height = 2;
            labelBottomSeparatorLine.BorderStyle = BorderStyle.Fixed3D;
            labelBottomSeparatorLine.Name = "labelBottomSeparatorLine";

            // step row: 13 LEDs, a line before each but the first
            panel_Steps.Dock = DockStyle.Bottom;
            panel_Steps.Size = new Size(726, 30);
            panel_Steps.Name = "panel_Steps";
            LedBulb[] leds = new LedBulb[13];
            Label[] lines = new Label[12];
            for (int i = 0; i < leds.Length; i++)
            {
                leds[i] = new LedBulb();
                leds[i].Color = Color.IndianRed;
                leds[i].Location = new Point(12 + i * 76, 2);
                leds[i].Name = "ledBulb_Step" + i;
                leds[i].Visible = false;
                panel_Steps.Controls.Add(leds[i]);
            }
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = new Label();
                lines[i].AutoSize = false;
                lines[i].BorderStyle = BorderStyle.Fixed3D;
                lines[i].Location = new Point(12 + i * 76 + 30, 13);
                lines[i].Size = new Size(41, 2);
                lines[i].Name = "label" + (i + 1);
                lines[i].Visible = false;
                panel_Steps.Controls.Add(lines[i]);
            }
            ledBulb_Step0 = leds[0]; ledBulb_Step1 = leds[1]; ledBulb_Step2 = leds[2]; ledBulb_Step3 = leds[3];
            ledBulb_Step4 = leds[4]; ledBulb_Step5 = leds[5]; ledBulb_Step6 = leds[6]; ledBulb_Step7 = leds[7];
            ledBulb_Step8 = leds[8]; ledBulb_Step9 = leds[9]; ledBulb_Step10 = leds[10]; ledBulb_Step11 = leds[11];
            ledBulb_Step12 = leds[12];
            label1 = lines[0]; label2 = lines[1]; label3 = lines[2]; label4 = lines[3]; label5 = lines[4]; label6 = lines[5];
            label7 = lines[6]; label8 = lines[7]; label9 = lines[8]; label10 = lines[9]; label11 = lines[10]; label12 = lines[11];

            // navigation buttons, right-aligned
            panel_Buttons.Dock = DockStyle.Bottom;
            panel_Buttons.Size = new Size(726, 44);
            panel_Buttons.Name = "panel_Buttons";
            OmniButton[] buttons = { buttonStart, buttonBack, buttonNext, buttonCancel };
            string[] keys = { null, "_zurueck", "weiter_", "beenden" };
            string[] names = { "buttonStart", "buttonBack", "buttonNext", "buttonCancel" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                buttons[i].Size = new Size(100, 28);
                buttons[i].Location = new Point(302 + i * 106, 8);
                buttons[i].Name = names[i];
                buttons[i].Text = "Start";
                buttons[i].DefaultText = keys[i];
                panel_Buttons.Controls.Add(buttons[i]);
            }
            buttonCancel.IsCancelButton = true;

            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(726, 420);
            Controls.Add(pagePanel);
            Controls.Add(labelTopSeparatorLine);
            Controls.Add(graphicPanelTop);
            Controls.Add(labelBottomSeparatorLine);
            Controls.Add(panel_Steps);
            Controls.Add(panel_Buttons);
            MaximizeBox = false;
            Name = "WizardFormBase";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(true);
        }
    }
}
