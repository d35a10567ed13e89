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
    /// Interface to create a functioncall
    /// </summary>
    internal interface IViewFunctionCall : IViewControl
    {
        /// <summary>
        /// Gets or sets the value of the function call label
        /// </summary>
        string Value { get; set; }
        /// <summary>
        /// Sets the value of the function call label default text
        /// </summary>
        string Default { set; }
    }
}
