namespace LORVINOR.Types
{
    /// <summary>
    /// A point in world coordinates.
    /// </summary>
    public struct Point3D
    {
        /// <summary>
        /// Creates the point (x, y, z).
        /// </summary>
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>first coordinate</summary>
        public double X { get; set; }

        /// <summary>second coordinate</summary>
        public double Y { get; set; }

        /// <summary>third coordinate (the distance of a line point)</summary>
        public double Z { get; set; }
    }
}
