// Stand-in for DataMatrix.net (not served by NuGet): the encodation schemes of the encoder.
namespace DataMatrix.net
{
    /// <summary>
    /// Encodation scheme of the data codewords
    /// </summary>
    public enum DmtxScheme
    {
        /// <summary>
        /// ASCII encodation: two digits per codeword, characters 0-127 one codeword each,
        /// characters 128-255 behind an upper shift
        /// </summary>
        DmtxSchemeAscii
    }
}
