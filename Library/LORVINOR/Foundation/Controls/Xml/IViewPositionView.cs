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
    /// Interface to create a PositionViewControl
    /// </summary>
    internal interface IViewPositionView : IViewControl
    {
        /// <summary>
        /// Sets the value of the control
        /// </summary>
        string Value { set; }
        /// <summary>
        /// Text that shows the position this control is bound to.
        /// </summary>
        string PositionString { set; }
        /// <summary>
        /// Text that shows the orientation.
        /// </summary>
        string Orientation { set; }
    }
}
