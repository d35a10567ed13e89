/*
 * Acts as a two-way presenter for a region-of-interest shape. UpdateView copies its location and
 * size pairs into the control. A ShapeMoved event from the control calls ValueChangeCommitted,
 * which writes the control's Value string into the element and sends it. Unlike the other shape
 * presenters, it leaves the control's enabled state as the base computed it.
 */
using System;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterShapeRoi : PresenterBase
    {
        public PresenterShapeRoi(ControlShapeRoi view, Protocol.Xml.ElementShapeRoi model)
        {
            _view = view;
            _model = model;
            (_view as ControlShapeRoi).ShapeMoved += new UI.Displays.Shapes.ShapeMovedEventHandler(_view_ShapeMoved);
            UpdateView();
        }

        void _view_ShapeMoved(object sender, EventArgs e)
        {
            ValueChangeCommitted();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as ControlShapeRoi).DefaultLocation = (_model as Protocol.Xml.ElementShapeRoi).DefaultLocation;
            (_view as ControlShapeRoi).Location = (_model as Protocol.Xml.ElementShapeRoi).ShapeLocation;

            (_view as ControlShapeRoi).DefaultSize = (_model as Protocol.Xml.ElementShapeRoi).DefaultSize;
            (_view as ControlShapeRoi).Size = (_model as Protocol.Xml.ElementShapeRoi).Size;
        }

        private void UpdateModel()
        {
            // Only the control's string value is sent back; location and size are not written to
            // the element.
            _model.ValueString = (_view as ControlShapeRoi).Value;
            _model.sendValue();
        }

        internal void ValueChangeCommitted()
        {
            UpdateModel();
        }

    }
}
