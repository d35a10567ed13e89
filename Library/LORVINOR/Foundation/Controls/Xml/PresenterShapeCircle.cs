/*
 * Draws a circle element by copying its default location, location, radius and fill color into the
 * circle control after the base fields.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeCircle : PresenterBase
    {
        public PresenterShapeCircle(ControlShapeCircle view, Protocol.Xml.ElementShapeCircle model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            
            // This replaces the enabled state the base just computed, so the circle control always
            // ends up disabled, whatever the element or user allows.
            _view.Enabled = false;
            (_view as ControlShapeCircle).DefaultLocation = (_model as Protocol.Xml.ElementShapeCircle).DefaultLocation;
            (_view as ControlShapeCircle).Location = (_model as Protocol.Xml.ElementShapeCircle).ShapeLocation;
            (_view as ControlShapeCircle).Radius = (_model as Protocol.Xml.ElementShapeCircle).Radius;
            (_view as ControlShapeCircle).FillColor=(_model as Protocol.Xml.ElementShapeCircle).FillColor;
        }
    }
}
