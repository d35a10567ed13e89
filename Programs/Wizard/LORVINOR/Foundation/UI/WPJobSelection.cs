/*
 * Wizard page that shows stored profiles in a multiprofile view and turns the user's save, rename
 * and delete commands into values written to hidden text controls. Incoming configurations with Id
 * "Multiprofile" set the view's selected block and parameter set. Commands from the view run on
 * the page's thread, some only after a yes/no dialog, and each completed one then raises a wizard
 * button-click event carrying the hidden get-all-data button. Save, delete and load pack a profile
 * number and a command code into one integer and send it through ControlTBSave.UpdateValue. Every
 * button click is forwarded unchanged to the wizard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Products.Wizard;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI
{
    public partial class WPJobSelection : WPBaseXML
    {
        /// <summary>
        /// WPJobSelection Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public WPJobSelection(WizardFormBase parent)
            : base(parent, WizardPageType.Standard)
        {
            // Must run first: the size report and the control table below both read the controls
            // it creates.
            InitializeComponent();
            this.Size = this.Size;
            this.ParentWizardForm.DiscoverPagePanelSize(this.Size);
            this.createOmniControlHashTable(this.Controls);
            // Every profile command from the view reaches the page only through this handler.
            multiprofileViewControl1.SendMultiprofileCommandEvent += new SendMultiprofileCommandDelegate(multiprofileViewControl1_SendMultiprofileCommandEvent);
        }

        public override void updateControls(IConfiguration settingConfiguration)
        {
            base.updateControls(settingConfiguration);
            // Other configuration ids only go through the base update.
            if (settingConfiguration.Id == "Multiprofile")
            {
                foreach (var el in settingConfiguration.ElementList)
                {
                    int i;
                    switch (el.Id)
                    {
                        // Elements with another id, the wrong type or a non-integer value are
                        // skipped, leaving the view as it was.
                        case "0x550001"://SetActiveBlock
                            if ((el.Type == ParameterTypes.INT) && (int.TryParse(el.ValueString, out i)))
                                multiprofileViewControl1.SelectedIndex = i;
                            break;
                        case "0xE80001"://GenericParameter1
                            if (el.Type == ParameterTypes.STR)
                                multiprofileViewControl1.SetParameterSet(el.ValueString);
                            break;
                    }
                }
            }
        }

        void multiprofileViewControl1_SendMultiprofileCommandEvent(MultiprofileViewControl.ChangeParameters commandType)
        {
            // BeginInvoke queues the work on the thread that owns this page, so the dialogs and
            // control writes run there and the event returns without waiting for them.
            this.BeginInvoke(new EventHandler((event_sender, e) =>
            {
                switch (commandType)
                {
                    case MultiprofileViewControl.ChangeParameters.SAVE: //speichert aktive profil
                        // Answering No returns from the lambda, so the event at the end is not
                        // raised and nothing is written.
                        if ( MessageBoxExManager.Show(this, Language.getTranslation("aktiviertes_parameterset_wirklich_ueberschreiben"), Language.getTranslation("warnung"), MessageBoxExButtons.YesNo, MessageBoxExIcon.Warning) == DialogResult.Yes)
                            saveJob(multiprofileViewControl1.SelectedIndex);
                        else
                            return;
                        break;
                    // Unlike SAVE, this first writes the selected name and info, then saves to
                    // SelectedRowIndex instead of SelectedIndex.
                    case MultiprofileViewControl.ChangeParameters.SAVE2: //speichert inaktive profil
                        saveJob();
                        break;
                    case MultiprofileViewControl.ChangeParameters.INFORMATION:
                        renameProfile();
                        break;
                    case MultiprofileViewControl.ChangeParameters.ERASE:
                        if (MessageBoxExManager.Show(this, Language.getTranslation("aktiviertes_parameterset_wirklich_loeschen"), Language.getTranslation("frage"), MessageBoxExButtons.YesNo, MessageBoxExIcon.Question) == DialogResult.Yes)
                            deleteProfile();
                        else
                            return;
                        break;
                    default:
                        return;
                }
                // Reached only after one of the four commands was carried out.
                Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(this.PageIndex, this.omniButtonGetAllData));
            }));
        }

        /// <summary>
        /// Löscht das ausgewählte Profil.
        /// </summary>
        private void deleteProfile()
        {
            // The row goes above the low byte and the command code into it: row 2 gives 2 * 256 +
            // 35 = 547.
            int set = multiprofileViewControl1.SelectedRowIndex * 256 + 35; //SMART_RUNNER_DELETE API_TF_JOB_ERASE 
            ControlTBSave.Value = set.ToString();
            ControlTBSave.UpdateValue();
        }

        /// <summary>
        /// Benennt das ausgewählte Profil um.
        /// </summary>
        private void renameProfile()
        {
            // Name and info are each sent with their own UpdateValue call, name first.
            ControlTBSetJobName.Value = multiprofileViewControl1.SelectedJobName.ToString();
            ControlTBSetJobName.UpdateValue();
            ControlTBSetJobInfo.Value = multiprofileViewControl1.SelectedInformation.ToString();
            ControlTBSetJobInfo.UpdateValue();
        }

        /// <summary>
        /// Sichert die in der Anlage eingestellten geometrischen Daten in den TF im inaktiven Job.
        /// </summary>
        private void saveJob()
        {
            renameProfile();
            saveJob(multiprofileViewControl1.SelectedRowIndex);
        }

        /// <summary>
        /// Sichert die eingestellten Daten im Profil mit der Nummer profile (1 bis 32).
        /// </summary>
        private void saveJob(int profile)
        {
            // Same packing as delete: profile 3 gives 3 * 256 + 19 = 787.
            int set = profile * 256 + 19;//SMART_RUNNER_SAVE API_TF_SAVE_CONFIG 
            ControlTBSave.Value = set.ToString();
            ControlTBSave.UpdateValue();
        }

        /// <summary>
        /// Lädt eine gewählte Profilkonfiguration in die TF.
        /// </summary>
        private void loadJob()
        {
            // The load value is written before the click below, so the cache-clearing event
            // follows the new configuration.
            int set = multiprofileViewControl1.SelectedIndex * 256 + 3; //SMART_RUNNER_LOAD_DATA 
            ControlTBSave.Value = set.ToString();
            ControlTBSave.UpdateValue();

            // Löschen des Caches erzwingen (neue Konfiguration geladen)
            omniButton_Click(omniButtonInitSmartRunner, new EventArgs());
        }

        private void omniButton_Click(object sender, EventArgs e)
        {
            // All page buttons share this handler, and the wizard tells them apart by the sender,
            // which the as cast turns into null if it is not a Button.
            base.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(this.PageIndex, sender as Button));
        }
    }
}
