using System.Drawing;

namespace LORVINOR.Foundation.Common
{
    /// <summary>
    /// What the program shows of its brand: the software name, the company logo and whether the
    /// about box tells of the maker.
    /// </summary>
    public static class Brandlabels
    {
        /// <summary>
        /// Name of the program, shown as title of the about box and of message boxes
        /// </summary>
        public static string SoftwareName { get; set; } = "Vision Configurator";

        /// <summary>
        /// True when the about box shows the maker's text, picture and copyright
        /// </summary>
        public static bool ShowAboutText { get; set; } = true;

        /// <summary>
        /// Logo of the company; a blank placeholder until a brand sets its picture
        /// </summary>
        public static Image CompanyLogo { get; set; } = new Bitmap(160, 60);
    }
}
