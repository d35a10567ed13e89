using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// Function control of the SMARTRUNNER cards: lists the parameters of the sensor's "General"
    /// settings (AllParameters) and builds a code that sets the checked ones to their current
    /// values: PREFIX, version DD, then "Id=Value" per parameter separated by ';', ended by NUL.
    /// </summary>
    public class ControlCodeSmartrunner : ControlCode
    {
        private XmlNode _allParameters;
        private OmniLabel omniLabel_Parameter;
        private CheckedListBox checkedListBox_Parameter;

        public ControlCodeSmartrunner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sensor's settings: its first child is the "General" configuration, whose children
        /// are the parameters with Id and Value. Null shows no parameters. A parameter without Id
        /// or Value throws ArgumentOutOfRangeException and keeps the parameters shown before.
        /// </summary>
        public XmlNode AllParameters
        {
            set
            {
                if (value != null)
                    ReadParameters(value);
                _allParameters = value;
                Update();
            }
        }

        /// <summary>
        /// Reads the parameters again from the settings, which the sensor's replies keep up to
        /// date, keeping the checked ones checked, and tells the host the new code
        /// </summary>
        public new void Update()
        {
            List<string> uncheckedIds = new List<string>();
            for (int i = 0; i < checkedListBox_Parameter.Items.Count; i++)
                if (!checkedListBox_Parameter.GetItemChecked(i))
                    uncheckedIds.Add(((Parameter)checkedListBox_Parameter.Items[i]).Id);

            checkedListBox_Parameter.Items.Clear();
            if (_allParameters != null)
            {
                foreach (Parameter parameter in ReadParameters(_allParameters))
                    checkedListBox_Parameter.Items.Add(parameter, !uncheckedIds.Contains(parameter.Id));
            }
            SendCode();
        }

        internal override string GetSaveCommand()
        {
            return PREFIX + CommandVersion.A + Command.STOREUSER.ToString() + "\0";
        }

        internal override void CreateCodeCommand(out string text, out string codeContent)
        {
            ControlCodeCommand command = new ControlCodeCommand();
            command.prefix = PREFIX;
            command.suffix = "\0";
            command.commandVersion = CommandVersion.DD;

            List<string> assignments = new List<string>();
            foreach (Parameter parameter in checkedListBox_Parameter.CheckedItems)
                assignments.Add(parameter.Id + "=" + parameter.Value);
            command.command = string.Join(";", assignments.ToArray());

            codeContent = command.prefix + command.commandVersion + command.command + command.appendix + command.suffix;
            text = assignments.Count > 0 ? string.Join(", ", assignments.ToArray()) : Language.getTranslation("alle_einstellungen_beibehalten");
        }

        private void SendCode()
        {
            string text, codeContent;
            CreateCodeCommand(out text, out codeContent);
            sendCodeTextChanged(this, text, codeContent);
        }

        /// <summary>
        /// The parameters of the first configuration of the settings
        /// </summary>
        private static List<Parameter> ReadParameters(XmlNode settings)
        {
            List<Parameter> parameters = new List<Parameter>();
            XmlNode configuration = settings.FirstChild;
            if (configuration == null)
                throw new ArgumentOutOfRangeException("AllParameters", "the settings hold no configuration");
            foreach (XmlNode node in configuration.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                XmlAttribute id = node.Attributes["Id"];
                XmlAttribute value = node.Attributes["Value"];
                if (id == null || value == null)
                    throw new ArgumentOutOfRangeException("AllParameters", "parameter without Id or Value in configuration " + configuration.Name);
                parameters.Add(new Parameter(id.Value, value.Value));
            }
            return parameters;
        }

        private void ControlCodeSmartrunner_Load(object sender, EventArgs e)
        {
            SendCode();
        }

        private void checkedListBox_Parameter_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // CheckedItems changes only after this event, so the code is built once it has; while
            // the list is filled before the control is shown, Update builds the code itself
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(SendCode));
        }

        /// <summary>
        /// One parameter of the settings, shown as "Id = Value"
        /// </summary>
        private class Parameter
        {
            public Parameter(string id, string value)
            {
                Id = id;
                Value = value;
            }

            public string Id { get; private set; }
            public string Value { get; private set; }

            public override string ToString()
            {
                return Id + " = " + Value;
            }
        }

        private void InitializeComponent()
        {
            this.omniLabel_Parameter = new OmniLabel();
            this.checkedListBox_Parameter = new CheckedListBox();
            this.SuspendLayout();
            // 
            // omniLabel_Parameter
            // 
            this.omniLabel_Parameter.AutoSize = true;
            this.omniLabel_Parameter.Location = new System.Drawing.Point(3, 3);
            this.omniLabel_Parameter.Name = "omniLabel_Parameter";
            this.omniLabel_Parameter.Text = "Parameter";
            // 
            // checkedListBox_Parameter
            // 
            this.checkedListBox_Parameter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkedListBox_Parameter.CheckOnClick = true;
            this.checkedListBox_Parameter.Location = new System.Drawing.Point(3, 23);
            this.checkedListBox_Parameter.Name = "checkedListBox_Parameter";
            this.checkedListBox_Parameter.Size = new System.Drawing.Size(480, 270);
            this.checkedListBox_Parameter.ItemCheck += new ItemCheckEventHandler(this.checkedListBox_Parameter_ItemCheck);
            // 
            // ControlCodeSmartrunner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.omniLabel_Parameter);
            this.Controls.Add(this.checkedListBox_Parameter);
            this.Name = "ControlCodeSmartrunner";
            this.Size = new System.Drawing.Size(486, 297);
            this.Load += new EventHandler(this.ControlCodeSmartrunner_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
