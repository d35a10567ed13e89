using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.Protocol.Drop;

using LORVINOR.Types;
using LORVINOR.Types.Vsx;
using LORVINOR.Types.Vse;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Interface to create a bar control
    /// </summary>
    public interface IViewBar : IViewControl
    {
        /// <summary>
        /// Gets or sets the current value of the bar
        /// </summary>
        int Value { get; set; }
        /// <summary>
        /// Gets or sets the minimum value of the bar
        /// </summary>
        int Min { get; set; }
        /// <summary>
        /// Gets or sets the maximum value of the bar
        /// </summary>
        int Max { get; set; }
    }
}
