using System.Drawing;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Four-corner shape whose value gives the corners in world coordinates.
    /// </summary>
    public class ElementDiagramQuad : ElementShapeQuad
    {
        /// <summary>the corners in world coordinates</summary>
        public PointF[] WorldCoordinates
        {
            get { return PointsOf(ValueNumbers); }
        }
    }
}
