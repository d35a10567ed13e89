/*
 * Positions a polyline control from its element's default and current locations only. No point
 * data is copied here, and the control is kept disabled.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapePolyLine : PresenterBase
    {
        public PresenterShapePolyLine(ControlShapePolyLine view, Protocol.Xml.ElementShapePolyLine model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            // This replaces the enabled state the base call derived.
            _view.Enabled = false;
            (_view as ControlShapePolyLine).DefaultLocation = (_model as Protocol.Xml.ElementShapePolyLine).DefaultLocation;
            (_view as ControlShapePolyLine).Location = (_model as Protocol.Xml.ElementShapePolyLine).ShapeLocation;
        }
    }
}
