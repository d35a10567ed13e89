/*
 * Shows a position element in its view by copying the value string, position string and
 * orientation after the base fields. Nothing is written back to the element.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterPositionView : PresenterBase
    {
        public PresenterPositionView(IViewPositionView view, Protocol.Xml.ElementPositionView model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }
        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as IViewPositionView).Value = _model.ValueString;
            (_view as IViewPositionView).PositionString = (_model as Protocol.Xml.ElementPositionView).Position;
            (_view as IViewPositionView).Orientation = (_model as Protocol.Xml.ElementPositionView).Orientation;
        }
    }
}
