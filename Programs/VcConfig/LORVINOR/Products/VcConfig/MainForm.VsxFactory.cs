/*
 * Connects the main form to the sensor protocol factory and turns what the factory reports into UI
 * updates and log files. SetVsxFactory creates the factory and attaches the handlers. Most
 * handlers first check InvokeRequired and re-run themselves on the UI thread, then update labels,
 * views, the log window or the firmware-update form, or write XML to disk. getSingleParameter
 * sends a single-parameter request and then reads the reply node that
 * _vsxFactory_GetSingleDataReceived stores. Both sides share _currentSingleDataNode, guarded by
 * _singleDataNodeLockObject, and _getSingleParamResetEvent, which the handler sets and the request
 * resets.
 */
using System;
using System.IO;
using System.IO.Ports;
using LORVINOR.Types;
using System.Xml;
using System.Xml.Schema;
using System.Resources;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using Microsoft.Win32;

using LORVINOR.Foundation.Backwardcompatibility;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Controls.Xml.Viskosensor;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Protocol.Xml;
using Vsx = LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.Protocol.Xml.Factory;
using LORVINOR.Foundation.ReflectionExtender;
using LORVINOR.Foundation.UI.Factory;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.UI;
using LORVINOR.Types.Common;
using LORVINOR.Tools.LogManager;

namespace LORVINOR.Products.VcConfig
{
	/// <summary>
	/// Zusammenfassung für MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region private methods


        /// <summary>
        /// Replaces _vsxFactory with a new factory object and attaches the form's handlers to it;
        /// only events raised by this object after these lines run reach the handlers below.
        /// </summary>
        private void SetVsxFactory()
        {
            // The field is typed as the base factory, but most events exist only on the derived
            // type, hence the repeated casts; each cast depends on this line creating that derived
            // type, or it yields null and the subscription throws.
            _vsxFactory = new PFVsxFactoryVC();                                                 // add for later checking compatibility with VC sensors

            // xmlStrings are transmitted through such an event as dictated by the VC protocol
            (_vsxFactory as PFVsxFactoryVC).XmlDataTransmit += new XmlDataTransmitEventHandler(MainForm_XmlDataTransmit);

            (_vsxFactory as PFVsxFactoryVC).ImageDataReceived += new ImageDataReceivedEventHandler(_vsxFactory_ImageDataReceived);

            // Events declared on the base type are subscribed without a cast.
            _vsxFactory.LineDataReceived += new LineDataReceivedEventHandler(_vsxFactory_LineDataReceived);
            _vsxFactory.DrawingResultReceived += new DrawingResultReceivedEventHandler(_vsxFactory_DrawingResultReceived);

            (_vsxFactory as PFVsxFactoryVC).XmlLogDataReceived += new XmlLogDataReceivedEventHandler(_vsxFactory_LogDataReceived);

            (_vsxFactory as PFVsxFactoryVC).XmlDrawDataReceived += new XmlDrawDataReceivedEventHandler(_vsxFactory_XmlDrawDataReceived);

            (_vsxFactory as PFVsxFactoryVC).XmlStatusDataReceived += new XmlStatusDataReceivedEventHandler(_vsxFactory_StatusDataReceived);
            (_vsxFactory as PFVsxFactoryVC).PositionDataReceived += new PositionDataReceivedEventHandler(MainForm_PositionDataReceived);

            (_vsxFactory as PFVsxFactoryVC).ImageDataRegionReceived += new ImageDataRegionReceivedEventHandler(_vsxFactory_ImageDataRegionReceived);

            _vsxFactory.InternalError += new InternalErrorEventHandler(_vsxFactory_InternalError);

            (_vsxFactory as PFVsxFactoryVC).ResultDataReceived += new ResultDataReceivedEventHandler(_vsxFactory_ResultDataReceived);
            (_vsxFactory as PFVsxFactoryVC).GetSingleDataReceived += new GetSingleDataReceivedEventHandler(_vsxFactory_GetSingleDataReceived);
            (_vsxFactory as PFVsxFactoryVC).GetConfigDataReceived += new GetConfigDataReceivedEventHandler(_vsxFactory_GetConfigDataReceived);
            (_vsxFactory as PFVsxFactoryVC).GetAllDataReceived += new GetAllDataReceivedEventHandler(_vsxFactory_GetAllDataReceived);
            _vsxFactory.SaveDataOnSensorReceived += new SaveDataOnSensorReceivedEventHandler(_vsxFactory_SaveDataReceived);
            _vsxFactory.SaveDataOnHddReceived += new SaveDataOnHddReceivedEventHandler(_vsxFactory_SaveDataOnHddReceived);
            _vsxFactory.EchoReceived += new EchoReceivedEventHandler(_vsxFactory_EchoReceived);
            (_vsxFactory as PFVsxFactoryVC).VersionReceived += new VersionReceivedEventHandler(_vsxFactory_VersionReceived);
            _vsxFactory.GetNetworkReceived += new GetNetworkReceivedEventHandler(_vsxFactory_GetNetworkReceived);
            (_vsxFactory as PFVsxFactoryVC).GetLogReceived += new GetLogReceivedEventHandler(_vsxFactory_GetLogReceived);
            _vsxFactory.ErrorReceived += new ErrorReceivedEventHandler(_vsxFactory_ErrorReceived);
            _vsxFactory.DisconnectReceived += new DisconnectReceivedEventHandler(_vsxFactory_DisconnectReceived);
            _vsxFactory.SensorInformationDataReceived += new SensorInformationDataReceivedEventHandler(_vsxFactory_SensorInformationDataReceived);

            // These two subscriptions are not on the factory: _formFirmwareUpdate and
            // _statusbarMng must already exist when this method runs, or these lines throw.
            _formFirmwareUpdate.VisibleChanged +=new EventHandler(_formFirmwareUpdate_VisibleChanged);
            (_vsxFactory as PFVsxFactoryVC).InvalidVsxDataReceived += new InvalidVsxDataReceivedEventHandler(MainForm_InvalidVsxDataReceived);
            _statusbarMng.CancelClicked += new FormStatusPanel.CancelClickedEventHandler(_formStatusPanel_CancelClicked);
            // The administrator check runs once here and is passed as a bool, so a later role
            // change does not reach the filter form.
            _formLogMessageFilter = new FormLogMessageFilter(User.Instance.IsInRole(UserLevel.Administrator.ToString()));
        }


