using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORVINOR.Foundation.Common;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// Base of the function controls of the control-code cards (PCV/PGV/PXV, SMARTRUNNER,
    /// OPX). A control code is PREFIX, a command version, the command and its appendix, ended by
    /// a NUL character; the derived control builds its function command from its inputs and
    /// tells the host through CodeTextChanged.
    /// </summary>
    public abstract class ControlCode : UserControl
    {
        /// <summary>
        /// Raised with the summary text and the content of the function code
        /// </summary>
        public delegate void CodeTextChangedHandler(object sender, string text, string codeContent);

        /// <summary>
        /// Raised when the function code changes
        /// </summary>
        public event CodeTextChangedHandler CodeTextChanged;

        /// <summary>
        /// Start of every control code
        /// </summary>
        protected const string PREFIX = "CC";

        /// <summary>
        /// The radio buttons that choose the function, by command
        /// </summary>
        protected Dictionary<Command, RadioButton> sensorConfigRadiobuttons = new Dictionary<Command, RadioButton>();

        /// <summary>
        /// The check boxes that choose a parameter, by command
        /// </summary>
        protected Dictionary<Command, CheckBox> sensorConfigCheckboxes = new Dictionary<Command, CheckBox>();

        /// <summary>
        /// The selection of each parameter's value (a combo box or an up-down box), by command
        /// </summary>
        protected Dictionary<Command, Control> sensorConfigSelections = new Dictionary<Command, Control>();

        /// <summary>
        /// Per command name: whether the parameter is chosen (Key) and the index of its value
        /// (Value), as mapToSensorConfigTable read them from the controls
        /// </summary>
        protected Dictionary<string, KeyValuePair<bool, int>> sensorConfig = new Dictionary<string, KeyValuePair<bool, int>>();

        /// <summary>
        /// Tool tips of the function's controls
        /// </summary>
        protected ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// The code that switches the sensor into configuration mode; the same for every sensor
        /// type
        /// </summary>
        public string GetEnableCommand()
        {
            return PREFIX + CommandVersion.A + Command.CONFIG.ToString() + "\0";
        }

        /// <summary>
        /// The code that stores the new settings in the sensor
        /// </summary>
        internal abstract string GetSaveCommand();

        /// <summary>
        /// Builds the function code and its summary text from the inputs
        /// </summary>
        internal abstract void CreateCodeCommand(out string text, out string codeContent);

        /// <summary>
        /// Shows or hides the input of a sensor parameter for the given access string; the base
        /// has no such inputs
        /// </summary>
        internal virtual void setUserVisibilities(string id, string userLevel, string value)
        {
        }

        /// <summary>
        /// Tells the host the new function code
        /// </summary>
        protected void sendCodeTextChanged(object sender, string text, string codeContent)
        {
            if (CodeTextChanged != null)
                CodeTextChanged(sender, text, codeContent);
        }

        /// <summary>
        /// Reads each parameter's check box and the index of its value into sensorConfig: the
        /// selected index of a combo box, the distance from the minimum of an up-down box
        /// </summary>
        protected void mapToSensorConfigTable()
        {
            foreach (Command command in sensorConfigCheckboxes.Keys)
            {
                int index = 0;
                Control selection;
                if (sensorConfigSelections.TryGetValue(command, out selection))
                {
                    if (selection is ComboBox)
                        index = Math.Max(0, ((ComboBox)selection).SelectedIndex);
                    else if (selection is NumericUpDown)
                        index = (int)(((NumericUpDown)selection).Value - ((NumericUpDown)selection).Minimum);
                }
                sensorConfig[command.ToString()] = new KeyValuePair<bool, int>(sensorConfigCheckboxes[command].Checked, index);
            }
        }

        /// <summary>
        /// True when the user may see an element with the given access string
        /// </summary>
        protected bool isVisible(string userLevel)
        {
            bool enabled, visible;
            User.Instance.GetCurrentUserRestrictions(userLevel, out enabled, out visible);
            return visible;
        }

        /// <summary>
        /// A command of a control code; each instance is one command, compared by reference
        /// </summary>
        protected class Command
        {
            private readonly string _value;

            /// <summary>
            /// The command with the given text
            /// </summary>
            protected Command(string value)
            {
                _value = value;
            }

            /// <summary>switches the sensor into configuration mode</summary>
            internal static readonly Command CONFIG = new Command("CONFIG");
            /// <summary>stores the settings in the sensor</summary>
            public static readonly Command STOREUSER = new Command("STOREUSER");

            /// <summary>
            /// The command's text as it stands in the code
            /// </summary>
            public override string ToString()
            {
                return _value;
            }
        }

        /// <summary>
        /// Version of a command's layout: A a named command, B packed parameters, DD a
        /// name=value command
        /// </summary>
        protected sealed class CommandVersion
        {
            private readonly string _value;

            private CommandVersion(string value)
            {
                _value = value;
            }

            public static readonly CommandVersion A = new CommandVersion("A");
            public static readonly CommandVersion B = new CommandVersion("B");
            public static readonly CommandVersion DD = new CommandVersion("DD");

            /// <summary>
            /// The version's text as it stands in the code
            /// </summary>
            public override string ToString()
            {
                return _value;
            }
        }

        /// <summary>
        /// The parts of a control code
        /// </summary>
        protected class ControlCodeCommand
        {
            public string prefix;
            public CommandVersion commandVersion;
            public string command;
            public string appendix;
            public string suffix;
        }
    }
}
