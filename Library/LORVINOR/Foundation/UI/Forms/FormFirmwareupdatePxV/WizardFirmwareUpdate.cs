using System;
using System.Drawing;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
    /// <summary>
    /// The PCV/PGV/PXV firmware-update wizard: save the parameters (WP0), update the firmware
    /// (WP1SendFile, or WP1ExternalUpdate for navigation firmware, which an external tool
    /// writes), load the saved parameters (WP2), load the firmware's parameters (WP3), save them
    /// in the sensor (WP4), restart and save a control job (WP5), finished (WP6). The pages' button
    /// clicks go to the owner through WizardButtonClickedEvent with the page's index; the owner
    /// does the device work and answers with SetFilename, NextEnabled and setLedColor.
    /// </summary>
    public class WizardFirmwareUpdate : WizardFormBase
    {
        private readonly WizardPage[] _pages;
        private readonly LedBulb[] _leds;
        private readonly WP0SaveData _wp0SaveData;
        private readonly WP1SendFile _wp1SendFile;
        private readonly WP2LoadParameters _wp2LoadParameters;
        private readonly WP3LoadDefault _wp3LoadDefault;
        private readonly WP5RestartAndSave _wp5RestartAndSave;

        /// <summary>
        /// The wizard on its first page
        /// </summary>
        /// <param name="naviFw">true: navigation firmware, updated by an external tool (WP1ExternalUpdate); false: the firmware file is sent by this program (WP1SendFile)</param>
        public WizardFirmwareUpdate(bool naviFw)
        {
            Title = Language.getTranslation("firmware_update");
            BackColor = DefaultColors.pfLightGray;

            _wp0SaveData = new WP0SaveData(this);
            WizardPage wp1;
            if (naviFw)
                wp1 = new WP1ExternalUpdate(this);
            else
                wp1 = _wp1SendFile = new WP1SendFile(this);
            _wp2LoadParameters = new WP2LoadParameters(this);
            _wp3LoadDefault = new WP3LoadDefault(this);
            WP4SaveParameters wp4 = new WP4SaveParameters(this);
            _wp5RestartAndSave = new WP5RestartAndSave(this);
            WP6Finished wp6 = new WP6Finished(this);
            _pages = new WizardPage[] { _wp0SaveData, wp1, _wp2LoadParameters, _wp3LoadDefault, wp4, _wp5RestartAndSave, wp6 };

            _leds = new LedBulb[] { ledBulb_Step0, ledBulb_Step1, ledBulb_Step2, ledBulb_Step3, ledBulb_Step4, ledBulb_Step5, ledBulb_Step6 };
            Label[] lines = new Label[] { label1, label2, label3, label4, label5, label6 };
            for (int i = 0; i < _pages.Length; i++)
            {
                _pages[i].PageIndex = i;
                if (i + 1 < _pages.Length)
                    _pages[i].AddNextPage(_pages[i + 1]);
                _pages[i].WizardButtonClickedEvent += new WizardButtonClickedHandler(page_WizardButtonClickedEvent);
                _leds[i].Visible = true;
            }
            foreach (Label line in lines)
                line.Visible = true;

            buttonStart.Click += new EventHandler(buttonStart_Click);
            buttonBack.Click += new EventHandler(buttonBack_Click);
            buttonNext.Click += new EventHandler(buttonNext_Click);
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            buttonStart_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Enables or disables Next on the page shown
        /// </summary>
        public bool NextEnabled
        {
            set
            {
                WizardPage page = PageChain.GetCurrentPage();
                if (value)
                    page.ButtonStateNext |= WizardButtonState.Enabled;
                else
                    page.ButtonStateNext &= ~WizardButtonState.Enabled;
                UpdateWizardForm(page);
            }
        }

        /// <summary>
        /// Colours the LED of a step
        /// </summary>
        public void setLedColor(Color color, int index)
        {
            _leds[index].Color = color;
        }

        /// <summary>
        /// Shows a file on its page: 0 the saved parameters (also the file WP2 loads back), 1 the
        /// firmware file, 2 the file to load back, 3 the firmware's parameters, 5 the control job
        /// </summary>
        public void SetFilename(string filename, int index)
        {
            switch (index)
            {
                case 0:
                    _wp0SaveData.ParameterFilename = filename;
                    _wp2LoadParameters.ParameterFilename = filename;
                    break;
                case 1:
                    if (_wp1SendFile != null)
                        _wp1SendFile.FirmwareFilename = filename;
                    break;
                case 2:
                    _wp2LoadParameters.ParameterFilename = filename;
                    break;
                case 3:
                    _wp3LoadDefault.ParameterFilename = filename;
                    break;
                case 5:
                    _wp5RestartAndSave.ParameterFilename = filename;
                    break;
            }
        }

        /// <summary>
        /// The file shown on a page (see SetFilename); "-" while none is chosen, null for a page
        /// without file
        /// </summary>
        public string GetFilename(int index)
        {
            switch (index)
            {
                case 0: return _wp0SaveData.ParameterFilename;
                case 1: return _wp1SendFile != null ? _wp1SendFile.FirmwareFilename : null;
                case 2: return _wp2LoadParameters.ParameterFilename;
                case 3: return _wp3LoadDefault.ParameterFilename;
                case 5: return _wp5RestartAndSave.ParameterFilename;
                default: return null;
            }
        }

        /// <summary>
        /// Hands a page's click to the owner. Once the owner has sent the firmware (Ok) or the
        /// sensor is connected again after the external update (Connect), step 2 is done and
        /// Next is enabled.
        /// </summary>
        private void page_WizardButtonClickedEvent(object sender, WizardButtonClickedArgs e)
        {
            Raise_WizardButtonClickedEvent(e);

            if (e.PageIndex == 1 && ("Ok".Equals(e.ClickedButton.Tag) || "Connect".Equals(e.ClickedButton.Tag)))
                NextEnabled = true;
        }

        /// <summary>
        /// Starts again on the first page: its LED yellow, the others red
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _leds.Length; i++)
                setLedColor(i == 0 ? Color.Yellow : Color.IndianRed, i);
            Raise_WizardPageChangeEvent(new WizardPageChangeArgs(PageChain.GoFirst(), WizardStepType.FirstStep));
        }

        /// <summary>
        /// Goes back one page: the page left red, the page shown yellow
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            setLedColor(Color.IndianRed, PageChain.GetCurrentPage().PageIndex);
            WizardPage page = PageChain.GoBack();
            setLedColor(Color.Yellow, page.PageIndex);
            Raise_WizardPageChangeEvent(new WizardPageChangeArgs(page, WizardStepType.FirstStep));
        }

        /// <summary>
        /// Goes on to the next page: the page done green, the page shown yellow
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            WizardPage next = PageChain.GetNextPage();
            setLedColor(DefaultColors.pfDarkGreen, PageChain.GetCurrentPage().PageIndex);
            setLedColor(Color.Yellow, next.PageIndex);
            Raise_WizardPageChangeEvent(new WizardPageChangeArgs(PageChain.GoNext(next), WizardStepType.MiddleStep));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
