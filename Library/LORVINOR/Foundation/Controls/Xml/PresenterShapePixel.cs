/*
 * Places a pixel control at its element's default and current locations after the base fields,
 * keeping the control disabled.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapePixel : PresenterBase
    {
        public PresenterShapePixel(ControlShapePixel view, Protocol.Xml.ElementShapePixel model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            // This overrides the enabled value the base call just set.
            _view.Enabled = false;
            (_view as ControlShapePixel).DefaultLocation = (_model as Protocol.Xml.ElementShapePixel).DefaultLocation;
            (_view as ControlShapePixel).Location = (_model as Protocol.Xml.ElementShapePixel).ShapeLocation;
        }
    }
}
