/*
 * A WinForms control that lays out a caption, a text box, an optional unit label and a send button
 * in a single-row, four-column table, backed by a PresenterTextbox built from an ElementTextbox
 * model. The constructor builds the child controls and then creates the presenter, passing it this
 * control as its view. Both the button and UpdateValue ask the presenter to commit the value. Name
 * and Unit resize their table columns by measuring their text. Typing or pasting past MaxLength
 * shows a warning and trims the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;
using enumType = LORVINOR.Foundation.UI.ToolboxControls.enumType;

namespace LORVINOR.Foundation.Controls.Xml
{
    public class ControlTextboxButton : ControlBase, IViewTextbox, IViewControl
    {
        private PresenterTextbox _presenter;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private TextBox textBox;
        private OmniLabel omniLabel;
        private OmniButton omniButton;
        private OmniLabel _label_Unit;
        /// <summary>
        /// A value of -1 means no length limit.
        /// </summary>
        private int _maxTextLength = -1;
        
        public ControlTextboxButton(ElementTextbox model)
        {
            // Runs before the presenter is created, so every child control exists by the time this
            // view is handed to the presenter.
            InitializeComponent();

            _presenter = new PresenterTextbox(this, model);
        }

        public override IElement Model
        {
            get
            {
                return _presenter.Model;
            }
            set
            {
                // A model that is not an ElementTextbox reaches the presenter as null.
                _presenter.Model = value as ElementTextbox;
            }
        }

        public override void UpdateValue()
        {
            // Commits the value through the same path as pressing the send button.
            this.omniButton_Click(this, EventArgs.Empty);
        }

        public override string Name
        {
            get
            {
                return this.omniLabel.Text;
            }
            set
            {
                this.omniLabel.Text = value;

                // The caption column is sized to the measured caption plus 15 pixels, so a caption
                // measuring 80.6 pixels gives a width of 95.
                this.tableLayoutPanel.ColumnStyles[0].Width = (int)this.CreateGraphics().MeasureString(value, this.omniLabel.Font).Width + 15;
            }
        }

        public string Value
        {
            get
            {
                return this.textBox.Text;
            }
            set
            {
                this.textBox.Text = value;
            }
        }

        public string Default
        {
            set
            {
            }
        }

        /// <summary>
        /// The limit is only stored here and is checked in textBox_TextChanged, not through
        /// TextBox.MaxLength. Lowering it below the current text length trims nothing until the
        /// next edit.
        /// </summary>
        public int MaxLength
        {
            get
            {
                return this._maxTextLength;
            }
            set
            {
                this._maxTextLength = value;
            }
        }

        public override string Help
        {
            set
            {
                // An empty help text leaves any earlier tooltips in place.
                if (value != string.Empty)
                {
                    this._toolTip.SetToolTip(this.omniLabel, value);
                    this._toolTip.SetToolTip(this.textBox, value);
                    this._toolTip.SetToolTip(this.omniButton, value);
                }
            }
        }

        public string Unit
        {
            get
            {
                return this._label_Unit.Text;
            }
            set
            {
                this._label_Unit.Text = value;

                // An empty unit keeps its column at zero width. A non-empty unit gets 10 pixels of
                // padding.
                int padding = value != string.Empty ? 10 : 0;

                // The cast truncates the measured width before the padding is added, so a unit
                // measuring 20.4 pixels gives a column width of 30.
                this.tableLayoutPanel.ColumnStyles[2].Width = (int)this.CreateGraphics().MeasureString(value, this._label_Unit.Font).Width + padding;
            }
        }

        /// <summary>
        /// Nothing is committed while no presenter is set.
        /// </summary>
        private void omniButton_Click(object sender, EventArgs e)
        {
            if (this._presenter != null)
            {
                this._presenter.CommitValue();
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // A limit of zero or less, including the initial -1, turns the check off. Assigning
            // the shortened text raises TextChanged again, but the length then equals the limit,
            // so the warning appears only once. With a limit of 5, pasting "abcdefg" leaves
            // "abcde".
            if (this._maxTextLength > 0 && this.textBox.Text.Length > this._maxTextLength)
            {
                string text = Language.getTranslation("maximale_anzahl_zeichen_ueberschritten");
                string hint = Language.getTranslation("hinweis");
                MessageBoxExManager.Show(this, text, hint, MessageBoxExButtons.OK, MessageBoxExIcon.Warning);
                this.textBox.Text = this.textBox.Text.Substring(0, this._maxTextLength);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed whether or not there are designer components to release.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 holds the caption at a fixed 110 pixels, column 1 gives the text box all
        /// remaining width, column 2 holds the unit at zero width, and column 3 holds the button at
        /// 63 pixels. The Name and Unit setters later replace the widths of columns 0 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.textBox = new TextBox();
            this.omniLabel = new OmniLabel();
            this.omniButton = new OmniButton();
            this._label_Unit = new OmniLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = false;
            this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 63F));
            this.tableLayoutPanel.Controls.Add(this._label_Unit, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.textBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.omniLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.omniButton, 3, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(329, 29);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // textBox
            // 
            this.textBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new Point(110, 3);
            this.textBox.Margin = new Padding(0, 3, 3, 3);
            this.textBox.Name = "textBox";
            this.textBox.Size = new Size(153, 22);
            this.textBox.TabIndex = 0;
            this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // omniLabel
            // 
            this.omniLabel.AutoEllipsis = true;
            this.omniLabel.DefaultText = null;
            this.omniLabel.Dock = DockStyle.Fill;
            this.omniLabel.Location = new Point(0, 0);
            this.omniLabel.Margin = new Padding(0);
            this.omniLabel.Name = "omniLabel";
            this.omniLabel.Size = new Size(110, 29);
            this.omniLabel.TabIndex = 1;
            this.omniLabel.Text = "omniLabel1";
            this.omniLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.omniLabel.UseMnemonic = false;
            // 
            // omniButton
            // 
            this.omniButton.AdjustImageLocation = new Point(0, 0);
            this.omniButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.omniButton.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton.BtnStyle = enumType.XPStyle.Custom;
            this.omniButton.DefaultText = "senden";
            this.omniButton.HelpText = null;
            this.omniButton.IsCancelButton = false;
            this.omniButton.Location = new Point(269, 1);
            this.omniButton.Margin = new Padding(3, 1, 3, 1);
            this.omniButton.Name = "omniButton";
            this.omniButton.Size = new Size(57, 27);
            this.omniButton.TabIndex = 2;
            this.omniButton.Text = "Senden";
            this.omniButton.UseMnemonic = false;
            this.omniButton.UseVisualStyleBackColor = true;
            this.omniButton.Value = null;
            this.omniButton.Click += new EventHandler(this.omniButton_Click);
            // 
            // _label_Unit
            // 
            this._label_Unit.AutoEllipsis = true;
            this._label_Unit.DefaultText = null;
            this._label_Unit.Dock = DockStyle.Fill;
            this._label_Unit.Location = new Point(266, 0);
            this._label_Unit.Margin = new Padding(0, 0, 3, 0);
            this._label_Unit.Name = "_label_Unit";
            this._label_Unit.Size = new Size(1, 29);
            this._label_Unit.TabIndex = 3;
            this._label_Unit.Text = "unit";
            this._label_Unit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ControlTextboxButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.MinimumSize = new Size(250, 28);
            this.Name = "ControlTextboxButton";
            this.Size = new Size(329, 29);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region bool IViewControl Members

        /// <summary>
        /// Explicit interface members forward to the control's own Enabled and Visible, so callers
        /// that see only IViewControl change the real control state.
        /// </summary>
        bool IViewControl.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool IViewControl.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion
    }
}
