/*
 * Presenter for a subtab. It stores the view and the subtab element and fills the view at once.
 * After the shared base update it copies the model's Id into the view.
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
    internal class PresenterSubtab : PresenterBase
    {
        public PresenterSubtab(IViewSubtab view, ElementSubtab model)
        {
            this._view = view;
            this._model = model;

            UpdateView();
        }

        /// <summary>
        /// Exposes the stored view under its subtab interface, so callers need no cast.
        /// </summary>
        public IViewSubtab View
        {
            get { return (IViewSubtab)_view; }
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            ((IViewSubtab)_view).Id = _model.Id;
        }
    }
}
