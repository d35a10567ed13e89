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
    /// Interface to create a label
    /// </summary>
    internal interface IViewLabel : IViewControl
    {
        /// <summary>
        /// Gets or sets the value of the label
        /// </summary>
        string Value { get; set; }
        /// <summary>
        /// Sets the value of the default label
        /// </summary>
        string Default { set; }
    }
}
