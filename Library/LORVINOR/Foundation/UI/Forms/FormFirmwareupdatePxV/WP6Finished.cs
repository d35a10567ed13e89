using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
	/////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Diese Klasse ist die abschliessende WizardPage beim Firmwareupdate.
	/// </summary>
	/////////////////////////////////////////////////////////////////////////
	public class WP6Finished : WizardPage
	{
        #region member variables
        /// <summary>
        /// This stays null because InitializeComponent never creates it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// This bold hint is the only control. At 598 x 236 it fills most of the 681 x 307 page.
        /// </summary>
        private OmniLabel omniLabel_Hinweis;
        #endregion

        #region Constructors
        /// <summary>
		/// Initialisiert eine neue Instanz der <see cref="WP6Finished"/>-Klasse.
		/// </summary>
        /// <param name="parent">Referenz auf das zugehörige <see cref="WizardFormBase"/>-Objekt.</param>
		public WP6Finished(WizardFormBase parent) : base( parent, WizardPageType.Exterior)
		{
			// Objektinitialisierung
			this.InitializeComponent();

			// aequivalent zu Controls.Size = Controls.Size
			base.Size = base.Size;

			// Wizard kann entsprechend der in dieser Page verwendeten Fenstergroesse ausgerichtet werden
			base.ParentWizardForm.DiscoverPagePanelSize( base.Size );

			// set page title
			base.Title = "Step 6 - " + Language.getTranslation("update_beendet");
            // This page has no VisibleChanged handler, so it leaves the Next button state as the
            // wizard sets it.
            base.Subtitle = Language.getTranslation("firmwareupdate_beendet" );          
		}
        #endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check is required because components is always null here.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// This always runs, so the hint label is disposed with the page.
			base.Dispose( disposing );
		}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            this.omniLabel_Hinweis = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.SuspendLayout();
            // 
            // omniLabel_Hinweis
            // 
            this.omniLabel_Hinweis.AutoEllipsis = true;
            this.omniLabel_Hinweis.DefaultText = "start_druecken_oder_beenden";
            this.omniLabel_Hinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel_Hinweis.Location = new System.Drawing.Point(17, 20);
            this.omniLabel_Hinweis.Name = "omniLabel_Hinweis";
            this.omniLabel_Hinweis.Size = new System.Drawing.Size(598, 236);
            this.omniLabel_Hinweis.TabIndex = 0;
            this.omniLabel_Hinweis.Text = "\"Start\" drücken um ein weiteres Firmware update zu starten oder \"Beenden\" um den" +
    " Assistenten zu beenden";
            // 
            // WP6Finished
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.omniLabel_Hinweis);
            this.Name = "WP6Finished";
            this.Size = new System.Drawing.Size(681, 307);
            this.ResumeLayout(false);
        }
		#endregion
    }
}
