/*
 * Shows error-log text in a dialog and sends refresh and clear requests back to its owner through
 * the ButtonClicked event. The owner puts the text in through LogMessageText; the form never reads
 * or erases the error memory itself. A refresh or a confirmed clear raises the event, and the
 * subscriber is expected to respond, for example by setting LogMessageText again. Saving, copying
 * and clearing the view act only on the read-only text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.VcConfig
{
	/// <summary>
	/// Form zum Anzeigen und Verwalten des Fehlerspeichers.
	/// </summary>
	public class FormErrorLogOutput : System.Windows.Forms.Form {
		/// <summary>
		/// The delete-memory button has no handler of its own; InitializeComponent wires its Click
		/// to omniButton_Aktualisieren_Click.
		/// </summary>
		protected LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SpeicherLoeschen;
		protected LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_InDateiSpeichern;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
        protected LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Aktualisieren;
        protected LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Beenden;
        private System.Windows.Forms.TextBox textBox_Ausgabe;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_AnsichtLoeschen;
        protected LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_InZwischenablage;
		
        /// <summary>
        /// Tells the subscriber which request was made: DisplayAll comes from the refresh button,
        /// and ClearAll comes from the delete-memory button after the user confirms.
        /// </summary>
        public enum EventType
        {
            DisplayAll = 0,
            ClearAll = 1
        }

        /// <summary>
        /// Passes the request kind and the EventArgs of the original button click.
        /// </summary>
        public delegate void ButtonClickedEvent(EventType eventType, EventArgs e);
        /// <summary>
        /// Backing field for ButtonClicked; it stays null until a handler subscribes, and the click
        /// handler checks it for null.
        /// </summary>
        private ButtonClickedEvent buttonClicked;

        public event ButtonClickedEvent ButtonClicked
        {
            // Synchronized locks the form instance while subscribers are added or removed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                buttonClicked += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                buttonClicked -= value;
            }
        }

        public FormErrorLogOutput()
        {
            InitializeComponent();

            // The title is looked up once by translation key when the form is constructed.
            Text = Language.getTranslation("fehlerspeicher");

            // Runs after InitializeComponent so that it overrides any designer font; the two
            // buttons with the longest labels get a 7-point font.
            omniButton_InDateiSpeichern.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7f);
			omniButton_InZwischenablage.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 7f);
        }

        /// <summary>
        /// Write-only: save and copy read the text box, not this property.
        /// </summary>
        public string LogMessageText
        {
            set { textBox_Ausgabe.Text = value; }
        }
		
		private void omniButton_Aktualisieren_Click (object sender, System.EventArgs e) 
		{
			// With no subscriber neither button does anything, and the delete confirmation is not
			// shown either.
			if (buttonClicked != null)
			{
                // Both the refresh button and the delete-memory button are wired to this handler,
                // so the sender decides which event fires; any other sender does nothing.
                if (sender.Equals(omniButton_Aktualisieren))
                {
                    buttonClicked(EventType.DisplayAll, e);
                }
                else if (sender.Equals(omniButton_SpeicherLoeschen))
                {
					// ClearAll is raised only after the user answers Yes; this handler leaves the
					// view text unchanged.
					if (MessageBoxExManager.Show(this, 
						Language.getTranslation("fehlerspeicher_wirklich_loeschen"),
						Language.getTranslation("frage"), MessageBoxExButtons.YesNo, MessageBoxExIcon.Question) == DialogResult.Yes)
					{
						buttonClicked(EventType.ClearAll, e);
					}
				}
			}
		}
		
		/// <summary>
		/// If the dialog is cancelled, nothing is written; the designer filter offers only *.txt.
		/// </summary>
		private void omniButton_InDateiSpeichern_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
                // Writes the text exactly as shown and replaces an existing file; an empty view
                // gives an empty file.
                System.IO.File.WriteAllText(saveFileDialog.FileName, textBox_Ausgabe.Text);
			}
		}

        private void omniButton_InZwischenablage_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing true keeps the text on the clipboard after the application exits;
                // clipboard failures are ignored and nothing is reported.
                Clipboard.SetDataObject(textBox_Ausgabe.Text, true);
            }
            catch { }
        }

        private void omniButton_AnsichtLoeschen_Click(object sender, System.EventArgs e)
        {
            // Clears only the displayed text; the device's stored errors remain.
            textBox_Ausgabe.Clear();
        }

        /// <summary>
        /// Close also ends a modeless form; when the form is shown modally, the button's designer
        /// DialogResult of Cancel already ends the dialog on click.
        /// </summary>
        private void omniButton_Beenden_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ressourcen, die von dieser Klasse benutzt werden, aufräumen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }

            // Base disposal also releases the child controls that were added to Controls.
            base.Dispose(disposing);
        }
    
        #region Vom Windows Form-Designer generierter Code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer layout: all six buttons are 89x56 in a row at y=712 below the multiline
        /// read-only text box, and both refresh and delete-memory are wired to
        /// omniButton_Aktualisieren_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormErrorLogOutput));
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.textBox_Ausgabe = new System.Windows.Forms.TextBox();
            this.omniButton_InZwischenablage = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_AnsichtLoeschen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_SpeicherLoeschen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_InDateiSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Aktualisieren = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Beenden = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Textfile|*.txt";
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            // 
            // textBox_Ausgabe
            // 
            this.textBox_Ausgabe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.textBox_Ausgabe.Location = new System.Drawing.Point(10, 3);
            this.textBox_Ausgabe.Multiline = true;
            this.textBox_Ausgabe.Name = "textBox_Ausgabe";
            this.textBox_Ausgabe.ReadOnly = true;
            this.textBox_Ausgabe.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Ausgabe.Size = new System.Drawing.Size(653, 691);
            this.textBox_Ausgabe.TabIndex = 22;
            // 
            // omniButton_InZwischenablage
            // 
            this.omniButton_InZwischenablage.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_InZwischenablage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            this.omniButton_InZwischenablage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.omniButton_InZwischenablage.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_InZwischenablage.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.None;
            this.omniButton_InZwischenablage.DefaultText = "in_zwischenablage_kopieren";
            this.omniButton_InZwischenablage.ForeColor = System.Drawing.Color.Black;
            this.omniButton_InZwischenablage.HelpText = null;
            this.omniButton_InZwischenablage.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_InZwischenablage.Image")));
            this.omniButton_InZwischenablage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_InZwischenablage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.omniButton_InZwischenablage.IsCancelButton = false;
            this.omniButton_InZwischenablage.Location = new System.Drawing.Point(381, 712);
            this.omniButton_InZwischenablage.Name = "omniButton_InZwischenablage";
            this.omniButton_InZwischenablage.Size = new System.Drawing.Size(89, 56);
            this.omniButton_InZwischenablage.TabIndex = 25;
            this.omniButton_InZwischenablage.Text = "In Zwischenablage kopieren";
            this.omniButton_InZwischenablage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_InZwischenablage.UseVisualStyleBackColor = false;
            this.omniButton_InZwischenablage.Value = "";
            this.omniButton_InZwischenablage.Click += new System.EventHandler(this.omniButton_InZwischenablage_Click);
            // 
            // omniButton_AnsichtLoeschen
            // 
            this.omniButton_AnsichtLoeschen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_AnsichtLoeschen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_AnsichtLoeschen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.None;
            this.omniButton_AnsichtLoeschen.DefaultText = "ansicht_loeschen";
            this.omniButton_AnsichtLoeschen.HelpText = null;
            this.omniButton_AnsichtLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_AnsichtLoeschen.Image")));
            this.omniButton_AnsichtLoeschen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_AnsichtLoeschen.IsCancelButton = false;
            this.omniButton_AnsichtLoeschen.Location = new System.Drawing.Point(476, 712);
            this.omniButton_AnsichtLoeschen.Name = "omniButton_AnsichtLoeschen";
            this.omniButton_AnsichtLoeschen.Size = new System.Drawing.Size(89, 56);
            this.omniButton_AnsichtLoeschen.TabIndex = 24;
            this.omniButton_AnsichtLoeschen.Text = "Ansicht löschen";
            this.omniButton_AnsichtLoeschen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_AnsichtLoeschen.UseVisualStyleBackColor = true;
            this.omniButton_AnsichtLoeschen.Value = null;
            this.omniButton_AnsichtLoeschen.Click += new System.EventHandler(this.omniButton_AnsichtLoeschen_Click);
            // 
            // omniButton_SpeicherLoeschen
            // 
            this.omniButton_SpeicherLoeschen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SpeicherLoeschen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            this.omniButton_SpeicherLoeschen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.omniButton_SpeicherLoeschen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SpeicherLoeschen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.None;
            this.omniButton_SpeicherLoeschen.DefaultText = "speicher_loeschen";
            this.omniButton_SpeicherLoeschen.ForeColor = System.Drawing.Color.Black;
            this.omniButton_SpeicherLoeschen.HelpText = null;
            this.omniButton_SpeicherLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_SpeicherLoeschen.Image")));
            this.omniButton_SpeicherLoeschen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_SpeicherLoeschen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.omniButton_SpeicherLoeschen.IsCancelButton = false;
            this.omniButton_SpeicherLoeschen.Location = new System.Drawing.Point(105, 712);
            this.omniButton_SpeicherLoeschen.Name = "omniButton_SpeicherLoeschen";
            this.omniButton_SpeicherLoeschen.Size = new System.Drawing.Size(89, 56);
            this.omniButton_SpeicherLoeschen.TabIndex = 18;
            this.omniButton_SpeicherLoeschen.Text = "Speicher löschen";
            this.omniButton_SpeicherLoeschen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_SpeicherLoeschen.UseVisualStyleBackColor = false;
            this.omniButton_SpeicherLoeschen.Value = "";
            this.omniButton_SpeicherLoeschen.Click += new System.EventHandler(this.omniButton_Aktualisieren_Click);
            // 
            // omniButton_InDateiSpeichern
            // 
            this.omniButton_InDateiSpeichern.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_InDateiSpeichern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            this.omniButton_InDateiSpeichern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.omniButton_InDateiSpeichern.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_InDateiSpeichern.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.None;
            this.omniButton_InDateiSpeichern.DefaultText = "in_datei_speichern";
            this.omniButton_InDateiSpeichern.ForeColor = System.Drawing.Color.Black;
            this.omniButton_InDateiSpeichern.HelpText = null;
            this.omniButton_InDateiSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_InDateiSpeichern.Image")));
            this.omniButton_InDateiSpeichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_InDateiSpeichern.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.omniButton_InDateiSpeichern.IsCancelButton = false;
            this.omniButton_InDateiSpeichern.Location = new System.Drawing.Point(286, 712);
            this.omniButton_InDateiSpeichern.Name = "omniButton_InDateiSpeichern";
            this.omniButton_InDateiSpeichern.Size = new System.Drawing.Size(89, 56);
            this.omniButton_InDateiSpeichern.TabIndex = 19;
            this.omniButton_InDateiSpeichern.Text = "In Datei speichern";
            this.omniButton_InDateiSpeichern.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_InDateiSpeichern.UseVisualStyleBackColor = false;
            this.omniButton_InDateiSpeichern.Value = "";
            this.omniButton_InDateiSpeichern.Click += new System.EventHandler(this.omniButton_InDateiSpeichern_Click);
            // 
            // omniButton_Aktualisieren
            // 
            this.omniButton_Aktualisieren.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Aktualisieren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            this.omniButton_Aktualisieren.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.omniButton_Aktualisieren.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Aktualisieren.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.None;
            this.omniButton_Aktualisieren.DefaultText = "aktualisieren";
            this.omniButton_Aktualisieren.ForeColor = System.Drawing.Color.Black;
            this.omniButton_Aktualisieren.HelpText = null;
            this.omniButton_Aktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_Aktualisieren.Image")));
            this.omniButton_Aktualisieren.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_Aktualisieren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.omniButton_Aktualisieren.IsCancelButton = false;
            this.omniButton_Aktualisieren.Location = new System.Drawing.Point(10, 712);
            this.omniButton_Aktualisieren.Name = "omniButton_Aktualisieren";
            this.omniButton_Aktualisieren.Size = new System.Drawing.Size(89, 56);
            this.omniButton_Aktualisieren.TabIndex = 21;
            this.omniButton_Aktualisieren.Text = "Aktualisieren";
            this.omniButton_Aktualisieren.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_Aktualisieren.UseVisualStyleBackColor = false;
            this.omniButton_Aktualisieren.Value = "";
            this.omniButton_Aktualisieren.Click += new System.EventHandler(this.omniButton_Aktualisieren_Click);
            // 
            // omniButton_Beenden
            // 
            this.omniButton_Beenden.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Beenden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            this.omniButton_Beenden.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.omniButton_Beenden.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Beenden.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.None;
            this.omniButton_Beenden.DefaultText = "beenden";
            this.omniButton_Beenden.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.omniButton_Beenden.ForeColor = System.Drawing.Color.Black;
            this.omniButton_Beenden.HelpText = null;
            this.omniButton_Beenden.Image = ((System.Drawing.Image)(resources.GetObject("omniButton_Beenden.Image")));
            this.omniButton_Beenden.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.omniButton_Beenden.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.omniButton_Beenden.IsCancelButton = false;
            this.omniButton_Beenden.Location = new System.Drawing.Point(571, 712);
            this.omniButton_Beenden.Name = "omniButton_Beenden";
            this.omniButton_Beenden.Size = new System.Drawing.Size(89, 56);
            this.omniButton_Beenden.TabIndex = 23;
            this.omniButton_Beenden.Text = "&Beenden";
            this.omniButton_Beenden.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.omniButton_Beenden.UseVisualStyleBackColor = false;
            this.omniButton_Beenden.Value = "";
            this.omniButton_Beenden.Click += new System.EventHandler(this.omniButton_Beenden_Click);
            // 
            // FormErrorLogOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.ClientSize = new System.Drawing.Size(672, 780);
            this.Controls.Add(this.omniButton_InZwischenablage);
            this.Controls.Add(this.omniButton_AnsichtLoeschen);
            this.Controls.Add(this.textBox_Ausgabe);
            this.Controls.Add(this.omniButton_SpeicherLoeschen);
            this.Controls.Add(this.omniButton_InDateiSpeichern);
            this.Controls.Add(this.omniButton_Aktualisieren);
            this.Controls.Add(this.omniButton_Beenden);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormErrorLogOutput";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
