using System;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// View of the sensor's parameter sets (multiprofile). The configurator only creates it and
    /// hands it to the TabControlFactory; what it shows is filled by its owner.
    /// </summary>
    public class MultiprofileViewControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiprofileViewControl"/> class.
        /// </summary>
        public MultiprofileViewControl()
        {
            this.Name = "MultiprofileViewControl";
            InitializeComponent();
        }

        /// <summary>
        /// Commands the user gives on a parameter set; the owner writes them to the sensor.
        /// </summary>
        public enum ChangeParameters
        {
            /// <summary>save the sensor's settings into the active parameter set</summary>
            SAVE,
            /// <summary>save the sensor's settings into the selected parameter set</summary>
            SAVE2,
            /// <summary>write the selected set's name and information</summary>
            INFORMATION,
            /// <summary>erase the selected parameter set</summary>
            ERASE,
        }

        /// <summary>
        /// Raised when the user gives a command on a parameter set.
        /// </summary>
        public event SendMultiprofileCommandDelegate SendMultiprofileCommandEvent;

        /// <summary>
        /// Number of the parameter sets
        /// </summary>
        public const int PROFILECOUNT = 32;

        private int _selectedIndex;
        private DataGridView dataGridViewProfiles;
        private FlowLayoutPanel flowLayoutPanelButtons;

        /// <summary>
        /// Gets or sets the number (1 to PROFILECOUNT) of the active parameter set, which is
        /// marked in the list.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = value;
                foreach (DataGridViewRow row in dataGridViewProfiles.Rows)
                    row.DefaultCellStyle.BackColor = (row.Index + 1 == value) ? DefaultColors.pfLightGreen : System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Number (1 to PROFILECOUNT) of the parameter set selected in the list
        /// </summary>
        public int SelectedRowIndex
        {
            get { return dataGridViewProfiles.CurrentRow != null ? dataGridViewProfiles.CurrentRow.Index + 1 : _selectedIndex; }
        }

        /// <summary>
        /// Name of the selected parameter set, as the user edited it
        /// </summary>
        public string SelectedJobName
        {
            get { return cellText(1); }
        }

        /// <summary>
        /// Information of the selected parameter set, as the user edited it
        /// </summary>
        public string SelectedInformation
        {
            get { return cellText(2); }
        }

        /// <summary>
        /// Shows the parameter sets the sensor reports: one entry per set, in set order, separated
        /// by ';', each the set's name and its information separated by '|' (e.g. "Job A|left
        /// part;Job B|"). Sets the text names no entry for are shown empty.
        /// </summary>
        /// <param name="parameterSet">the sensor's list of parameter sets</param>
        public void SetParameterSet(string parameterSet)
        {
            string[] entries = (parameterSet ?? string.Empty).Split(';');
            for (int i = 0; i < PROFILECOUNT; i++)
            {
                string[] parts = i < entries.Length ? entries[i].Split('|') : new string[0];
                dataGridViewProfiles.Rows[i].Cells[1].Value = parts.Length > 0 ? parts[0] : string.Empty;
                dataGridViewProfiles.Rows[i].Cells[2].Value = parts.Length > 1 ? parts[1] : string.Empty;
            }
        }

        private string cellText(int column)
        {
            DataGridViewRow row = dataGridViewProfiles.CurrentRow;
            object value = row != null ? row.Cells[column].Value : null;
            return value != null ? value.ToString() : string.Empty;
        }

        private void addCommandButton(string defaultText, ChangeParameters command)
        {
            OmniButton button = new OmniButton();
            button.DefaultText = defaultText;
            button.AutoSize = true;
            button.Click += delegate
            {
                if (SendMultiprofileCommandEvent != null)
                    SendMultiprofileCommandEvent(command);
            };
            flowLayoutPanelButtons.Controls.Add(button);
        }

        private void InitializeComponent()
        {
            dataGridViewProfiles = new DataGridView();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            SuspendLayout();
            dataGridViewProfiles.Dock = DockStyle.Fill;
            dataGridViewProfiles.AllowUserToAddRows = false;
            dataGridViewProfiles.AllowUserToDeleteRows = false;
            dataGridViewProfiles.RowHeadersVisible = false;
            dataGridViewProfiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewProfiles.MultiSelect = false;
            dataGridViewProfiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewProfiles.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewProfiles.Columns.Add("number", "Nr.");
            dataGridViewProfiles.Columns.Add("name", "Name");
            dataGridViewProfiles.Columns.Add("information", "Information");
            dataGridViewProfiles.Columns[0].ReadOnly = true;
            dataGridViewProfiles.Columns[0].FillWeight = 15;
            for (int i = 1; i <= PROFILECOUNT; i++)
                dataGridViewProfiles.Rows.Add(i, string.Empty, string.Empty);
            flowLayoutPanelButtons.Dock = DockStyle.Bottom;
            flowLayoutPanelButtons.AutoSize = true;
            addCommandButton("aktuellen_parametersatz_speichern", ChangeParameters.SAVE);
            addCommandButton("speichern", ChangeParameters.SAVE2);
            addCommandButton("umbenennen", ChangeParameters.INFORMATION);
            addCommandButton("loeschen", ChangeParameters.ERASE);
            Controls.Add(dataGridViewProfiles);
            Controls.Add(flowLayoutPanelButtons);
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Handles a command the user gave on a parameter set (MultiprofileViewControl).
    /// </summary>
    /// <param name="commandType">the command</param>
    public delegate void SendMultiprofileCommandDelegate(MultiprofileViewControl.ChangeParameters commandType);
}
