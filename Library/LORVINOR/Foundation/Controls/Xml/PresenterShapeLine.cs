/*
 * Draws a line element by copying its default location, location, and start and end points into
 * the line control. The control is kept disabled whatever the element or user allows.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeLine : PresenterBase
    {
        public PresenterShapeLine(ControlShapeLine view, Protocol.Xml.ElementShapeLine model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            // This must follow the base call, which would otherwise leave Enabled set from the
            // element and the user.
            _view.Enabled = false;
            (_view as ControlShapeLine).DefaultLocation = (_model as Protocol.Xml.ElementShapeLine).DefaultLocation;
            (_view as ControlShapeLine).Location = (_model as Protocol.Xml.ElementShapeLine).ShapeLocation;

            (_view as ControlShapeLine).StartPoint = (_model as Protocol.Xml.ElementShapeLine).StartPoint;
            (_view as ControlShapeLine).EndPoint = (_model as Protocol.Xml.ElementShapeLine).EndPoint;
        }
    }
}
