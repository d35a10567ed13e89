/*
 * Shows a select-type element as radio buttons stacked inside a group box with a caption, and
 * passes the user's choice to a PresenterSelect. The constructor builds the layout and creates the
 * presenter with this view and the model. Items arrive through IViewSelect.ItemList, and Value
 * reads or sets the checked button's Tag. The control's height grows and shrinks as buttons are
 * added to or removed from the top-down panel. Clicking a button that ends up checked, or calling
 * UpdateValue, makes the presenter commit the selection.
 */
using LORVINOR.Foundation.Protocol.Xml;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal partial class ControlRadiobuttonGroup : ControlBase, IViewSelect, IViewControl
    {

        PresenterSelect _presenter;

        public ControlRadiobuttonGroup(ElementSelect model)
        {
            InitializeComponent();
            // The base height is caption height plus 3, and the ControlAdded handler adds to it.
            // With CaptionHeight 15, an empty group is 18 pixels tall.
            this.Height = _omniGroupBox.CaptionHeight + 3;
            _presenter = new PresenterSelect(this, model);
            // The top padding matches the base height, so the first button sits below the caption.
            // The left padding of 8 indents the buttons.
            _flowLayoutPanel.Padding = new Padding(8, _omniGroupBox.CaptionHeight + 3, 0, 0);
            // With wrapping off, a TopDown flow keeps every button in one column.
            _flowLayoutPanel.WrapContents = false;
        }

        public override IElement Model
        {
            get
            {
                return _presenter.Model;
            }
            set
            {
                _presenter.Model = value as ElementSelect;
            }
        }

        public override void UpdateValue()
        {
            // The sender here is not a RadioButton, so radioButton_Click sees null and notifies
            // the presenter without checking any button's state.
            radioButton_Click(this, EventArgs.Empty);
        }

        public override string Help
        {
            set
            {
                // An empty help text leaves any existing tooltip on the group box in place.
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(_omniGroupBox,value);
                }
            }
        }

        #region IViewSelect Members

        public string Value
        {
            get
            {
                // Returns the Tag of the first checked button, or an empty string when none is
                // checked.
                foreach (UI.ToolboxControls.OmniRadioButton radioButton in _flowLayoutPanel.Controls)
                {
                    if (radioButton.Checked)
                    {
                        return radioButton.Tag.ToString();
                    }
                }
                return string.Empty;
            }
            set
            {
                foreach (UI.ToolboxControls.OmniRadioButton radioButton in _flowLayoutPanel.Controls)
                {
                    // Each button is either checked or cleared. A value that matches no Tag leaves
                    // all buttons unchecked.
                    radioButton.Checked = radioButton.Tag.ToString() == value;
                }
            }

        }

        public override string Name
        {
            get
            {
                // The name is shown as the group box caption text.
                return _omniGroupBox.DefaultText;
            }
            set
            {
                _omniGroupBox.DefaultText = value;
            }
        }

        public string Default
        {
            set
            {

            }
        }

        List<ComboboxItem> IViewSelect.ItemList
        {
            set
            {
                // Existing buttons are compared with the new list by position and Id. For example,
                // buttons A,B and a new list A,B,C give i=2≠3, so the buttons are rebuilt.
                // Identical Ids in the same order keep the existing buttons, captions and
                // tooltips.
                int i=0;
                bool removeItems = false;
                foreach (UI.ToolboxControls.OmniRadioButton radioButton in _flowLayoutPanel.Controls)
                {
                    if (i < value.Count && radioButton.Tag.ToString() != value[i].Id)
                    {
                        removeItems = true;
                    }
                    i++;
                }
                if (i!=value.Count)
                {
                    removeItems = true;
                }

                if (removeItems)
                {
                    // Each removal fires ControlRemoved, which shrinks Height, and each later Add
                    // grows it again.
                    _flowLayoutPanel.Controls.Clear();

                    for (int j = 0; j < value.Count; j++)
                    {
                        UI.ToolboxControls.OmniRadioButton radioButton = new UI.ToolboxControls.OmniRadioButton();
                        radioButton.Margin = new Padding(0, 0, 0, 0);
                        radioButton.DefaultText = value[j].Name;
                        radioButton.Tag = value[j].Id;
                        radioButton.Click += new EventHandler(radioButton_Click);
                        radioButton.AutoEllipsis = true;
                        radioButton.UseMnemonic = false;
                        if (_flowLayoutPanel.FlowDirection == FlowDirection.TopDown)
                        {
                            // Fixing the width with AutoSize off lets AutoEllipsis shorten long
                            // captions.
                            radioButton.Width = _flowLayoutPanel.Width - 6;
                            radioButton.AutoSize = false;
                        }
                        else
                        {
                            radioButton.AutoSize = true;
                        }

                        if (value[j].Help != string.Empty)
                        {
                            _toolTip.SetToolTip(radioButton, value[j].Help);
                        }

                        _flowLayoutPanel.Controls.Add(radioButton);
                    }
                }
            }
        }

        #endregion

        #region IViewControl Members

        bool IViewControl.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool IViewControl.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion

        void radioButton_Click(object sender, EventArgs e)
        {
            RadioButton clickedButton = sender as RadioButton;
            // Only a click that leaves the button checked commits the selection. A null sender
            // always commits.
            if (_presenter != null && (clickedButton == null || clickedButton.Checked))
            {
                _presenter.SelectionChangeCommitted();
            }
        }

        private void _flowLayoutPanel_Resize(object sender, EventArgs e)
        {
            if (_flowLayoutPanel.FlowDirection == FlowDirection.TopDown)
            {
                foreach (UI.ToolboxControls.OmniRadioButton radioButton in _flowLayoutPanel.Controls)
                {
                    // Buttons are resized to the full panel width here, not the width minus 6 used
                    // at creation.
                    radioButton.Width = _flowLayoutPanel.Width;
                }
            }
        }

        private void _flowLayoutPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            if (_flowLayoutPanel.FlowDirection == FlowDirection.TopDown)
            {
                // Adds the button height plus 3 pixels of spacing. Removal subtracts the same
                // amount, so rebuilding the same number of equal-height buttons leaves the height
                // unchanged.
                this.Height += e.Control.Height + 3;
            }
        }

        private void _flowLayoutPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (_flowLayoutPanel.FlowDirection == FlowDirection.TopDown)
            {
                this.Height -= e.Control.Height + 3;
            }
        }

        
    }
}
