/*
 * Serial-connection page of the wizard: the user picks a COM port and bus settings, which are kept
 * in bound controls. The constructor builds the controls, reports the page size to the wizard and
 * registers the controls through createOmniControlHashTable. The refresh handler fills the port
 * list from SerialPort.GetPortNames when the page is activated and when Refresh is clicked. Each
 * selection is copied into the hidden controlComport and written through UpdateValue. The Test
 * button raises the wizard button event and, after a short pause, writes controlTrigger.
 */
namespace LORVINOR.Products.Wizard {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO.Ports;
	using System.Windows.Forms;

	using LORVINOR.Foundation.Common;
	using LORVINOR.Foundation.Controls.Xml;
	using LORVINOR.Foundation.Protocol.Xml;
	using LORVINOR.Foundation.UI;
	using LORVINOR.Foundation.UI.Displays;
	using LORVINOR.Foundation.UI.Forms;
	using LORVINOR.Foundation.UI.ToolboxControls;

	public class WPCommunication : WPBaseXML {
		private OmniButton omniButtonTestConnection;
		private LedBulb ledConnected;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox1;
		private LORVINOR.Foundation.Controls.Xml.ControlCombobox controlComboboxRS485HeadAdress;
		private LORVINOR.Foundation.Controls.Xml.ControlCombobox controlComboboxBusTermination;
		private LORVINOR.Foundation.Controls.Xml.ControlCombobox controlComboboxBaudRate;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox3;
		private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
		private ControlFunctionCall controlTrigger;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniPanel.OmniPanel omniPanel1;
		private ControlTextboxWizard controlComport;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox omniComboBoxComPorts;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel1;
		private System.Windows.Forms.Panel panelInvisible;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel2;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonRefresh;

		public WPCommunication(WizardFormBase parent) : base(parent, WizardPageType.DiscoverConnection) {
			this.InitializeComponent();

			this.Size = base.Size;
			// Reports the page size to the wizard before the controls are registered.
			base.ParentWizardForm.DiscoverPagePanelSize(base.Size);

			// Runs after InitializeComponent, so the controls in the hidden panel exist when the
			// table is built.
			createOmniControlHashTable(this.Controls);
		}
		/// <summary>
		/// Override to update different controls on loading the tab...
		/// ...and back again!
		/// </summary>
		public override void updateControls(IConfiguration settingConfiguration){
			base.updateControls(settingConfiguration);
		}
		private void omniButtonTestConnection_Click(object sender, System.EventArgs e) {
			this.ledConnected.On= false;
			// The LED is cleared first so it shows only the result of this test; the cast assumes
			// the sender is a Button.
			this.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(this.PageIndex, ((System.Windows.Forms.Button) sender)));

			System.Threading.Thread.Sleep(100);    // wait until user programmer io-connection is ready...
			// Runs after the wizard event has been raised and the pause has passed. Because this
			// is a click handler on the UI thread, the sleep also blocks the page for 100 ms.
			this.controlTrigger.UpdateValue();
		}

