/*
 * Shows an ElementSelect as a caption and a drop-down list that takes no typed text. The presenter
 * supplies the items through IViewSelect.ItemList, which keeps them in _itemList and shows their
 * names, so combo box row i always stands for _itemList[i]; Value relies on that to turn a
 * selected row into an item Id and back. A user commit or UpdateValue calls the presenter's
 * SelectionChangeCommitted, but only once a presenter exists. Multiline moves the combo box from
 * beside the caption to below it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Combo box of an ElementSelect of type List, with its caption; the item the user selects is
    /// sent as the element's value (the item's Id).
    /// </summary>
    public class ControlCombobox : ControlBase, IViewSelect, IViewControl
    {
        private PresenterSelect _presenter = null;
        private TableLayoutPanel tableLayoutPanel;
        private OmniLabel omniLabel;
        private OmniComboBox omniComboBox;
        /// <summary>
        /// The items shown, in the order of the combo box.
        /// </summary>
        private List<ComboboxItem> _itemList = new List<ComboboxItem>();

        /// <summary>
        /// The control has no presenter until Model is set.
        /// </summary>
        public ControlCombobox()
        {
            InitializeComponent();
        }

        public ControlCombobox(ElementSelect model)
        {
            InitializeComponent();
            _presenter = new PresenterSelect(this, model);
        }

        public override IElement Model
        {
            get
            {
                if (_presenter == null)
                    return null;

                return _presenter.Model;
            }
            set
            {
                // Before a presenter exists, a model that is not an ElementSelect is ignored and
                // Model stays null; afterwards every model is passed on, a non-ElementSelect as
                // null.
                if (_presenter == null)
                {
                    if (value is ElementSelect)
                        _presenter = new PresenterSelect(this, value as ElementSelect);
                }
                else
                {
                    _presenter.Model = value as ElementSelect;
                }
            }
        }

        /// <summary>
        /// The caption in front of the combo box.
        /// </summary>
        public override string Name
        {
            get { return omniLabel.Text; }
            set { omniLabel.Text = value; }
        }

        public override string Help
        {
            set
            {
                // An empty help text leaves earlier tooltips in place.
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(omniLabel, value);
                    _toolTip.SetToolTip(omniComboBox, value);
                }
            }
        }

        public override void UpdateValue()
        {
            // SelectionChangeCommitted is raised only by user actions, not when code sets
            // SelectedIndex, so setting Value sends nothing; UpdateValue calls the handler
            // directly to send the current selection.
            omniComboBox_SelectionChangeCommitted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets whether the caption stands above the combo box (true) or in front of it.
        /// </summary>
        public bool Multiline
        {
            set
            {
                // True puts the combo box in column 0 of a second row and lets both controls span
                // the two columns, so each gets the full width; false returns the box to column 1
                // of row 0 next to the 110-pixel caption. The height doubles from the 29-pixel
                // single row to 58.
                tableLayoutPanel.SetCellPosition(omniComboBox, value ? new TableLayoutPanelCellPosition(0, 1) : new TableLayoutPanelCellPosition(1, 0));
                tableLayoutPanel.SetColumnSpan(omniLabel, value ? 2 : 1);
                tableLayoutPanel.SetColumnSpan(omniComboBox, value ? 2 : 1);
                tableLayoutPanel.RowCount = value ? 2 : 1;
                this.Height = value ? 2 * 29 : 29;
            }
        }

        #region IViewSelect Members

        /// <summary>
        /// Gets or sets the Id of the selected item; empty when none is selected, and a value
        /// matching no item selects none.
        /// </summary>
        public string Value
        {
            get
            {
                int index = omniComboBox.SelectedIndex;
                // Index -1 (nothing selected) or an index past the end of the list gives an empty
                // string.
                return index >= 0 && index < _itemList.Count ? _itemList[index].Id : string.Empty;
            }
            set
            {
                // FindIndex gives -1 when no Id matches, and SelectedIndex -1 clears the
                // selection; with duplicate Ids the first one wins.
                omniComboBox.SelectedIndex = _itemList.FindIndex(delegate(ComboboxItem item) { return item.Id == value; });
            }
        }

        public string Default
        {
            set
            {
            }
        }

        /// <summary>
        /// Sets the items; their names are shown.
        /// </summary>
        List<ComboboxItem> IViewSelect.ItemList
        {
            set
            {
                // The caller's list is kept, not copied, so later changes to it alter what Value
                // maps to without changing the rows shown. The box is cleared before refilling so
                // rows and list entries stay aligned from index 0.
                _itemList = value;
                omniComboBox.Items.Clear();
                foreach (ComboboxItem item in value)
                {
                    omniComboBox.Items.Add(item.Name);
                }
                omniComboBox.ResizeBox();
            }
        }

        #endregion

        private void omniComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.SelectionChangeCommitted();
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.omniLabel = new OmniLabel();
            this.omniComboBox = new OmniComboBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.omniLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.omniComboBox, 1, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // omniLabel
            // 
            this.omniLabel.AutoEllipsis = true;
            this.omniLabel.Dock = DockStyle.Fill;
            this.omniLabel.Margin = new Padding(0);
            this.omniLabel.Name = "omniLabel";
            this.omniLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.omniLabel.UseMnemonic = false;
            // 
            // omniComboBox
            // 
            this.omniComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.omniComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.omniComboBox.Margin = new Padding(0, 3, 3, 3);
            this.omniComboBox.Name = "omniComboBox";
            this.omniComboBox.TabIndex = 1;
            this.omniComboBox.SelectionChangeCommitted += new EventHandler(this.omniComboBox_SelectionChangeCommitted);
            // 
            // ControlCombobox
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(250, 29);
            this.Size = new Size(250, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
