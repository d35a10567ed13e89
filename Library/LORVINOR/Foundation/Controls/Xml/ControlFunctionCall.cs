/*
 * Wraps a single OmniButton, docked to fill the control, as the view for an ElementFunctionCall
 * model. A PresenterFunctionCall is created either by the model constructor or the first time
 * Model is set to an ElementFunctionCall. Until then the control has no model, and clicks only
 * raise this control's Click event. A button click, or a call to UpdateValue, goes to the
 * presenter's Click first and then raises this control's own Click. Name and Value read and write
 * the button's text and value directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    public class ControlFunctionCall : ControlBase, IViewFunctionCall, IViewControl
    {
        #region メンバー変数
        /// <summary>
        /// Stays null until a model is supplied, and every member that uses it checks for null
        /// first.
        /// </summary>
        private PresenterFunctionCall _presenter = null;
        private System.ComponentModel.IContainer components;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton _button;
        #endregion

        #region コンストラクタ
        public ControlFunctionCall()
        {
            this.InitializeComponent();
        }
        public ControlFunctionCall(ElementFunctionCall model)
        {
            this.InitializeComponent();
            _presenter = new PresenterFunctionCall(this, model);
        }
        #endregion

        #region プロパティ
        public override IElement Model
        {
            get
            {
                if (_presenter == null)
                    return null;

                return _presenter.Model;
            }
            // A value that is not an ElementFunctionCall is ignored while no presenter exists;
            // once a presenter exists, such a value reaches it as null.
            set
            {
                if (_presenter == null)
                {
                    if (value is ElementFunctionCall)
                        _presenter = new PresenterFunctionCall(this, value as ElementFunctionCall);
                }
                else
                {
                    _presenter.Model = value as ElementFunctionCall;
                }
            }
        }

        public override string Name
        {
            get
            {
                return _button.Text;
            }
            set
            {
                _button.Text = value;
            }
        }

        public override void UpdateValue()
        {
            this._button_Click(this, EventArgs.Empty);
        }

        public override string Help
        {
            set
            {
                // An empty string leaves any earlier tooltip in place rather than clearing it,
                // while null passes this check and goes to SetToolTip.
                if (value != String.Empty)
                {
                    _toolTip.SetToolTip(_button, value);
                }
            }
        }

        public string Value
        {
            get
            {
                return _button.Value;
            }
            set
            {
                _button.Value = value;
            }
        }

        public string Default
        {
            set
            {
                // NOP
            }
        }
        #endregion

        #region イベント
        private void _button_Click(object sender, EventArgs e)
        {
            if (_presenter != null)
            {
                _presenter.Click();
            }

            // Raised even when no presenter exists, so listeners on this control's Click hear
            // every button click.
            base.OnClick(e);
        }
        #endregion

        #region プライベート メソッド
        #region コンポーネント デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._button = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.SuspendLayout();
            // 
            // _button
            // 
            this._button.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this._button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._button.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this._button.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.White;
            this._button.DefaultText = null;
            this._button.Dock = DockStyle.Fill;
            this._button.HelpText = null;
            this._button.IsCancelButton = false;
            this._button.Location = new System.Drawing.Point(0, 0);
            this._button.Margin = new System.Windows.Forms.Padding(0);
            this._button.MinimumSize = new System.Drawing.Size(71, 26);
            this._button.Name = "_button";
            this._button.Size = new System.Drawing.Size(71, 30);
            this._button.TabIndex = 1;
            this._button.Text = "omniButton1";
            this._button.UseMnemonic = false;
            this._button.UseVisualStyleBackColor = true;
            this._button.Value = null;
            this._button.Click += new System.EventHandler(this._button_Click);
            // 
            // ControlFunctionCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._button);
            this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.MinimumSize = new System.Drawing.Size(71, 26);
            this.Name = "ControlFunctionCall";
            this.Size = new System.Drawing.Size(71, 30);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

		#region IViewFunctionCall メンバ

		/// <summary>
		/// Explicit implementations that forward to the inherited Control Enabled and Visible
		/// properties.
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
