// Stand-in for DataMatrix.net (not served by NuGet): the options of DmtxImageEncoder.
namespace DataMatrix.net
{
    /// <summary>
    /// How DmtxImageEncoder draws a symbol
    /// </summary>
    public class DmtxImageEncoderOptions
    {
        /// <summary>
        /// Encodation scheme of the data
        /// </summary>
        public DmtxScheme Scheme { get; set; } = DmtxScheme.DmtxSchemeAscii;

        /// <summary>
        /// Quiet zone around the symbol, in pixels
        /// </summary>
        public int MarginSize { get; set; } = 10;

        /// <summary>
        /// Edge of one module, in pixels
        /// </summary>
        public int ModuleSize { get; set; } = 5;

        /// <summary>
        /// Marks the symbol as a reader-programming code: its first codeword is then the
        /// Reader Programming character (234), so a reader takes the content as a configuration
        /// command instead of passing it on as read data
        /// </summary>
        public bool IsControlCode { get; set; }
    }
}
