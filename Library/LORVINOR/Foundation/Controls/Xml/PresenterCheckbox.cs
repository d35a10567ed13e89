/*
 * Binds a checkbox view to its element in both directions: UpdateView copies Value and Default
 * into the view, and Click copies the view's Value back into the element and sends it.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterCheckbox : PresenterBase
    {
        public PresenterCheckbox(IViewCheckbox view, Protocol.Xml.ElementCheckbox model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            (_view as IViewCheckbox).Value = (_model as Protocol.Xml.ElementCheckbox).Value;
            (_view as IViewCheckbox).Default = (_model as Protocol.Xml.ElementCheckbox).Default;
        }

        private void UpdateModel()
        {
            (_model as Protocol.Xml.ElementCheckbox).Value = (_view as IViewCheckbox).Value;
            // sendValue runs only after the element holds the view's value.
            _model.sendValue();
        }

        internal void Click()
        {
            UpdateModel();
        }

    }
}
