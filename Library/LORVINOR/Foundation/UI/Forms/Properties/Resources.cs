using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LORVINOR.Foundation.UI.Forms.Properties
{
    /// <summary>
    /// The pictures of the forms, from the embedded Properties/Resources.resx
    /// (LORVINOR.Foundation.UI.Forms.Properties.Resources.resources). Each get returns a new
    /// picture, which the caller may dispose.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of the pictures
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("LORVINOR.Foundation.UI.Forms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Culture of the lookups; null uses the thread's UI culture
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>company logo with transparent background</summary>
        internal static Bitmap company_logo_trans
        {
            get { return (Bitmap)ResourceManager.GetObject("company_logo_trans", Culture); }
        }

        /// <summary>English instruction page of the PCV control codes</summary>
        internal static Bitmap CCeng_1
        {
            get { return (Bitmap)ResourceManager.GetObject("CCeng_1", Culture); }
        }

        /// <summary>German instruction page of the PCV control codes</summary>
        internal static Bitmap CCger_1
        {
            get { return (Bitmap)ResourceManager.GetObject("CCger_1", Culture); }
        }
    }
}
