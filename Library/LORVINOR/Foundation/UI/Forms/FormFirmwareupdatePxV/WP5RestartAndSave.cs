/*
 * Wizard page that guides the user through disconnecting, restarting the sensor, reconnecting and
 * saving the job. Each of its three buttons raises the wizard button event with page index 5 and
 * the clicked button, and the owning form decides what to do from the button it receives. The
 * buttons unlock in sequence: Trennen enables Verbinden, and Verbinden enables Speichern. Each of
 * these is enabled right after the event is raised, whatever the handlers did. Every visibility
 * change, whether the page is shown or hidden, disables Next, Verbinden and Speichern again, so
 * each visit starts the sequence over with only Trennen usable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
	/////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Diese Klasse ist WizardPage 5 beim Firmwareupdate.
	/// </summary>
	/////////////////////////////////////////////////////////////////////////
	public class WP5RestartAndSave : WizardPage
	{
        #region member variables
        /// <summary>
        /// Designer container; it is disposed only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Bold instruction text at the top. The panel below starts at y=88, clear of its 58-pixel
        /// height.
        /// </summary>
        private OmniLabel omniLabel_Hinweis;
        /// <summary>
        /// Starts disabled. Only a Verbinden click enables it, and each visibility change disables
        /// it again.
        /// </summary>
        private OmniButton omniButton_Speichern;
        /// <summary>
        /// Caption for the saved file name, aligned with label_Datei at y=89.
        /// </summary>
        private OmniLabel omniLabel_GespeicherteDatei;
        /// <summary>
        /// Shows the saved file name through ParameterFilename and starts as "-".
        /// </summary>
        private Label label_Datei;
        /// <summary>
        /// Holds the three buttons side by side at x=0, 150 and 301, with the file row beneath
        /// them.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// The only button enabled when the page appears. Its click is the one that unlocks
        /// Verbinden.
        /// </summary>
        private OmniButton omniButton_Trennen;
        /// <summary>
        /// Starts disabled. Only a Trennen click enables it, and each visibility change disables it
        /// again.
        /// </summary>
        private OmniButton omniButton_Verbinden;
		#endregion

        #region Constructors
        /// <summary>
		/// Initialisiert eine neue Instanz der <see cref="WP5RestartAndSave"/>-Klasse.
		/// </summary>
        /// <param name="parent">Referenz auf das zugehörige <see cref="WizardFormBase"/>-Objekt.</param>
		public WP5RestartAndSave( WizardFormBase parent) : base( parent)
		{
			// Objektinitialisierung
			this.InitializeComponent();

			// aequivalent zu Controls.Size = Controls.Size
			base.Size = base.Size;

			// Wizard kann entsprechend der in dieser Page verwendeten Fenstergroesse ausgerichtet werden
			base.ParentWizardForm.DiscoverPagePanelSize( base.Size );

			// set page title
            base.Title = "Step 6 - " + Language.getTranslation("sensor_neu_starten_und_job_speichern");
            // Both texts are translated once at construction and are not refreshed later.
            base.Subtitle = Language.getTranslation("job_speichern_nach_neustart_zur_kontrolle_der_parameter");
		}
        #endregion

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Property for setting the text of the parameter file
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        public string ParameterFilename
        {
            // Returns the current label text, "-" until a value has been set.
            get
            {
                return label_Datei.Text;
            }

            // Writes any string, null included, straight to the label without a check.
            set
            {
                label_Datei.Text = value;
            }
        }

		#region Event handlers

        /////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Event handler called when 'Trennen' button is clicked.
		/// Raise WizardButtonClicked event.
		/// </summary>
		/////////////////////////////////////////////////////////////////////////
		private void omniButton_Trennen_Click( object sender, EventArgs e)
		{
            // Informiert die aufrufende WizardPage über den gedrückten Button
            this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(5, omniButton_Trennen));

            // enable 'Verbinden' button
            omniButton_Verbinden.Enabled = true;
		}

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Event handler called when 'Verbinden' button is clicked.
        /// Raise WizardButtonClicked event.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        private void omniButton_Verbinden_Click(object sender, EventArgs e)
        {
            // Informiert die aufrufende WizardPage über den gedrückten Button
            this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(5, omniButton_Verbinden));

            // enable 'Speichern' button 
            omniButton_Speichern.Enabled = true;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Event handler called when 'Speichern' button is clicked.
        /// Raise WizardButtonClicked event.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        private void omniButton_Speichern_Click(object sender, EventArgs e)
        {
            // Informiert die aufrufende WizardPage über den gedrückten Button
            this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(5, omniButton_Speichern));
        }

		/////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// This event handler enables/disables buttons.
		/// </summary>
		/////////////////////////////////////////////////////////////////////////
		private void WP5RestartAndSave_VisibleChanged(object sender, EventArgs e)
		{
			// disable 'Weiter' button
			this.ButtonStateNext = base.ButtonStateNext & ~WizardButtonState.Enabled;

            // disable 'Verbinden' button
            omniButton_Verbinden.Enabled = false;

            // disable 'Speichern' button 
            omniButton_Speichern.Enabled = false;
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup happens only on explicit disposal and only if the container exists.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Always called, so the base class disposes the panel and the buttons.
			base.Dispose( disposing );
		}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            this.omniLabel_Hinweis = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniButton_Speichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniLabel_GespeicherteDatei = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.label_Datei = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.omniButton_Trennen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Verbinden = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniLabel_Hinweis
            // 
            this.omniLabel_Hinweis.AutoEllipsis = true;
            this.omniLabel_Hinweis.DefaultText = "geraet_neu_starten_und_speichern_druecken";
            this.omniLabel_Hinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel_Hinweis.Location = new System.Drawing.Point(17, 20);
            this.omniLabel_Hinweis.Name = "omniLabel_Hinweis";
            this.omniLabel_Hinweis.Size = new System.Drawing.Size(406, 58);
            this.omniLabel_Hinweis.TabIndex = 0;
            this.omniLabel_Hinweis.Text = "Bitte Verbindung trennen und den Sensor neu starten. NACHDEM das Gerät neu gestar" +
    "tet ist Verbindung neu herstellen und \"Job speichern\" drücken.";
            // 
            // omniButton_Speichern
            // 
            this.omniButton_Speichern.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Speichern.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Speichern.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Speichern.DefaultText = "job_speichern";
            this.omniButton_Speichern.Enabled = false;
            this.omniButton_Speichern.HelpText = null;
            this.omniButton_Speichern.IsCancelButton = false;
            this.omniButton_Speichern.Location = new System.Drawing.Point(301, 0);
            this.omniButton_Speichern.Name = "omniButton_Speichern";
            this.omniButton_Speichern.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Speichern.TabIndex = 1;
            this.omniButton_Speichern.Tag = "SaveJobFile";
            this.omniButton_Speichern.Text = "Job &speichern";
            this.omniButton_Speichern.UseVisualStyleBackColor = true;
            this.omniButton_Speichern.Value = null;
            this.omniButton_Speichern.Click += new System.EventHandler(this.omniButton_Speichern_Click);
            // 
            // omniLabel_GespeicherteDatei
            // 
            this.omniLabel_GespeicherteDatei.AutoEllipsis = true;
            this.omniLabel_GespeicherteDatei.AutoSize = true;
            this.omniLabel_GespeicherteDatei.DefaultText = "gespeicherte_datei";
            this.omniLabel_GespeicherteDatei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.omniLabel_GespeicherteDatei.Location = new System.Drawing.Point(1, 89);
            this.omniLabel_GespeicherteDatei.Name = "omniLabel_GespeicherteDatei";
            this.omniLabel_GespeicherteDatei.Size = new System.Drawing.Size(124, 16);
            this.omniLabel_GespeicherteDatei.TabIndex = 13;
            this.omniLabel_GespeicherteDatei.Text = "Gespeicherte Datei";
            // 
            // label_Datei
            // 
            this.label_Datei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.label_Datei.Location = new System.Drawing.Point(152, 89);
            this.label_Datei.Name = "label_Datei";
            this.label_Datei.Size = new System.Drawing.Size(495, 37);
            this.label_Datei.TabIndex = 12;
            this.label_Datei.Text = "-";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.omniButton_Trennen);
            this.panel1.Controls.Add(this.omniButton_Verbinden);
            this.panel1.Controls.Add(this.omniButton_Speichern);
            this.panel1.Controls.Add(this.omniLabel_GespeicherteDatei);
            this.panel1.Controls.Add(this.label_Datei);
            this.panel1.Location = new System.Drawing.Point(17, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 144);
            this.panel1.TabIndex = 14;
            // 
            // omniButton_Trennen
            // 
            this.omniButton_Trennen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Trennen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Trennen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Trennen.DefaultText = "trennen";
            this.omniButton_Trennen.HelpText = null;
            this.omniButton_Trennen.IsCancelButton = false;
            this.omniButton_Trennen.Location = new System.Drawing.Point(0, 0);
            this.omniButton_Trennen.Name = "omniButton_Trennen";
            this.omniButton_Trennen.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Trennen.TabIndex = 16;
            this.omniButton_Trennen.Tag = "Disconnect";
            this.omniButton_Trennen.Text = "T&rennen";
            this.omniButton_Trennen.UseVisualStyleBackColor = true;
            this.omniButton_Trennen.Value = null;
            this.omniButton_Trennen.Click += new System.EventHandler(this.omniButton_Trennen_Click);
            // 
            // omniButton_Verbinden
            // 
            this.omniButton_Verbinden.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Verbinden.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Verbinden.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Verbinden.DefaultText = "verbinden";
            this.omniButton_Verbinden.Enabled = false;
            this.omniButton_Verbinden.HelpText = null;
            this.omniButton_Verbinden.IsCancelButton = false;
            this.omniButton_Verbinden.Location = new System.Drawing.Point(150, 0);
            this.omniButton_Verbinden.Name = "omniButton_Verbinden";
            this.omniButton_Verbinden.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Verbinden.TabIndex = 15;
            this.omniButton_Verbinden.Tag = "Connect";
            this.omniButton_Verbinden.Text = "Verbinden";
            this.omniButton_Verbinden.UseVisualStyleBackColor = true;
            this.omniButton_Verbinden.Value = null;
            this.omniButton_Verbinden.Click += new System.EventHandler(this.omniButton_Verbinden_Click);
            // 
            // WP5RestartAndSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.omniLabel_Hinweis);
            this.Name = "WP5RestartAndSave";
            this.Size = new System.Drawing.Size(681, 307);
            this.VisibleChanged += new System.EventHandler(this.WP5RestartAndSave_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
