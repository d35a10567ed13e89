using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Position view: besides the parameter controls, labels and lane rectangles of every
    /// measurement view it shows the position controls in three columns, one for each position
    /// (left, down, right), and a panel for the measurement signals.
    /// </summary>
    public class PositionViewControl : MeasurementViewControl
    {
        #region Member Variables

        private TableLayoutPanel _orientationTable;
        private FlowLayoutPanel _positionPanel;
        private Dictionary<string, Control> _orientations = new Dictionary<string, Control>();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionViewControl"/> class.
        /// </summary>
        public PositionViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panel that holds the measurement signals.
        /// </summary>
        public Panel PositionPanel
        {
            get { return _positionPanel; }
        }

        /// <summary>
        /// Shows a position control in the column of its position; a control with the same id and
        /// position is replaced. Position NONE has no column: the control is kept but not shown.
        /// </summary>
        public void AddOrientation(Control control, string id, OrientationControl.Position position)
        {
            RemoveOrientation(id, position);
            _orientations.Add(id + "/" + position, control);
            if (position != OrientationControl.Position.NONE)
            {
                control.Dock = DockStyle.Fill;
                _orientationTable.Controls.Add(control, (int)position, 0);
            }
        }

        /// <summary>
        /// Removes the position control with this id and position, if there is one.
        /// </summary>
        public void RemoveOrientation(string id, OrientationControl.Position position)
        {
            Control control;
            if (_orientations.TryGetValue(id + "/" + position, out control))
            {
                _orientationTable.Controls.Remove(control);
                _orientations.Remove(id + "/" + position);
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._orientationTable = new TableLayoutPanel();
            this._positionPanel = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _orientationTable: the columns follow OrientationControl.Position LEFT, DOWN, RIGHT
            // 
            this._orientationTable.ColumnCount = 3;
            this._orientationTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this._orientationTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this._orientationTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            this._orientationTable.RowCount = 1;
            this._orientationTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._orientationTable.Dock = DockStyle.Top;
            this._orientationTable.Height = 160;
            this._orientationTable.Name = "_orientationTable";
            // 
            // _positionPanel
            // 
            this._positionPanel.AutoSize = true;
            this._positionPanel.Dock = DockStyle.Top;
            this._positionPanel.Name = "_positionPanel";
            // 
            // PositionViewControl
            // 
            this._viewPanel.Controls.Add(this._positionPanel);
            this._viewPanel.Controls.Add(this._orientationTable);
            this.Name = "PositionViewControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
