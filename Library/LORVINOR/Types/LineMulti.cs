using System.Collections.Generic;

namespace LORVINOR.Types
{
    /// <summary>
    /// The lines of one measurement.
    /// </summary>
    public class LineMulti
    {
        /// <summary>the lines</summary>
        public List<LineSingle> Lines { get; } = new List<LineSingle>();
    }
}
