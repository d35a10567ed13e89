/*
 * Draws a text element on a mark control, copying its locations, font size and text after the base
 * fields, and forces the control disabled.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeMark : PresenterBase
    {
        public PresenterShapeMark(ControlShapeMark view, Protocol.Xml.ElementShapeText model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            // Set after the base call so that it replaces the enabled state derived from the
            // element and the user.
            _view.Enabled = false;
            (_view as ControlShapeMark).DefaultLocation = (_model as Protocol.Xml.ElementShapeText).DefaultLocation;
            (_view as ControlShapeMark).Location = (_model as Protocol.Xml.ElementShapeText).ShapeLocation;

            (_view as ControlShapeMark).FontSize =(_model as Protocol.Xml.ElementShapeText).FontSize;
            (_view as ControlShapeMark).Text = (_model as Protocol.Xml.ElementShapeText).Text;
        }
    }
}
