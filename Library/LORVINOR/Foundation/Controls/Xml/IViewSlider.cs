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
    /// Interface to create a slider control
    /// </summary>
    internal interface IViewSlider : IViewControl
    {
        /// <summary>
        /// Gets or sets the value of the control
        /// </summary>
        double Value { get; set; }
        /// <summary>
        /// Gets or sets the minimum of the control
        /// </summary>
        double Min { get; set; }
        /// <summary>
        /// Gets or sets the maximum of the control
        /// </summary>
        double Max { get; set; }
        /// <summary>
        /// Sets the default value of the control
        /// </summary>
        double Default { set; }
        /// <summary>
        /// Gets or sets the unit of the control
        /// </summary>
        string Unit { get; set; }
        /// <summary>
        /// Gets or sets the scale of the control
        /// </summary>
        string Scale { get; set; }
        /// <summary>
        /// Gets or sets the stepsize of the control
        /// </summary>
        double Step { get; set; }
        /// <summary>
        /// Gets or sets the decimal places of the control value
        /// </summary>
        int DecimalPlaces { get; set; }
    }
}
