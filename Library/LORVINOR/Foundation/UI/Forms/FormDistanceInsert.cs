/*
 * Prompts for a distance through a numeric field limited to 10–200 with default 70. Ok and
 * Abbrechen share one click handler, which stores the value in DistanceValue and closes the
 * dialog.
 */
using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
    public partial class FormDistanceInsert : Form
    {
        public int DistanceValue { get; set; }

        public FormDistanceInsert()
        {
            InitializeComponent();
            this.BackColor = DefaultColors.pfLightGray;
        }

        private void FormDistanceInsert_Load(object sender, EventArgs e)
        {
            this.Text = Language.getTranslation("distanzeingabe");
        }

        private void omniButton_Ok_Click(object sender, EventArgs e)
        {
            // DistanceValue is stored on cancel too, so callers must check DialogResult first.
            DistanceValue = (int)this.omniNumericUpDown_Value.Value;

            // Any sender other than omniButton_Ok, here Abbrechen, yields Cancel.
            DialogResult = (sender.Equals(omniButton_Ok)) ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }
    }
}
