/*
 * Binds a spinbox view to a slider element. The constructor copies the model's decimal places,
 * name, step, limits, value and unit into the view, turning the numbers into decimals.
 * ValueChanged runs the other way: it writes the view's value back to the model as a double and
 * sends it.
 */
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterSpinbox : PresenterBase
    {
        public PresenterSpinbox(IViewSpinbox view, ElementSlider model)
        {
            this._view = view;
            this._model = model;

            // The view is filled as soon as the presenter exists, so callers get a populated
            // spinbox without another call.
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            ((IViewSpinbox)_view).DecimalPlaces = ((ElementSlider)_model).DecimalPlaces;
            ((IViewSpinbox)_view).Name = ((ElementSlider)_model).Name;
            ((IViewSpinbox)_view).Step = (decimal)((ElementSlider)_model).Step;
            ((IViewSpinbox)_view).Max = (decimal)((ElementSlider)_model).Max;
            ((IViewSpinbox)_view).Min = (decimal)((ElementSlider)_model).Min;
            ((IViewSpinbox)_view).Value = (decimal)((ElementSlider)_model).Value;
            ((IViewSpinbox)_view).Unit = ((ElementSlider)_model).Unit;
        }

        /// <summary>
        /// The model value is set before sendValue, so what gets sent is the number just read from
        /// the view.
        /// </summary>
        private void UpdateModel()
        {
            ((ElementSlider)_model).Value = (double)((IViewSpinbox)_view).Value;
            _model.sendValue();
        }

        internal void ValueChanged()
        {
            UpdateModel();
        }
    }
}
