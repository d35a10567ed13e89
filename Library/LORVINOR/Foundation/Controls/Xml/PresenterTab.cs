/*
 * Presenter for a tab whose view must be a ControlTab, since it is cast to that type. The view's
 * Visible value is mirrored into IsVisible. Click and SelectedIndex decide which of the tab's
 * subtab controls is visible, and both leave exactly one or none visible.
 */
using LORVINOR.Types;
using LORVINOR.Types.Vsx;
using LORVINOR.Types.Vse;
using LORVINOR.Types.Drop;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Common.Logging;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.Protocol.Xml.Vse;
using LORVINOR.Foundation.Protocol.Xml.Drop;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterTab : PresenterBase
    {
        public PresenterTab(IViewTab view, ElementTab model)
        {
            this._view = view;
            this._model = model;

            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            ((ControlTab)_view).IsVisible = _view.Visible;
        }

        private void UpdateModel()
        {
        }

        /// <summary>
        /// Shows only the subtab whose Name equals the clicked button's DefaultText and hides the
        /// rest. If no name matches, all subtabs are hidden.
        /// </summary>
        internal void Click(object sender)
        {
            foreach (ControlSubtab item in ((ControlTab)_view).ControlList)
            {
                item.Visible = ((TabStripButton)sender).DefaultText == item.Name;
            }
        }

        /// <summary>
        /// Shows only the subtab at the given index. An index outside the list, such as -1 or the
        /// count, hides every subtab.
        /// </summary>
        internal int SelectedIndex
        {
            set
            {
                for(int i = 0; i < ((ControlTab)_view).ControlList.Count; i++)
                {
                    ((ControlTab)_view).ControlList[i].Visible = (i== value);
                }
            }
        }
    }
}
