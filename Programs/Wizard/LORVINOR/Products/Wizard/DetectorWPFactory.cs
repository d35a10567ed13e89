/*
 * Builds the six-page wizard sequence for the detector sensor type, in this order: welcome,
 * exposure time, ROI adjustment, minimum object size, final test and further options. The ROI page
 * is a local variant of the standard page that takes its collapsable group box out of the layout.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using Microsoft.Win32;

using LORVINOR.Foundation.UI;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.VC_PxV_Plugin;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.Forms.MasterpaneView;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.Displays.DiagrammPane;
using LORVINOR.Foundation.Common.Tools;
using LORVINOR.Types;
using LORVINOR.Foundation.UI.Displays;

namespace LORVINOR.Products.Wizard
{
    class DetectorWPFactory : WPFactory
    {
        protected override WizardPage[] getWizardPages(WizardFormBase wpBase)
        {
            WizardPage[] m_aodWP = null;
            // The array order is the page order. WPFactory.create later marks index 0 as the start
            // page and index 5 as the stop page, and subscribes only the WPBaseXML-derived pages
            // to element changes.
            m_aodWP = new WizardPage[6];
            m_aodWP[0] = createWelcomPage(wpBase);
            m_aodWP[1] = new WPExposureTime(wpBase);
            m_aodWP[2] = new WPROIAdjustmentDetector(wpBase);
            m_aodWP[3] = new WPMinObjectSize(wpBase);
            m_aodWP[4] = new WPFinalTestDetector(wpBase);
            m_aodWP[5] = new WPFurtherOptions(wpBase);
            return m_aodWP;
        }

        /// <summary>
        /// Custimized standard ROI wizardpage for detector.
        /// Hides the collapsable group box of the wizardpage.
        /// </summary>
        private class WPROIAdjustmentDetector : WPROIAdjustment
        {
            public WPROIAdjustmentDetector(WizardFormBase wpBase)
                : base(wpBase)
            {
                // The row that holds the group box is found first, so the code keeps working even
                // if the layout moves it.
                Int32 iRow = tableLayoutPanel1.GetRow(collapsableGroupBox1);
                // The row is set to an absolute height of 0 and the box is hidden, so the table
                // keeps no empty gap.
                this.tableLayoutPanel1.RowStyles[iRow].SizeType = SizeType.Absolute;
                this.tableLayoutPanel1.RowStyles[iRow].Height = 0;
                this.collapsableGroupBox1.Visible = false;
            }
        }
    }
}
