using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Table of an ElementTable; the controls of the elements located in it are added to its
    /// Controls and shown one below the other, and the table grows with them.
    /// </summary>
    public class ControlTable : ControlBase, IViewTable, IViewControl
    {
        private PresenterTable _presenter;

        public ControlTable(ElementTable model)
        {
            this.Margin = new Padding(0, 3, 0, 3);
            this.Height = 0;
            _presenter = new PresenterTable(this, model);
        }

        public override IElement Model
        {
            get { return _presenter.Model; }
            set { _presenter.Model = value as ElementTable; }
        }

        /// <summary>
        /// A new row goes to the front of the z-order, so it is docked last, below the others.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Top;
            e.Control.BringToFront();
            this.Height += e.Control.Height;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            this.Height -= e.Control.Height;
        }
    }
}
