/*
 * Shows a signal element's Value and Default in its view after the base fields. Nothing flows back
 * from the view to the element.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterSignal : PresenterBase
    {
        public PresenterSignal(IViewSignal view, Protocol.Xml.ElementSignal model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as IViewSignal).Value = (_model as Protocol.Xml.ElementSignal).Value;
            (_view as IViewSignal).Default = (_model as Protocol.Xml.ElementSignal).Default;
        }

    }
}
