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
    /// Interface to create a checkbox
    /// </summary>
    internal interface IViewCheckbox : IViewControl
    {
        /// <summary>
        /// Gets or sets the value of the checkbox
        /// </summary>
        bool Value { get; set; }
        /// <summary>
        /// Sets the default value of the checkbox
        /// </summary>
        bool Default { set; }
    }
}
