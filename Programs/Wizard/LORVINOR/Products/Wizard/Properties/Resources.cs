using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LORVINOR.Products.Wizard.Properties
{
    /// <summary>
    /// The pictures and dummy settings of the wizard, from the embedded Properties/Resources.resx
    /// (LORVINOR.Products.Wizard.Properties.Resources.resources). Each picture get returns a new
    /// picture, which the caller may dispose.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of the wizard's resources
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("LORVINOR.Products.Wizard.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Culture of the lookups; null uses the thread's UI culture
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>envelope tolerance illustration</summary>
        internal static Bitmap EnvelopedImg
        {
            get { return (Bitmap)ResourceManager.GetObject("EnvelopedImg", Culture); }
        }

        /// <summary>minimum object size illustration</summary>
        internal static Bitmap ObjectSizeSRArrow
        {
            get { return (Bitmap)ResourceManager.GetObject("ObjectSizeSRArrow", Culture); }
        }

        /// <summary>good part evaluation illustration</summary>
        internal static Bitmap ScaleWithArrow
        {
            get { return (Bitmap)ResourceManager.GetObject("ScaleWithArrow", Culture); }
        }

        /// <summary>the SmartRunner sensor</summary>
        internal static Bitmap SmartRunnerAlone
        {
            get { return (Bitmap)ResourceManager.GetObject("SmartRunnerAlone", Culture); }
        }

        /// <summary>the SmartRunner from the back</summary>
        internal static Bitmap SmartRunnerBack
        {
            get { return (Bitmap)ResourceManager.GetObject("SmartRunnerBack", Culture); }
        }

        /// <summary>the SmartRunner from the front</summary>
        internal static Bitmap SmartRunnerFront
        {
            get { return (Bitmap)ResourceManager.GetObject("SmartRunnerFront", Culture); }
        }

        /// <summary>the SmartRunner without connection</summary>
        internal static Bitmap SmartRunnerNotConnected
        {
            get { return (Bitmap)ResourceManager.GetObject("SmartRunnerNotConnected", Culture); }
        }

        /// <summary>a SmartRunner type the wizard does not support</summary>
        internal static Bitmap SmartRunnerUnderConstruction
        {
            get { return (Bitmap)ResourceManager.GetObject("SmartRunnerUnderConstruction", Culture); }
        }

        /// <summary>the SmartRunner with an object in its field of view</summary>
        internal static Bitmap smartRunnerWithObject
        {
            get { return (Bitmap)ResourceManager.GetObject("smartRunnerWithObject", Culture); }
        }

        /// <summary>line image of the offline dummy</summary>
        internal static Bitmap tempLine
        {
            get { return (Bitmap)ResourceManager.GetObject("tempLine", Culture); }
        }

        /// <summary>settings of the offline dummy as a Detector (XML)</summary>
        internal static string dummyDetector
        {
            get { return ResourceManager.GetString("dummyDetector", Culture); }
        }

        /// <summary>settings of the offline dummy as a Matcher (XML)</summary>
        internal static string dummyMatcher
        {
            get { return ResourceManager.GetString("dummyMatcher", Culture); }
        }
    }
}
