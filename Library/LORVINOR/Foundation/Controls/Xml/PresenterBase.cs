/*
 * Copies an element's shared display state into its view, merging in the current user's
 * restrictions for the element's user level. Subclasses set _view and _model in their
 * constructors, then call UpdateView; each override calls this version first and then adds its own
 * fields. Setting Model swaps the element and refreshes the view.
 */
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml;
using System;

namespace LORVINOR.Foundation.Controls.Xml
{
    public class PresenterBase
    {
        protected IViewControl _view;
        protected ElementBase _model;
        public ElementBase Model
        {
            get { return _model; }
            set
            {
                // A null assignment is ignored, so the model and the view keep their previous
                // state.
                if (value != null)
                {
                    _model = value;
                    UpdateView();
                }
            }
        }

        protected virtual void UpdateView()
        {
            bool userEnabled;
            bool userVisible;
            User.Instance.GetCurrentUserRestrictions(_model.UserLevel, out userEnabled, out userVisible);
            _view.Enabled = _model.Enable && userEnabled;
            _view.Name = _model.Name;
            _view.Visible = _model.Visible && userVisible;
            _view.Color = _model.Color;
            _view.Help = _model.Help;
            _view.ValueType = _model.ValueType;

            if (_view is LORVINOR.Foundation.UI.Displays.Shapes.ControlShapeBase)
            {
                (_view as LORVINOR.Foundation.UI.Displays.Shapes.ControlShapeBase).UserEnabled = userEnabled;
                (_view as LORVINOR.Foundation.UI.Displays.Shapes.ControlShapeBase).UserVisible = userVisible;
            }
        }
    }
}
