using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Tab control with a strip of tab buttons above the pages. With ShowSubtabs a second strip
    /// holds a button for each child of the selected page (its sub-tabs), which shows that child
    /// alone.
    /// </summary>
    public class OmniTabControl : UserControl
    {
        private readonly ToolStrip _tabStrip = new ToolStrip();
        private readonly ToolStrip _subtabStrip = new ToolStrip();
        private readonly Panel _pagePanel = new Panel();
        private readonly List<TabStripButton> _tabButtons = new List<TabStripButton>();
        private bool _showSubtabs;

        public OmniTabControl()
        {
            _pagePanel.Dock = DockStyle.Fill;
            _subtabStrip.Dock = DockStyle.Top;
            _subtabStrip.GripStyle = ToolStripGripStyle.Hidden;
            _subtabStrip.Visible = false;
            _tabStrip.Dock = DockStyle.Top;
            _tabStrip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(_pagePanel);
            Controls.Add(_subtabStrip);
            Controls.Add(_tabStrip);
        }

        /// <summary>
        /// The pages, each named by the tag it was added with
        /// </summary>
        [Browsable(false)]
        public Control.ControlCollection AllControls
        {
            get { return _pagePanel.Controls; }
        }

        /// <summary>
        /// The tab buttons, in the order of the pages: hiding a button hides its tab
        /// </summary>
        [Browsable(false)]
        public List<TabStripButton> Panel
        {
            get { return _tabButtons; }
        }

        /// <summary>
        /// The button of the selected tab, or null
        /// </summary>
        [Browsable(false)]
        public TabStripButton SelectedTab
        {
            get { return _tabButtons.Find(delegate(TabStripButton b) { return b.Checked; }); }
        }

        /// <summary>
        /// Index of the selected tab, or -1; setting an index out of range selects none
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get { return _tabButtons.IndexOf(SelectedTab); }
            set
            {
                for (int i = 0; i < _tabButtons.Count; i++)
                {
                    _tabButtons[i].Checked = i == value;
                    _pagePanel.Controls[i].Visible = i == value;
                }
                FillSubtabStrip();
            }
        }

        /// <summary>
        /// Whether the second strip with the sub-tabs of the selected page is shown
        /// </summary>
        [DefaultValue(false)]
        public bool ShowSubtabs
        {
            get { return _showSubtabs; }
            set
            {
                _showSubtabs = value;
                FillSubtabStrip();
            }
        }

        /// <summary>
        /// Index of the shown sub-tab of the selected page, or -1
        /// </summary>
        [Browsable(false)]
        public int SelectedSubtabIndex
        {
            get
            {
                for (int i = 0; i < _subtabStrip.Items.Count; i++)
                {
                    if (((TabStripButton)_subtabStrip.Items[i]).Checked)
                        return i;
                }
                return -1;
            }
            set
            {
                if (value >= 0 && value < _subtabStrip.Items.Count)
                    SelectSubtab((TabStripButton)_subtabStrip.Items[value]);
            }
        }

        /// <summary>
        /// Adds a page
        /// </summary>
        /// <param name="tab">the page</param>
        /// <param name="name">translation key of the tab's caption</param>
        /// <param name="tag">the page's name in AllControls</param>
        /// <param name="visible">whether the tab is shown</param>
        public void addTab(Control tab, string name, string tag, bool visible)
        {
            tab.Name = tag;
            tab.Dock = DockStyle.Fill;
            tab.Visible = false;
            _pagePanel.Controls.Add(tab);

            TabStripButton button = new TabStripButton(name);
            button.Tag = tag;
            button.Visible = visible;
            button.Click += new EventHandler(tabButton_Click);
            // Mono's strip keeps the places of its buttons when one is hidden later
            button.VisibleChanged += delegate { _tabStrip.PerformLayout(); };
            _tabButtons.Add(button);
            _tabStrip.Items.Add(button);

            if (SelectedTab == null && visible)
                SelectedIndex = _tabButtons.Count - 1;
        }

        /// <summary>
        /// Removes and disposes all pages
        /// </summary>
        public void clearTabs()
        {
            ClearStrip(_subtabStrip);
            ClearStrip(_tabStrip);
            _tabButtons.Clear();
            while (_pagePanel.Controls.Count > 0)
                _pagePanel.Controls[0].Dispose();
        }

        private void tabButton_Click(object sender, EventArgs e)
        {
            SelectedIndex = _tabButtons.IndexOf((TabStripButton)sender);
        }

        private void FillSubtabStrip()
        {
            ClearStrip(_subtabStrip);
            int index = SelectedIndex;
            if (_showSubtabs && index >= 0)
            {
                foreach (Control subtab in _pagePanel.Controls[index].Controls)
                {
                    TabStripButton button = new TabStripButton(subtab.Name);
                    button.Tag = subtab;
                    button.Click += delegate(object sender, EventArgs e) { SelectSubtab((TabStripButton)sender); };
                    _subtabStrip.Items.Add(button);
                }
                if (_subtabStrip.Items.Count > 0)
                    SelectSubtab((TabStripButton)_subtabStrip.Items[0]);
            }
            _subtabStrip.Visible = _subtabStrip.Items.Count > 0;
        }

        /// <summary>
        /// Removes and disposes the buttons of a strip
        /// </summary>
        private static void ClearStrip(ToolStrip strip)
        {
            while (strip.Items.Count > 0)
                strip.Items[0].Dispose();
        }

        /// <summary>
        /// Shows the sub-tab of the button alone
        /// </summary>
        private void SelectSubtab(TabStripButton selected)
        {
            foreach (TabStripButton button in _subtabStrip.Items)
            {
                button.Checked = button == selected;
                ((Control)button.Tag).Visible = button == selected;
            }
        }
    }
}
