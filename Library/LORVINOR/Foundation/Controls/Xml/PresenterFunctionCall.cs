/*
 * Shows a function-call element's value and default strings in its view. On Click, it sends the
 * element with its value string temporarily set to "1".
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterFunctionCall : PresenterBase
    {
        public PresenterFunctionCall(IViewFunctionCall view, Protocol.Xml.ElementFunctionCall model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as ControlFunctionCall).Value = _model.ValueString;
            (_view as ControlFunctionCall).Default = _model.DefaultString;
        }

        private void UpdateModel()
        {
            string value = (_view as ControlFunctionCall).Value;
            // The value string is "1" only while sendValue runs; afterwards it is set to the
            // view's value that was read just before.
            _model.ValueString = "1";
            _model.sendValue();
            _model.ValueString = value;
        }

        internal void Click()
        {
            UpdateModel();
        }
    }
}
