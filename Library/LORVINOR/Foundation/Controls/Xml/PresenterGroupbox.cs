/*
 * Binds a groupbox view to its element using only the shared fields filled by the base presenter.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    internal class PresenterGroupbox : PresenterBase
    {
        public PresenterGroupbox(IViewGroupbox view, Protocol.Xml.ElementGroupbox model)
        {
            _view = view;
            _model = model;
            UpdateView();
        }
    }
}
