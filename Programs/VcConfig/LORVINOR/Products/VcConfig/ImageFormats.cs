using System.Drawing;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Conversions of the sensor's raw images.
    /// </summary>
    public static class ImageFormats
    {
        /// <summary>
        /// Colour image of a raw Bayer image (RGGB, the grey value of each pixel is its colour
        /// sample): each 2x2 cell gives its red, the mean of its two greens and its blue to all
        /// four of its pixels.
        /// </summary>
        /// <param name="raw">the raw image</param>
        public static Bitmap CalculateBayerImage(Bitmap raw)
        {
            Bitmap result = new Bitmap(raw.Width, raw.Height);
            for (int y = 0; y + 1 < raw.Height; y += 2)
            {
                for (int x = 0; x + 1 < raw.Width; x += 2)
                {
                    int r = raw.GetPixel(x, y).R;
                    int g = (raw.GetPixel(x + 1, y).G + raw.GetPixel(x, y + 1).G) / 2;
                    int b = raw.GetPixel(x + 1, y + 1).B;
                    Color c = Color.FromArgb(r, g, b);
                    result.SetPixel(x, y, c);
                    result.SetPixel(x + 1, y, c);
                    result.SetPixel(x, y + 1, c);
                    result.SetPixel(x + 1, y + 1, c);
                }
            }
            return result;
        }
    }
}
