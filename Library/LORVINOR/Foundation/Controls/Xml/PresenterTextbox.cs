/*
 * Presenter for a textbox. The view gets the model's value string, its Name as default text, its
 * MaxLength and its unit. CommitValue copies the typed text back into the model's ValueString and
 * sends it.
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
    internal class PresenterTextbox : PresenterBase
    {
        public PresenterTextbox(IViewTextbox view, ElementTextbox model)
        {
            this._view = view;
            this._model = model;

            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            ((IViewTextbox)_view).Value = ((ElementTextbox)_model).ValueString;
            ((IViewTextbox)_view).Default = ((ElementTextbox)_model).Name;
            ((IViewTextbox)_view).MaxLength = ((ElementTextbox)_model).MaxLength;
            ((IViewTextbox)_view).Unit = ((ElementTextbox)_model).Unit;

        }

        /// <summary>
        /// Writes before sending, so sendValue always carries the text the view holds at commit
        /// time.
        /// </summary>
        private void UpdateModel()
        {
            _model.ValueString = ((IViewTextbox)_view).Value;
            _model.sendValue();
        }

        internal void CommitValue()
        {
            UpdateModel();
        }
    }
}
