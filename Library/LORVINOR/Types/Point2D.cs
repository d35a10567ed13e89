namespace LORVINOR.Types
{
    /// <summary>
    /// A point in image coordinates (pixels).
    /// </summary>
    public struct Point2D
    {
        /// <summary>
        /// Creates the point (x, y).
        /// </summary>
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>horizontal coordinate</summary>
        public double X { get; set; }

        /// <summary>vertical coordinate</summary>
        public double Y { get; set; }
    }
}
