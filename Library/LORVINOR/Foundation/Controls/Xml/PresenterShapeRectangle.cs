/*
 * Places and sizes a rectangle control from its element after the base fields: default and current
 * location, then default and current size. The control is forced disabled.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeRectangle : PresenterBase
    {
        public PresenterShapeRectangle(ControlShapeRectangle view, Protocol.Xml.ElementShapeRectangle model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            // This must come after the base call, which sets Enabled from the element and the user
            // restrictions.
            _view.Enabled = false;
            (_view as ControlShapeRectangle).DefaultLocation = (_model as Protocol.Xml.ElementShapeRectangle).DefaultLocation;
            (_view as ControlShapeRectangle).Location = (_model as Protocol.Xml.ElementShapeRectangle).ShapeLocation;

            (_view as ControlShapeRectangle).DefaultSize = (_model as Protocol.Xml.ElementShapeRectangle).DefaultSize;
            (_view as ControlShapeRectangle).Size = (_model as Protocol.Xml.ElementShapeRectangle).Size;
        }
    }
}
