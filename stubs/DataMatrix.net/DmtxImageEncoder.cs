// Stand-in for DataMatrix.net (not served by NuGet): encodes a text into a square ECC200
// DataMatrix bitmap. The data codewords are built here (ASCII encodation, with the Reader
// Programming codeword first for a control code, which ZXing.Net's writer options do not offer);
// symbol size, error correction and module placement are ZXing.Net's.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using ZXing.Datamatrix.Encoder;

namespace DataMatrix.net
{
    /// <summary>
    /// Draws DataMatrix symbols
    /// </summary>
    public class DmtxImageEncoder
    {
        /// <summary>Reader Programming codeword (ISO/IEC 16022)</summary>
        private const char ReaderProgramming = (char)234;
        /// <summary>Upper Shift codeword: the next codeword is a character of 128-255</summary>
        private const char UpperShift = (char)235;
        /// <summary>First pad codeword</summary>
        private const char Pad = (char)129;

        /// <summary>
        /// Encodes the text into a black-on-white bitmap
        /// </summary>
        /// <param name="val">the text; ASCII encodation takes characters 0-255</param>
        /// <param name="options">scheme, module and margin size, control-code flag</param>
        /// <returns>the symbol with its margin</returns>
        public Bitmap EncodeImage(string val, DmtxImageEncoderOptions options)
        {
            if (val == null)
                throw new ArgumentNullException("val");
            if (options.ModuleSize < 1 || options.MarginSize < 0)
                throw new ArgumentOutOfRangeException("options", "module size must be at least 1 and margin not negative");

            StringBuilder codewords = new StringBuilder();
            if (options.IsControlCode)
                codewords.Append(ReaderProgramming);
            EncodeAscii(val, codewords);

            SymbolInfo symbol = SymbolInfo.lookup(codewords.Length, SymbolShapeHint.FORCE_SQUARE);
            AppendPadding(codewords, DataCapacity(symbol));

            string full = ErrorCorrection.encodeECC200(codewords.ToString(), symbol);
            DefaultPlacement placement = new DefaultPlacement(full, symbol.getSymbolDataWidth(), symbol.getSymbolDataHeight());
            placement.place();

            bool[,] modules = BuildModules(symbol, placement);
            return Draw(modules, options.ModuleSize, options.MarginSize);
        }

        /// <summary>
        /// Number of data codewords the symbol holds: the data length of all its interleaved blocks
        /// </summary>
        private static int DataCapacity(SymbolInfo symbol)
        {
            int capacity = 0;
            for (int block = 1; block <= symbol.getInterleavedBlockCount(); block++)
                capacity += symbol.getDataLengthForInterleavedBlock(block);
            return capacity;
        }

        /// <summary>
        /// ASCII encodation: a pair of digits is one codeword (130 + value), a character up to 127
        /// its value + 1, a character of 128-255 an upper shift and its value - 127
        /// </summary>
        private static void EncodeAscii(string val, StringBuilder codewords)
        {
            for (int i = 0; i < val.Length; i++)
            {
                char c = val[i];
                if (char.IsDigit(c) && c < 128 && i + 1 < val.Length && char.IsDigit(val[i + 1]) && val[i + 1] < 128)
                {
                    codewords.Append((char)(130 + (c - '0') * 10 + (val[i + 1] - '0')));
                    i++;
                }
                else if (c < 128)
                {
                    codewords.Append((char)(c + 1));
                }
                else if (c < 256)
                {
                    codewords.Append(UpperShift);
                    codewords.Append((char)(c - 127));
                }
                else
                {
                    throw new ArgumentException("ASCII encodation takes characters 0-255 only, not U+" + ((int)c).ToString("X4"), "val");
                }
            }
        }

        /// <summary>
        /// Fills the data capacity: one pad codeword, then the 253-state randomized pads
        /// </summary>
        private static void AppendPadding(StringBuilder codewords, int capacity)
        {
            if (codewords.Length < capacity)
                codewords.Append(Pad);
            while (codewords.Length < capacity)
            {
                int position = codewords.Length + 1;
                int pad = 129 + ((149 * position) % 253) + 1;
                if (pad > 254)
                    pad -= 254;
                codewords.Append((char)pad);
            }
        }

        /// <summary>
        /// Puts the placed data regions into the full symbol: each region gets its solid left
        /// and bottom edge and its alternating top and right edge
        /// </summary>
        private static bool[,] BuildModules(SymbolInfo symbol, DefaultPlacement placement)
        {
            int width = symbol.getSymbolWidth();
            int height = symbol.getSymbolHeight();
            int regionWidth = symbol.matrixWidth;
            int regionHeight = symbol.matrixHeight;
            bool[,] modules = new bool[width, height];

            int row = 0;
            for (int y = 0; y < symbol.getSymbolDataHeight(); y++)
            {
                if (y % regionHeight == 0)
                {
                    for (int x = 0; x < width; x++)
                        modules[x, row] = x % 2 == 0;
                    row++;
                }

                int column = 0;
                for (int x = 0; x < symbol.getSymbolDataWidth(); x++)
                {
                    if (x % regionWidth == 0)
                        modules[column++, row] = true;
                    modules[column++, row] = placement.getBit(x, y);
                    if (x % regionWidth == regionWidth - 1)
                        modules[column++, row] = y % 2 == 0;
                }
                row++;

                if (y % regionHeight == regionHeight - 1)
                {
                    for (int x = 0; x < width; x++)
                        modules[x, row] = true;
                    row++;
                }
            }
            return modules;
        }

        /// <summary>
        /// Draws the modules, moduleSize pixels each, inside a white margin
        /// </summary>
        private static Bitmap Draw(bool[,] modules, int moduleSize, int margin)
        {
            int width = modules.GetLength(0);
            int height = modules.GetLength(1);
            Bitmap bitmap = new Bitmap(width * moduleSize + 2 * margin, height * moduleSize + 2 * margin, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        if (modules[x, y])
                            g.FillRectangle(Brushes.Black, margin + x * moduleSize, margin + y * moduleSize, moduleSize, moduleSize);
            }
            return bitmap;
        }
    }
}