        /// <summary>
        /// will save the serial interface string
        /// </summary>
        /// <param name="xmlData"></param>
        /// <param name="fromSensor"></param>
        private void MainForm_XmlDataTransmit(string xmlData, bool fromSensor)
        {
            // Each string passed to this handler is written to the data log file, and fromSensor
            // tells the direction.
            writeXmlDataLogfile(xmlData, fromSensor);
        }

        /// <summary>
        /// Shows the reported type, firmware and MAC address, stores the type as the sensor name,
        /// picks a thumbnail by type prefix and may warn about a mismatched sensor family before
        /// loading the image.
        /// </summary>
        private void _vsxFactory_SensorInformationDataReceived(string sensorType, string firmwareVersion, string macAddress)
        {
            // The factory can raise events on another thread; Invoke re-runs this handler on the
            // UI thread with the same arguments and waits for it, and the return stops the
            // background-thread call from touching controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new SensorInformationDataReceivedEventHandler(_vsxFactory_SensorInformationDataReceived), sensorType, firmwareVersion, macAddress);
                return;
            }

            label_Sensortyp.Text = sensorType;
            // Sensorname is stored before the branches so that the result-view check further down
            // sees the type from this message.
            TheSensor.Instance.Sensorname = sensorType;
            label_Firmwareversion.Text = firmwareVersion;
            // ToUpper and the StartsWith calls below dereference their strings, so a null
            // macAddress or sensorType throws here.
            label_MacAdresse.Text = macAddress.ToUpper();

