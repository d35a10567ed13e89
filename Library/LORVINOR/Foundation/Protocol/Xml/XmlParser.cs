using System.Collections.Generic;
using System.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Reads the structure and the settings the sensor sends into configurations of typed
    /// elements, and writes them to a job file.
    /// <para>The XML:</para>
    /// <code>
    /// &lt;STRUCTURE Version="1"&gt;
    ///   &lt;CONFIGURATION Id="ID_Toolbar"&gt;                      host panels
    ///     &lt;PARAMETER Id="Buttons" Type="ParameterLayout"/&gt;
    ///     &lt;PARAMETER Id="ResultView" Type="ParameterResult"/&gt;
    ///   &lt;/CONFIGURATION&gt;
    ///   &lt;CONFIGURATION Id="Tabs"&gt;
    ///     &lt;PARAMETER Id="Main" Type="Tab" Name="Main"/&gt;
    ///     &lt;PARAMETER Id="Exposure" Type="Subtab" Name="Exposure" Location="Tabs/Main"/&gt;
    ///   &lt;/CONFIGURATION&gt;
    ///   &lt;CONFIGURATION Id="General" Name="General" Location="Tabs/Exposure"&gt;
    ///     &lt;PARAMETER Id="0x100001" Type="Gauge" Name="Exposure time" Min="10" Max="1000"
    ///                Step="10" Unit="us" Default="100" UserLevel="RWWWW"/&gt;
    ///     &lt;PARAMETER Id="0x200001" Type="List" Name="Mode" Default="1"&gt;
    ///       &lt;ITEM Id="1" Name="Fast"/&gt;
    ///       &lt;ITEM Id="2" Name="Precise" Help="slower" UserLevel="NNWWW"/&gt;
    ///     &lt;/PARAMETER&gt;
    ///   &lt;/CONFIGURATION&gt;
    /// &lt;/STRUCTURE&gt;
    ///
    /// &lt;SETTINGS Version="1"&gt;
    ///   &lt;CONFIGURATION Id="General" Version="1"&gt;
    ///     &lt;PARAMETER Id="0x100001" Value="120"/&gt;
    ///     &lt;PARAMETER Id="0x200001" Value="2"/&gt;
    ///   &lt;/CONFIGURATION&gt;
    ///   &lt;CONFIGURATION Id="Measurement" Location="Measurement/Results"&gt;
    ///     &lt;MEASUREMENT Id="Counter" Type="Label" Name="Counter" Value="26"/&gt;
    ///   &lt;/CONFIGURATION&gt;
    /// &lt;/SETTINGS&gt;
    /// </code>
    /// <list type="bullet">
    /// <item>CONFIGURATION: Id, Name, Version (default "1"), Enable (default true) and Location,
    /// which the elements that name no Location take. Every child element of a CONFIGURATION is
    /// one element, whatever its tag (PARAMETER, MEASUREMENT, ...).</item>
    /// <item>Every element: Id; Type (a ParameterTypes name, which picks the class, see
    /// ElementFactory; unknown or missing gives a plain String element); Name; Value; Default;
    /// Location ("configuration id/element id" of the host it is shown in, or "Result" or
    /// "Image"); UserLevel (one character per user level, lowest first: W change, R see, N
    /// neither, e.g. "NNWWW"; missing restricts nothing); Enable and Visible ("1"/"0" or
    /// "true"/"false", default true); Color and FillColor (a colour name or #RRGGBB); Help;
    /// ValueType.</item>
    /// <item>Per kind: Gauge/Spinbox Min, Max, Step, DecimalPlaces, Unit, Scale; Bar Min, Max;
    /// Button/Textbox MaxLength, Unit; List/RadioButtons ITEM children with Id (the value when
    /// selected), Name, Help, UserLevel; MessageBox MessageBoxType and IconType (ConstantValues
    /// names, e.g. MB_YESNO, ICON_WARNING); PositionView Position, Orientation; Mark/VSXmarkImage
    /// Text, FontSize; DiagramROI ConstrainIn, ConstrainOut ("X;Y;Width;Height"). Checkbox and
    /// Signal values are "1" or "0".</item>
    /// <item>Shapes carry their geometry as their Value (and Default), numbers separated by ';'
    /// in invariant culture: Rectangle and Roi "X;Y;Width;Height", Circle "X;Y;Radius", Line
    /// "X1;Y1;X2;Y2", Pixel and Mark "X;Y", Quad/DiagramQuad "X1;Y1;...;X4;Y4", PolyLine and
    /// Polygon "X1;Y1;X2;Y2;...", DiagramROI "minX;maxX;minY;maxY" (world coordinates).</item>
    /// <item>An element with a Type describes itself completely, and its description is kept
    /// (for all parsers) under "configuration id/element id", with the configuration's Location
    /// if it names none. An element without a Type, e.g. a value-only PARAMETER of the settings
    /// or of a single-parameter reply, takes every attribute and item it does not carry from the
    /// description kept for its key; so the structure (or described settings) must have been read
    /// before value-only settings.</item>
    /// <item>A job file written by SaveSettings is &lt;VSX&gt; holding an empty &lt;SENSOR/&gt;
    /// first (the caller sets its TYPE, EQUIPMENT_ID, VSX_VERSION, FIRMWARE_VERSION and
    /// MAC_ADDRESS), then the STRUCTURE and the SETTINGS, every element with all its
    /// attributes.</item>
    /// </list>
    /// </summary>
    public class XmlParser
    {
        /// <summary>
        /// Description of an element: its attributes and items.
        /// </summary>
        private class Description
        {
            public Dictionary<string, string> Attributes = new Dictionary<string, string>();
            public List<ComboboxItem> Items = new List<ComboboxItem>();
        }

        private static readonly Dictionary<string, Description> _descriptions = new Dictionary<string, Description>();
        private static readonly object _descriptionsLock = new object();

        /// <summary>
        /// Reads the settings: the CONFIGURATION children of the node (a SETTINGS element, a reply
        /// holding configurations, or a CONFIGURATION itself; a document or a job file's root is
        /// read through its SETTINGS element).
        /// </summary>
        /// <param name="settingsNode">the settings</param>
        public Settings GetXmlSettings(XmlNode settingsNode)
        {
            Settings settings = new Settings();
            XmlNode node = Section(settingsNode, Elements.SETTINGS);
            if (node == null)
            {
                return settings;
            }
            settings.Version = VersionOf(node);
            foreach (XmlElement configurationNode in ConfigurationNodes(node))
            {
                SettingsConfiguration configuration = new SettingsConfiguration();
                ReadConfiguration(configurationNode, configuration, settings.Version);
                settings.ConfigurationList.Add(configuration);
            }
            return settings;
        }

        /// <summary>
        /// Reads the structure, as GetXmlSettings reads the settings (a document or a job file's
        /// root is read through its STRUCTURE element).
        /// </summary>
        /// <param name="structureNode">the structure</param>
        public List<IConfiguration> GetXmlStructure(XmlNode structureNode)
        {
            List<IConfiguration> structure = new List<IConfiguration>();
            XmlNode node = Section(structureNode, Elements.STRUCTURE);
            if (node == null)
            {
                return structure;
            }
            string version = VersionOf(node);
            foreach (XmlElement configurationNode in ConfigurationNodes(node))
            {
                StructureConfiguration configuration = new StructureConfiguration();
                ReadConfiguration(configurationNode, configuration, version);
                structure.Add(configuration);
            }
            return structure;
        }

        /// <summary>
        /// Reads the configurations of the node as GetXmlSettings does.
        /// </summary>
        /// <param name="node">node holding configurations</param>
        public List<IConfiguration> LoadParameter(XmlNode node)
        {
            return GetXmlSettings(node).ConfigurationList;
        }

        /// <summary>
        /// Writes the structure and the settings into the document as a job file (see the class
        /// description); what the document held before is replaced.
        /// </summary>
        /// <param name="document">document to write into</param>
        /// <param name="structure">the structure</param>
        /// <param name="settings">the settings</param>
        public void SaveSettings(XmlDocument document, List<IConfiguration> structure, Settings settings)
        {
            document.RemoveAll();
            XmlElement root = document.CreateElement(Elements.VSX.ToString());
            document.AppendChild(root);
            root.AppendChild(document.CreateElement(Elements.SENSOR.ToString()));

            XmlElement structureNode = document.CreateElement(Elements.STRUCTURE.ToString());
            root.AppendChild(structureNode);
            foreach (IConfiguration configuration in structure)
            {
                structureNode.AppendChild(WriteConfiguration(document, configuration));
            }

            XmlElement settingsNode = document.CreateElement(Elements.SETTINGS.ToString());
            settingsNode.SetAttribute(Attributes.Version.ToString(), settings.Version);
            root.AppendChild(settingsNode);
            foreach (IConfiguration configuration in settings.ConfigurationList)
            {
                settingsNode.AppendChild(WriteConfiguration(document, configuration));
            }
        }

        #region reading

        /// <summary>
        /// The node whose CONFIGURATION children are read: a document's root, or the section
        /// child of a job file's root, or the node itself.
        /// </summary>
        private static XmlNode Section(XmlNode node, Elements section)
        {
            if (node is XmlDocument)
            {
                node = ((XmlDocument)node).DocumentElement;
            }
            if (node != null && node.Name != section.ToString())
            {
                XmlNode child = node.SelectSingleNode(section.ToString());
                if (child != null)
                {
                    return child;
                }
            }
            return node;
        }

        private static IEnumerable<XmlElement> ConfigurationNodes(XmlNode node)
        {
            if (node.Name == Elements.CONFIGURATION.ToString())
            {
                yield return (XmlElement)node;
                yield break;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement && child.Name == Elements.CONFIGURATION.ToString())
                {
                    yield return (XmlElement)child;
                }
            }
        }

        private static string VersionOf(XmlNode node)
        {
            XmlElement element = node as XmlElement;
            if (element != null && element.HasAttribute(Attributes.Version.ToString()))
            {
                return element.GetAttribute(Attributes.Version.ToString());
            }
            return Vsx.Settings.DefaultVersion;
        }

        private static void ReadConfiguration(XmlElement node, ConfigurationBase configuration, string settingsVersion)
        {
            configuration.Id = node.GetAttribute(Attributes.Id.ToString());
            configuration.Name = node.GetAttribute(Attributes.Name.ToString());
            configuration.Version = VersionOf(node);
            configuration.Enable = node.GetAttribute(Attributes.Enable.ToString()) != "0"
                && node.GetAttribute(Attributes.Enable.ToString()).ToLowerInvariant() != "false";
            if (node.HasAttribute(Attributes.Location.ToString()))
            {
                configuration.Location = node.GetAttribute(Attributes.Location.ToString());
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement elementNode = child as XmlElement;
                if (elementNode != null)
                {
                    configuration.ElementList.Add(ReadElement(elementNode, configuration, settingsVersion));
                }
            }
        }

        private static ElementBase ReadElement(XmlElement node, ConfigurationBase configuration, string settingsVersion)
        {
            Description description = new Description();
            foreach (XmlAttribute attribute in node.Attributes)
            {
                description.Attributes[attribute.Name] = attribute.Value;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement item = child as XmlElement;
                if (item != null)
                {
                    description.Items.Add(new ComboboxItem(
                        item.GetAttribute(Attributes.Id.ToString()),
                        item.GetAttribute(Attributes.Name.ToString()),
                        item.GetAttribute(Attributes.Help.ToString()),
                        item.GetAttribute(Attributes.UserLevel.ToString())));
                }
            }

            string key = configuration.Id + "/" + node.GetAttribute(Attributes.Id.ToString());
            lock (_descriptionsLock)
            {
                if (description.Attributes.ContainsKey(Attributes.Type.ToString()))
                {
                    // A described element is kept, with the configuration's Location if it names
                    // none, for the value-only elements that come later.
                    Description kept = new Description();
                    foreach (KeyValuePair<string, string> attribute in description.Attributes)
                    {
                        kept.Attributes[attribute.Key] = attribute.Value;
                    }
                    if (!kept.Attributes.ContainsKey(Attributes.Location.ToString()) && configuration.Location != null)
                    {
                        kept.Attributes[Attributes.Location.ToString()] = configuration.Location;
                    }
                    kept.Items.AddRange(description.Items);
                    _descriptions[key] = kept;
                }
                else
                {
                    Description kept;
                    if (_descriptions.TryGetValue(key, out kept))
                    {
                        foreach (KeyValuePair<string, string> attribute in kept.Attributes)
                        {
                            if (!description.Attributes.ContainsKey(attribute.Key))
                            {
                                description.Attributes[attribute.Key] = attribute.Value;
                            }
                        }
                        if (description.Items.Count == 0)
                        {
                            description.Items.AddRange(kept.Items);
                        }
                    }
                }
            }

            string typeText;
            description.Attributes.TryGetValue(Attributes.Type.ToString(), out typeText);
            ElementBase element = ElementFactory.createElement(VsxProtocol.GetEnumFromString<ParameterTypes>(typeText));
            foreach (KeyValuePair<string, string> attribute in description.Attributes)
            {
                element.SetAttribute(attribute.Key, attribute.Value);
            }
            if (element is ElementSelect)
            {
                ((ElementSelect)element).Items.AddRange(description.Items);
            }
            element.ConfigurationId = configuration.Id;
            element.ConfigurationVersion = configuration.Version;
            element.ConfigurationLocation = configuration.Location;
            element.SettingsVersion = settingsVersion;
            return element;
        }

        #endregion

        #region writing

        private static XmlElement WriteConfiguration(XmlDocument document, IConfiguration configuration)
        {
            XmlElement node = document.CreateElement(Elements.CONFIGURATION.ToString());
            node.SetAttribute(Attributes.Id.ToString(), configuration.Id);
            if (!string.IsNullOrEmpty(configuration.Name))
            {
                node.SetAttribute(Attributes.Name.ToString(), configuration.Name);
            }
            ConfigurationBase known = configuration as ConfigurationBase;
            if (known != null)
            {
                node.SetAttribute(Attributes.Version.ToString(), known.Version);
                if (known.Location != null)
                {
                    node.SetAttribute(Attributes.Location.ToString(), known.Location);
                }
            }
            if (!configuration.Enable)
            {
                node.SetAttribute(Attributes.Enable.ToString(), "0");
            }
            foreach (IElement element in configuration.ElementList)
            {
                node.AppendChild(WriteElement(document, element));
            }
            return node;
        }

        private static XmlElement WriteElement(XmlDocument document, IElement element)
        {
            XmlElement node = document.CreateElement(Elements.PARAMETER.ToString());
            ElementBase known = element as ElementBase;
            if (known == null)
            {
                node.SetAttribute(Attributes.Id.ToString(), element.Id);
                node.SetAttribute(Attributes.Type.ToString(), element.Type.ToString());
                node.SetAttribute(Attributes.Value.ToString(), element.ValueString);
                return node;
            }
            node.SetAttribute(Attributes.Type.ToString(), known.Type.ToString());
            foreach (KeyValuePair<string, string> attribute in known.AttributeList)
            {
                node.SetAttribute(attribute.Key, attribute.Value);
            }
            if (known is ElementSelect)
            {
                foreach (ComboboxItem item in ((ElementSelect)known).ItemList)
                {
                    XmlElement itemNode = document.CreateElement(Elements.ITEM.ToString());
                    itemNode.SetAttribute(Attributes.Id.ToString(), item.Id);
                    itemNode.SetAttribute(Attributes.Name.ToString(), item.Name);
                    if (item.Help.Length > 0)
                    {
                        itemNode.SetAttribute(Attributes.Help.ToString(), item.Help);
                    }
                    if (item.UserLevel.Length > 0)
                    {
                        itemNode.SetAttribute(Attributes.UserLevel.ToString(), item.UserLevel);
                    }
                    node.AppendChild(itemNode);
                }
            }
            return node;
        }

        #endregion
    }
}
