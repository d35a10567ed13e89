using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LORVINOR.Products.VcConfig.Properties
{
    /// <summary>
    /// The pictures of the configurator, from the embedded Properties/Resources.resx
    /// (LORVINOR.Products.VcConfig.Properties.Resources.resources): verbinden, trennen, red_circle,
    /// green_circle. MainForm also reads them by name through a ResourceManager of this type.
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
                    resourceMan = new ResourceManager("LORVINOR.Products.VcConfig.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Culture of the lookups; null uses the thread's UI culture
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>picture of the connect button</summary>
        internal static Bitmap verbinden
        {
            get { return (Bitmap)ResourceManager.GetObject("verbinden", Culture); }
        }
    }
}