            // Stays empty when no prefix matches, and that skips the image load at the end.
            string fileName = string.Empty;
			// Prefixes are tested in order and the first match wins; where one prefix begins like
			// another, the longer one is tested earlier, so a type that matches both gets the
			// longer prefix's image.
			if(sensorType.StartsWith("LR"))
            {
                fileName = "LR300.jpg";
            }
			else if(sensorType.StartsWith("VOS"))
            {
                fileName = "VOS410-ESCHT.jpg";
            }
			else if(sensorType.StartsWith("BIS"))
            {
                fileName = "BIS550.jpg";
            }
			else if(sensorType.StartsWith("OP"))
            {
                fileName = "OPC_OPD_OPE.jpg";
            }
			else if(sensorType.StartsWith("PHA"))
            {
                fileName = "FFPL520.jpg";
            }
			else if(sensorType.StartsWith("PoE"))
            {
                fileName = "PoE.jpg.jpg";
            }
			else if(sensorType.StartsWith("SMARTRUNNER"))
            {
                fileName = "Smartrunner.png";
            }
			else if(sensorType.StartsWith("PXV"))
			{   
				fileName = "PCVSIL.png";
			}
			else if(sensorType.StartsWith("PGV SIL"))
			{   
				fileName = "PGVSIL.png";
			}
            else if(sensorType.StartsWith("PCV"))       // Prefix is still PCV for VC sensor
            {   
				fileName = "PCV.jpg";

                #region Message box for selecting sensor type doesn't make sense anymore after startup
                // While the firmware-update wizard is visible, the whole handler returns here, so
                // the result-view check and the thumbnail load below are skipped as well.
                if (_wizardFirmwareUpdate != null && _wizardFirmwareUpdate.Visible)    // -> will ne closed and reopned from WizardFirmwareUpdate class
                    return;

                // The warning shows only when the factory's own SensorType belongs to the other
                // family and _PCV_FIRMWARE_SPECIAL is false; the two strings fill the placeholders
                // of the translated text.
                if (_vsxFactory.SensorType.StartsWith("PGV") && !_PCV_FIRMWARE_SPECIAL)
                    MessageBoxExManager.Show(
                        this,
                        string.Format(Language.getTranslation("wrong_sensor_selected"), "PGV", "PCV"),
                        Language.getTranslation("warnung"),
                        MessageBoxExButtons.OK,
                        MessageBoxExIcon.Reload);
                #endregion
            }
			else if(sensorType.StartsWith("PGV"))
            {
				fileName = "PGV.png";

                #region Message box for selecting sensor type doesn't make sense anymore after startup

                // Same early return as in the previous branch, again skipping everything after the
                // chain.
                if(_wizardFirmwareUpdate != null && _wizardFirmwareUpdate.Visible)		// -> will ne closed and reopned from WizardFirmwareUpdate class
					return;

                // Also returns early, without a thumbnail, when the stored Sensortype starts with
                // the prefix tested here.
                if (TheSensor.Instance.Sensortype.StartsWith("PXV"))
                    return;

                if (_vsxFactory.SensorType.StartsWith("PCV") && !_PCV_FIRMWARE_SPECIAL)
                    MessageBoxExManager.Show(
                        this,
                        string.Format(Language.getTranslation("wrong_sensor_selected"), "PCV", "PGV"),
                        Language.getTranslation("warnung"),
                        MessageBoxExButtons.OK,
                        MessageBoxExIcon.Reload);
                #endregion
            }

            // Case-insensitive through ToUpper; this method only switches the result view and
            // panel on, never off, so a sensor of another type connected later leaves them
            // visible.
            if(TheSensor.Instance.Sensorname.ToUpper().StartsWith("OIT"))
            {
                (_omniTabControl_Results.AllControls["OitResultView"] as OitResultViewControl).Visible = true;
                (_omniTabControl_Results.AllControls["OitResultView"] as OitResultViewControl).Enabled = true;
                // Assumes the results tab control has at least five panels; with fewer, the index
                // throws.
                _omniTabControl_Results.Panel[4].Visible = true;
			}

