// Stand-in for the sensor SDK LORVINOR.Foundation.VsxFactory (PFVsxFactory): the VSX version
// this SDK speaks. A sensor whose description gives a newer major version is refused with
// InternalError VSXVersionWrong when its version is asked for, as the configurator (010) expects
// (MainForm.InternalError: "this Vision Configurator version is outdated", disconnect).
namespace LORVINOR.Foundation.VsxFactory
{
    public partial class PFVsxFactory
    {
        /// <summary>major VSX version this SDK speaks (1.x)</summary>
        public const int SUPPORTED_VSX_VERSION = 1;

        /// <summary>
        /// Whether the SDK speaks the sensor's VSX version; if not, InternalError VSXVersionWrong
        /// is raised.
        /// </summary>
        private bool CheckVsxVersion(float version)
        {
            if ((int)version <= SUPPORTED_VSX_VERSION)
            {
                return true;
            }
            SendInternalError(ErrorTypes.VSXVersionWrong, "sensor speaks VSX " + version.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", this SDK " + SUPPORTED_VSX_VERSION + ".x");
            return false;
        }
    }
}
