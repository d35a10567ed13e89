/*
 * Draws a cross mark from a text element, copying its locations and font size but not its text,
 * after the base fields.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeMarkCross : PresenterBase
    {
        public PresenterShapeMarkCross(ControlShapeMarkCross view, Protocol.Xml.ElementShapeText model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            // Placed after the base call so the control stays disabled despite the computed
            // enabled state.
            _view.Enabled = false;
            (_view as ControlShapeMarkCross).DefaultLocation = (_model as Protocol.Xml.ElementShapeText).DefaultLocation;
            (_view as ControlShapeMarkCross).Location = (_model as Protocol.Xml.ElementShapeText).ShapeLocation;
            (_view as ControlShapeMarkCross).FontSize = (_model as Protocol.Xml.ElementShapeText).FontSize;
        }
    }
}
