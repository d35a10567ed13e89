namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// One item of a selection element (an ITEM child of the element in the XML).
    /// </summary>
    public class ComboboxItem
    {
        /// <summary>
        /// Creates the item.
        /// </summary>
        /// <param name="id">the value the element takes when the item is selected</param>
        /// <param name="name">text shown</param>
        /// <param name="help">help text</param>
        /// <param name="userLevel">access string, as ElementBase.UserLevel</param>
        public ComboboxItem(string id, string name, string help, string userLevel)
        {
            Id = id ?? string.Empty;
            Name = name ?? string.Empty;
            Help = help ?? string.Empty;
            UserLevel = userLevel ?? string.Empty;
        }

        /// <summary>the value the element takes when the item is selected</summary>
        public string Id { get; private set; }

        /// <summary>text shown</summary>
        public string Name { get; private set; }

        /// <summary>help text</summary>
        public string Help { get; private set; }

        /// <summary>access string, as ElementBase.UserLevel</summary>
        public string UserLevel { get; private set; }
    }
}
