/*
 * Carries a configuration object, an XML node and a ConfigType tag that says which kind of data
 * they represent, as event arguments. All three are stored unchecked in the constructor and
 * exposed read-only, so handlers cannot replace them.
 */
using System;
using System.Xml;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Products.Wizard
{
    public class ConfigurationEventArgs : EventArgs
    {
        private IConfiguration _config;
        private XmlNode _node;
        public enum ConfigType
        {
            AllData,
            ConfigData,
            MeassuringData,
            ToolBoxData,
            WizardData,
            SingleData
        }
        private ConfigType _type;
        public ConfigurationEventArgs(IConfiguration config, XmlNode node, ConfigType t)
        {
            _node = node;
            _config = config;
            _type = t;
        }
        public IConfiguration Value
        {
            get
            {
                return _config;
            }
        }
        public XmlNode Node
        {
            get
            {
                return _node;
            }
        }
        public ConfigType ConfigurationDataType
        {
            get { return _type; }
        }
    }
}
