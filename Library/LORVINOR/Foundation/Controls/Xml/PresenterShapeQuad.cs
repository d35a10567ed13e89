/*
 * Draws a quad element by passing its locations, point list and fill color to the quad control
 * after the base fields.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeQuad : PresenterBase
    {
        public PresenterShapeQuad(ControlShapeQuad view, Protocol.Xml.ElementShapeQuad model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            // Forced off after the base call, so neither the element nor the user's permission can
            // enable the control.
            _view.Enabled = false;
            (_view as ControlShapeQuad).DefaultLocation = (_model as Protocol.Xml.ElementShapeQuad).DefaultLocation;
            (_view as ControlShapeQuad).Location = (_model as Protocol.Xml.ElementShapeQuad).ShapeLocation;

            (_view as ControlShapeQuad).PointList = (_model as Protocol.Xml.ElementShapeQuad).PointList;
            (_view as ControlShapeQuad).FillColor = (_model as Protocol.Xml.ElementShapeQuad).FillColor;
        }
    }
}
