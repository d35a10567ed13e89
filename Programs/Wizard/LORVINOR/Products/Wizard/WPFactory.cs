/*
 * Picks a page factory from the sensor's name and type, and then builds that factory's pages.
 * Factory stores the cleaned name in a static field before it constructs the subclass. The base
 * constructor then copies that name into the page classes' static DeviceName. create asks the
 * subclass for its pages, marks the first and last pages, and subscribes the config form to each
 * XML page's element changes.
 */
using System;
using System.Windows.Forms;
using LORVINOR.VC_PxV_Plugin;
using LORVINOR.Foundation.UI;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Creates the wizard pages that fit the connected sensor.
    /// </summary>
    abstract class WPFactory
    {
        protected static String DEVICENAME;

        public static WPFactory Factory(String sensorName, String sensorType)
        {
            // Removes every NUL character from the stored name. The prefix check below still reads
            // the unchanged sensorName.
            DEVICENAME = sensorName.Replace("\0", "");

            // ToUpper makes the prefix test case-insensitive. Names that don't start with
            // SMARTRUNNER go to the not-supported factory.
            if( sensorName.ToUpper().StartsWith("SMARTRUNNER") )
            {
                var enumType = getSensorEnum(sensorType);
                switch( enumType )
                {
                    case SensorEnum.VC_Detector:
                        return new DetectorWPFactory();
                    case SensorEnum.VC_Matcher:
                        return new MatcherWPFactory();
                    case SensorEnum.VC_MatcherPlus:
                    case SensorEnum.VC_MatcherXL:
                        return new MatcherPlusWPFactory();
                    // ER_FWSNone comes from an empty sensorType, which means no sensor is
                    // reported.
                    case SensorEnum.ER_FWSNone:
                        return new DisconnectedWPFactory();
                    default:
                        return new NotSupportedWPFactory();
                }
            }
            return new NotSupportedWPFactory();
        }

        private static SensorEnum getSensorEnum(string sensorType)
        {
            // A null sensorType fails this test and makes Enum.Parse throw, so it ends up as
            // ER_Sensor.
            if (String.Empty == sensorType)
            {
                return SensorEnum.ER_FWSNone;
            }
            SensorEnum eRetVal = SensorEnum.ER_Sensor;
            try
            {
                // The match ignores case, so "vc_detector" gives VC_Detector. An unknown name
                // throws and falls back to ER_Sensor, and the switch sends that to the default
                // branch.
                eRetVal = (SensorEnum)Enum.Parse(typeof(SensorEnum), sensorType, true);
            }
            catch
            {
                eRetVal = SensorEnum.ER_Sensor;
            }
            return eRetVal;
        }

        protected WPFactory()
        {
            // This runs before any page exists, because the WPBaseXML constructor reads DeviceName
            // to set its subtitle.
            WPDescription.DeviceName = DEVICENAME;
            WPBaseXML.DeviceName = DEVICENAME;
        }

        protected void registerChangeEvent(WizardSmartRunnerConfig parent, WizardPage[] pages)
        {
            if (parent != null)
            {

                foreach (var elm in pages)
                {
                    // Pages such as the welcome page don't derive from WPBaseXML and are skipped.
                    // If the parent isn't a WizardSmartRunnerConfig, nothing is subscribed.
                    WPBaseXML page = elm as WPBaseXML;

                    if (page != null)
                    page.ElmentChanged += parent.wizardPage_ParameterChanged;
                }
            }
        }

        protected WPDescription createWelcomPage(WizardFormBase parent)
        {
            return new WPDescription(parent, WizardPageType.WP_standard, "Welcome to the SmartRunner wizard", " This wizard guides you to an optimal setup of the " + DEVICENAME) { Image = Properties.Resources.SmartRunnerAlone };
        }

        public WizardPage[] create(WizardFormBase wpBase)
        {

            // An empty array would throw at pages[0].
            var pages = getWizardPages(wpBase);
            // The first page starts the chain and the last one ends it (no Back; Next finishes).
            pages[0].WizardPageType = WizardPageType.StartPage;
            // With a single page, that page ends up as StopPage, because this assignment runs
            // second.
            pages[pages.Length - 1].WizardPageType = WizardPageType.StopPage;

            registerChangeEvent(wpBase as WizardSmartRunnerConfig, pages);

            return pages;
        }

        protected abstract WizardPage[] getWizardPages(WizardFormBase wpBase);
    }
}
