using System;
using System.Drawing;
using System.Windows.Forms;

using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Products.Wizard;

namespace LORVINOR.Foundation.UI
{
    public partial class WPFurtherOptions : WPBaseXML
    {
        #region Constructor

        public WPFurtherOptions(WizardFormBase parent) : base(parent, WizardPageType.PmOptionalFunctions)
        {
            // Must run first: the size fix, the panel size discovery and the button lookup table
            // below all read the controls this call creates.
            InitializeComponent();

            // as default windows adjust the height to the screen without respecting the aspect ratio
            // setting the Size property again workaround the problem
            this.Size = this.Size;

            // initialize the size of the mini pictures
            base.ParentWizardForm.DiscoverPagePanelSize(this.Size);

            // add all omni buttons to the global lookup table for flushing the image on Clear
            createOmniControlHashTable(this.Controls);
        }

        #endregion;

        #region Methods

        /// <summary>
        /// All three handlers raise the same event; the wizard tells the actions apart only by the
        /// button passed with the page index.
        /// </summary>
        private void omniControlCode_Click(Object sender, EventArgs e)
        {
            // A sender that is not a Button arrives as null.
            this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(this.PageIndex, sender as Button));
        }
        private void omniButtonSave_Click(Object sender, EventArgs e)
        {
            this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(this.PageIndex, sender as Button));
        }
        private void omniButtonSaveOnDevice_Click(Object sender, EventArgs e)
        {
            this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(this.PageIndex, sender as Button));
        }



        #endregion;

        #region Events


        #endregion;
    }
}
