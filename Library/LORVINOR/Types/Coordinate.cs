namespace LORVINOR.Types
{
    /// <summary>
    /// One measured point of a line, in the image and in the world. A point the sensor could not
    /// measure is not Valid.
    /// </summary>
    public class Coordinate
    {
        /// <summary>
        /// Creates a point from its image and world coordinates; it is not Valid until set so.
        /// </summary>
        public Coordinate(Point2D imageCoordinate, Point3D worldCoordinate)
        {
            ImageCoordinate = imageCoordinate;
            WorldCoordinate = worldCoordinate;
        }

        /// <summary>position in the image</summary>
        public Point2D ImageCoordinate { get; set; }

        /// <summary>position in the world</summary>
        public Point3D WorldCoordinate { get; set; }

        /// <summary>true when the sensor measured this point</summary>
        public bool Valid { get; set; }
    }
}
