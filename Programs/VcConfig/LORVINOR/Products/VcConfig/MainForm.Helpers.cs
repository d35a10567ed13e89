using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.VsxFactory;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Main form: the members its other pieces call that no piece held (feature states, value
    /// handlers, XML data log, native enabling, image update and the small event handlers).
    /// </summary>
    public partial class MainForm : Form
    {
        #region delegates

        private delegate void spStatusDataReceivedDelegate(string statusData);
        private delegate void spInternalErrorReceivedDelegate(ErrorTypes errorType, string errorMessage);
        private delegate void spSaveDataReceivedDelegate();
        private delegate void spEchoReceivedDelegate();

        #endregion

        /// <summary>
        /// State of a feature-dependent control for the current user, from the feature's access
        /// string (one character per user level: 'W' enabled, 'R' visible but disabled, 'N'
        /// invisible).
        /// </summary>
        public enum ControlState
        {
            /// <summary>shown and usable</summary>
            ENABLED,
            /// <summary>shown, not usable</summary>
            DISABLED,
            /// <summary>hidden</summary>
            INVISIBLE,
        }

        /// <summary>
        /// The state of a feature for the current user, from the feature's access string.
        /// </summary>
        /// <param name="featureListCharArray">the access string, e.g. "NNWWW"</param>
        private ControlState getControlState(char[] featureListCharArray)
        {
            bool enabled, visible;
            User.Instance.GetCurrentUserRestrictions(new string(featureListCharArray), out enabled, out visible);
            return enabled ? ControlState.ENABLED : (visible ? ControlState.DISABLED : ControlState.INVISIBLE);
        }

        /// <summary>
        /// Shows or hides the controls that depend on the sensor's features (VersionReceived sets
        /// them one by one from the feature list).
        /// </summary>
        private void setVsxVisibilities(bool visible)
        {
            foreach (ToolStripItem item in new ToolStripItem[] { omniToolStripMenuItem_AktuelleXmlDatenAnzeigen, omniToolStripMenuItem_AngezeigteMeldungstypen,
                omniToolStripMenuItem_Firmwareupdate, omniToolStripMenuItem_FirmwareupdateCommon, omniToolStripMenuItem_FirmwareupdateDsp,
                omniToolStripMenuItem_NetzwerkeinstellungenAendern, omniToolStripMenuItem_SensorstatusAnzeigen })
            {
                item.Visible = visible;
                item.Enabled = visible;
            }
            _formLogOutput.Visible = visible;
            _omniTabControl_Checks.Visible = visible;
        }

        /// <summary>
        /// Subscribes MainForm_ValueChanged to every element of the configurations, once each, so
        /// that a change in a parameter control is sent to the sensor.
        /// </summary>
        private void setValueChangedHandler(List<IConfiguration> configurationList, ref DiagramViewControl diagramView)
        {
            foreach (IConfiguration configuration in configurationList)
            {
                foreach (IElement element in configuration.ElementList)
                {
                    element.ValueChanged -= new ValueChangedEventHandler(MainForm_ValueChanged);
                    element.ValueChanged += new ValueChangedEventHandler(MainForm_ValueChanged);
                }
            }
        }

        /// <summary>
        /// Keeps the XML message in the ring buffer of the last _COMMUNICATION_DATA_BUFFER_SIZE
        /// messages ("show current XML data").
        /// </summary>
        private void writeXmlDataLogfile(string xmlData, bool fromSensor)
        {
            lock (_communicationData)
            {
                _communicationData[_communicationCounter] = new DataSet
                {
                    Data = xmlData,
                    TimeStamp = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff"),
                    Direction = fromSensor ? "from sensor" : "to sensor",
                };
                _communicationCounter = (_communicationCounter + 1) % _COMMUNICATION_DATA_BUFFER_SIZE;
            }
        }

        /// <summary>
        /// Enables or disables the window natively (its WS_DISABLED style), while another window
        /// (the firmware wizard) works on the sensor.
        /// </summary>
        private void SetNativeEnabled(bool enabled)
        {
            int style = GetWindowLong(this.Handle, GWL_STYLE);
            SetWindowLong(this.Handle, GWL_STYLE, enabled ? (style & ~WS_DISABLED) : (style | WS_DISABLED));
        }

        /// <summary>
        /// Shows an image of the sensor in the result view.
        /// </summary>
        private void UpdateImage(uint frameCounter, ImageBitDepth imageType, Matrix transformation, Bitmap image, byte[] imageRawData)
        {
            PictureResultViewControl pictureView = _omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl;
            pictureView.ImageFrameCounter = frameCounter;
            pictureView.ImageType = (ushort)imageType;
            pictureView.TransformationMatrix = transformation;
            pictureView.RawImageData = imageRawData;
            pictureView.Image = image;
            pictureView.checkImageShapeCounter();
            pictureView.checkImageResultCounter();
        }

        /// <summary>
        /// Name (without extension) an image and its results are saved under: the image folder
        /// and the time.
        /// </summary>
        private string getImageFileName()
        {
            return Path.Combine(VCSettings.Instance.ImagePath, "Image_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
        }

        private void _wizardFirmwareUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            SetNativeEnabled(true);
        }

        /// <summary>
        /// The main window is disabled while the status-line window is shown.
        /// </summary>
        private void _formFirmwareUpdate_VisibleChanged(object sender, EventArgs e)
        {
            SetNativeEnabled(!_formFirmwareUpdate.Visible);
        }

        /// <summary>
        /// The sensor closed the connection: the form takes its disconnect path.
        /// </summary>
        private void _vsxFactory_DisconnectReceived()
        {
            BeginInvoke(new EventHandler(delegate
            {
                omniButton_Verbinden.DefaultText = "trennen";
                omniButton_Verbinden_Click(this, EventArgs.Empty);
            }));
        }
    }
}
