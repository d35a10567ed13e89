using System;
using System.Windows.Forms;
using System.Diagnostics;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Common;

namespace LORVINOR.Foundation.UI.Forms
{
    public partial class FormAbout : Form
    {
        public FormAbout(string version)
        {
            // Must come first, since every control used below is created here.
            InitializeComponent();

            this.BackColor = DefaultColors.pfLightGray;
            this.richTextBox_Description.BackColor = DefaultColors.pfLightGray;
            this.richTextBox_DataMatrixNet.BackColor = DefaultColors.pfLightGray;
            this.richTextBox_Description.Text += DateTime.Now.Year + ", Northwind Sensorik";
            this.richTextBox_Description.Text += Environment.NewLine + Environment.NewLine;
            this.richTextBox_Description.Text += "http://www.northwind-sensorik.example" + Environment.NewLine;


            pictureBox_FAKugel.Visible = Brandlabels.ShowAboutText;
            label_Copyright.Visible = Brandlabels.ShowAboutText;
            label_Company.Visible = Brandlabels.ShowAboutText;
            richTextBox_Description.Visible = Brandlabels.ShowAboutText;


            label_Copyright.Text += DateTime.Now.Year;
            
            


            try
            {
                // If the brand logo throws, the designer logo stays.
                pictureBox_Logo.Image = Brandlabels.CompanyLogo;
            }

            catch
            {
            }

            label_Titel.Text = Brandlabels.SoftwareName;
            // This label sits on the form, not in the flow panel, so it does not change the height
            // computed below.
            label_Version.Text = version;

            // Height follows the auto-sized flow panel plus 48, e.g. 386 + 48 = 434.
            this.Height = this.flowLayoutPanel1.Height + 48;
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            this.Text = Language.getTranslation("info");
        }

        private void richTextBox_Description_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // Failures to open the link are ignored, so the dialog stays open.
                Process.Start(e.LinkText);
            }

            catch
            {
            }
        }
    }
}
