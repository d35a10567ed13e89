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
    /// saved from. A command given in the view is written to the sensor (VSXDataSend), and the
    /// parameter sets are read again (VSXDataRequest).
    /// </summary>
    public class MultiprofilManager
    {
        /// <summary>id of the active profile (1..32)</summary>
        private const string ID_ACTIVE_PROFILE = "0x550001";
        /// <summary>id of the name of the selected profile</summary>
        private const string ID_PROFILE_NAME = "0x540001";
        /// <summary>id of the information of the selected profile</summary>
        private const string ID_PROFILE_INFORMATION = "0x560001";
        /// <summary>id of the list of the parameter sets, "name|information;..."</summary>
        private const string ID_PARAMETER_SETS = "0xE80001";
        /// <summary>id of the profile selection, base64 {1, profile}</summary>
        private const string ID_PROFILE_SELECTION = "0xFB0001";
        /// <summary>id of the parameter-set command word, profile * 256 + command</summary>
        private const string ID_COMMAND = "0xF30001";
        /// <summary>command: save the current settings into the profile</summary>
        private const int COMMAND_SAVE = 19;
        /// <summary>command: erase the profile</summary>
        private const int COMMAND_ERASE = 35;

        private MainForm _parent;
        /// <summary>the parameter sets the sensor reported, "name|information" each</summary>
        private string[] _parameterSets = new string[0];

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
            createView();
        }

        /// <summary>
        /// The view of the profiles.
        /// </summary>
        public MultiprofileViewControl MultiprofileViewControl { get; private set; }

        /// <summary>
        /// Number of the chosen profile (1..32): the active profile the sensor reports.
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
                string name = (i >= 0 && i < _parameterSets.Length) ? _parameterSets[i].Split('|')[0] : string.Empty;
                return name != string.Empty ? name : "Profile " + SelectedIndex;
            }
        }

        /// <summary>
        /// Forgets the profiles and builds a new, empty view.
        /// </summary>
        public void clear()
        {
            _parameterSets = new string[0];
            createView();
        }

        private void createView()
        {
            MultiprofileViewControl = new MultiprofileViewControl();
            MultiprofileViewControl.Size = new System.Drawing.Size(560, 420);
            MultiprofileViewControl.SendMultiprofileCommandEvent += new SendMultiprofileCommandDelegate(MultiprofileViewControl_SendMultiprofileCommandEvent);
        }

        /// <summary>
        /// Takes the active profile and the parameter sets from the "Multiprofile" configuration
        /// of the list, if it holds one.
        /// </summary>
        public void updateMultiprofileViewControl(List<IConfiguration> configurationList)
        {
            foreach (IConfiguration configuration in configurationList)
            {
                if (configuration.Id == Vsx.ParameterTypes.Multiprofile.ToString())
                {
                    foreach (IElement element in configuration.ElementList)
                    {
                        int active;
                        if (element.Id == ID_ACTIVE_PROFILE && int.TryParse(element.ValueString, out active))
                        {
                            SelectedIndex = active;
                            MultiprofileViewControl.SelectedIndex = active;
                        }
                        else if (element.Id == ID_PARAMETER_SETS)
                        {
                            _parameterSets = (element.ValueString ?? string.Empty).Split(';');
                            MultiprofileViewControl.SetParameterSet(element.ValueString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the command given in the view to the sensor: the name and information of the
        /// selected profile (after selecting it), or the command word that saves the current
        /// settings into the active or the selected profile or erases the selected one; then
        /// reads the parameter sets again.
        /// </summary>
        private void MultiprofileViewControl_SendMultiprofileCommandEvent(MultiprofileViewControl.ChangeParameters commandType)
        {
            int row = MultiprofileViewControl.SelectedRowIndex;
            switch (commandType)
            {
                case MultiprofileViewControl.ChangeParameters.SAVE:
                    send(Vsx.ParameterTypes.Toolbar.ToString(), ID_COMMAND, (MultiprofileViewControl.SelectedIndex * 256 + COMMAND_SAVE).ToString());
                    break;
                case MultiprofileViewControl.ChangeParameters.SAVE2:
                    send(Vsx.ParameterTypes.Toolbar.ToString(), ID_COMMAND, (row * 256 + COMMAND_SAVE).ToString());
                    break;
                case MultiprofileViewControl.ChangeParameters.INFORMATION:
                    send(Vsx.ParameterTypes.Multiprofile.ToString(), ID_PROFILE_SELECTION, Convert.ToBase64String(new byte[] { 0x01, (byte)row }));
                    send(Vsx.ParameterTypes.Multiprofile.ToString(), ID_PROFILE_NAME, MultiprofileViewControl.SelectedJobName);
                    send(Vsx.ParameterTypes.Multiprofile.ToString(), ID_PROFILE_INFORMATION, MultiprofileViewControl.SelectedInformation);
                    break;
                case MultiprofileViewControl.ChangeParameters.ERASE:
                    send(Vsx.ParameterTypes.Toolbar.ToString(), ID_COMMAND, (row * 256 + COMMAND_ERASE).ToString());
                    break;
                default:
                    return;
            }
            if (VSXDataRequest != null)
            {
                VSXDataRequest(this, new VSXData { ConfigID = Vsx.ParameterTypes.Multiprofile.ToString(), ParameterID = ID_PARAMETER_SETS });
            }
        }

        private void send(string configurationId, string parameterId, string value)
        {
            if (VSXDataSend != null)
            {
                VSXDataSend(this, new VSXData { ConfigID = configurationId, ParameterID = parameterId, Value = value });
            }
        }
    }
}
