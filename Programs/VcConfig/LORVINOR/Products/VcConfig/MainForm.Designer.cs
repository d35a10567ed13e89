using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LORVINOR.Products.VcConfig.Properties;
using LORVINOR.Foundation.Controls.Xml;
using enumType = LORVINOR.Foundation.UI.ToolboxControls.enumType;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI.Forms;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Hauptformular. (Siehe auch "Ansicht->Code")
    /// </summary>
    public partial class MainForm : Form
    {
        private TableLayoutPanel tableLayoutPanel_Main;
        private Panel panel_Sensordaten;
        /// <summary>
        /// Created as an OmniGroupBox, and its collapse and caption properties are set through
        /// casts to CollapsableGroupBox. isCollapsable is false, so this box stays open.
        /// </summary>
        private CollapsableGroupBox omniGroupBox_Sensordaten;
        private FlowLayoutPanel flowLayoutPanel1;
        private OmniLabel omniLabel_Sensortyp;
        private Label label_Sensortyp;
        private OmniLabel omniLabel_Firmwareversion;
        private Label label_Firmwareversion;
        private OmniLabel omniLabel_Sensordata_MacAdresse;
        private Label label_MacAdresse;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel_Verbunden;
        private OmniMenuStrip omniMenuStrip_Main;
        private OmniToolStripMenuItem omniToolStripMenuItem_Datei;
        /// <summary>
        /// Shares omniButton_NeuerJob_Click with BenutzerWechseln, so changing sensor and changing
        /// user run the same code.
        /// </summary>
        private OmniToolStripMenuItem omniToolStripMenuItem_SensorWechseln;
        private OmniToolStripMenuItem omniToolStripMenuItem_JobOeffnen;
        private OmniToolStripMenuItem omniToolStripMenuItem_JobSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_Beenden;
        private OmniToolStripMenuItem omniToolStripMenuItem_Ansicht;
        private OmniToolStripMenuItem omniToolStripMenuItem_StandardschaltflaecheAnzeigen;
        private OmniToolStripMenuItem omniToolStripMenuItem_SensordatenAnzeigen;
        private OmniToolStripMenuItem omniToolStripMenuItem_AngezeigteMeldungstypen;
        private OmniToolStripMenuItem omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen;
        private OmniToolStripMenuItem omniToolStripMenuItem_Sensor;
        private OmniToolStripMenuItem omniToolStripMenuItem_EinstellungenLaden;
        private OmniToolStripMenuItem omniToolStripMenuItem_EinstellungenSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_SensorZuruecksetzen;
        private ToolStripSeparator toolStripSeparator_Firmwareupdate;
        private OmniToolStripMenuItem omniToolStripMenuItem_FirmwareupdateCommon;
        private OmniToolStripMenuItem omniToolStripMenuItem_FirmwareupdateDsp;
        private OmniToolStripMenuItem omniToolStripMenuItem_NetzwerkeinstellungenAendern;
        /// <summary>
        /// This item, FirmwareupdateCommon and FirmwareupdateDsp are all wired to
        /// omniToolStripMenuItem_Firmwareupdate_Click, which must tell them apart by sender.
        /// </summary>
        private OmniToolStripMenuItem omniToolStripMenuItem_Firmwareupdate;
        private OmniToolStripMenuItem omniToolStripMenuItem_SensorstatusAnzeigen;
        private OmniToolStripMenuItem omniToolStripMenuItem_MitSensorSynchronisieren;
        private OmniToolStripMenuItem omniToolStripMenuItem_Weissabgleich;
        private OmniToolStripMenuItem omniToolStripMenuItem_LedCalibration;
        private OmniToolStripMenuItem omniToolStripMenuItem_DeltaNearAdjust;
        private OmniToolStripMenuItem omniToolStripMenuItem_Sensorkalibrierung;
        private OmniToolStripMenuItem omniToolStripMenuItem_FehlerspeicherAnzeigen;
        private OmniToolStripMenuItem omniToolStripMenuItem_LedKalibrierungDpm;
        private OmniToolStripMenuItem neustartDurchToolStripMenuItem;
        private OmniToolStripMenuItem omniToolStripMenuItem_Bild;
        private OmniToolStripMenuItem omniToolStripMenuItem_BildLaden;
        private OmniToolStripMenuItem omniToolStripMenuItem_BilderordnerOeffnen;
        private OmniToolStripMenuItem omniToolStripMenuItem_BildSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_BildInZwischenablage;
        /// <summary>
        /// Wired to the same handler as BildLaden, so uploading to the sensor and loading from disk
        /// start in one method.
        /// </summary>
        private OmniToolStripMenuItem omniToolStripMenuItem_BildHochladen;
        private OmniToolStripMenuItem omniToolStripMenuItem_GrafikEinschalten;
        private OmniToolStripMenuItem omniToolStripMenuItem_Verwaltung;
        private OmniToolStripMenuItem omniToolStripMenuItem_Benutzerverwaltung;
        private OmniToolStripMenuItem omniToolStripMenuItem_PasswortAendern;
        private OmniToolStripMenuItem omniToolStripMenuItem_BenutzerWechseln;
        private OmniToolStripMenuItem omniToolStripMenuItem_AktuelleXmlDatenAnzeigen;
        private OmniToolStripMenuItem omniToolStripMenuItem_XmlDateiSenden;
        private OmniToolStripMenuItem omniToolStripMenuItem_XmlDateiLaden;
        /// <summary>
        /// Starts checked and toggles on click. Its handler runs after Checked has already flipped.
        /// </summary>
        private OmniToolStripMenuItem omniToolStripMenuItem_KeepAliveVerwenden;
        private OmniToolStripMenuItem omniToolStripMenuItem_SteuercodeErzeugen;
        private OmniToolStripMenuItem omniToolStripMenuItem_Hilfe;
        private OmniToolStripMenuItem omniToolStripMenuItem_Info;
        private PictureBox pictureBox_Logo;
        private Panel panel_Statistik;
        /// <summary>
        /// Hosted in panel_Statistik, which spans two rows of the main table. FilePath starts
        /// empty.
        /// </summary>
        private FormLogOutput _formLogOutput;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel panel_ButtonsStatic;
        private Panel panel3;
        private OmniButton omniButton_ResetSensor;
        private OmniButton omniButton_ParameterKommandos;
        private OmniButton omniButton_SpeichernSensor;
        private OmniButton omniButton_LadenSensor;
        private Panel panel2;
        private OmniButton omniButton_SpeichernPc;
        private OmniButton omniButton_LadenPc;
        private Panel panel_Sep1;
        private OmniButton omniButton_Verbinden;
        /// <summary>
        /// Spans four rows of the main table. Panel1 holds the results tabs and Panel2 holds the
        /// check tabs.
        /// </summary>
        private SplitContainer splitContainer_Parameter;
        private Panel panel_Results;
        private OmniTabControl _omniTabControl_Results;
        private Panel panel_Check;
        private OmniTabControl _omniTabControl_Checks;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel1;
        private OmniComboBox omniComboBox_ComPort;
        private OmniLabel omniLabel_ComPort;
        private OmniLabel omniLabel_Headadresse;
        private OmniLabel omniLabel_Baudrate;
        private OmniLabel omniLabel_OfflineModus;
        private TextBox textBox_Port;
        private OmniLabel omniLabel_Ip;
        private OmniLabel omniLabel_Port;
        private OmniIpTextBox omniIpTextBox_Ip;
        private OmniLabel omniLabel_Verbinden;
        private OmniComboBox omniComboBox_Baudrate;
        private OmniComboBox omniComboBox_Headadresse;
        private OmniButton omniButton_ComPortsAktualisieren;
        /// <summary>
        /// Both check dialogs start in .\data relative to the working directory, not the program
        /// folder. Their Tag is "Cancel".
        /// </summary>
        private OpenFileDialog openFileDialog_Checks;
        private SaveFileDialog saveFileDialog_Checks;
        /// <summary>
        /// Only DoWork is wired. Progress and completion are not reported back through this
        /// worker's events.
        /// </summary>
        private BackgroundWorker backgroundWorker_StatusBar;
        private OpenFileDialog openFileDialog_Images;
        private SaveFileDialog saveFileDialog_Images;
        /// <summary>
        /// Each item's Tag holds its baud rate as a string, such as "9600" or "115200", so code
        /// reading the choice takes the Tag and does not parse the display text.
        /// </summary>
        private OmniContextMenuStrip omniContextMenuStrip_Baudrate;
        private ToolStripMenuItem toolStripMenuItem_9600;
        private ToolStripMenuItem toolStripMenuItem_19200;
        private ToolStripMenuItem toolStripMenuItem_38400;
        private ToolStripMenuItem toolStripMenuItem_57600;
        private ToolStripMenuItem toolStripMenuItem_115200;
        private OmniToolStripMenuItem omniToolStripMenuItem_Sprache;
        private OmniContextMenuStrip omniContextMenuStrip_Bild;
        private OmniToolStripMenuItem omniContextMenuStripItem_BildLaden;
        private OmniToolStripMenuItem omniContextMenuStripItem_BilderordnerOeffnen;
        private OmniToolStripMenuItem omniContextMenuStripItem_BildInZwischenablage;
        private OmniToolStripMenuItem omniContextMenuStripItem_BildSpeichern;
        /// <summary>
        /// All ten items in this menu share one Click handler, and only their Tag strings (255, 0,
        /// 1, 2, 16, 17, 18, 32, 33, 34) tell the commands apart. A new item needs its own Tag.
        /// Changing a Tag changes which command the handler sees.
        /// </summary>
        private OmniContextMenuStrip omniContextMenuStrip_ParameterKommandos;
        private OmniToolStripMenuItem omniToolStripMenuItem_AlleParameterSaetzeSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_AktuellenParametersatzLaden;
        private OmniToolStripMenuItem omniToolStripMenuItem_KundenParametersatzLaden;
        private OmniToolStripMenuItem omniToolStripMenuItem_PfParametersatzLaden;
        private OmniToolStripMenuItem omniToolStripMenuItem_BenutzereinstellungenSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_KundenParametersatzSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_PfParametersatzSpeichern;
        private OmniToolStripMenuItem omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen;
        private OmniToolStripMenuItem omniToolStripMenuItem_KundenParametersatzZuruecksetzen;
        private OmniToolStripMenuItem omniToolStripMenuItem_PfParametersatzZuruecksetzen;

        /// <summary>
        /// Builds the whole window. Every control is created first, and layout is suspended on the
        /// containers, before any property is set. Layout resumes in the same parent-before-child
        /// order at the end, so the table cells and docking are calculated once. Most controls call
        /// resources.ApplyResources after their code-set properties, so text, size and position
        /// from the resource file override the values set here. Check the .resx before changing a
        /// size or caption in this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Sensordaten = new System.Windows.Forms.Panel();
            this.omniGroupBox_Sensordaten = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.omniLabel_Sensortyp = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.label_Sensortyp = new System.Windows.Forms.Label();
            this.omniLabel_Firmwareversion = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.label_Firmwareversion = new System.Windows.Forms.Label();
            this.omniLabel_Sensordata_MacAdresse = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.label_MacAdresse = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_Verbunden = new System.Windows.Forms.ToolStripStatusLabel();
            this.omniMenuStrip_Main = new LORVINOR.Foundation.UI.ToolboxControls.OmniMenuStrip();
            this.omniToolStripMenuItem_Datei = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_SensorWechseln = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_JobOeffnen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_JobSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Beenden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Ansicht = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_SensordatenAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_AngezeigteMeldungstypen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Sensor = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_EinstellungenLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_EinstellungenSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_SensorZuruecksetzen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.toolStripSeparator_Firmwareupdate = new System.Windows.Forms.ToolStripSeparator();
            this.omniToolStripMenuItem_FirmwareupdateCommon = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_FirmwareupdateDsp = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_NetzwerkeinstellungenAendern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Firmwareupdate = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_SensorstatusAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_MitSensorSynchronisieren = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Weissabgleich = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_LedCalibration = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_DeltaNearAdjust = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Sensorkalibrierung = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_FehlerspeicherAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_LedKalibrierungDpm = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.neustartDurchToolStripMenuItem = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Bild = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BildLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BilderordnerOeffnen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BildSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BildInZwischenablage = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BildHochladen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_GrafikEinschalten = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Verwaltung = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Benutzerverwaltung = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_PasswortAendern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BenutzerWechseln = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_XmlDateiSenden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_XmlDateiLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_KeepAliveVerwenden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_SteuercodeErzeugen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Hilfe = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_Info = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.pictureBox_Logo = new System.Windows.Forms.PictureBox();
            this.panel_Statistik = new System.Windows.Forms.Panel();
            this._formLogOutput = new FormLogOutput();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_ButtonsStatic = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.omniButton_ResetSensor = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_ParameterKommandos = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_SpeichernSensor = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_LadenSensor = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.omniButton_SpeichernPc = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_LadenPc = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.panel_Sep1 = new System.Windows.Forms.Panel();
            this.omniButton_Verbinden = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.splitContainer_Parameter = new System.Windows.Forms.SplitContainer();
            this.panel_Results = new System.Windows.Forms.Panel();
            this._omniTabControl_Results = new LORVINOR.Foundation.UI.ToolboxControls.OmniTabControl();
            this.panel_Check = new System.Windows.Forms.Panel();
            this._omniTabControl_Checks = new LORVINOR.Foundation.UI.ToolboxControls.OmniTabControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.omniComboBox_ComPort = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniLabel_ComPort = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel_Headadresse = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel_Baudrate = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel_OfflineModus = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.omniLabel_Ip = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel_Port = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniIpTextBox_Ip = new LORVINOR.Foundation.UI.ToolboxControls.OmniIpTextBox();
            this.omniLabel_Verbinden = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniComboBox_Baudrate = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniComboBox_Headadresse = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniButton_ComPortsAktualisieren = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.openFileDialog_Checks = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Checks = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker_StatusBar = new System.ComponentModel.BackgroundWorker();
            this.openFileDialog_Images = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Images = new System.Windows.Forms.SaveFileDialog();
            this.omniContextMenuStrip_Baudrate = new LORVINOR.Foundation.UI.ToolboxControls.OmniContextMenuStrip();
            this.toolStripMenuItem_9600 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_19200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_38400 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_57600 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_115200 = new System.Windows.Forms.ToolStripMenuItem();
            this.omniToolStripMenuItem_Sprache = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniContextMenuStrip_Bild = new LORVINOR.Foundation.UI.ToolboxControls.OmniContextMenuStrip();
            this.omniContextMenuStripItem_BildLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniContextMenuStripItem_BilderordnerOeffnen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniContextMenuStripItem_BildInZwischenablage = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniContextMenuStripItem_BildSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniContextMenuStrip_ParameterKommandos = new LORVINOR.Foundation.UI.ToolboxControls.OmniContextMenuStrip();
            this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_AktuellenParametersatzLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_KundenParametersatzLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_PfParametersatzLaden = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BenutzereinstellungenSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_KundenParametersatzSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_PfParametersatzSpeichern = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.omniToolStripMenuItem_PfParametersatzZuruecksetzen = new LORVINOR.Foundation.UI.ToolboxControls.OmniToolStripMenuItem();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Sensordaten.SuspendLayout();
            this.omniGroupBox_Sensordaten.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.omniMenuStrip_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
            this.panel_Statistik.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_ButtonsStatic.SuspendLayout();
            this.splitContainer_Parameter.Panel1.SuspendLayout();
            this.splitContainer_Parameter.Panel2.SuspendLayout();
            this.splitContainer_Parameter.SuspendLayout();
            this.panel_Results.SuspendLayout();
            this.panel_Check.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniContextMenuStrip_Baudrate.SuspendLayout();
            this.omniContextMenuStrip_Bild.SuspendLayout();
            this.omniContextMenuStrip_ParameterKommandos.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            resources.ApplyResources(this.tableLayoutPanel_Main, "tableLayoutPanel_Main");
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Sensordaten, 2, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.statusStrip1, 0, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.omniMenuStrip_Main, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.pictureBox_Logo, 2, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Statistik, 2, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.splitContainer_Parameter, 1, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            // 
            // panel_Sensordaten
            // 
            resources.ApplyResources(this.panel_Sensordaten, "panel_Sensordaten");
            this.panel_Sensordaten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.panel_Sensordaten.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Sensordaten.Controls.Add(this.omniGroupBox_Sensordaten);
            this.panel_Sensordaten.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_Sensordaten.Name = "panel_Sensordaten";
            // 
            // omniGroupBox_Sensordaten
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).AutoHide = false;
            this.omniGroupBox_Sensordaten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).BorderColor = System.Drawing.Color.White;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).BorderVisible = true;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).CaptionHeight = 22;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).CaptionTextColor = System.Drawing.Color.White;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).Collapsed = false;
            this.omniGroupBox_Sensordaten.Controls.Add(this.flowLayoutPanel1);
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).DefaultText = "sensordaten";
            resources.ApplyResources(this.omniGroupBox_Sensordaten, "omniGroupBox_Sensordaten");
            this.omniGroupBox_Sensordaten.ForeColor = System.Drawing.Color.Black;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).isCollapsable = false;
            this.omniGroupBox_Sensordaten.Name = "omniGroupBox_Sensordaten";
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).SmoothCollapse = false;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).SmoothCollapseSpeed = 5;
            this.omniGroupBox_Sensordaten.TabStop = false;
            ((LORVINOR.Foundation.UI.ToolboxControls.CollapsableGroupBox)(this.omniGroupBox_Sensordaten)).TimeToAutoHide = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.omniLabel_Sensortyp);
            this.flowLayoutPanel1.Controls.Add(this.label_Sensortyp);
            this.flowLayoutPanel1.Controls.Add(this.omniLabel_Firmwareversion);
            this.flowLayoutPanel1.Controls.Add(this.label_Firmwareversion);
            this.flowLayoutPanel1.Controls.Add(this.omniLabel_Sensordata_MacAdresse);
            this.flowLayoutPanel1.Controls.Add(this.label_MacAdresse);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // omniLabel_Sensortyp
            // 
            this.omniLabel_Sensortyp.AutoEllipsis = true;
            this.omniLabel_Sensortyp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_Sensortyp.DefaultText = "angeschlossener_sensortyp";
            this.omniLabel_Sensortyp.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.omniLabel_Sensortyp, "omniLabel_Sensortyp");
            this.omniLabel_Sensortyp.Name = "omniLabel_Sensortyp";
            // 
            // label_Sensortyp
            // 
            this.label_Sensortyp.AutoEllipsis = true;
            resources.ApplyResources(this.label_Sensortyp, "label_Sensortyp");
            this.label_Sensortyp.Name = "label_Sensortyp";
            // 
            // omniLabel_Firmwareversion
            // 
            this.omniLabel_Firmwareversion.AutoEllipsis = true;
            this.omniLabel_Firmwareversion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_Firmwareversion.DefaultText = "firmwareversion_sensor";
            this.omniLabel_Firmwareversion.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.omniLabel_Firmwareversion, "omniLabel_Firmwareversion");
            this.omniLabel_Firmwareversion.Name = "omniLabel_Firmwareversion";
            // 
            // label_Firmwareversion
            // 
            this.label_Firmwareversion.AutoEllipsis = true;
            resources.ApplyResources(this.label_Firmwareversion, "label_Firmwareversion");
            this.label_Firmwareversion.Name = "label_Firmwareversion";
            // 
            // omniLabel_Sensordata_MacAdresse
            // 
            this.omniLabel_Sensordata_MacAdresse.AutoEllipsis = true;
            this.omniLabel_Sensordata_MacAdresse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_Sensordata_MacAdresse.DefaultText = "mac_adresse";
            this.omniLabel_Sensordata_MacAdresse.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.omniLabel_Sensordata_MacAdresse, "omniLabel_Sensordata_MacAdresse");
            this.omniLabel_Sensordata_MacAdresse.Name = "omniLabel_Sensordata_MacAdresse";
            // 
            // label_MacAdresse
            // 
            this.label_MacAdresse.AutoEllipsis = true;
            resources.ApplyResources(this.label_MacAdresse, "label_MacAdresse");
            this.label_MacAdresse.Name = "label_MacAdresse";
            // 
            // statusStrip1
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.statusStrip1, 3);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel_Verbunden});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(100)))), ((int)(((byte)(116)))));
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // toolStripStatusLabel_Verbunden
            // 
            resources.ApplyResources(this.toolStripStatusLabel_Verbunden, "toolStripStatusLabel_Verbunden");
            this.toolStripStatusLabel_Verbunden.Name = "toolStripStatusLabel_Verbunden";
            this.toolStripStatusLabel_Verbunden.Spring = true;
            // 
            // omniMenuStrip_Main
            // 
            this.omniMenuStrip_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.omniMenuStrip_Main, 3);
            this.omniMenuStrip_Main.DefaultText = "flash";
            resources.ApplyResources(this.omniMenuStrip_Main, "omniMenuStrip_Main");
            this.omniMenuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_Datei,
            this.omniToolStripMenuItem_Ansicht,
            this.omniToolStripMenuItem_Sensor,
            this.omniToolStripMenuItem_Bild,
            this.omniToolStripMenuItem_Verwaltung,
            this.omniToolStripMenuItem_Sprache,
            this.omniToolStripMenuItem_Hilfe});
            this.omniMenuStrip_Main.Name = "omniMenuStrip_Main";
            // 
            // omniToolStripMenuItem_Datei
            // 
            this.omniToolStripMenuItem_Datei.DefaultText = "datei";
            this.omniToolStripMenuItem_Datei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_SensorWechseln,
            this.omniToolStripMenuItem_JobOeffnen,
            this.omniToolStripMenuItem_JobSpeichern,
            this.omniToolStripMenuItem_Beenden});
            this.omniToolStripMenuItem_Datei.Name = "omniToolStripMenuItem_Datei";
            resources.ApplyResources(this.omniToolStripMenuItem_Datei, "omniToolStripMenuItem_Datei");
            // 
            // omniToolStripMenuItem_SensorWechseln
            // 
            this.omniToolStripMenuItem_SensorWechseln.DefaultText = "sensor_wechseln_amp";
            this.omniToolStripMenuItem_SensorWechseln.Name = "omniToolStripMenuItem_SensorWechseln";
            resources.ApplyResources(this.omniToolStripMenuItem_SensorWechseln, "omniToolStripMenuItem_SensorWechseln");
            this.omniToolStripMenuItem_SensorWechseln.Click += new System.EventHandler(this.omniButton_NeuerJob_Click);
            // 
            // omniToolStripMenuItem_JobOeffnen
            // 
            this.omniToolStripMenuItem_JobOeffnen.DefaultText = "job_oeffnen";
            resources.ApplyResources(this.omniToolStripMenuItem_JobOeffnen, "omniToolStripMenuItem_JobOeffnen");
            this.omniToolStripMenuItem_JobOeffnen.Name = "omniToolStripMenuItem_JobOeffnen";
            this.omniToolStripMenuItem_JobOeffnen.Click += new System.EventHandler(this.omniButton_Laden_Click);
            // 
            // omniToolStripMenuItem_JobSpeichern
            // 
            this.omniToolStripMenuItem_JobSpeichern.DefaultText = "job_speichern";
            resources.ApplyResources(this.omniToolStripMenuItem_JobSpeichern, "omniToolStripMenuItem_JobSpeichern");
            this.omniToolStripMenuItem_JobSpeichern.Name = "omniToolStripMenuItem_JobSpeichern";
            this.omniToolStripMenuItem_JobSpeichern.Click += new System.EventHandler(this.omniButton_Speichern_Click);
            // 
            // omniToolStripMenuItem_Beenden
            // 
            this.omniToolStripMenuItem_Beenden.DefaultText = "beenden";
            this.omniToolStripMenuItem_Beenden.Name = "omniToolStripMenuItem_Beenden";
            resources.ApplyResources(this.omniToolStripMenuItem_Beenden, "omniToolStripMenuItem_Beenden");
            this.omniToolStripMenuItem_Beenden.Click += new System.EventHandler(this.omniToolStripMenuItem_Beenden_Click);
            // 
            // omniToolStripMenuItem_Ansicht
            // 
            this.omniToolStripMenuItem_Ansicht.DefaultText = "ansicht";
            this.omniToolStripMenuItem_Ansicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen,
            this.omniToolStripMenuItem_SensordatenAnzeigen,
            this.omniToolStripMenuItem_AngezeigteMeldungstypen,
            this.omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen});
            this.omniToolStripMenuItem_Ansicht.Name = "omniToolStripMenuItem_Ansicht";
            resources.ApplyResources(this.omniToolStripMenuItem_Ansicht, "omniToolStripMenuItem_Ansicht");
            // 
            // omniToolStripMenuItem_StandardschaltflaecheAnzeigen
            // 
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen.Checked = true;
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen.CheckOnClick = true;
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen.DefaultText = "standardschaltflaechen_anzeigen";
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen.Name = "omniToolStripMenuItem_StandardschaltflaecheAnzeigen";
            resources.ApplyResources(this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen, "omniToolStripMenuItem_StandardschaltflaecheAnzeigen");
            this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen.Click += new System.EventHandler(this.omniToolStripMenuItem_StandardschaltflaecheAnzeigen_Click);
            // 
            // omniToolStripMenuItem_SensordatenAnzeigen
            // 
            this.omniToolStripMenuItem_SensordatenAnzeigen.Checked = true;
            this.omniToolStripMenuItem_SensordatenAnzeigen.CheckOnClick = true;
            this.omniToolStripMenuItem_SensordatenAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omniToolStripMenuItem_SensordatenAnzeigen.DefaultText = "sensordaten_anzeigen";
            this.omniToolStripMenuItem_SensordatenAnzeigen.Name = "omniToolStripMenuItem_SensordatenAnzeigen";
            resources.ApplyResources(this.omniToolStripMenuItem_SensordatenAnzeigen, "omniToolStripMenuItem_SensordatenAnzeigen");
            this.omniToolStripMenuItem_SensordatenAnzeigen.Click += new System.EventHandler(this.omniToolStripMenuItem_SensordatenAnzeigen_Click);
            // 
            // omniToolStripMenuItem_AngezeigteMeldungstypen
            // 
            this.omniToolStripMenuItem_AngezeigteMeldungstypen.DefaultText = "angezeigte_meldungstypen";
            this.omniToolStripMenuItem_AngezeigteMeldungstypen.Name = "omniToolStripMenuItem_AngezeigteMeldungstypen";
            resources.ApplyResources(this.omniToolStripMenuItem_AngezeigteMeldungstypen, "omniToolStripMenuItem_AngezeigteMeldungstypen");
            this.omniToolStripMenuItem_AngezeigteMeldungstypen.Click += new System.EventHandler(this.omniToolStripMenuItem_LogMeldungenAnzeigen_Click);
            // 
            // omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen
            // 
            this.omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen.CheckOnClick = true;
            this.omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen.DefaultText = "fehlerhafte_vsx_daten_anzeigen";
            this.omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen.Name = "omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen";
            resources.ApplyResources(this.omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen, "omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen");
            // 
            // omniToolStripMenuItem_Sensor
            // 
            this.omniToolStripMenuItem_Sensor.DefaultText = "sensor_amp";
            this.omniToolStripMenuItem_Sensor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_EinstellungenLaden,
            this.omniToolStripMenuItem_EinstellungenSpeichern,
            this.omniToolStripMenuItem_SensorZuruecksetzen,
            this.toolStripSeparator_Firmwareupdate,
            this.omniToolStripMenuItem_FirmwareupdateCommon,
            this.omniToolStripMenuItem_FirmwareupdateDsp,
            this.omniToolStripMenuItem_NetzwerkeinstellungenAendern,
            this.omniToolStripMenuItem_Firmwareupdate,
            this.omniToolStripMenuItem_SensorstatusAnzeigen,
            this.omniToolStripMenuItem_MitSensorSynchronisieren,
            this.omniToolStripMenuItem_Weissabgleich,
            this.omniToolStripMenuItem_LedCalibration,
            this.omniToolStripMenuItem_DeltaNearAdjust,
            this.omniToolStripMenuItem_Sensorkalibrierung,
            this.omniToolStripMenuItem_FehlerspeicherAnzeigen,
            this.omniToolStripMenuItem_LedKalibrierungDpm,
            this.neustartDurchToolStripMenuItem});
            this.omniToolStripMenuItem_Sensor.Name = "omniToolStripMenuItem_Sensor";
            resources.ApplyResources(this.omniToolStripMenuItem_Sensor, "omniToolStripMenuItem_Sensor");
            // 
            // omniToolStripMenuItem_EinstellungenLaden
            // 
            this.omniToolStripMenuItem_EinstellungenLaden.DefaultText = "einstellungen_von_sensor_laden";
            resources.ApplyResources(this.omniToolStripMenuItem_EinstellungenLaden, "omniToolStripMenuItem_EinstellungenLaden");
            this.omniToolStripMenuItem_EinstellungenLaden.Name = "omniToolStripMenuItem_EinstellungenLaden";
            this.omniToolStripMenuItem_EinstellungenLaden.Click += new System.EventHandler(this.omniButton_EinstellungenLaden_Click);
            // 
            // omniToolStripMenuItem_EinstellungenSpeichern
            // 
            this.omniToolStripMenuItem_EinstellungenSpeichern.DefaultText = "einstellungen_auf_sensor_speichern";
            resources.ApplyResources(this.omniToolStripMenuItem_EinstellungenSpeichern, "omniToolStripMenuItem_EinstellungenSpeichern");
            this.omniToolStripMenuItem_EinstellungenSpeichern.Name = "omniToolStripMenuItem_EinstellungenSpeichern";
            this.omniToolStripMenuItem_EinstellungenSpeichern.Click += new System.EventHandler(this.omniButton_EinstellungenSpeichern_Click);
            // 
            // omniToolStripMenuItem_SensorZuruecksetzen
            // 
            this.omniToolStripMenuItem_SensorZuruecksetzen.DefaultText = "sensor_zuruecksetzen";
            resources.ApplyResources(this.omniToolStripMenuItem_SensorZuruecksetzen, "omniToolStripMenuItem_SensorZuruecksetzen");
            this.omniToolStripMenuItem_SensorZuruecksetzen.Name = "omniToolStripMenuItem_SensorZuruecksetzen";
            this.omniToolStripMenuItem_SensorZuruecksetzen.Click += new System.EventHandler(this.omniButton_Reset_Click);
            // 
            // toolStripSeparator_Firmwareupdate
            // 
            this.toolStripSeparator_Firmwareupdate.Name = "toolStripSeparator_Firmwareupdate";
            resources.ApplyResources(this.toolStripSeparator_Firmwareupdate, "toolStripSeparator_Firmwareupdate");
            // 
            // omniToolStripMenuItem_FirmwareupdateCommon
            // 
            this.omniToolStripMenuItem_FirmwareupdateCommon.DefaultText = "sensorupdate";
            this.omniToolStripMenuItem_FirmwareupdateCommon.Name = "omniToolStripMenuItem_FirmwareupdateCommon";
            resources.ApplyResources(this.omniToolStripMenuItem_FirmwareupdateCommon, "omniToolStripMenuItem_FirmwareupdateCommon");
            this.omniToolStripMenuItem_FirmwareupdateCommon.Click += new System.EventHandler(this.omniToolStripMenuItem_Firmwareupdate_Click);
            // 
            // omniToolStripMenuItem_FirmwareupdateDsp
            // 
            this.omniToolStripMenuItem_FirmwareupdateDsp.DefaultText = "sensorupdate";
            this.omniToolStripMenuItem_FirmwareupdateDsp.Name = "omniToolStripMenuItem_FirmwareupdateDsp";
            resources.ApplyResources(this.omniToolStripMenuItem_FirmwareupdateDsp, "omniToolStripMenuItem_FirmwareupdateDsp");
            this.omniToolStripMenuItem_FirmwareupdateDsp.Click += new System.EventHandler(this.omniToolStripMenuItem_Firmwareupdate_Click);
            // 
            // omniToolStripMenuItem_NetzwerkeinstellungenAendern
            // 
            this.omniToolStripMenuItem_NetzwerkeinstellungenAendern.DefaultText = "netzwerkeinstellungen_aendern";
            this.omniToolStripMenuItem_NetzwerkeinstellungenAendern.Name = "omniToolStripMenuItem_NetzwerkeinstellungenAendern";
            resources.ApplyResources(this.omniToolStripMenuItem_NetzwerkeinstellungenAendern, "omniToolStripMenuItem_NetzwerkeinstellungenAendern");
            this.omniToolStripMenuItem_NetzwerkeinstellungenAendern.Click += new System.EventHandler(this.omniToolStripMenuItem_SetIPAddress_Click);
            // 
            // omniToolStripMenuItem_Firmwareupdate
            // 
            this.omniToolStripMenuItem_Firmwareupdate.DefaultText = "sensorupdate";
            this.omniToolStripMenuItem_Firmwareupdate.Name = "omniToolStripMenuItem_Firmwareupdate";
            resources.ApplyResources(this.omniToolStripMenuItem_Firmwareupdate, "omniToolStripMenuItem_Firmwareupdate");
            this.omniToolStripMenuItem_Firmwareupdate.Click += new System.EventHandler(this.omniToolStripMenuItem_Firmwareupdate_Click);
            // 
            // omniToolStripMenuItem_SensorstatusAnzeigen
            // 
            this.omniToolStripMenuItem_SensorstatusAnzeigen.DefaultText = "sensorversion_anzeigen";
            this.omniToolStripMenuItem_SensorstatusAnzeigen.Name = "omniToolStripMenuItem_SensorstatusAnzeigen";
            resources.ApplyResources(this.omniToolStripMenuItem_SensorstatusAnzeigen, "omniToolStripMenuItem_SensorstatusAnzeigen");
            this.omniToolStripMenuItem_SensorstatusAnzeigen.Click += new System.EventHandler(this.omniToolStripMenuItem_SensorstatusAnzeigen_Click);
            // 
            // omniToolStripMenuItem_MitSensorSynchronisieren
            // 
            this.omniToolStripMenuItem_MitSensorSynchronisieren.DefaultText = "mit_sensor_synchronisieren";
            resources.ApplyResources(this.omniToolStripMenuItem_MitSensorSynchronisieren, "omniToolStripMenuItem_MitSensorSynchronisieren");
            this.omniToolStripMenuItem_MitSensorSynchronisieren.Name = "omniToolStripMenuItem_MitSensorSynchronisieren";
            this.omniToolStripMenuItem_MitSensorSynchronisieren.Click += new System.EventHandler(this.omniToolStripMenuItem_MitSensorSynchronisieren_Click);
            // 
            // omniToolStripMenuItem_Weissabgleich
            // 
            this.omniToolStripMenuItem_Weissabgleich.DefaultText = "weissabgleich_durchfuehren";
            this.omniToolStripMenuItem_Weissabgleich.Name = "omniToolStripMenuItem_Weissabgleich";
            resources.ApplyResources(this.omniToolStripMenuItem_Weissabgleich, "omniToolStripMenuItem_Weissabgleich");
            this.omniToolStripMenuItem_Weissabgleich.Tag = "Whitebalance";
            this.omniToolStripMenuItem_Weissabgleich.Click += new System.EventHandler(this.omniToolStripMenuItem_Weissabgleich_Click);
            // 
            // omniToolStripMenuItem_LedCalibration
            // 
            this.omniToolStripMenuItem_LedCalibration.DefaultText = "led_kalibrierung_durchfuehren";
            this.omniToolStripMenuItem_LedCalibration.Name = "omniToolStripMenuItem_LedCalibration";
            resources.ApplyResources(this.omniToolStripMenuItem_LedCalibration, "omniToolStripMenuItem_LedCalibration");
            this.omniToolStripMenuItem_LedCalibration.Tag = "DacValueDebug";
            this.omniToolStripMenuItem_LedCalibration.Click += new System.EventHandler(this.omniToolStripMenuItem_LedCalibration_Click);
            // 
            // omniToolStripMenuItem_DeltaNearAdjust
            // 
            this.omniToolStripMenuItem_DeltaNearAdjust.DefaultText = "delta_near_adjust_durchfuehren";
            this.omniToolStripMenuItem_DeltaNearAdjust.Name = "omniToolStripMenuItem_DeltaNearAdjust";
            resources.ApplyResources(this.omniToolStripMenuItem_DeltaNearAdjust, "omniToolStripMenuItem_DeltaNearAdjust");
            this.omniToolStripMenuItem_DeltaNearAdjust.Click += new System.EventHandler(this.omniToolStripMenuItem_DeltaNearAdjust_Click);
            // 
            // omniToolStripMenuItem_Sensorkalibrierung
            // 
            this.omniToolStripMenuItem_Sensorkalibrierung.DefaultText = "sensor_kalibrierung_durchfuehren";
            this.omniToolStripMenuItem_Sensorkalibrierung.Name = "omniToolStripMenuItem_Sensorkalibrierung";
            resources.ApplyResources(this.omniToolStripMenuItem_Sensorkalibrierung, "omniToolStripMenuItem_Sensorkalibrierung");
            this.omniToolStripMenuItem_Sensorkalibrierung.Click += new System.EventHandler(this.omniToolStripMenuItem_Sensorkalibrierung_Click);
            // 
            // omniToolStripMenuItem_FehlerspeicherAnzeigen
            // 
            this.omniToolStripMenuItem_FehlerspeicherAnzeigen.DefaultText = "fehlerspeicher_anzeigen";
            this.omniToolStripMenuItem_FehlerspeicherAnzeigen.Name = "omniToolStripMenuItem_FehlerspeicherAnzeigen";
            resources.ApplyResources(this.omniToolStripMenuItem_FehlerspeicherAnzeigen, "omniToolStripMenuItem_FehlerspeicherAnzeigen");
            this.omniToolStripMenuItem_FehlerspeicherAnzeigen.Click += new System.EventHandler(this.omniToolStripMenuItem_FehlerspeicherAnzeigen_Click);
            // 
            // omniToolStripMenuItem_LedKalibrierungDpm
            // 
            this.omniToolStripMenuItem_LedKalibrierungDpm.DefaultText = "led_kalibrierung_durchfuehren";
            this.omniToolStripMenuItem_LedKalibrierungDpm.Name = "omniToolStripMenuItem_LedKalibrierungDpm";
            resources.ApplyResources(this.omniToolStripMenuItem_LedKalibrierungDpm, "omniToolStripMenuItem_LedKalibrierungDpm");
            this.omniToolStripMenuItem_LedKalibrierungDpm.Click += new System.EventHandler(this.omniToolStripMenuItem_LedKalibrierungDpm_Click);
            // 
            // neustartDurchToolStripMenuItem
            // 
            this.neustartDurchToolStripMenuItem.DefaultText = "neustarten";
            this.neustartDurchToolStripMenuItem.Name = "neustartDurchToolStripMenuItem";
            resources.ApplyResources(this.neustartDurchToolStripMenuItem, "neustartDurchToolStripMenuItem");
            this.neustartDurchToolStripMenuItem.Click += new System.EventHandler(this.neustartDurchToolStripMenuItem_Click);
            // 
            // omniToolStripMenuItem_Bild
            // 
            this.omniToolStripMenuItem_Bild.DefaultText = "bild";
            this.omniToolStripMenuItem_Bild.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_BildLaden,
            this.omniToolStripMenuItem_BilderordnerOeffnen,
            this.omniToolStripMenuItem_BildSpeichern,
            this.omniToolStripMenuItem_BildInZwischenablage,
            this.omniToolStripMenuItem_BildHochladen,
            this.omniToolStripMenuItem_GrafikEinschalten});
            this.omniToolStripMenuItem_Bild.Name = "omniToolStripMenuItem_Bild";
            resources.ApplyResources(this.omniToolStripMenuItem_Bild, "omniToolStripMenuItem_Bild");
            this.omniToolStripMenuItem_Bild.Click += new System.EventHandler(this.omniToolStripMenuItem_Bild_Click);
            // 
            // omniToolStripMenuItem_BildLaden
            // 
            this.omniToolStripMenuItem_BildLaden.DefaultText = "bild_laden";
            resources.ApplyResources(this.omniToolStripMenuItem_BildLaden, "omniToolStripMenuItem_BildLaden");
            this.omniToolStripMenuItem_BildLaden.Name = "omniToolStripMenuItem_BildLaden";
            this.omniToolStripMenuItem_BildLaden.Click += new System.EventHandler(this.omniToolStripMenuItem_BildLaden_Click);
            // 
            // omniToolStripMenuItem_BilderordnerOeffnen
            // 
            this.omniToolStripMenuItem_BilderordnerOeffnen.DefaultText = "bilderordner_oeffnen";
            this.omniToolStripMenuItem_BilderordnerOeffnen.Name = "omniToolStripMenuItem_BilderordnerOeffnen";
            resources.ApplyResources(this.omniToolStripMenuItem_BilderordnerOeffnen, "omniToolStripMenuItem_BilderordnerOeffnen");
            this.omniToolStripMenuItem_BilderordnerOeffnen.Click += new System.EventHandler(this.omniToolStripMenuItem_BilderordnerOeffnen_Click);
            // 
            // omniToolStripMenuItem_BildSpeichern
            // 
            this.omniToolStripMenuItem_BildSpeichern.DefaultText = "bild_speichern";
            resources.ApplyResources(this.omniToolStripMenuItem_BildSpeichern, "omniToolStripMenuItem_BildSpeichern");
            this.omniToolStripMenuItem_BildSpeichern.Name = "omniToolStripMenuItem_BildSpeichern";
            this.omniToolStripMenuItem_BildSpeichern.Click += new System.EventHandler(this.omniToolStripMenuItem_BildSpeichern_Click);
            // 
            // omniToolStripMenuItem_BildInZwischenablage
            // 
            this.omniToolStripMenuItem_BildInZwischenablage.DefaultText = "bild_in_zwischenablage_kopieren";
            resources.ApplyResources(this.omniToolStripMenuItem_BildInZwischenablage, "omniToolStripMenuItem_BildInZwischenablage");
            this.omniToolStripMenuItem_BildInZwischenablage.Name = "omniToolStripMenuItem_BildInZwischenablage";
            this.omniToolStripMenuItem_BildInZwischenablage.Click += new System.EventHandler(this.omniToolStripMenuItem_BildInZwischenablage_Click);
            // 
            // omniToolStripMenuItem_BildHochladen
            // 
            this.omniToolStripMenuItem_BildHochladen.DefaultText = "bild_auf_sensor_laden";
            this.omniToolStripMenuItem_BildHochladen.Name = "omniToolStripMenuItem_BildHochladen";
            resources.ApplyResources(this.omniToolStripMenuItem_BildHochladen, "omniToolStripMenuItem_BildHochladen");
            this.omniToolStripMenuItem_BildHochladen.Click += new System.EventHandler(this.omniToolStripMenuItem_BildLaden_Click);
            // 
            // omniToolStripMenuItem_GrafikEinschalten
            // 
            this.omniToolStripMenuItem_GrafikEinschalten.Checked = true;
            this.omniToolStripMenuItem_GrafikEinschalten.CheckOnClick = true;
            this.omniToolStripMenuItem_GrafikEinschalten.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omniToolStripMenuItem_GrafikEinschalten.DefaultText = "grafik_einschalten";
            this.omniToolStripMenuItem_GrafikEinschalten.Name = "omniToolStripMenuItem_GrafikEinschalten";
            resources.ApplyResources(this.omniToolStripMenuItem_GrafikEinschalten, "omniToolStripMenuItem_GrafikEinschalten");
            this.omniToolStripMenuItem_GrafikEinschalten.Click += new System.EventHandler(this.omniToolStripMenuItem_GrafikEinschalten_Click);
            // 
            // omniToolStripMenuItem_Verwaltung
            // 
            this.omniToolStripMenuItem_Verwaltung.DefaultText = "verwaltung";
            this.omniToolStripMenuItem_Verwaltung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_Benutzerverwaltung,
            this.omniToolStripMenuItem_PasswortAendern,
            this.omniToolStripMenuItem_BenutzerWechseln,
            this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen,
            this.omniToolStripMenuItem_XmlDateiSenden,
            this.omniToolStripMenuItem_XmlDateiLaden,
            this.omniToolStripMenuItem_KeepAliveVerwenden,
            this.omniToolStripMenuItem_SteuercodeErzeugen});
            this.omniToolStripMenuItem_Verwaltung.Name = "omniToolStripMenuItem_Verwaltung";
            resources.ApplyResources(this.omniToolStripMenuItem_Verwaltung, "omniToolStripMenuItem_Verwaltung");
            this.omniToolStripMenuItem_Verwaltung.Click += new System.EventHandler(this.omniToolStripMenuItem_Verwaltung_Click);
            // 
            // omniToolStripMenuItem_Benutzerverwaltung
            // 
            this.omniToolStripMenuItem_Benutzerverwaltung.DefaultText = "benutzerverwaltung";
            resources.ApplyResources(this.omniToolStripMenuItem_Benutzerverwaltung, "omniToolStripMenuItem_Benutzerverwaltung");
            this.omniToolStripMenuItem_Benutzerverwaltung.Name = "omniToolStripMenuItem_Benutzerverwaltung";
            this.omniToolStripMenuItem_Benutzerverwaltung.Click += new System.EventHandler(this.omniToolStripMenuItem_Benutzerverwaltung_Click);
            // 
            // omniToolStripMenuItem_PasswortAendern
            // 
            this.omniToolStripMenuItem_PasswortAendern.DefaultText = "passwort_aendern";
            resources.ApplyResources(this.omniToolStripMenuItem_PasswortAendern, "omniToolStripMenuItem_PasswortAendern");
            this.omniToolStripMenuItem_PasswortAendern.Name = "omniToolStripMenuItem_PasswortAendern";
            this.omniToolStripMenuItem_PasswortAendern.Click += new System.EventHandler(this.omniToolStripMenuItem_PasswortAendern_Click);
            // 
            // omniToolStripMenuItem_BenutzerWechseln
            // 
            this.omniToolStripMenuItem_BenutzerWechseln.DefaultText = "benutzer_wechseln";
            resources.ApplyResources(this.omniToolStripMenuItem_BenutzerWechseln, "omniToolStripMenuItem_BenutzerWechseln");
            this.omniToolStripMenuItem_BenutzerWechseln.Name = "omniToolStripMenuItem_BenutzerWechseln";
            this.omniToolStripMenuItem_BenutzerWechseln.Click += new System.EventHandler(this.omniButton_NeuerJob_Click);
            // 
            // omniToolStripMenuItem_AktuelleXmlDatenAnzeigen
            // 
            this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen.DefaultText = "aktuelle_xmldaten_anzeigen";
            this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen.Name = "omniToolStripMenuItem_AktuelleXmlDatenAnzeigen";
            resources.ApplyResources(this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen, "omniToolStripMenuItem_AktuelleXmlDatenAnzeigen");
            this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen.Click += new System.EventHandler(this.omniToolStripMenuItem_AktuelleXmlDatenAnzeigen_Click);
            // 
            // omniToolStripMenuItem_XmlDateiSenden
            // 
            this.omniToolStripMenuItem_XmlDateiSenden.DefaultText = "xml_datei_senden";
            this.omniToolStripMenuItem_XmlDateiSenden.Name = "omniToolStripMenuItem_XmlDateiSenden";
            resources.ApplyResources(this.omniToolStripMenuItem_XmlDateiSenden, "omniToolStripMenuItem_XmlDateiSenden");
            this.omniToolStripMenuItem_XmlDateiSenden.Click += new System.EventHandler(this.omniToolStripMenuItem_XmlDateiSenden_Click);
            // 
            // omniToolStripMenuItem_XmlDateiLaden
            // 
            this.omniToolStripMenuItem_XmlDateiLaden.DefaultText = "xml_datei_laden";
            this.omniToolStripMenuItem_XmlDateiLaden.Name = "omniToolStripMenuItem_XmlDateiLaden";
            resources.ApplyResources(this.omniToolStripMenuItem_XmlDateiLaden, "omniToolStripMenuItem_XmlDateiLaden");
            this.omniToolStripMenuItem_XmlDateiLaden.Click += new System.EventHandler(this.omniToolStripMenuItem_XmlDateiLaden_Click);
            // 
            // omniToolStripMenuItem_KeepAliveVerwenden
            // 
            this.omniToolStripMenuItem_KeepAliveVerwenden.Checked = true;
            this.omniToolStripMenuItem_KeepAliveVerwenden.CheckOnClick = true;
            this.omniToolStripMenuItem_KeepAliveVerwenden.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omniToolStripMenuItem_KeepAliveVerwenden.DefaultText = "keep_alive_verwenden";
            this.omniToolStripMenuItem_KeepAliveVerwenden.Name = "omniToolStripMenuItem_KeepAliveVerwenden";
            resources.ApplyResources(this.omniToolStripMenuItem_KeepAliveVerwenden, "omniToolStripMenuItem_KeepAliveVerwenden");
            this.omniToolStripMenuItem_KeepAliveVerwenden.Click += new System.EventHandler(this.omniToolStripMenuItem_KeepAliveVerwenden_Click);
            // 
            // omniToolStripMenuItem_SteuercodeErzeugen
            // 
            this.omniToolStripMenuItem_SteuercodeErzeugen.DefaultText = "steuercode_erzeugen";
            this.omniToolStripMenuItem_SteuercodeErzeugen.Name = "omniToolStripMenuItem_SteuercodeErzeugen";
            resources.ApplyResources(this.omniToolStripMenuItem_SteuercodeErzeugen, "omniToolStripMenuItem_SteuercodeErzeugen");
            this.omniToolStripMenuItem_SteuercodeErzeugen.Click += new System.EventHandler(this.omniToolStripMenuItem_SteuercodeErzeugen_Click);
            // 
            // omniToolStripMenuItem_Hilfe
            // 
            this.omniToolStripMenuItem_Hilfe.DefaultText = "hilfe";
            this.omniToolStripMenuItem_Hilfe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_Info});
            this.omniToolStripMenuItem_Hilfe.Name = "omniToolStripMenuItem_Hilfe";
            resources.ApplyResources(this.omniToolStripMenuItem_Hilfe, "omniToolStripMenuItem_Hilfe");
            // 
            // omniToolStripMenuItem_Info
            // 
            this.omniToolStripMenuItem_Info.DefaultText = "info_button";
            resources.ApplyResources(this.omniToolStripMenuItem_Info, "omniToolStripMenuItem_Info");
            this.omniToolStripMenuItem_Info.Name = "omniToolStripMenuItem_Info";
            this.omniToolStripMenuItem_Info.Click += new System.EventHandler(this.omniToolStripMenuItem_Info_Click);
            // 
            // pictureBox_Logo
            // 
            this.pictureBox_Logo.BackColor = System.Drawing.Color.White;
            this.pictureBox_Logo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox_Logo, "pictureBox_Logo");
            this.pictureBox_Logo.Name = "pictureBox_Logo";
            this.pictureBox_Logo.TabStop = false;
            this.pictureBox_Logo.Click += new System.EventHandler(this.pictureBox_Logo_Click);
            this.pictureBox_Logo.MouseEnter += new System.EventHandler(this.pictureBox_Logo_MouseEnter);
            this.pictureBox_Logo.MouseLeave += new System.EventHandler(this.pictureBox_Logo_MouseLeave);
            // 
            // panel_Statistik
            // 
            resources.ApplyResources(this.panel_Statistik, "panel_Statistik");
            this.panel_Statistik.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Statistik.Controls.Add(this._formLogOutput);
            this.panel_Statistik.Name = "panel_Statistik";
            this.tableLayoutPanel_Main.SetRowSpan(this.panel_Statistik, 2);
            // 
            // _formLogOutput
            // 
            resources.ApplyResources(this._formLogOutput, "_formLogOutput");
            this._formLogOutput.FilePath = "";
            this._formLogOutput.Name = "_formLogOutput";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.panel_ButtonsStatic);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel_Main.SetRowSpan(this.panel1, 4);
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Resize += new System.EventHandler(this.flowLayoutPanel2_Resize);
            // 
            // panel_ButtonsStatic
            // 
            resources.ApplyResources(this.panel_ButtonsStatic, "panel_ButtonsStatic");
            this.panel_ButtonsStatic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.panel_ButtonsStatic.Controls.Add(this.panel3);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_ResetSensor);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_ParameterKommandos);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_SpeichernSensor);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_LadenSensor);
            this.panel_ButtonsStatic.Controls.Add(this.panel2);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_SpeichernPc);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_LadenPc);
            this.panel_ButtonsStatic.Controls.Add(this.panel_Sep1);
            this.panel_ButtonsStatic.Controls.Add(this.omniButton_Verbinden);
            this.panel_ButtonsStatic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel_ButtonsStatic.Name = "panel_ButtonsStatic";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // omniButton_ResetSensor
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ResetSensor)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_ResetSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.omniButton_ResetSensor, "omniButton_ResetSensor");
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ResetSensor)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ResetSensor)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_ResetSensor.DefaultText = "zuruecksetzen";
            this.omniButton_ResetSensor.ForeColor = System.Drawing.Color.Black;
            this.omniButton_ResetSensor.HelpText = null;
            this.omniButton_ResetSensor.IsCancelButton = false;
            this.omniButton_ResetSensor.Name = "omniButton_ResetSensor";
            this.omniButton_ResetSensor.UseVisualStyleBackColor = false;
            this.omniButton_ResetSensor.Value = null;
            this.omniButton_ResetSensor.Click += new System.EventHandler(this.omniButton_Reset_Click);
            // 
            // omniButton_ParameterKommandos
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ParameterKommandos)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_ParameterKommandos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.omniButton_ParameterKommandos, "omniButton_ParameterKommandos");
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ParameterKommandos)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ParameterKommandos)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_ParameterKommandos.DefaultText = "parameter_kommandos";
            this.omniButton_ParameterKommandos.ForeColor = System.Drawing.Color.Black;
            this.omniButton_ParameterKommandos.HelpText = null;
            this.omniButton_ParameterKommandos.IsCancelButton = false;
            this.omniButton_ParameterKommandos.Name = "omniButton_ParameterKommandos";
            this.omniButton_ParameterKommandos.UseVisualStyleBackColor = false;
            this.omniButton_ParameterKommandos.Value = null;
            this.omniButton_ParameterKommandos.Click += new System.EventHandler(this.omniButton_ParameterKommandos_Click);
            // 
            // omniButton_SpeichernSensor
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_SpeichernSensor)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SpeichernSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.omniButton_SpeichernSensor, "omniButton_SpeichernSensor");
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_SpeichernSensor)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_SpeichernSensor)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_SpeichernSensor.DefaultText = "einstellungen_auf_sensor_speichern";
            this.omniButton_SpeichernSensor.ForeColor = System.Drawing.Color.Black;
            this.omniButton_SpeichernSensor.HelpText = null;
            this.omniButton_SpeichernSensor.IsCancelButton = false;
            this.omniButton_SpeichernSensor.Name = "omniButton_SpeichernSensor";
            this.omniButton_SpeichernSensor.UseVisualStyleBackColor = false;
            this.omniButton_SpeichernSensor.Value = null;
            this.omniButton_SpeichernSensor.Click += new System.EventHandler(this.omniButton_EinstellungenSpeichern_Click);
            // 
            // omniButton_LadenSensor
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_LadenSensor)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.omniButton_LadenSensor, "omniButton_LadenSensor");
            this.omniButton_LadenSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_LadenSensor)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_LadenSensor)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_LadenSensor.DefaultText = "einstellungen_von_sensor_laden";
            this.omniButton_LadenSensor.ForeColor = System.Drawing.Color.Black;
            this.omniButton_LadenSensor.HelpText = null;
            this.omniButton_LadenSensor.IsCancelButton = false;
            this.omniButton_LadenSensor.Name = "omniButton_LadenSensor";
            this.omniButton_LadenSensor.UseVisualStyleBackColor = false;
            this.omniButton_LadenSensor.Value = null;
            this.omniButton_LadenSensor.Click += new System.EventHandler(this.omniButton_EinstellungenLaden_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // omniButton_SpeichernPc
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_SpeichernPc)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.omniButton_SpeichernPc, "omniButton_SpeichernPc");
            this.omniButton_SpeichernPc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_SpeichernPc)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_SpeichernPc)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_SpeichernPc.DefaultText = "job_speichern";
            this.omniButton_SpeichernPc.ForeColor = System.Drawing.Color.Black;
            this.omniButton_SpeichernPc.HelpText = null;
            this.omniButton_SpeichernPc.IsCancelButton = false;
            this.omniButton_SpeichernPc.Name = "omniButton_SpeichernPc";
            this.omniButton_SpeichernPc.UseVisualStyleBackColor = false;
            this.omniButton_SpeichernPc.Value = null;
            this.omniButton_SpeichernPc.Click += new System.EventHandler(this.omniButton_Speichern_Click);
            // 
            // omniButton_LadenPc
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_LadenPc)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_LadenPc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.omniButton_LadenPc, "omniButton_LadenPc");
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_LadenPc)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_LadenPc)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_LadenPc.DefaultText = "job_oeffnen";
            this.omniButton_LadenPc.ForeColor = System.Drawing.Color.Black;
            this.omniButton_LadenPc.HelpText = null;
            this.omniButton_LadenPc.IsCancelButton = false;
            this.omniButton_LadenPc.Name = "omniButton_LadenPc";
            this.omniButton_LadenPc.UseVisualStyleBackColor = false;
            this.omniButton_LadenPc.Value = null;
            this.omniButton_LadenPc.Click += new System.EventHandler(this.omniButton_Laden_Click);
            // 
            // panel_Sep1
            // 
            resources.ApplyResources(this.panel_Sep1, "panel_Sep1");
            this.panel_Sep1.Name = "panel_Sep1";
            // 
            // omniButton_Verbinden
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_Verbinden)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.omniButton_Verbinden, "omniButton_Verbinden");
            this.omniButton_Verbinden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_Verbinden)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_Verbinden)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_Verbinden.DefaultText = "verbinden";
            this.omniButton_Verbinden.ForeColor = System.Drawing.Color.Black;
            this.omniButton_Verbinden.HelpText = null;
            this.omniButton_Verbinden.Image = global::LORVINOR.Products.VcConfig.Properties.Resources.verbinden;
            this.omniButton_Verbinden.IsCancelButton = false;
            this.omniButton_Verbinden.Name = "omniButton_Verbinden";
            this.omniButton_Verbinden.UseVisualStyleBackColor = false;
            this.omniButton_Verbinden.Value = null;
            this.omniButton_Verbinden.Click += new System.EventHandler(this.omniButton_Verbinden_Click);
            // 
            // splitContainer_Parameter
            // 
            resources.ApplyResources(this.splitContainer_Parameter, "splitContainer_Parameter");
            this.splitContainer_Parameter.Name = "splitContainer_Parameter";
            // 
            // splitContainer_Parameter.Panel1
            // 
            this.splitContainer_Parameter.Panel1.Controls.Add(this.panel_Results);
            // 
            // splitContainer_Parameter.Panel2
            // 
            this.splitContainer_Parameter.Panel2.Controls.Add(this.panel_Check);
            this.tableLayoutPanel_Main.SetRowSpan(this.splitContainer_Parameter, 4);
            // 
            // panel_Results
            // 
            resources.ApplyResources(this.panel_Results, "panel_Results");
            this.panel_Results.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Results.Controls.Add(this._omniTabControl_Results);
            this.panel_Results.Name = "panel_Results";
            // 
            // _omniTabControl_Results
            // 
            this._omniTabControl_Results.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this._omniTabControl_Results, "_omniTabControl_Results");
            this._omniTabControl_Results.ForeColor = System.Drawing.Color.Black;
            this._omniTabControl_Results.Name = "_omniTabControl_Results";
            this._omniTabControl_Results.SelectedIndex = 0;
            this._omniTabControl_Results.SelectedSubtabIndex = 0;
            this._omniTabControl_Results.ShowSubtabs = true;
            // 
            // panel_Check
            // 
            resources.ApplyResources(this.panel_Check, "panel_Check");
            this.panel_Check.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.panel_Check.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_Check.Controls.Add(this._omniTabControl_Checks);
            this.panel_Check.ForeColor = System.Drawing.SystemColors.Control;
            this.panel_Check.Name = "panel_Check";
            // 
            // _omniTabControl_Checks
            // 
            resources.ApplyResources(this._omniTabControl_Checks, "_omniTabControl_Checks");
            this._omniTabControl_Checks.ForeColor = System.Drawing.Color.Black;
            this._omniTabControl_Checks.Name = "_omniTabControl_Checks";
            this._omniTabControl_Checks.SelectedIndex = 0;
            this._omniTabControl_Checks.SelectedSubtabIndex = 0;
            this._omniTabControl_Checks.ShowSubtabs = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel_Main.SetColumnSpan(this.panel4, 3);
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.omniComboBox_ComPort, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_ComPort, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Headadresse, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Baudrate, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_OfflineModus, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_Port, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Ip, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Port, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniIpTextBox_Ip, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Verbinden, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniComboBox_Baudrate, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniComboBox_Headadresse, 11, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniButton_ComPortsAktualisieren, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // omniComboBox_ComPort
            // 
            resources.ApplyResources(this.omniComboBox_ComPort, "omniComboBox_ComPort");
            this.omniComboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_ComPort.DropDownWidth = 121;
            this.omniComboBox_ComPort.FormattingEnabled = true;
            this.omniComboBox_ComPort.Name = "omniComboBox_ComPort";
            // 
            // omniLabel_ComPort
            // 
            this.omniLabel_ComPort.AutoEllipsis = true;
            this.omniLabel_ComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_ComPort.DefaultText = "comport";
            resources.ApplyResources(this.omniLabel_ComPort, "omniLabel_ComPort");
            this.omniLabel_ComPort.ForeColor = System.Drawing.Color.Black;
            this.omniLabel_ComPort.Name = "omniLabel_ComPort";
            // 
            // omniLabel_Headadresse
            // 
            this.omniLabel_Headadresse.AutoEllipsis = true;
            this.omniLabel_Headadresse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_Headadresse.DefaultText = "headadresse";
            resources.ApplyResources(this.omniLabel_Headadresse, "omniLabel_Headadresse");
            this.omniLabel_Headadresse.ForeColor = System.Drawing.Color.Black;
            this.omniLabel_Headadresse.Name = "omniLabel_Headadresse";
            // 
            // omniLabel_Baudrate
            // 
            this.omniLabel_Baudrate.AutoEllipsis = true;
            this.omniLabel_Baudrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_Baudrate.DefaultText = "baudrate";
            resources.ApplyResources(this.omniLabel_Baudrate, "omniLabel_Baudrate");
            this.omniLabel_Baudrate.ForeColor = System.Drawing.Color.Black;
            this.omniLabel_Baudrate.Name = "omniLabel_Baudrate";
            // 
            // omniLabel_OfflineModus
            // 
            this.omniLabel_OfflineModus.AutoEllipsis = true;
            this.omniLabel_OfflineModus.DefaultText = "offline_modus";
            resources.ApplyResources(this.omniLabel_OfflineModus, "omniLabel_OfflineModus");
            this.omniLabel_OfflineModus.ForeColor = System.Drawing.Color.IndianRed;
            this.omniLabel_OfflineModus.Name = "omniLabel_OfflineModus";
            // 
            // textBox_Port
            // 
            resources.ApplyResources(this.textBox_Port, "textBox_Port");
            this.textBox_Port.Name = "textBox_Port";
            // 
            // omniLabel_Ip
            // 
            this.omniLabel_Ip.AutoEllipsis = true;
            this.omniLabel_Ip.DefaultText = "ip";
            resources.ApplyResources(this.omniLabel_Ip, "omniLabel_Ip");
            this.omniLabel_Ip.Name = "omniLabel_Ip";
            // 
            // omniLabel_Port
            // 
            this.omniLabel_Port.AutoEllipsis = true;
            this.omniLabel_Port.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniLabel_Port.DefaultText = "port";
            resources.ApplyResources(this.omniLabel_Port, "omniLabel_Port");
            this.omniLabel_Port.ForeColor = System.Drawing.Color.Black;
            this.omniLabel_Port.Name = "omniLabel_Port";
            // 
            // omniIpTextBox_Ip
            // 
            this.omniIpTextBox_Ip.AllowLastZero = true;
            resources.ApplyResources(this.omniIpTextBox_Ip, "omniIpTextBox_Ip");
            this.omniIpTextBox_Ip.Name = "omniIpTextBox_Ip";
            // 
            // omniLabel_Verbinden
            // 
            this.omniLabel_Verbinden.AutoEllipsis = true;
            resources.ApplyResources(this.omniLabel_Verbinden, "omniLabel_Verbinden");
            this.omniLabel_Verbinden.DefaultText = "verbinden";
            this.omniLabel_Verbinden.Name = "omniLabel_Verbinden";
            // 
            // omniComboBox_Baudrate
            // 
            resources.ApplyResources(this.omniComboBox_Baudrate, "omniComboBox_Baudrate");
            this.omniComboBox_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Baudrate.DropDownWidth = 121;
            this.omniComboBox_Baudrate.FormattingEnabled = true;
            this.omniComboBox_Baudrate.Name = "omniComboBox_Baudrate";
            // 
            // omniComboBox_Headadresse
            // 
            resources.ApplyResources(this.omniComboBox_Headadresse, "omniComboBox_Headadresse");
            this.omniComboBox_Headadresse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Headadresse.DropDownWidth = 121;
            this.omniComboBox_Headadresse.FormattingEnabled = true;
            this.omniComboBox_Headadresse.Name = "omniComboBox_Headadresse";
            // 
            // omniButton_ComPortsAktualisieren
            // 
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ComPortsAktualisieren)).AdjustImageLocation = new System.Drawing.Point(0, 0);
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ComPortsAktualisieren)).BtnShape = enumType.BtnShape.Rectangle;
            ((LORVINOR.Foundation.UI.ToolboxControls.XPStyleButton)(this.omniButton_ComPortsAktualisieren)).BtnStyle = enumType.XPStyle.Custom;
            this.omniButton_ComPortsAktualisieren.DefaultText = "aktualisieren";
            resources.ApplyResources(this.omniButton_ComPortsAktualisieren, "omniButton_ComPortsAktualisieren");
            this.omniButton_ComPortsAktualisieren.HelpText = null;
            this.omniButton_ComPortsAktualisieren.IsCancelButton = false;
            this.omniButton_ComPortsAktualisieren.Name = "omniButton_ComPortsAktualisieren";
            this.omniButton_ComPortsAktualisieren.UseVisualStyleBackColor = true;
            this.omniButton_ComPortsAktualisieren.Value = null;
            this.omniButton_ComPortsAktualisieren.Click += new System.EventHandler(this.omniButton_ComPortsAktualisieren_Click);
            // 
            // openFileDialog_Checks
            // 
            this.openFileDialog_Checks.DefaultExt = "pfc";
            resources.ApplyResources(this.openFileDialog_Checks, "openFileDialog_Checks");
            this.openFileDialog_Checks.InitialDirectory = ".\\data";
            this.openFileDialog_Checks.Tag = "Cancel";
            // 
            // saveFileDialog_Checks
            // 
            resources.ApplyResources(this.saveFileDialog_Checks, "saveFileDialog_Checks");
            this.saveFileDialog_Checks.InitialDirectory = ".\\data";
            this.saveFileDialog_Checks.SupportMultiDottedExtensions = true;
            this.saveFileDialog_Checks.Tag = "Cancel";
            // 
            // backgroundWorker_StatusBar
            // 
            this.backgroundWorker_StatusBar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_StatusBar_DoWork);
            // 
            // openFileDialog_Images
            // 
            resources.ApplyResources(this.openFileDialog_Images, "openFileDialog_Images");
            this.openFileDialog_Images.InitialDirectory = ".\\Images";
            this.openFileDialog_Images.SupportMultiDottedExtensions = true;
            // 
            // saveFileDialog_Images
            // 
            this.saveFileDialog_Images.InitialDirectory = ".\\Images";
            this.saveFileDialog_Images.SupportMultiDottedExtensions = true;
            // 
            // omniContextMenuStrip_Baudrate
            // 
            this.omniContextMenuStrip_Baudrate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_9600,
            this.toolStripMenuItem_19200,
            this.toolStripMenuItem_38400,
            this.toolStripMenuItem_57600,
            this.toolStripMenuItem_115200});
            this.omniContextMenuStrip_Baudrate.Name = "omniContextMenuStrip_Baudrate";
            resources.ApplyResources(this.omniContextMenuStrip_Baudrate, "omniContextMenuStrip_Baudrate");
            // 
            // toolStripMenuItem_9600
            // 
            this.toolStripMenuItem_9600.Name = "toolStripMenuItem_9600";
            resources.ApplyResources(this.toolStripMenuItem_9600, "toolStripMenuItem_9600");
            this.toolStripMenuItem_9600.Tag = "9600";
            // 
            // toolStripMenuItem_19200
            // 
            this.toolStripMenuItem_19200.Name = "toolStripMenuItem_19200";
            resources.ApplyResources(this.toolStripMenuItem_19200, "toolStripMenuItem_19200");
            this.toolStripMenuItem_19200.Tag = "19200";
            // 
            // toolStripMenuItem_38400
            // 
            this.toolStripMenuItem_38400.Name = "toolStripMenuItem_38400";
            resources.ApplyResources(this.toolStripMenuItem_38400, "toolStripMenuItem_38400");
            this.toolStripMenuItem_38400.Tag = "38400";
            // 
            // toolStripMenuItem_57600
            // 
            this.toolStripMenuItem_57600.Name = "toolStripMenuItem_57600";
            resources.ApplyResources(this.toolStripMenuItem_57600, "toolStripMenuItem_57600");
            this.toolStripMenuItem_57600.Tag = "57600";
            // 
            // toolStripMenuItem_115200
            // 
            this.toolStripMenuItem_115200.Name = "toolStripMenuItem_115200";
            resources.ApplyResources(this.toolStripMenuItem_115200, "toolStripMenuItem_115200");
            this.toolStripMenuItem_115200.Tag = "115200";
            // 
            // omniToolStripMenuItem_Sprache
            // 
            this.omniToolStripMenuItem_Sprache.DefaultText = "sprache";
            this.omniToolStripMenuItem_Sprache.Name = "omniToolStripMenuItem_Sprache";
            resources.ApplyResources(this.omniToolStripMenuItem_Sprache, "omniToolStripMenuItem_Sprache");
            // one entry per language of the texts (languageStrings: English neutral, German)
            foreach (string culture in new string[] { "de", "en" })
            {
                OmniToolStripMenuItem languageMenuItem = new OmniToolStripMenuItem();
                languageMenuItem.Tag = culture;
                languageMenuItem.DefaultText = new System.Globalization.CultureInfo(culture).DisplayName;
                languageMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
                this.omniToolStripMenuItem_Sprache.DropDownItems.Add(languageMenuItem);
            }
            // 
            // omniContextMenuStrip_Bild
            // 
            this.omniContextMenuStrip_Bild.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniContextMenuStripItem_BildLaden,
            this.omniContextMenuStripItem_BilderordnerOeffnen,
            this.omniContextMenuStripItem_BildInZwischenablage,
            this.omniContextMenuStripItem_BildSpeichern});
            this.omniContextMenuStrip_Bild.Name = "omniContextMenuStrip_Bild";
            resources.ApplyResources(this.omniContextMenuStrip_Bild, "omniContextMenuStrip_Bild");
            // 
            // omniContextMenuStripItem_BildLaden
            // 
            this.omniContextMenuStripItem_BildLaden.DefaultText = "bild_laden";
            resources.ApplyResources(this.omniContextMenuStripItem_BildLaden, "omniContextMenuStripItem_BildLaden");
            this.omniContextMenuStripItem_BildLaden.Name = "omniContextMenuStripItem_BildLaden";
            // 
            // omniContextMenuStripItem_BilderordnerOeffnen
            // 
            this.omniContextMenuStripItem_BilderordnerOeffnen.DefaultText = "bilderordner_oeffnen";
            this.omniContextMenuStripItem_BilderordnerOeffnen.Name = "omniContextMenuStripItem_BilderordnerOeffnen";
            resources.ApplyResources(this.omniContextMenuStripItem_BilderordnerOeffnen, "omniContextMenuStripItem_BilderordnerOeffnen");
            // 
            // omniContextMenuStripItem_BildInZwischenablage
            // 
            this.omniContextMenuStripItem_BildInZwischenablage.DefaultText = "bild_in_zwischenablage_kopieren";
            resources.ApplyResources(this.omniContextMenuStripItem_BildInZwischenablage, "omniContextMenuStripItem_BildInZwischenablage");
            this.omniContextMenuStripItem_BildInZwischenablage.Name = "omniContextMenuStripItem_BildInZwischenablage";
            // 
            // omniContextMenuStripItem_BildSpeichern
            // 
            this.omniContextMenuStripItem_BildSpeichern.DefaultText = "bild_speichern";
            resources.ApplyResources(this.omniContextMenuStripItem_BildSpeichern, "omniContextMenuStripItem_BildSpeichern");
            this.omniContextMenuStripItem_BildSpeichern.Name = "omniContextMenuStripItem_BildSpeichern";
            // 
            // omniContextMenuStrip_ParameterKommandos
            // 
            this.omniContextMenuStrip_ParameterKommandos.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern,
            this.omniToolStripMenuItem_AktuellenParametersatzLaden,
            this.omniToolStripMenuItem_KundenParametersatzLaden,
            this.omniToolStripMenuItem_PfParametersatzLaden,
            this.omniToolStripMenuItem_BenutzereinstellungenSpeichern,
            this.omniToolStripMenuItem_KundenParametersatzSpeichern,
            this.omniToolStripMenuItem_PfParametersatzSpeichern,
            this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen,
            this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen,
            this.omniToolStripMenuItem_PfParametersatzZuruecksetzen});
            this.omniContextMenuStrip_ParameterKommandos.Name = "omniContextMenuStrip_ParameterKommandos";
            resources.ApplyResources(this.omniContextMenuStrip_ParameterKommandos, "omniContextMenuStrip_ParameterKommandos");
            // 
            // omniToolStripMenuItem_AlleParameterSaetzeSpeichern
            // 
            this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern.DefaultText = "alle_parametersaetze_speichern";
            this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern.Name = "omniToolStripMenuItem_AlleParameterSaetzeSpeichern";
            resources.ApplyResources(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern, "omniToolStripMenuItem_AlleParameterSaetzeSpeichern");
            this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern.Tag = "255";
            this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_AktuellenParametersatzLaden
            // 
            this.omniToolStripMenuItem_AktuellenParametersatzLaden.DefaultText = "aktuellen_parametersatz_laden";
            this.omniToolStripMenuItem_AktuellenParametersatzLaden.Name = "omniToolStripMenuItem_AktuellenParametersatzLaden";
            resources.ApplyResources(this.omniToolStripMenuItem_AktuellenParametersatzLaden, "omniToolStripMenuItem_AktuellenParametersatzLaden");
            this.omniToolStripMenuItem_AktuellenParametersatzLaden.Tag = "0";
            this.omniToolStripMenuItem_AktuellenParametersatzLaden.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_KundenParametersatzLaden
            // 
            this.omniToolStripMenuItem_KundenParametersatzLaden.DefaultText = "kunden_parametersatz_laden";
            this.omniToolStripMenuItem_KundenParametersatzLaden.Name = "omniToolStripMenuItem_KundenParametersatzLaden";
            resources.ApplyResources(this.omniToolStripMenuItem_KundenParametersatzLaden, "omniToolStripMenuItem_KundenParametersatzLaden");
            this.omniToolStripMenuItem_KundenParametersatzLaden.Tag = "1";
            this.omniToolStripMenuItem_KundenParametersatzLaden.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_PfParametersatzLaden
            // 
            this.omniToolStripMenuItem_PfParametersatzLaden.DefaultText = "pf_parametersatz_laden";
            this.omniToolStripMenuItem_PfParametersatzLaden.Name = "omniToolStripMenuItem_PfParametersatzLaden";
            resources.ApplyResources(this.omniToolStripMenuItem_PfParametersatzLaden, "omniToolStripMenuItem_PfParametersatzLaden");
            this.omniToolStripMenuItem_PfParametersatzLaden.Tag = "2";
            this.omniToolStripMenuItem_PfParametersatzLaden.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_BenutzereinstellungenSpeichern
            // 
            this.omniToolStripMenuItem_BenutzereinstellungenSpeichern.DefaultText = "benutzereinstellungen_speichern";
            this.omniToolStripMenuItem_BenutzereinstellungenSpeichern.Name = "omniToolStripMenuItem_BenutzereinstellungenSpeichern";
            resources.ApplyResources(this.omniToolStripMenuItem_BenutzereinstellungenSpeichern, "omniToolStripMenuItem_BenutzereinstellungenSpeichern");
            this.omniToolStripMenuItem_BenutzereinstellungenSpeichern.Tag = "16";
            this.omniToolStripMenuItem_BenutzereinstellungenSpeichern.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_KundenParametersatzSpeichern
            // 
            this.omniToolStripMenuItem_KundenParametersatzSpeichern.DefaultText = "kunden_parametersatz_speichern";
            this.omniToolStripMenuItem_KundenParametersatzSpeichern.Name = "omniToolStripMenuItem_KundenParametersatzSpeichern";
            resources.ApplyResources(this.omniToolStripMenuItem_KundenParametersatzSpeichern, "omniToolStripMenuItem_KundenParametersatzSpeichern");
            this.omniToolStripMenuItem_KundenParametersatzSpeichern.Tag = "17";
            this.omniToolStripMenuItem_KundenParametersatzSpeichern.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_PfParametersatzSpeichern
            // 
            this.omniToolStripMenuItem_PfParametersatzSpeichern.DefaultText = "pf_parametersatz_speichern";
            this.omniToolStripMenuItem_PfParametersatzSpeichern.Name = "omniToolStripMenuItem_PfParametersatzSpeichern";
            resources.ApplyResources(this.omniToolStripMenuItem_PfParametersatzSpeichern, "omniToolStripMenuItem_PfParametersatzSpeichern");
            this.omniToolStripMenuItem_PfParametersatzSpeichern.Tag = "18";
            this.omniToolStripMenuItem_PfParametersatzSpeichern.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen
            // 
            this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen.DefaultText = "benutzereinstellungen_zuruecksetzen";
            this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen.Name = "omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen";
            resources.ApplyResources(this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen, "omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen");
            this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen.Tag = "32";
            this.omniToolStripMenuItem_BenutzereinstellungenZuruecksetzen.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_KundenParametersatzZuruecksetzen
            // 
            this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen.DefaultText = "kunden_parametersatz_zuruecksetzen";
            this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen.Name = "omniToolStripMenuItem_KundenParametersatzZuruecksetzen";
            resources.ApplyResources(this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen, "omniToolStripMenuItem_KundenParametersatzZuruecksetzen");
            this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen.Tag = "33";
            this.omniToolStripMenuItem_KundenParametersatzZuruecksetzen.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // omniToolStripMenuItem_PfParametersatzZuruecksetzen
            // 
            this.omniToolStripMenuItem_PfParametersatzZuruecksetzen.DefaultText = "pf_parametersatz_zuruecksetzen";
            this.omniToolStripMenuItem_PfParametersatzZuruecksetzen.Name = "omniToolStripMenuItem_PfParametersatzZuruecksetzen";
            resources.ApplyResources(this.omniToolStripMenuItem_PfParametersatzZuruecksetzen, "omniToolStripMenuItem_PfParametersatzZuruecksetzen");
            this.omniToolStripMenuItem_PfParametersatzZuruecksetzen.Tag = "34";
            this.omniToolStripMenuItem_PfParametersatzZuruecksetzen.Click += new System.EventHandler(this.omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Tag = "0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.tableLayoutPanel_Main.PerformLayout();
            this.panel_Sensordaten.ResumeLayout(false);
            this.omniGroupBox_Sensordaten.ResumeLayout(false);
            this.omniGroupBox_Sensordaten.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.omniMenuStrip_Main.ResumeLayout(false);
            this.omniMenuStrip_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).EndInit();
            this.panel_Statistik.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_ButtonsStatic.ResumeLayout(false);
            this.panel_ButtonsStatic.PerformLayout();
            this.splitContainer_Parameter.Panel1.ResumeLayout(false);
            this.splitContainer_Parameter.Panel2.ResumeLayout(false);
            this.splitContainer_Parameter.ResumeLayout(false);
            this.panel_Results.ResumeLayout(false);
            this.panel_Check.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.omniContextMenuStrip_Baudrate.ResumeLayout(false);
            this.omniContextMenuStrip_Bild.ResumeLayout(false);
            this.omniContextMenuStrip_ParameterKommandos.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
