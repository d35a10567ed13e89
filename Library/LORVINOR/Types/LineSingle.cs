using System.Collections.Generic;

namespace LORVINOR.Types
{
    /// <summary>
    /// One measured line: its points in order.
    /// </summary>
    public class LineSingle
    {
        /// <summary>the points of the line</summary>
        public List<Coordinate> Points { get; set; } = new List<Coordinate>();
    }
}