		private void omniComboBoxComPorts_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Copies the selected port name into the hidden bound textbox, which is the only place
			// the value is kept.
			this.controlComport.Value = this.omniComboBoxComPorts.Text;
			this.controlComport.UpdateValue();	// if you do not save at this time value is wrong!
		}

		private void WPCommunication_WizardPageActivated(object sender, LORVINOR.Foundation.UI.ToolboxControls.WizardPageActivateArgs e) {
			// Refreshes the port list each time the page is shown, so ports added or removed since
			// the last visit appear.
			this.omniButtonRefresh_Click(sender, e);
		}

		private void omniButtonRefresh_Click(object sender, System.EventArgs e) {
			// Clearing resets the selection, so the stored port is read from controlComport before
			// the selection event can overwrite it.
			var storedPort = this.controlComport.Value;
			omniComboBoxComPorts.Items.Clear();
			// Clearing the list can raise SelectedIndexChanged, which copies the now empty Text
			// into controlComport. Writing the saved value back undoes that.
			this.controlComport.Value = storedPort;
			omniComboBoxComPorts.Items.AddRange(SerialPort.GetPortNames());
			// Example: with ports {COM1, COM3} and COM3 stored, COM3 is selected. With COM5
			// stored, the else branch picks index 1, which is COM3.
			if (omniComboBoxComPorts.Items.Count > 0) {
				if (omniComboBoxComPorts.Items.Contains(this.controlComport.Value)) {
					// When the index changes, this raises SelectedIndexChanged, which writes the
					// port into controlComport and saves it.
					omniComboBoxComPorts.SelectedItem = this.controlComport.Value;
				} else {
					// A stored port that is no longer present falls back to the last entry of the
					// list GetPortNames returned. With an empty list nothing is selected and the
					// stored value stays unchanged.
					omniComboBoxComPorts.SelectedIndex = omniComboBoxComPorts.Items.Count - 1;  // pre-selecting highest number comport available!
				}
			}

			try{
				// Runs on every refresh, including page activation, so the bound values are
				// written even when the selection did not change or no port exists; any exception
				// from these writes is swallowed so that opening the page cannot fail.
				this.controlComport.UpdateValue();
				this.controlComboboxBaudRate.UpdateValue();
				// The bus-termination combo is not written in this block.
				this.controlComboboxRS485HeadAdress.UpdateValue();
			}catch(Exception){
			}
		}

		/// <summary>
		/// The hidden panel holds controlComport and controlTrigger, and the Test button and LED
		/// start invisible. The handlers for port selection, refresh, test and page activation are
		/// attached here.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WPCommunication));
			this.panelInvisible = new System.Windows.Forms.Panel();
			this.controlComport = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
			this.controlTrigger = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.controlComboboxBaudRate = new LORVINOR.Foundation.Controls.Xml.ControlCombobox();
			this.controlComboboxBusTermination = new LORVINOR.Foundation.Controls.Xml.ControlCombobox();
			this.controlComboboxRS485HeadAdress = new LORVINOR.Foundation.Controls.Xml.ControlCombobox();
			this.omniLabel2 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
			this.omniComboBoxComPorts = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
			this.omniPanel1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniPanel.OmniPanel();
			this.omniLabel1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
			this.omniGroupBox3 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
			this.omniButtonRefresh = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
			this.omniButtonTestConnection = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
			this.ledConnected = new LORVINOR.Foundation.UI.ToolboxControls.LedBulb();
			this.lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
			this.panelInvisible.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.omniGroupBox1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.omniPanel1.SuspendLayout();
			this.omniGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelInvisible
			// 
			this.panelInvisible.Controls.Add(this.controlComport);
			this.panelInvisible.Controls.Add(this.controlTrigger);
			this.panelInvisible.Location = new System.Drawing.Point(7, 615);
			this.panelInvisible.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelInvisible.Name = "panelInvisible";
			this.panelInvisible.Size = new System.Drawing.Size(1268, 68);
			this.panelInvisible.TabIndex = 20;
			this.panelInvisible.Visible = false;
			// 
			// controlComport
			// 
			this.controlComport.Hit = true;
			this.controlComport.Location = new System.Drawing.Point(233, 20);
			this.controlComport.Margin = new System.Windows.Forms.Padding(0);
			this.controlComport.MaxLength = -1;
			this.controlComport.MinimumSize = new System.Drawing.Size(267, 36);
			this.controlComport.Model = null;
			this.controlComport.Name = "controlComport";
			this.controlComport.Size = new System.Drawing.Size(267, 36);
			this.controlComport.TabIndex = 19;
			this.controlComport.Tag = "comPort";
			this.controlComport.Unit = "unit";
			this.controlComport.Value = "";
			this.controlComport.ValueBackColor = System.Drawing.SystemColors.Window;
			// 
			// controlTrigger
			// 
			this.controlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.controlTrigger.Hit = true;
			this.controlTrigger.Location = new System.Drawing.Point(32, 20);
			this.controlTrigger.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.controlTrigger.MinimumSize = new System.Drawing.Size(94, 32);
			this.controlTrigger.Model = null;
			this.controlTrigger.Name = "controlTrigger";
			this.controlTrigger.Size = new System.Drawing.Size(94, 37);
			this.controlTrigger.TabIndex = 18;
			this.controlTrigger.Tag = "0x640001";
			this.controlTrigger.Value = null;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.omniGroupBox3, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblMain, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.07246F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.74327F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.18427F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1256, 590);
			this.tableLayoutPanel1.TabIndex = 17;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = global::LORVINOR.Products.Wizard.Properties.Resources.SmartRunnerBack;
			this.pictureBox1.Location = new System.Drawing.Point(442, 4);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(811, 246);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// omniGroupBox1
			// 
			this.omniGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.omniGroupBox1.AutoHide = false;
			this.omniGroupBox1.BackColor = System.Drawing.Color.White;
			this.omniGroupBox1.BorderColor = System.Drawing.Color.LightGray;
			this.omniGroupBox1.BorderVisible = true;
			this.omniGroupBox1.CaptionHeight = 20;
			this.omniGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.omniGroupBox1.CaptionTextColor = System.Drawing.Color.White;
			this.omniGroupBox1.Collapsed = false;
			this.omniGroupBox1.Controls.Add(this.tableLayoutPanel2);
			this.omniGroupBox1.Controls.Add(this.omniPanel1);
			this.omniGroupBox1.DefaultText = "kommunikation";
			this.omniGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
			this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
			this.omniGroupBox1.isCollapsable = false;
			this.omniGroupBox1.Location = new System.Drawing.Point(442, 258);
			this.omniGroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.omniGroupBox1.Name = "omniGroupBox1";
			this.tableLayoutPanel1.SetRowSpan(this.omniGroupBox1, 2);
			this.omniGroupBox1.Size = new System.Drawing.Size(811, 248);
			this.omniGroupBox1.SmoothCollapse = false;
			this.omniGroupBox1.SmoothCollapseSpeed = 5;
			this.omniGroupBox1.TabIndex = 0;
			this.omniGroupBox1.Text = "Kommunikation";
			this.omniGroupBox1.TimeToAutoHide = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.86552F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.378973F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.75795F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.24205F));
			this.tableLayoutPanel2.Controls.Add(this.controlComboboxBaudRate, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.controlComboboxBusTermination, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.controlComboboxRS485HeadAdress, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.omniLabel2, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.omniComboBoxComPorts, 3, 1);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(805, 225);
			this.tableLayoutPanel2.TabIndex = 19;
			// 
			// controlComboboxBaudRate
			// 
			this.controlComboboxBaudRate.AutoSize = true;
			this.controlComboboxBaudRate.Font = new System.Drawing.Font("Arial", 10.2F);
			this.controlComboboxBaudRate.Hit = true;
			this.controlComboboxBaudRate.Location = new System.Drawing.Point(0, 0);
			this.controlComboboxBaudRate.Margin = new System.Windows.Forms.Padding(0);
			this.controlComboboxBaudRate.MinimumSize = new System.Drawing.Size(200, 30);
			this.controlComboboxBaudRate.Model = null;
			this.controlComboboxBaudRate.Multiline = false;
			this.controlComboboxBaudRate.Name = "controlComboboxBaudRate";
			this.controlComboboxBaudRate.Size = new System.Drawing.Size(360, 52);
			this.controlComboboxBaudRate.TabIndex = 14;
			this.controlComboboxBaudRate.Tag = "0x230001";
			// 
			// controlComboboxBusTermination
			// 
			this.controlComboboxBusTermination.AutoSize = true;
			this.controlComboboxBusTermination.Font = new System.Drawing.Font("Arial", 10.2F);
			this.controlComboboxBusTermination.Hit = true;
			this.controlComboboxBusTermination.Location = new System.Drawing.Point(0, 112);
			this.controlComboboxBusTermination.Margin = new System.Windows.Forms.Padding(0);
			this.controlComboboxBusTermination.MinimumSize = new System.Drawing.Size(200, 30);
			this.controlComboboxBusTermination.Model = null;
			this.controlComboboxBusTermination.Multiline = false;
			this.controlComboboxBusTermination.Name = "controlComboboxBusTermination";
			this.controlComboboxBusTermination.Size = new System.Drawing.Size(360, 52);
			this.controlComboboxBusTermination.TabIndex = 15;
			this.controlComboboxBusTermination.Tag = "0x250001";
			// 
			// controlComboboxRS485HeadAdress
			// 
			this.controlComboboxRS485HeadAdress.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.controlComboboxRS485HeadAdress, 2);
			this.controlComboboxRS485HeadAdress.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.controlComboboxRS485HeadAdress.Hit = true;
			this.controlComboboxRS485HeadAdress.Location = new System.Drawing.Point(403, 0);
			this.controlComboboxRS485HeadAdress.Margin = new System.Windows.Forms.Padding(0);
			this.controlComboboxRS485HeadAdress.MinimumSize = new System.Drawing.Size(200, 30);
			this.controlComboboxRS485HeadAdress.Model = null;
			this.controlComboboxRS485HeadAdress.Multiline = false;
			this.controlComboboxRS485HeadAdress.Name = "controlComboboxRS485HeadAdress";
			this.controlComboboxRS485HeadAdress.Size = new System.Drawing.Size(402, 52);
			this.controlComboboxRS485HeadAdress.TabIndex = 16;
			this.controlComboboxRS485HeadAdress.Tag = "0x200001";
			// 
			// omniLabel2
			// 
			this.omniLabel2.AutoEllipsis = true;
			this.omniLabel2.AutoSize = true;
			this.omniLabel2.DefaultText = null;
			this.omniLabel2.Font = new System.Drawing.Font("Arial", 10.2F);
			this.omniLabel2.Location = new System.Drawing.Point(406, 112);
			this.omniLabel2.Name = "omniLabel2";
			this.omniLabel2.Size = new System.Drawing.Size(76, 19);
			this.omniLabel2.TabIndex = 18;
			this.omniLabel2.Text = "Com port";
			// 
			// omniComboBoxComPorts
			// 
			this.omniComboBoxComPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.omniComboBoxComPorts.DropDownWidth = 121;
			this.omniComboBoxComPorts.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.omniComboBoxComPorts.FormattingEnabled = true;
			this.omniComboBoxComPorts.Location = new System.Drawing.Point(492, 116);
			this.omniComboBoxComPorts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.omniComboBoxComPorts.Name = "omniComboBoxComPorts";
			this.omniComboBoxComPorts.Size = new System.Drawing.Size(212, 27);
			this.omniComboBoxComPorts.TabIndex = 17;
			this.omniComboBoxComPorts.SelectedIndexChanged += new System.EventHandler(this.omniComboBoxComPorts_SelectedIndexChanged);
			// 
			// omniPanel1
			// 
			this.omniPanel1.Controls.Add(this.omniLabel1);
			this.omniPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.omniPanel1.Location = new System.Drawing.Point(0, 0);
			this.omniPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.omniPanel1.Name = "omniPanel1";
			this.omniPanel1.Size = new System.Drawing.Size(811, 248);
			this.omniPanel1.TabIndex = 18;
			// 
			// omniLabel1
			// 
			this.omniLabel1.AutoEllipsis = true;
			this.omniLabel1.AutoSize = true;
			this.omniLabel1.DefaultText = null;
			this.omniLabel1.Location = new System.Drawing.Point(5, 0);
			this.omniLabel1.Name = "omniLabel1";
			this.omniLabel1.Size = new System.Drawing.Size(61, 18);
			this.omniLabel1.TabIndex = 19;
			this.omniLabel1.Text = "Comport";
			// 
			// omniGroupBox3
			// 
			this.omniGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.omniGroupBox3.AutoHide = false;
            this.omniGroupBox3.BackColor = System.Drawing.Color.White;
			this.omniGroupBox3.BorderColor = System.Drawing.Color.Silver;
			this.omniGroupBox3.BorderVisible = true;
			this.omniGroupBox3.CaptionHeight = 20;
			this.omniGroupBox3.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.omniGroupBox3.CaptionTextColor = System.Drawing.Color.White;
			this.omniGroupBox3.Collapsed = false;
			this.omniGroupBox3.Controls.Add(this.omniButtonRefresh);
			this.omniGroupBox3.Controls.Add(this.omniButtonTestConnection);
			this.omniGroupBox3.Controls.Add(this.ledConnected);
			this.omniGroupBox3.DefaultText = "";
			this.omniGroupBox3.ForeColor = System.Drawing.Color.Black;
			this.omniGroupBox3.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
			this.omniGroupBox3.isCollapsable = false;
			this.omniGroupBox3.Location = new System.Drawing.Point(442, 514);
			this.omniGroupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.omniGroupBox3.Name = "omniGroupBox3";
			this.omniGroupBox3.Size = new System.Drawing.Size(811, 72);
			this.omniGroupBox3.SmoothCollapse = false;
			this.omniGroupBox3.SmoothCollapseSpeed = 5;
			this.omniGroupBox3.TabIndex = 4;
			this.omniGroupBox3.TimeToAutoHide = 0;
			// 
			// omniButtonRefresh
			// 
            this.omniButtonRefresh.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.omniButtonRefresh.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Normal;
			this.omniButtonRefresh.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
			this.omniButtonRefresh.DefaultText = "aktualisieren";
			this.omniButtonRefresh.HelpText = null;
			this.omniButtonRefresh.IsCancelButton = false;
			this.omniButtonRefresh.Location = new System.Drawing.Point(31, 26);
			this.omniButtonRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.omniButtonRefresh.Name = "omniButtonRefresh";
			this.omniButtonRefresh.Size = new System.Drawing.Size(109, 34);
			this.omniButtonRefresh.TabIndex = 17;
			this.omniButtonRefresh.Text = "Aktualisieren";
			this.omniButtonRefresh.UseVisualStyleBackColor = true;
			this.omniButtonRefresh.Value = null;
			this.omniButtonRefresh.Click += new System.EventHandler(this.omniButtonRefresh_Click);
			// 
			// omniButtonTestConnection
			// 
            this.omniButtonTestConnection.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.omniButtonTestConnection.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.omniButtonTestConnection.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Normal;
			this.omniButtonTestConnection.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
			this.omniButtonTestConnection.DefaultText = null;
			this.omniButtonTestConnection.HelpText = null;
			this.omniButtonTestConnection.IsCancelButton = false;
			this.omniButtonTestConnection.Location = new System.Drawing.Point(165, 28);
			this.omniButtonTestConnection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.omniButtonTestConnection.Name = "omniButtonTestConnection";
			this.omniButtonTestConnection.Size = new System.Drawing.Size(75, 34);
			this.omniButtonTestConnection.TabIndex = 15;
			this.omniButtonTestConnection.Text = "Test";
			this.omniButtonTestConnection.UseVisualStyleBackColor = true;
			this.omniButtonTestConnection.Value = null;
			this.omniButtonTestConnection.Visible = false;
			this.omniButtonTestConnection.Click += new System.EventHandler(this.omniButtonTestConnection_Click);
			// 
			// ledConnected
			// 
			this.ledConnected.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.ledConnected.Color = System.Drawing.Color.Teal;
			this.ledConnected.ForeColor = System.Drawing.Color.DarkRed;
			this.ledConnected.Location = new System.Drawing.Point(293, 28);
			this.ledConnected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ledConnected.Name = "ledConnected";
			this.ledConnected.On = false;
			this.ledConnected.Size = new System.Drawing.Size(48, 34);
			this.ledConnected.TabIndex = 16;
			this.ledConnected.Text = "Connected";
			this.ledConnected.Visible = false;
			// 
			// lblMain
			// 
			this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMain.BackColor = System.Drawing.SystemColors.Window;
			this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMain.FilePath = resources.GetString("lblMain.FilePath");
			this.lblMain.Font = new System.Drawing.Font("Arial", 12F);
			this.lblMain.Location = new System.Drawing.Point(3, 4);
			this.lblMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblMain.Name = "lblMain";
			this.lblMain.ReadOnly = true;
			this.tableLayoutPanel1.SetRowSpan(this.lblMain, 4);
			this.lblMain.Size = new System.Drawing.Size(408, 582);
			this.lblMain.TabIndex = 3;
			// 
			// WPCommunication
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelInvisible);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "WPCommunication";
			this.Size = new System.Drawing.Size(1280, 679);
			this.WizardPageActivated += new LORVINOR.Foundation.UI.ToolboxControls.WizardPageActivateHandler(this.WPCommunication_WizardPageActivated);
			this.panelInvisible.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.omniGroupBox1.ResumeLayout(false);
			this.omniGroupBox1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.omniPanel1.ResumeLayout(false);
			this.omniPanel1.PerformLayout();
			this.omniGroupBox3.ResumeLayout(false);
			this.omniGroupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
