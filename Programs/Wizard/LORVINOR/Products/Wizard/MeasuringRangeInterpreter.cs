using System.Globalization;
using System.Text.RegularExpressions;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Reads the sensor's viewing range (element "ViewingRange", e.g. "60 x 40" for 60 mm wide and
    /// 40 mm deep) and gives the largest X and Z deviation of an object in it, half the width and
    /// half the depth.
    /// </summary>
    public class MeasuringRangeInterpreter
    {
        /// <summary>
        /// Largest deviation in X (mm)
        /// </summary>
        public double MaxXDeviation { get; private set; }

        /// <summary>
        /// Largest deviation in Z (mm)
        /// </summary>
        public double MaxZDeviation { get; private set; }

        /// <summary>
        /// Sets MaxXDeviation and MaxZDeviation from the viewing range text: its first number is
        /// the width, its second the depth (the width again when there is only one); both stay 0
        /// when the text holds no number.
        /// </summary>
        /// <param name="measuringRange">the viewing range text</param>
        public void calcMaxDeviation(string measuringRange)
        {
            MatchCollection numbers = Regex.Matches(measuringRange ?? string.Empty, @"\d+(\.\d+)?");
            double width = numbers.Count > 0 ? double.Parse(numbers[0].Value, CultureInfo.InvariantCulture) : 0;
            double depth = numbers.Count > 1 ? double.Parse(numbers[1].Value, CultureInfo.InvariantCulture) : width;
            MaxXDeviation = width / 2;
            MaxZDeviation = depth / 2;
        }
    }
}
