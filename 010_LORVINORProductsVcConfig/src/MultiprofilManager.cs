using System;
using System.Collections.Generic;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using Vsx = LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// A single value of the sensor to send or to ask for, as the multiprofile view hands it to
    /// the main form.
    /// </summary>
    public class VSXData : EventArgs
    {
        /// <summary>settings version of the element</summary>
        public int SettingVersion { get; set; } = 1;
        /// <summary>configuration version of the element</summary>
        public int ConfigVersion { get; set; } = 1;
        /// <summary>configuration id, e.g. "Multiprofile"</summary>
        public string ConfigID { get; set; } = string.Empty;
        /// <summary>parameter id</summary>
        public string ParameterID { get; set; } = string.Empty;
        /// <summary>value to send</summary>
        public string Value { get; set; } = string.Empty;
    }

    /// <summary>
    /// Keeps the sensor's parameter sets (profiles) of the "Multiprofile" configuration and the
    /// view that shows them; the profile chosen there is the one job files are loaded into and
    /// saved from.
    /// </summary>
    public class MultiprofilManager
    {
        private MainForm _parent;
        private List<IElement> _profiles = new List<IElement>();

        /// <summary>
        /// Raised when a value of the view is to be sent to the sensor.
        /// </summary>
        public event EventHandler<VSXData> VSXDataSend;

        /// <summary>
        /// Raised when a value of the view is to be read from the sensor.
        /// </summary>
        public event EventHandler<VSXData> VSXDataRequest;

        /// <summary>
        /// Creates the manager for the main form.
        /// </summary>
        public MultiprofilManager(MainForm parent)
        {
            _parent = parent;
            MultiprofileViewControl = new MultiprofileViewControl();
        }

        /// <summary>
        /// The view of the profiles.
        /// </summary>
        public MultiprofileViewControl MultiprofileViewControl { get; private set; }

        /// <summary>
        /// Number of the chosen profile (1..32).
        /// </summary>
        public int SelectedIndex { get; set; } = 1;

        /// <summary>
        /// Name of the chosen profile, as the sensor reports it, or "Profile n".
        /// </summary>
        public string SelectedName
        {
            get
            {
                int i = SelectedIndex - 1;
                return (i >= 0 && i < _profiles.Count && !string.IsNullOrEmpty(_profiles[i].ValueString)) ? _profiles[i].ValueString : "Profile " + SelectedIndex;
            }
        }

        /// <summary>
        /// Forgets the profiles and builds a new, empty view.
        /// </summary>
        public void clear()
        {
            _profiles.Clear();
            MultiprofileViewControl = new MultiprofileViewControl();
        }

        /// <summary>
        /// Takes the profiles from the "Multiprofile" configuration of the list, if it holds one.
        /// </summary>
        public void updateMultiprofileViewControl(List<IConfiguration> configurationList)
        {
            foreach (IConfiguration configuration in configurationList)
            {
                if (configuration.Id == Vsx.ParameterTypes.Multiprofile.ToString())
                {
                    _profiles = new List<IElement>(configuration.ElementList);
                }
            }
        }
    }
}
