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
    /// Interface to create a message box
    /// </summary>
    internal interface IViewMessageBox : IViewControl
    {
        /// <summary>
        /// Gets if the ok button is clicked
        /// </summary>
        ConstantValues Value { get; }
        /// <summary>
        /// Sets the type of the messagebox
        /// </summary>
        ConstantValues MessageBoxType { set; }
        /// <summary>
        /// Sets the icon of the messagebox
        /// </summary>
        ConstantValues IconType { set; }
    }
}
