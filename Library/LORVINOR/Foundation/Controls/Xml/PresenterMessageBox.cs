/*
 * Presents a message-box element. UpdateView copies the icon and box type into the view, and
 * CommitValue writes the view's Value back into the element and sends it.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterMessageBox : PresenterBase
    {
        public PresenterMessageBox(IViewMessageBox view, Protocol.Xml.ElementMessageBox model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }

        protected override void UpdateView()
        {
            // Value is not copied to the view here; it flows only from the view to the element.
            base.UpdateView();
            (_view as IViewMessageBox).IconType = (_model as Protocol.Xml.ElementMessageBox).IconType;
            (_view as IViewMessageBox).MessageBoxType = (_model as Protocol.Xml.ElementMessageBox).MessageBoxType;
        }

        private void UpdateModel()
        {
            (_model as Protocol.Xml.ElementMessageBox).Value = (_view as IViewMessageBox).Value;
            _model.sendValue();
        }

        internal void CommitValue()
        {
            UpdateModel();
        }

    }
}
