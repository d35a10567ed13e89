/*
 * Places a triangle control at its element's default and current locations after the base fields.
 * No vertex data is copied here, and the control is kept disabled.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeTriangle : PresenterBase
    {
        public PresenterShapeTriangle(ControlShapeTriangle view, Protocol.Xml.ElementShapeTriangle model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            // This overrides the enabled result from the base call.
            _view.Enabled = false;
            (_view as ControlShapeTriangle).DefaultLocation = (_model as Protocol.Xml.ElementShapeTriangle).DefaultLocation;
            (_view as ControlShapeTriangle).Location = (_model as Protocol.Xml.ElementShapeTriangle).ShapeLocation;
        }
    }
}