            if (fileName != string.Empty)
            {
                // AppDomain.BaseDirectory normally ends in a path separator, so the subfolder is
                // appended directly.
                string filestring = System.Threading.Thread.GetDomain().BaseDirectory + "config\\thumbnails\\" + fileName;
                // A missing file is skipped by the existence check, and any exception from loading
                // is swallowed; in both cases the previous TheSensor image stays.
                try
                {
                    if(File.Exists(filestring))
                    {
						 // Image.FromFile keeps the file locked until the returned image is
						 // disposed.
						 TheSensor.Instance.Image = Image.FromFile(filestring);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A full frame has no placement transform, so an identity Matrix is passed; the raw bytes
        /// go to UpdateImage unchanged.
        /// </summary>
        private void _vsxFactory_ImageDataReceived(ushort version, ushort status, ushort frameCounter, ImageBitDepth imageType, Bitmap image, byte[] imageRawData)
        {
            // Same UI-thread marshalling as in the sensor-information handler.
            if (this.InvokeRequired)
            {
                this.Invoke(new ImageDataReceivedEventHandler(_vsxFactory_ImageDataReceived), version, status, frameCounter, imageType, image, imageRawData);
                return;
            }
            UpdateImage(frameCounter, imageType, new System.Drawing.Drawing2D.Matrix(), image, imageRawData);
        }

        /// <summary>
        /// A region image brings its own transform but no raw bytes, so null takes their place;
        /// version, status and info are only used for the Invoke call.
        /// </summary>
        private void _vsxFactory_ImageDataRegionReceived(ushort version, ushort status, string info, uint frameCounter, System.Drawing.Drawing2D.Matrix transformation, ImageBitDepth imageType, Bitmap image)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ImageDataRegionReceivedEventHandler(_vsxFactory_ImageDataRegionReceived), version, status, info, frameCounter, transformation, imageType, image);
                return;
            }
            UpdateImage(frameCounter, imageType, transformation, image, null);
        }

