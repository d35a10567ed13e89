using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Page of an ElementTab in the OmniTabControl. Its sub-tabs are its child controls, which
    /// the OmniTabControl offers in its sub-tab strip by their Name; a sub-tab the user may not
    /// see is kept in ControlList but not shown.
    /// </summary>
    public class ControlTab : ControlBase, IViewTab, IViewControl
    {
        private PresenterTab _presenter;
        private List<ControlSubtab> _controlList = new List<ControlSubtab>();
        /// <summary>
        /// The caption; Control.Name is the page's name, which the OmniTabControl sets to the tag.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// Whether the element and the user's rights let the tab be seen; Control.Visible is left
        /// to the OmniTabControl, which shows only the selected page.
        /// </summary>
        private bool _visible = true;

        public ControlTab(ElementTab model)
        {
            _presenter = new PresenterTab(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementTab; }
        }

        /// <summary>
        /// The caption of the tab (a translation key).
        /// </summary>
        public override string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Sets whether the tab is offered: before the tab is added this is the visibility the
        /// OmniTabControl takes, afterwards it shows or hides the tab's button.
        /// </summary>
        public bool IsVisible
        {
            set
            {
                OmniTabControl tabControl = this.Parent != null ? this.Parent.Parent as OmniTabControl : null;
                if (tabControl == null)
                {
                    base.Visible = value;
                }
                else
                {
                    foreach (TabStripButton button in tabControl.Panel)
                    {
                        if (button.Tag as string == base.Name)
                        {
                            button.Visible = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sub-tabs of the tab, in the order they were added.
        /// </summary>
        public IList<ControlSubtab> ControlList
        {
            get { return _controlList; }
        }

        /// <summary>
        /// Adds a sub-tab; it fills the page and is shown only if the user may see it.
        /// </summary>
        public void AddControl(Control control)
        {
            ControlSubtab subtab = control as ControlSubtab;
            if (subtab != null)
            {
                _controlList.Add(subtab);
                if (!((IViewControl)subtab).Visible)
                {
                    return;
                }
            }
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
        }

        bool IViewControl.Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }
}
