/*
 * Wizard page that shows which parameter file is to be loaded and offers a button to open a
 * firmware job. The page does no loading itself: the button handler only raises the wizard button
 * event with page index 3 and the clicked button, and the owning wizard form reacts to it. The
 * file name shown is read and written through ParameterFilename. Each visibility change clears the
 * Enabled flag of the Next button, and nothing on this page sets it again. The constructor calls
 * InitializeComponent before DiscoverPagePanelSize, so the wizard sees the designer size of
 * 681x307.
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
	/// Diese Klasse ist WizardPage 3 beim Firmwareupdate.
	/// </summary>
	/////////////////////////////////////////////////////////////////////////
	public class WP3LoadDefault : WizardPage
	{
        #region member variables
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Caption placed left of label_Datei at the same vertical offset of 89.
        /// </summary>
        private OmniLabel omniLabel_ZuLadendeDatei;
        /// <summary>
        /// Holds the file name. It starts as "-" and is accessed only through ParameterFilename.
        /// </summary>
        private Label label_Datei;
        /// <summary>
        /// Its click is forwarded to the wizard with page index 3.
        /// </summary>
        private OmniButton omniButton_JobOeffnen;
        /// <summary>
        /// Groups the button, caption and file name so they move together; it sits at (17, 20) on
        /// the page.
        /// </summary>
        private Panel panel1;
        #endregion

        #region Constructors
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="WP3LoadDefault"/>-Klasse.
        /// </summary>
        /// <param name="parent">Referenz auf das zugehörige <see cref="WizardFormBase"/>-Objekt.</param>
        public WP3LoadDefault( WizardFormBase parent ) : base( parent )
		{
			// Objektinitialisierung
			this.InitializeComponent();

			// übernehmen der Voreinstellungen aus dem Designer
			base.Size = base.Size;

			// Wizard kann entsprechend der in dieser Page verwendeten Fenstergrösse ausgerichtet werden
			base.ParentWizardForm.DiscoverPagePanelSize( base.Size );

			// set page title
			base.Title    = "Step 4 - " + Language.getTranslation( "firmware_parameter" );
			// Title and subtitle are translated once here, so they stay in the language active
			// when the page is built.
			base.Subtitle = Language.getTranslation( "firmware_abhaengige_parameter_auf_sensor_laden" );
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Property for setting the text of the parameter file
		/// </summary>
		/////////////////////////////////////////////////////////////////////////
		public string ParameterFilename
		{
			// Returns the label text, which is "-" if nothing has been set yet.
			get
			{
				return label_Datei.Text;
			}

			// The value is not checked. The label has a fixed size of 495x37, so a long path wraps
			// and can be cut off.
			set
			{
				label_Datei.Text = value;
			}
		}

		#region Event handlers

		/////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Event handler called when the 'Job oeffnen' button is clicked.
		/// </summary>
		/////////////////////////////////////////////////////////////////////////
		private void omniButton_JobOeffnen_Click( object sender, System.EventArgs e )
        {			
			// Informiert die aufrufende WizardPage über den gedrückten Button
			this.Raise_WizardButtonClickedEvent( new WizardButtonClickedArgs( 3, omniButton_JobOeffnen ) );
		}

		/////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// This event handler enables/disables buttons.
		/// </summary>
		/////////////////////////////////////////////////////////////////////////
		private void WP3LoadDefault_VisibleChanged( object sender, EventArgs e)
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
			// Releases managed resources only on explicit disposal.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Always runs, so the base class also releases the child controls.
			base.Dispose( disposing );
		}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
            this.omniLabel_ZuLadendeDatei = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.label_Datei = new System.Windows.Forms.Label();
            this.omniButton_JobOeffnen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniLabel_ZuLadendeDatei
            // 
            this.omniLabel_ZuLadendeDatei.AutoEllipsis = true;
            this.omniLabel_ZuLadendeDatei.AutoSize = true;
            this.omniLabel_ZuLadendeDatei.DefaultText = "zu_ladende_datei";
            this.omniLabel_ZuLadendeDatei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.omniLabel_ZuLadendeDatei.Location = new System.Drawing.Point(1, 89);
            this.omniLabel_ZuLadendeDatei.Name = "omniLabel_ZuLadendeDatei";
            this.omniLabel_ZuLadendeDatei.Size = new System.Drawing.Size(111, 16);
            this.omniLabel_ZuLadendeDatei.TabIndex = 17;
            this.omniLabel_ZuLadendeDatei.Text = "Zu ladende Datei";
            // 
            // label_Datei
            // 
            this.label_Datei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.label_Datei.Location = new System.Drawing.Point(152, 89);
            this.label_Datei.Name = "label_Datei";
            this.label_Datei.Size = new System.Drawing.Size(495, 37);
            this.label_Datei.TabIndex = 16;
            this.label_Datei.Text = "-";
            // 
            // omniButton_JobOeffnen
            // 
            this.omniButton_JobOeffnen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_JobOeffnen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_JobOeffnen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_JobOeffnen.DefaultText = "firmware_job_oeffnen";
            this.omniButton_JobOeffnen.HelpText = null;
            this.omniButton_JobOeffnen.IsCancelButton = false;
            this.omniButton_JobOeffnen.Location = new System.Drawing.Point(0, 3);
            this.omniButton_JobOeffnen.Name = "omniButton_JobOeffnen";
            this.omniButton_JobOeffnen.Size = new System.Drawing.Size(125, 59);
            this.omniButton_JobOeffnen.TabIndex = 15;
            this.omniButton_JobOeffnen.Tag = "SaveJobFile";
            this.omniButton_JobOeffnen.Text = "Firmware Job oeffnen";
            this.omniButton_JobOeffnen.UseVisualStyleBackColor = true;
            this.omniButton_JobOeffnen.Value = null;
            this.omniButton_JobOeffnen.Click += new System.EventHandler(this.omniButton_JobOeffnen_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.omniButton_JobOeffnen);
            this.panel1.Controls.Add(this.omniLabel_ZuLadendeDatei);
            this.panel1.Controls.Add(this.label_Datei);
            this.panel1.Location = new System.Drawing.Point(17, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 144);
            this.panel1.TabIndex = 18;
            // 
            // WP3LoadDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "WP3LoadDefault";
            this.Size = new System.Drawing.Size(681, 307);
            this.VisibleChanged += new System.EventHandler(this.WP3LoadDefault_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