        /// <summary>
        /// Clears the diagram's drawn shapes and redraws the polygons in the container, then passes
        /// the container's lines on to the line handler, so one message updates both views.
        /// </summary>
        private void _vsxFactory_DrawingResultReceived(DrawingResultContainer drawingResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DrawingResultReceivedEventHandler(_vsxFactory_DrawingResultReceived), drawingResult);
                return;
            }
            DiagramViewControl diagramView = (_omniTabControl_Results.AllControls["DiagramView"] as DiagramViewControl);
            diagramView.clearDraws();

            // Entries that are not Polygon3DSingle become null through "as" and are skipped.
            for(int i = 0; i < drawingResult.ContainerList.Count; i++)
            {
                Polygon3DSingle polygon = drawingResult.ContainerList[i] as Polygon3DSingle;
                if(polygon != null)
                {
                    diagramView.AddDrawingShape(polygon.Points);
                }
            }

            // Called on the UI thread, so the line handler's InvokeRequired is false. If
            // FrameCounter is wider than 16 bits, the cast keeps only the low 16 bits: 70000
            // becomes 4464.
            _vsxFactory_LineDataReceived(drawingResult.DataVersion, drawingResult.Status, (ushort)(drawingResult.FrameCounter), drawingResult.Lines);
        }

        /// <summary>
        /// Sets the frame counter on both views before DisplayLine, so that checkImageShapeCounter
        /// and the drawing share the frame number of these lines.
        /// </summary>
        private void _vsxFactory_LineDataReceived(ushort version, ushort status, ushort frameCounter, LineMulti lines)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LineDataReceivedEventHandler(_vsxFactory_LineDataReceived), version, status, frameCounter, lines);

                return;
            }
            PictureResultViewControl pictureView = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl);
            DiagramViewControl diagramView = (_omniTabControl_Results.AllControls["DiagramView"] as DiagramViewControl);
            pictureView.ShapeFrameCounter = (uint)frameCounter;
            pictureView.checkImageShapeCounter();
            diagramView.ShapeFrameCounter = (uint)frameCounter;

            // Both views are passed by ref, so the diagramView used for the tab index below is
            // whatever DisplayLine leaves in the local variable.
            TabControlFactory.DisplayLine(lines, ref pictureView, ref diagramView);

            // The diagram tab is brought to the front only under the XML protocol type; with other
            // types the selected tab does not change.
            if (TheSensor.Instance.CurrentProtocolType == TheSensor.ProtocolType.XML)
            {
                _omniTabControl_Results.SelectedIndex = _omniTabControl_Results.AllControls.IndexOf(diagramView);
            }
        }

        private void _vsxFactory_LogDataReceived(string logData)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new XmlLogDataReceivedEventHandler(_vsxFactory_LogDataReceived), logData);
                return;
            }
            // addLine appends the entry to the log window and returns a text; the restart hint
            // appears only when that text equals the literal compared below.
            string appText = _formLogOutput.addLine(logData);
            if(appText == "bla")
            {
                MessageBoxExManager.Show(this, Language.getTranslation("sensor_neu_starten"), Language.getTranslation("hinweis"), MessageBoxExButtons.OK, MessageBoxExIcon.Information);
            }

        }

        /// <summary>
        /// Parses a drawing message and passes each element of each configuration to
        /// setDrawControls, together with the picture and position views.
        /// </summary>
        private void _vsxFactory_XmlDrawDataReceived(string xmlMessage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new XmlDrawDataReceivedEventHandler(_vsxFactory_XmlDrawDataReceived), xmlMessage);
                return;
            }

            PictureResultViewControl pictureView = _omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl;
            PositionViewControl shapeViewControl = _omniTabControl_Results.AllControls["PositionView"] as PositionViewControl;

            XmlDocument xmlDoc = new XmlDocument();
            
            // A message that fails to parse is dropped without any notice to the user.
            try
            {
                xmlDoc.LoadXml(xmlMessage);
            }
            catch
            {
                return;
            }

            XmlParser xmlParser = new XmlParser();
            // LoadParameter receives xmlDoc.FirstChild, the document's first top-level node.
            List<IConfiguration> configurationList = xmlParser.LoadParameter(xmlDoc.FirstChild);

            foreach (IConfiguration configuration in configurationList)
                foreach (IElement drawElement in configuration.ElementList)
                    TabControlFactory.setDrawControls(drawElement, ref pictureView, ref shapeViewControl);

        }

        private void _vsxFactory_StatusDataReceived(string statusData)
        {
            if (this.InvokeRequired)
            {
                // The spStatusDataReceivedDelegate type differs from the event's handler type;
                // Invoke only needs a delegate whose signature matches this method.
                this.Invoke(new spStatusDataReceivedDelegate(_vsxFactory_StatusDataReceived), statusData);
                return;
            }

            // Status text goes only to the firmware-update form, appended line by line.
            _formFirmwareUpdate.AddStatusLine(statusData);
        }

        private void MainForm_PositionDataReceived(System.Xml.XmlNode positionNode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PositionDataReceivedEventHandler(MainForm_PositionDataReceived), positionNode);
                return;
            }

            // A null node is ignored; otherwise the parsed configurations are laid out on the
            // position view's panel.
            if (positionNode != null)
            {
                PositionViewControl shapeViewControl = _omniTabControl_Results.AllControls["PositionView"] as PositionViewControl;
                Panel positionPanel = shapeViewControl.PositionPanel;
                XmlParser parser = new XmlParser();

                // The panel is passed by ref through a local, so a replacement panel would stay in
                // the local and not be written back to the view.
                TabControlFactory.setPositionControls(parser.GetXmlSettings(positionNode).ConfigurationList, ref positionPanel);
            }
        }

        private void _vsxFactory_InternalError(ErrorTypes errorType, string errorMessage)
        {
            // Forwards to InternalError, which does its own UI-thread marshalling.
            InternalError(errorType, errorMessage);
        }

        private void InternalError(ErrorTypes errorType, string errorMessage)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new spInternalErrorReceivedDelegate(InternalError), errorType, errorMessage);
                return;
            }
            // Only two error types cause a reaction; any other value passes through the switch
            // with no effect.
            switch (errorType)
            {
                // For an outdated protocol version, this clears all generated controls and
                // disconnects. It then gives the connect button its "trennen" text and runs the
                // click handler, which acts as it would on a user click in that state.
                case ErrorTypes.VSXVersionWrong:
                    MessageBoxExManager.Show(this, Language.getTranslation("version_vision_configurator_veraltet"), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    TabControlFactory.clearAllControls();
                    _vsxFactory.Disconnect();
                    omniButton_Verbinden.DefaultText = "trennen";
                    omniButton_Verbinden_Click(this, EventArgs.Empty);
                    break;

                case ErrorTypes.BadXMLFile:
                    // errorMessage fills the placeholder of the translated load-error text.
                    MessageBoxExManager.Show(this, string.Format(Language.getTranslation("fehler_beim_laden_der_datei"), errorMessage), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    break;

            }
        }

        /// <summary>
        /// Writes the error message and the received data to the VSX error log, may show a notice
        /// linking to that log, and always finishes by queueing the status bar to hide.
        /// </summary>
        private void MainForm_InvalidVsxDataReceived(string errorMessage, string xmlData)
        {
            XmlDocument doc = new XmlDocument();
            StreamWriter writer = null;
            bool invalidData = false;

            try
            {
                doc.LoadXml(xmlData);
            }
            catch
            {
                // Data that is not well-formed XML is flagged and copied as raw text instead of
                // being re-indented.
                invalidData = true;
            }

            try
            {
                // The folder is created first because a StreamWriter will not create missing
                // directories.
                if (!Directory.Exists(Path.GetDirectoryName(LORVINOR.Foundation.Common.VCSettings.Instance.PF_VSX_ERROR_LOG)))
                    Directory.CreateDirectory(Path.GetDirectoryName(LORVINOR.Foundation.Common.VCSettings.Instance.PF_VSX_ERROR_LOG));

                // With append set to false the file is overwritten, so the log holds only the
                // latest invalid message.
                writer = new StreamWriter(LORVINOR.Foundation.Common.VCSettings.Instance.PF_VSX_ERROR_LOG, false);
                MemoryStream ms = new MemoryStream();

                if (invalidData)
                {
                    // Unparsable data is copied into the memory stream byte for byte, using the
                    // system default encoding.
                    byte[] dataBytes = Encoding.Default.GetBytes(xmlData);
                    ms.Write(dataBytes, 0, dataBytes.Length);
                }
                else
                {
                    // Well-formed data is re-serialized with indentation into the memory stream.
                    XmlTextWriter tw = new XmlTextWriter(ms, Encoding.Unicode);
                    tw.Formatting = Formatting.Indented;
                    doc.WriteContentTo(tw);
                    tw.Flush();
                }
                // Writing left the stream position at the end; rewinding lets the reader read back
                // what was written.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(ms);

                // Each entry is written as a timestamp line, the error message, the data, then two
                // empty lines.
                writer.WriteLine(DateTime.Now.ToString());
                writer.WriteLine(errorMessage);
                writer.Write(reader.ReadToEnd());
                writer.WriteLine(String.Empty);
                writer.WriteLine(String.Empty);
                reader.Close();

            }
            catch (Exception ex)
            {
				// Any failure while writing is reported in a message box, and the method carries
				// on with closing and notifying.
				MessageBoxExManager.Show(this, string.Format(Language.getTranslation("fehler_beim_anzeigen_der_xml_daten"), ex.Message), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
            }
            // The writer is closed outside the try, so it is closed whether writing failed or not;
            // null means it was never created.
            if (writer != null)
                writer.Close();
            


            try
            {
				// The notice is built only when the menu option is checked and the call arrived
				// off the UI thread; Invoke runs the delegate on the UI thread and waits for it.
				if(omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen.Checked &&
					this.InvokeRequired)
				{
                    EventHandler redoInvoke = delegate(object o1, EventArgs ea1)
                        {
                            // The box is assembled under the key "vsx_data": created, filled with
                            // text and a link to the log, then shown, so every call must use the
                            // same key.
                            MessageBoxExManager.CreateMessageBox(
                              "vsx_data", string.Empty,
                              Language.getTranslation("warnung"),
                              MessageBoxExButtons.OK,
                              MessageBoxExIcon.Reload);

                            string text = string.Format(Language.getTranslation("vsx_daten_abgelegt_unter"), errorMessage);
                            string logFileName = Path.GetFileName(LORVINOR.Foundation.Common.VCSettings.Instance.PF_VSX_ERROR_LOG);

                            MessageBoxExManager.AddText("vsx_data", text + " ");
                            MessageBoxExManager.AddLink("vsx_data", logFileName, LORVINOR.Foundation.Common.VCSettings.Instance.PF_VSX_ERROR_LOG);
                            // Inserts the menu texts so the user sees where to switch the notice
                            // off; Replace removes the & that marks the access key.
                            MessageBoxExManager.AddText("vsx_data", ". " + string.Format(Language.getTranslation("fehlerhafte_vsx_daten_empfangen_abwaehlen"), omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen.Text, omniToolStripMenuItem_Ansicht.Text.Replace("&", "")));
                            MessageBoxExManager.ShowMessageBox(this, "vsx_data");
                        };
				
                    Invoke(redoInvoke);
                }
			}
			catch
			{
			}

			// BeginInvoke queues hiding the status bar on the UI thread without waiting, whatever
			// happened with the log or the notice.
			BeginInvoke((EventHandler)delegate(object o1, EventArgs ea1)
							{
								_statusbarMng.hideStatusBar(false);
						
							});
        }
        #endregion

        /// <summary>
        /// Applies a result node to the picture view in two passes, shapes then results. The view
        /// is tagged with the frame counter only for a pass the factory reports as applied. When
        /// saving is checked, the node is also written out as XML.
        /// </summary>
        private void _vsxFactory_ResultDataReceived(XmlNode resultNode, uint frameCounter)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ResultDataReceivedEventHandler(_vsxFactory_ResultDataReceived), resultNode, frameCounter);
                return;
            }
            // A null node is ignored.
            if (resultNode != null && frameCounter >= 0)
            {
                PictureResultViewControl pictureView = _omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl;
                XmlParser xmlParser = new XmlParser();

                // GetXmlSettings parses the node anew for each of the two passes.
                if (TabControlFactory.setShapeControls(xmlParser.GetXmlSettings(resultNode).ConfigurationList, ref pictureView))
                {
                    pictureView.ShapeFrameCounter = frameCounter;
                    pictureView.checkImageShapeCounter();
                }
               
                if(TabControlFactory.setResultControls(xmlParser.GetXmlSettings(resultNode).ConfigurationList, ref pictureView))
                {
                    pictureView.ResultFrameCounter = frameCounter;
                    pictureView.checkImageResultCounter();
                }
                #region save xml  res to file
                // getImageFileName supplies the base name; ".xml" is appended, and an existing
                // file of that name is overwritten.
                if (pictureView.SaveImageChecked)
                {
                    string saveFileName = this.getImageFileName();
                    StreamWriter writer = null;
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        MemoryStream ms = new MemoryStream();
                        writer = new StreamWriter(saveFileName + ".xml", false);

                        XmlTextWriter tw = new XmlTextWriter(ms, Encoding.Unicode);

                        // The saved document is built from the node's children, not the node
                        // itself; they must form a single root element for LoadXml, or the catch
                        // below reports the error.
                        doc.LoadXml(resultNode.InnerXml);
                        tw.Formatting = Formatting.Indented;
                        doc.WriteContentTo(tw);

                        tw.Flush();
                        ms.Seek(0, SeekOrigin.Begin);

                        StreamReader reader = new StreamReader(ms);

                        writer.Write(reader.ReadToEnd());
                        writer.WriteLine(String.Empty);

                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxExManager.Show(this, "Error saving result data: " + ex.Message, Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    }

                    // As in the error log, the writer is closed outside the try, so it is closed
                    // even after a failure.
                    if (writer != null)
                        writer.Close();
                }
                #endregion
            }
        }

        /// <summary>
        /// Has no InvokeRequired check. The node is stored and the event set on the raising thread,
        /// and only the control updates are queued to the UI thread with BeginInvoke.
        /// </summary>
        private void _vsxFactory_GetSingleDataReceived(XmlNode singleNode)
        {
            #region register single parameter for later get it from getSingleParameter()
            // The lock pairs with getSingleParameter, which clears and reads the same field under
            // it.
            lock (_singleDataNodeLockObject)
            {
                _currentSingleDataNode = singleNode;         
            }
            // Set only after the node is stored, so code woken by the event finds the new node.
            _getSingleParamResetEvent.Set();
            #endregion

            BeginInvoke((EventHandler)delegate(object o1, EventArgs ea1)
            {
                #region get controls
                XmlParser parser = new XmlParser();
                List<IConfiguration> configurationList = new List<IConfiguration>();

                configurationList = parser.GetXmlSettings(singleNode).ConfigurationList;

                // Basic controls and the multiprofile view are rebuilt only when the reply holds
                // exactly one configuration with one element. Other replies still get
                // value-changed handlers and hide the status bar.
                if (configurationList.Count == 1 && configurationList[0].ElementList.Count == 1)
                {
                    TabControlFactory.createAllBasicControls(configurationList[0]);
                    _multiProfileMng.updateMultiprofileViewControl(configurationList);
                }
                #endregion

                DiagramViewControl diagramView = _omniTabControl_Results.AllControls["DiagramView"] as DiagramViewControl;

                setValueChangedHandler(configurationList, ref diagramView);
                
                // Runs last in the queued delegate, after the controls are updated.
                _statusbarMng.hideStatusBar(true);
            });

        }

        #region internal methodes for set/get single parameter
        private bool getSingleParameter(ushort version, string configId, string paramId, out string value)
        {

            // Passes an empty sub-parameter id.
            return getSingleParameter(version, configId, paramId, string.Empty, out value);
        }

        /// <summary>
        /// Returns true and fills value only when the stored reply's first CONFIGURATION and first
        /// PARAMETER descendants carry the requested ids; on every false path, value stays empty.
        /// </summary>
        private bool getSingleParameter(ushort version, string configId, string paramId, string subParamId, out string value)
        {
            value = string.Empty;

            // The event is reset and the stored node cleared before the request is sent, so a
            // reply left over from an earlier call cannot pass as this one's.
            _getSingleParamResetEvent.Reset();
            lock (_singleDataNodeLockObject)
            {
                _currentSingleDataNode = null;
            }

            (_vsxFactory as PFVsxFactoryVC).GetSpecificSingleParameter(version, configId, paramId, subParamId);

            // The code after this call reads OperationResult and the node stored by
            // _vsxFactory_GetSingleDataReceived.
            _statusbarMng.showStatusBar(StatusDataType.MessageForStatusBar_Progressbar, false); // added statusor status bar answers dialog

            lock (_singleDataNodeLockObject)
            {
                // False when the status panel reports Aborted, or when no reply node has been
                // stored.
                if (_statusbarMng.OperationResult == FormStatusPanel.Result.Aborted || _currentSingleDataNode == null)
                    return false;

                // Only the first CONFIGURATION descendant is compared: if "2" is requested but the
                // reply's first configuration has id "1", the result is false even when a later
                // one matches.
                XmlElement config = _currentSingleDataNode.SelectSingleNode("descendant::CONFIGURATION") as XmlElement;
                if (config == null || config.GetAttribute(Vsx.Attributes.Id.ToString()) != configId)
                    return false;

                // PARAMETER is searched under that configuration; subParamId is sent with the
                // request but not compared in the reply.
                config = config.SelectSingleNode("descendant::PARAMETER") as XmlElement;
                if (config == null || config.GetAttribute(Vsx.Attributes.Id.ToString()) != paramId)
                    return false;

                // GetAttribute returns an empty string when the attribute is absent, so true with
                // an empty value is possible.
                value = config.GetAttribute(Vsx.Attributes.Value.ToString());
            }

            return true;
        }


        #endregion

        /// <summary>
        /// Rebuilds the basic controls when the reply holds exactly one configuration, and attaches
        /// value-changed handlers for all configurations in it.
        /// </summary>
        private void _vsxFactory_GetConfigDataReceived(XmlNode configNode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new GetConfigDataReceivedEventHandler(_vsxFactory_GetConfigDataReceived), configNode);
                return;
            }
            XmlParser parser = new XmlParser();
            List<IConfiguration> configurationList = new List<IConfiguration>();
            DiagramViewControl diagramView = _omniTabControl_Results.AllControls["DiagramView"] as DiagramViewControl;
             
            configurationList = parser.GetXmlSettings(configNode).ConfigurationList;

            if (configurationList.Count == 1)
            {
                TabControlFactory.createAllBasicControls(configurationList[0]);
            }

            // Runs for any number of configurations, including none.
            setValueChangedHandler(configurationList, ref diagramView);
        }
    }

}
