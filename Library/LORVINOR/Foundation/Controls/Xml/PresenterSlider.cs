/*
 * Binds a slider view to its element in both directions. UpdateView copies the base fields, then
 * decimal places, range, value, default, unit, scale and step. ValueChangeCommitted writes the
 * slider's Value back to the element and sends it.
 */
using LORVINOR.Foundation.Common;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterSlider : PresenterBase
    {
        public PresenterSlider(IViewSlider view, Protocol.Xml.ElementSlider model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as IViewSlider).DecimalPlaces = (_model as Protocol.Xml.ElementSlider).DecimalPlaces;
            (_view as IViewSlider).Max = (_model as Protocol.Xml.ElementSlider).Max;
            (_view as IViewSlider).Min = (_model as Protocol.Xml.ElementSlider).Min;
            (_view as IViewSlider).Value = (_model as Protocol.Xml.ElementSlider).Value;
            (_view as IViewSlider).Default = (_model as Protocol.Xml.ElementSlider).Default;
            (_view as IViewSlider).Unit = (_model as Protocol.Xml.ElementSlider).Unit;
            (_view as IViewSlider).Scale = (_model as Protocol.Xml.ElementSlider).Scale;
            (_view as IViewSlider).Step = (_model as Protocol.Xml.ElementSlider).Step;
        }

        /// <summary>
        /// Only Value flows back; the range, step, scale and other settings are never written to
        /// the element.
        /// </summary>
        private void UpdateModel()
        {
            (_model as Protocol.Xml.ElementSlider).Value = (_view as IViewSlider).Value;
            // sendValue runs only after the element holds the slider's value.
            _model.sendValue();
        }

        internal void ValueChangeCommitted()
        {
            UpdateModel();
        }
    }
}
