/*
 * Presenter for a table element. It only stores the view and the model and runs the base view
 * update at construction, adding no table fields of its own and no path back to the model.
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

namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterTable : PresenterBase
    {
        public PresenterTable(IViewTable view, ElementTable model)
        {
            this._view = view;
            this._model = model;

            UpdateView();
        }
    }
}
