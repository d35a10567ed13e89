/*
 * Fills a selection view with the items of a select element that the current user may see, then
 * sets the default and current value. When a selection is committed, it writes the chosen value
 * back into the element and sends it.
 */
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml;
using System.Collections.Generic;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterSelect : PresenterBase
    {
        public PresenterSelect(IViewSelect view, Protocol.Xml.ElementSelect model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }
        protected override void UpdateView()
        {
            base.UpdateView();
            // A fresh list is built on each refresh, so the view never receives the element's own
            // list object.
            List<ComboboxItem> itemList= new List<ComboboxItem>();
            bool userEnabled;
            bool userVisible;
            foreach (ComboboxItem item in (_model as Protocol.Xml.ElementSelect).ItemList)
            {
                User.Instance.GetCurrentUserRestrictions(item.UserLevel, out userEnabled, out userVisible);
                // Items whose user level hides them are dropped. Their enabled flag is ignored, so
                // a visible but disabled item is still listed.
                if (userVisible)
                {
                    itemList.Add(item);
                }
            }
            (_view as IViewSelect).ItemList = itemList;
            (_view as IViewSelect).Default = _model.DefaultString;
            (_view as IViewSelect).Value = _model.ValueString;
        }
        private void UpdateModel()
        {
            _model.ValueString = (_view as IViewSelect).Value;
            _model.sendValue();
        }

        internal void SelectionChangeCommitted()
        {
            UpdateModel();
        }

    }
}
