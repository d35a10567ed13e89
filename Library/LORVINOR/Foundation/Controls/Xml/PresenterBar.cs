/*
 * Copies a bar element's shared state and its Max, Min and Value into a bar view. The constructor
 * fills the view at once, and nothing is written back to the element.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    public class PresenterBar: PresenterBase
    {
        public PresenterBar(IViewBar view, Protocol.Xml.ElementBar model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            // The base call sets the shared fields first, and then the bar range and value are
            // added.
            base.UpdateView();
            (_view as IViewBar).Max = (_model as Protocol.Xml.ElementBar).Max;
            (_view as IViewBar).Min = (_model as Protocol.Xml.ElementBar).Min;
            (_view as IViewBar).Value = (_model as Protocol.Xml.ElementBar).Value;
        }
    }
}
