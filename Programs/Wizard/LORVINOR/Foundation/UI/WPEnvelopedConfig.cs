/*
 * A wizard page showing a picture and a tolerance spin box; the constructor builds the designer
 * controls, reports the page size to the parent wizard form and registers the controls, while
 * updateControls only keeps the latest lines.
 */
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Types;
using System;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI
{
    public partial class WPEnvelopedConfig : WPBaseXML
    {
        private LineMulti _lastLine;

        #region ctor

        public WPEnvelopedConfig(WizardFormBase parent) 
            : base(parent, WizardPageType.WPLineMaker)
        {
            InitializeComponent();
            Size = this.Size;
            ParentWizardForm.DiscoverPagePanelSize(Size);

            // This runs after InitializeComponent so the designer controls already exist when the
            // table is built.
            createOmniControlHashTable(Controls);

            controlToleranceObject.MouseClick += controlToleranceObject_MouseClick;
        }

        #endregion

        public override void updateControls(LineMulti lines)
        {
           // Only stores the lines and refreshes no control.
           _lastLine = lines;

        }

        #region private methods

        void Model_ValueChanged(LORVINOR.Foundation.Protocol.Xml.IElement changedElement)
        {
        }

        #endregion

        private void controlToleranceObject_MouseClick(object sender, MouseEventArgs e)
        {

        }

        
    }
}
