using System.Collections.Generic;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Selection of one item, shown as a combo box (List) or radio buttons (RadioButtons). Its
    /// value is the Id of the selected item.
    /// </summary>
    public class ElementSelect : ElementBase
    {
        private readonly List<ComboboxItem> _itemList = new List<ComboboxItem>();

        /// <summary>the items, in the order of the XML</summary>
        public IEnumerable<ComboboxItem> ItemList
        {
            get { return _itemList; }
        }

        /// <summary>the items, for the parser to fill</summary>
        internal List<ComboboxItem> Items
        {
            get { return _itemList; }
        }
    }
}
