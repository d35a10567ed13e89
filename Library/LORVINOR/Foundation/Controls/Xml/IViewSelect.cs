using System.Collections.Generic;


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
    /// Interface to create a selectbox
    /// </summary>
    internal interface IViewSelect : IViewControl
    {
        /// <summary>
        /// Gets or sets the selected item of the selectbox
        /// </summary>
        string Value { get; set; }
        /// <summary>
        /// Sets the default text of the selectbox
        /// </summary>
        string Default { set; }
        /// <summary>
        /// Sets the items of the selectbox
        /// </summary>
        List<ComboboxItem> ItemList { set; }
    }
}
