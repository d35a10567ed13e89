using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
	/////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Diese Klasse ist WizardPage 4 beim Firmwareupdate.
	/// </summary>
	/////////////////////////////////////////////////////////////////////////
	public class WP4SaveParameters : WizardPage
	{
        #region member variables
        /// <summary>
        /// This is never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// This is the only control on the page. Its click is the only signal this page sends to
        /// the wizard, and it carries page number 4.
        /// </summary>
        private OmniButton omniButton_Speichern;
		#endregion

		#region Constructors
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="WP4SaveParameters"/>-Klasse.
		/// </summary>
		/// <param name="parent">Referenz auf das zugehörige <see cref="WizardFormBase"/>-Objekt.</param>
		public WP4SaveParameters( WizardFormBase parent ) : base( parent )
		{
			// Objektinitialisierung
			this.InitializeComponent();

			// aequivalent zu Controls.Size = Controls.Size
			base.Size = base.Size;

			// Wizard kann entsprechend der in dieser Page verwendeten Fenstergroesse ausgerichtet werden
			base.ParentWizardForm.DiscoverPagePanelSize( base.Size );

			// set page title
			base.Title    = "Step 5 - " + Language.getTranslation( "neue_einstellungen_speichern" );
			// Title and subtitle are translated once at construction and do not follow a later
			// language change.
			base.Subtitle = Language.getTranslation( "neuen_parametersatz_auf_sensor_speichern" );
		}
		#endregion

		#region Event handlers

        /////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Event handler called when 'Speichern' button is clicked.
		/// Raise WizardButtonClicked event.
		/// </summary>
		/////////////////////////////////////////////////////////////////////////
		private void omniButton_Speichern_Click( object sender, EventArgs e)
		{
			// Informiert die aufrufende WizardPage über den gedrückten Button
			this.Raise_WizardButtonClickedEvent( new WizardButtonClickedArgs( 4, omniButton_Speichern ) );
		}

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// This event handler enables/disables buttons.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        private void WP4SaveParameters_VisibleChanged(object sender, EventArgs e)
        {
            // disable 'Weiter' button
            this.ButtonStateNext = base.ButtonStateNext & ~WizardButtonState.Enabled;
        }

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check is required because components is always null for this page.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// This runs whether or not components existed, so the button is still disposed with
			// the page.
			base.Dispose( disposing );
		}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            this.omniButton_Speichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.SuspendLayout();
            // 
            // omniButton_Speichern
            // 
            this.omniButton_Speichern.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Speichern.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Speichern.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Speichern.DefaultText = "neue_einstellungen_speichern";
            this.omniButton_Speichern.HelpText = null;
            this.omniButton_Speichern.IsCancelButton = false;
            this.omniButton_Speichern.Location = new System.Drawing.Point(17, 20);
            this.omniButton_Speichern.Name = "omniButton_Speichern";
            this.omniButton_Speichern.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Speichern.TabIndex = 1;
            this.omniButton_Speichern.Tag = "SaveJobFile";
            this.omniButton_Speichern.Text = "Neue Einstellungen speichern";
            this.omniButton_Speichern.UseVisualStyleBackColor = true;
            this.omniButton_Speichern.Value = null;
            this.omniButton_Speichern.Click += new System.EventHandler(this.omniButton_Speichern_Click);
            // 
            // WP4SaveParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.omniButton_Speichern);
            this.Name = "WP4SaveParameters";
            this.Size = new System.Drawing.Size(681, 307);
            this.VisibleChanged += new System.EventHandler(this.WP4SaveParameters_VisibleChanged);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
