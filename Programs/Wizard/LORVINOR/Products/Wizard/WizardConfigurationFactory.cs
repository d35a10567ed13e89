using System.Collections.Generic;
using System.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Builds the wizard's own configuration "WizardParameter" (the RS485 settings of the link,
    /// which only change the local connection, see SmartRunner.setParameter) and rewrites position
    /// data into a configuration node. It does not talk to the sensor.
    /// </summary>
    public class WizardConfigurationFactory
    {
        /// <summary>
        /// Id of the wizard's own configuration
        /// </summary>
        public const string WIZARDPARAMETER = "WizardParameter";

        /// <summary>
        /// Baud rates offered on the communication page
        /// </summary>
        private static readonly string[] BAUDRATES = { "9600", "19200", "38400", "57600", "115200", "230400" };

        /// <summary>
        /// Highest RS485 head address offered on the communication page
        /// </summary>
        private const int MAXHEADADDRESS = 31;

        /// <summary>
        /// Creates the empty wizard configuration.
        /// </summary>
        public IConfiguration initWizardSRParameter()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<SETTINGS Version=\"1\"><CONFIGURATION Id=\"" + WIZARDPARAMETER + "\" Name=\"" + WIZARDPARAMETER + "\" /></SETTINGS>");
            return new XmlParser().GetXmlSettings(doc.DocumentElement).ConfigurationList[0];
        }

        /// <summary>
        /// Creates the settings node of the wizard configuration with the link's values: baud rate
        /// (0x230001) and head address (0x200001) as lists that hold the given value, the bus
        /// termination (0x250001, off) and the COM port (comPort) as text.
        /// </summary>
        /// <param name="headAdress">RS485 head address</param>
        /// <param name="baudrate">baud rate</param>
        /// <param name="comPort">COM port name</param>
        public XmlNode createCommunicationConfig(string headAdress, string baudrate, string comPort)
        {
            List<string> heads = new List<string>();
            for (int i = 0; i <= MAXHEADADDRESS; i++)
                heads.Add(i.ToString());

            XmlDocument doc = new XmlDocument();
            XmlElement settings = doc.CreateElement("SETTINGS");
            settings.SetAttribute("Version", "1");
            doc.AppendChild(settings);
            XmlElement config = doc.CreateElement("CONFIGURATION");
            config.SetAttribute("Id", WIZARDPARAMETER);
            config.SetAttribute("Name", WIZARDPARAMETER);
            settings.AppendChild(config);
            config.AppendChild(createList(doc, "0x230001", "Baudrate", baudrate, new List<string>(BAUDRATES)));
            config.AppendChild(createList(doc, "0x200001", "RS485 Adresse", headAdress, heads));
            config.AppendChild(createList(doc, "0x250001", "Bus termination", "0", new List<string> { "0", "1" }));
            config.AppendChild(createParameter(doc, "comPort", "Textbox", "COM Port", comPort));
            return settings;
        }

        /// <summary>
        /// Rewrites position data into a configuration node: a copy in which the Label elements
        /// are Bar elements.
        /// </summary>
        /// <param name="positionData">the position data the sensor sent</param>
        public XmlNode convertLabelNode2BarNode(XmlNode positionData)
        {
            XmlNode node = positionData.CloneNode(true);
            foreach (XmlAttribute type in node.SelectNodes("//@Type"))
            {
                if (type.Value == ParameterTypes.Label.ToString())
                    type.Value = ParameterTypes.Bar.ToString();
            }
            return node;
        }

        private static XmlElement createList(XmlDocument doc, string id, string name, string value, List<string> items)
        {
            if (value != null && !items.Contains(value))
                items.Add(value);
            XmlElement list = createParameter(doc, id, "List", name, value);
            foreach (string item in items)
            {
                XmlElement entry = doc.CreateElement("ITEM");
                entry.SetAttribute("Id", item);
                entry.SetAttribute("Name", item);
                list.AppendChild(entry);
            }
            return list;
        }

        private static XmlElement createParameter(XmlDocument doc, string id, string type, string name, string value)
        {
            XmlElement parameter = doc.CreateElement("PARAMETER");
            parameter.SetAttribute("Id", id);
            parameter.SetAttribute("Type", type);
            parameter.SetAttribute("Name", name);
            parameter.SetAttribute("Value", value ?? string.Empty);
            return parameter;
        }
    }
}
