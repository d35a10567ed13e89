/*
 * Shows a label element in its view: the base fields first, then the element's value and default
 * strings. Nothing flows back to the element.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterLabel : PresenterBase
    {
        public PresenterLabel(IViewLabel view, Protocol.Xml.ElementLabel model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as IViewLabel).Value = _model.ValueString;
            (_view as IViewLabel).Default = _model.DefaultString;
        }
    }
}
