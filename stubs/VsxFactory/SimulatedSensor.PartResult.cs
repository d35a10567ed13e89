// Stand-in for the sensor behind the SDK LORVINOR.Foundation.VsxFactory: how the simulated
// SmartRunner judges a measured part (the Result of the Measurement configuration) with the
// limits the wizard's pages teach it.
using System.Collections.Generic;
using System.Linq;
using LORVINOR.Types;

namespace LORVINOR.Foundation.VsxFactory
{
    internal partial class SimulatedSensor
    {
        /// <summary>
        /// Whether the measured part is good: an object is seen, and each limit the sensor has
        /// (SIMULATION attributes naming its parameter) holds: MinObjectSize, the least width (mm)
        /// of the seen object; MinQuality, the least QualityGood (%); MaxXPosition and
        /// MaxZPosition, the largest |XPosition| and |ZPosition| (in their unit).
        /// </summary>
        /// <param name="onObject">the valid points on the object</param>
        /// <param name="quality">QualityGood (%)</param>
        /// <param name="xPosition">XPosition (in its unit)</param>
        /// <param name="zPosition">ZPosition (in its unit)</param>
        private bool IsGood(List<Coordinate> onObject, double quality, double xPosition, double zPosition)
        {
            if (onObject.Count == 0)
            {
                return false;
            }
            double width = onObject.Max(p => p.WorldCoordinate.X) - onObject.Min(p => p.WorldCoordinate.X);
            return Holds("MinObjectSize", limit => width >= limit)
                && Holds("MinQuality", limit => quality >= limit)
                && Holds("MaxXPosition", limit => System.Math.Abs(xPosition) <= limit)
                && Holds("MaxZPosition", limit => System.Math.Abs(zPosition) <= limit);
        }

        /// <summary>whether the limit named by the SIMULATION attribute holds; true without one</summary>
        private bool Holds(string limitName, System.Func<double, bool> holds)
        {
            string key = Simulation(limitName);
            return !Has(key) || holds(Number(key, 0));
        }
    }
}
