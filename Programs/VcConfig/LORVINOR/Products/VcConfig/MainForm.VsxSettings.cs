/*
 * Handles replies from the sensor protocol factory for the main form: full settings and structure,
 * single-value edits, save confirmations, version and feature lists, network and log settings, and
 * sensor errors. Most handlers may be called off the UI thread, so before touching controls they
 * either call themselves again through Invoke or post a delegate with BeginInvoke.
 * MainForm_ValueChanged stores the selected tab and subtab before sending one element's value, and
 * the full-data handler puts those indices back after it rebuilds the tabs. The version handler
 * turns each reported feature's state string into a ControlState and uses it to show, hide, enable
 * or disable the matching menu items, buttons and result panels.
 */
namespace LORVINOR.Products.VcConfig
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;
    using LORVINOR.Foundation.Common;
    using LORVINOR.Foundation.Controls.Xml;
    using LORVINOR.Foundation.Localization;
    using LORVINOR.Foundation.Protocol.Xml;
    using LORVINOR.Foundation.UI.ToolboxControls;
    using LORVINOR.Foundation.VsxFactory;
    using LORVINOR.Types;
    using Features = LORVINOR.Foundation.Protocol.Xml.Vsx.Features;
    using SensorErrors = LORVINOR.Foundation.Protocol.Xml.Vsx.SensorErrors;
    using Vsx = LORVINOR.Foundation.Protocol.Xml.Vsx;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Receives the structure and settings XML in one reply and rebuilds the settings UI from
        /// them. All of the work is posted to the UI thread with BeginInvoke, so the receiving
        /// thread returns at once and does not wait for the tabs to be rebuilt. The dataModifier
        /// tells the handler which note, if any, to show the user once the rebuild is done.
        /// </summary>
        private void _vsxFactory_GetAllDataReceived(XmlNode structureNode, XmlNode settingsNode,
                                                    DataModifier dataModifier)
        {
            BeginInvoke(new EventHandler(delegate
                                             {
                                                 // Both nodes are parsed before anything is handed to
                                                 // TabControlFactory, which needs its structure list
                                                 // and its settings together.
                                                 XmlParser parser = new XmlParser();
                                                 Settings xmlSettings = parser.GetXmlSettings(settingsNode);
                                                 TabControlFactory.StructureList = parser.GetXmlStructure(structureNode);
                                                 TabControlFactory.setSettings(xmlSettings);

                                                 // The multiprofile view is refreshed from the same
                                                 // configuration list that feeds the tabs, so both
                                                 // show the same configurations.
                                                 _multiProfileMng.updateMultiprofileViewControl(
                                                     xmlSettings.ConfigurationList);

                                                 // The results tab must hold a DiagramViewControl
                                                 // under this key. Otherwise the as cast yields null
                                                 // and clearROIs throws.
                                                 DiagramViewControl diagram =
                                                     _omniTabControl_Results.AllControls["DiagramView"] as
                                                     DiagramViewControl;
                                                 // The old regions are cleared before the diagram is
                                                 // passed by ref to setValueChangedHandler, so
                                                 // regions from earlier settings do not stay next to
                                                 // the new ones.
                                                 diagram.clearROIs();
                        // Puts back the tab and subtab indices that MainForm_ValueChanged stored,
                        // so the rebuild does not send the user back to the first tab.
                        _omniTabControl_Checks.SelectedIndex = _selectedTab;
                        _omniTabControl_Checks.SelectedSubtabIndex = _selectedSubtab;

                                                 setValueChangedHandler(xmlSettings.ConfigurationList, 
                                                                        ref diagram);
                    
                                                 // The stored index can point at a tab that is no
                                                 // longer available under the new settings. In that
                                                 // case the first available panel is selected
                                                 // instead. For example, if panel 0 is unavailable
                                                 // and panel 1 is available, index 1 is chosen. If no
                                                 // panel is available, the unavailable selection
                                                 // stays as it is.
                                                 if (_omniTabControl_Checks.SelectedTab != null && 
                                                     _omniTabControl_Checks.SelectedTab.Available == false)
                                                 {
                          for (int i = 0; i < _omniTabControl_Checks.Panel.Count; i++)
                          {
                            if (_omniTabControl_Checks.Panel[i].Available == true)
                            {
                              _omniTabControl_Checks.SelectedIndex = i;
                              break;
                            }
                          }
                        }
                    
                        // The status bar that was shown while the data was loading is hidden only
                        // after the UI has been rebuilt.
                        _statusbarMng.hideStatusBar(true);
                
                        // Only UseSensorData and Reset lead to a note for the user. Every other
                        // modifier finishes without a message box.
                        if (dataModifier == DataModifier.UseSensorData)
                        {
                          MessageBoxExManager.Show(this, Language.getTranslation("sensoreinstellungen_geladen"), 
                                                   Language.getTranslation("hinweis"), 
                                                   MessageBoxExButtons.OK, MessageBoxExIcon.Information);
                        }
                        else if (dataModifier == DataModifier.Reset)
                        {
                          MessageBoxExManager.Show(this, Language.getTranslation("sensoreinstellungen_zurueckgesetzt"),
                                                   Language.getTranslation("hinweis"), 
                                                   MessageBoxExButtons.OK, MessageBoxExIcon.Information);
                        }

                        // Only sensor types whose name starts with this prefix pass the raw
                        // settings node to the naming control. For other types, the naming control
                        // keeps whatever node it had before.
                        if (TheSensor.Instance.Sensortype.StartsWith("SMARTRUNNER"))
                        {
                          _namingControlCode.SrNode = settingsNode;
                        }
                      }));
        }

        /// <summary>
        /// Called with the element whose value changed. It stores the current tab and subtab first,
        /// so the full-data handler can put them back after the settings are reloaded. Then it
        /// sends only this one value to the sensor, keyed by the settings version, configuration
        /// version, configuration id and element id. The factory must be a PFVsxFactoryVC, or the
        /// as cast yields null and the call throws.
        /// </summary>
        private void MainForm_ValueChanged(IElement el)
        {
          _selectedTab = _omniTabControl_Checks.SelectedIndex;
          _selectedSubtab = _omniTabControl_Checks.SelectedSubtabIndex;
          
          (_vsxFactory as PFVsxFactoryVC).setSingleData(el.SettingsVersion, 
                                                        el.ConfigurationVersion, 
                                                        el.ConfigurationId, 
                                                        el.Id, 
                                                        el.ValueString);
        }

        /// <summary>
        /// Forwards to SaveDataReceived, which takes care of moving to the UI thread.
        /// </summary>
        private void _vsxFactory_SaveDataReceived()
        {
            SaveDataReceived();
        }

        /// <summary>
        /// When called off the UI thread, Invoke runs this same method again on the UI thread and
        /// blocks the caller until it returns. That second run takes the else branch and hides the
        /// status bar.
        /// </summary>
        private void SaveDataReceived()
        {
            if (InvokeRequired)
            {
                Invoke(new spSaveDataReceivedDelegate(SaveDataReceived), new object[0]);
            }
            else
            {
                _statusbarMng.hideStatusBar(true);
            }
        }

        /// <summary>
        /// Confirms that the job was saved on the PC. It shows the saved job's file name in the
        /// status strip, using the same re-entry through Invoke as SaveDataReceived.
        /// </summary>
        private void _vsxFactory_SaveDataOnHddReceived()
        {
            if (InvokeRequired)
            {
                Invoke(new SaveDataOnHddReceivedEventHandler(_vsxFactory_SaveDataOnHddReceived), new object[0]);
            }
            else
            {
                toolStripStatusLabel1.Text = Language.getTranslation("job_gespeichert");
                toolStripStatusLabel2.Text = Language.getTranslation("job") + " " + _checkFilename;
                // RunWorkerAsync throws InvalidOperationException while the worker is still busy.
                // When two confirmations arrive close together, the second one therefore only
                // updates the labels.
                if (!backgroundWorker_StatusBar.IsBusy)
                {
                    backgroundWorker_StatusBar.RunWorkerAsync();
                }

                _statusbarMng.hideStatusBar(true);
            }
        }

        /// <summary>
        /// Forwards to EchoReceived.
        /// </summary>
        private void _vsxFactory_EchoReceived()
        {
            EchoReceived();
        }

        /// <summary>
        /// Off the UI thread, this makes a blocking round trip through Invoke. On the UI thread,
        /// the method does nothing further.
        /// </summary>
        private void EchoReceived()
        {
            if (InvokeRequired)
            {
                Invoke(new spEchoReceivedDelegate(EchoReceived), new object[0]);
            }
        }

        /// <summary>
        /// Decides which parts of the UI a sensor offers, based on its protocol version and its
        /// feature table. For a version above 1, everything is first handled through
        /// setVsxVisibilities(false), and then each feature found in the table sets the state of
        /// its own controls. Features missing from the table leave their controls as
        /// setVsxVisibilities left them. For a version of 1 or lower, for example 1.0,
        /// setVsxVisibilities(true) is used and the table is ignored. In both cases the results tab
        /// control is shown at the end.
        /// </summary>
        private void _vsxFactory_VersionReceived(float xmlVersion, Hashtable featureList)
        {
            // Any version reply, old or new, signals the waiting stop request on the receiving
            // thread, because the UI thread may be the one waiting for it.
            _pgvStopRequest.Set();
            // The event is signalled before the thread check, so the stop request is released even
            // if the UI thread is busy waiting on it.
            if (InvokeRequired)
            {
                Invoke(new VersionReceivedEventHandler(_vsxFactory_VersionReceived), new object[] { xmlVersion, featureList });
            }
            else
            {
                // Each block below follows the same rule: a control is visible unless the state is
                // INVISIBLE, and enabled only when the state is ENABLED. Any other state leaves it
                // visible but disabled.
                if (xmlVersion > 1f)
                {
                    setVsxVisibilities(false);

                    char[]       featureListCharArray;
                    // The image and result states start as INVISIBLE, so if GetImage is missing
                    // from the table, the GetResult block treats the image as hidden.
                    MainForm.ControlState featureState = MainForm.ControlState.INVISIBLE;
                    MainForm.ControlState imageState = MainForm.ControlState.INVISIBLE;
                    MainForm.ControlState resultState = MainForm.ControlState.INVISIBLE;

                    // Feature values in the table are turned into text and split into characters,
                    // and getControlState reduces those characters to one ControlState.
                    if (featureList.Contains(Features.GetImage))
                    {
                        featureListCharArray = featureList[Features.GetImage].ToString().ToCharArray();
                        imageState = this.getControlState(featureListCharArray);

                        // At this point resultState is still INVISIBLE, so panel 0 depends on the
                        // image alone. The GetResult block works it out again with both states.
                        _omniTabControl_Results.Panel[0].Visible = (imageState != MainForm.ControlState.INVISIBLE) ||
                                                                   (resultState != MainForm.ControlState.INVISIBLE);

                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageVisible = (imageState != MainForm.ControlState.INVISIBLE);
                    }

                    // This block must run after the GetImage block, because it reads imageState to
                    // decide panel 0 and whether the selector is shown.
                    if (featureList.Contains(Features.GetResult))
                    {
                        featureListCharArray = featureList[Features.GetResult].ToString().ToCharArray();
                        resultState = this.getControlState(featureListCharArray);

                        _omniTabControl_Results.Panel[0].Visible = (imageState != MainForm.ControlState.INVISIBLE) ||
                                                                   (resultState != MainForm.ControlState.INVISIBLE);

                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ResultVisible = (resultState != MainForm.ControlState.INVISIBLE);

                        // When both image and results are offered, the saved user preferences in
                        // VCSettings override the visibility set just above, and the selector that
                        // switches between them is shown.
                        if (imageState != MainForm.ControlState.INVISIBLE && resultState != MainForm.ControlState.INVISIBLE)
                        {
                            (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageVisible = VCSettings.Instance.ShowImage;
                            (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ResultVisible = VCSettings.Instance.ShowResults;
                            (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).SelectVisible = true;
                        }
                    }

                    // Result panels 1 to 3 each depend on a single feature. A panel whose feature
                    // is missing keeps its earlier visibility.
                    if (featureList.Contains(Features.GetPerformance))
                    {
                        featureListCharArray = featureList[Features.GetPerformance].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                        _omniTabControl_Results.Panel[1].Visible = featureState != MainForm.ControlState.INVISIBLE;
                    }

                    if (featureList.Contains(Features.GetTrendPerformanceBuffer0))
                    {
                      featureListCharArray = featureList[Features.GetTrendPerformanceBuffer0].ToString().ToCharArray();
                      featureState = this.getControlState(featureListCharArray);
                      _omniTabControl_Results.Panel[2].Visible = featureState != MainForm.ControlState.INVISIBLE;
                    }

                    if (featureList.Contains(Features.GetTrendPerformanceBuffer1))
                    {
                      featureListCharArray = featureList[Features.GetTrendPerformanceBuffer1].ToString().ToCharArray();
                      featureState = this.getControlState(featureListCharArray);
                      _omniTabControl_Results.Panel[3].Visible = featureState != MainForm.ControlState.INVISIBLE;
                    }

                    // featureState is reused by every block below. Each block overwrites it before
                    // reading it, so no state carries over from one feature to the next.
                    if (featureList.Contains(Features.GetSettings))
                    {
                        featureListCharArray = featureList[Features.GetSettings].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                        
                        omniToolStripMenuItem_AktuelleXmlDatenAnzeigen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_AktuelleXmlDatenAnzeigen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.SetSettings))
                    {
                        featureListCharArray = featureList[Features.SetSettings].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                        
                        // The whole checks tab control follows SetSettings, so a disabled state
                        // leaves the settings visible but not editable.
                        _omniTabControl_Checks.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        _omniTabControl_Checks.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.GetLog))
                    {
                        featureListCharArray = featureList[Features.GetLog].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                       
                        // GetLog controls both the log output window and the menu item that
                        // chooses the displayed message types.
                        _formLogOutput.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        _formLogOutput.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    
                        omniToolStripMenuItem_AngezeigteMeldungstypen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_AngezeigteMeldungstypen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.UpdateDspFirmware))
                    {
                        featureListCharArray = featureList[Features.UpdateDspFirmware].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                       
                        omniToolStripMenuItem_FirmwareupdateDsp.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_FirmwareupdateDsp.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.UpdateCommonFirmware))
                    {
                        featureListCharArray = featureList[Features.UpdateCommonFirmware].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                       
                        omniToolStripMenuItem_FirmwareupdateCommon.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_FirmwareupdateCommon.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    // When _PCV_FIRMWARE_SPECIAL is set, the fixed pattern "NNWWW" is used instead
                    // of the string the sensor reported for this feature. The resulting state also
                    // decides the sensor-status menu item.
                    if (featureList.Contains(Features.UpdateFirmware))
                    {
                      if (_PCV_FIRMWARE_SPECIAL)
                      {
                        featureListCharArray = "NNWWW".ToCharArray();
                      }
                      else
                      {
                        featureListCharArray = featureList[Features.UpdateFirmware].ToString().ToCharArray();
                      }
                        featureState = this.getControlState(featureListCharArray);
                       
                        omniToolStripMenuItem_Firmwareupdate.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_Firmwareupdate.Enabled = (featureState == MainForm.ControlState.ENABLED);

                        omniToolStripMenuItem_SensorstatusAnzeigen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_SensorstatusAnzeigen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    // The network settings item is only updated on an Ethernet connection. On any
                    // other connection it keeps the state that setVsxVisibilities gave it, even if
                    // the sensor reports the feature.
                    if (featureList.Contains(Features.SetNetworkSettings) &&
                      TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet)
                    {
                        featureListCharArray = featureList[Features.SetNetworkSettings].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                       
                        omniToolStripMenuItem_NetzwerkeinstellungenAendern.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_NetzwerkeinstellungenAendern.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    // Saving and loading jobs on the PC each drive a button and a menu item
                    // together, so both entry points always agree.
                    if (featureList.Contains(Features.SaveJobOnPc))
                    {
                        featureListCharArray = featureList[Features.SaveJobOnPc].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                        
                        omniButton_SpeichernPc.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniButton_SpeichernPc.Enabled = (featureState == MainForm.ControlState.ENABLED);

                        omniToolStripMenuItem_JobSpeichern.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_JobSpeichern.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.LoadJobFromPc))
                    {
                        featureListCharArray = featureList[Features.LoadJobFromPc].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                        
                        omniButton_LadenPc.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniButton_LadenPc.Enabled = (featureState == MainForm.ControlState.ENABLED);

                        omniToolStripMenuItem_JobOeffnen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_JobOeffnen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.SaveSettings))
                    {
                        featureListCharArray = featureList[Features.SaveSettings].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniButton_SpeichernSensor.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniButton_SpeichernSensor.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    
                        omniToolStripMenuItem_EinstellungenSpeichern.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_EinstellungenSpeichern.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.ParameterCommands))
                    {
                        featureListCharArray = featureList[Features.ParameterCommands].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniButton_ParameterKommandos.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniButton_ParameterKommandos.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.LoadSettings))
                    {
                        featureListCharArray = featureList[Features.LoadSettings].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniButton_LadenSensor.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniButton_LadenSensor.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    
                        omniToolStripMenuItem_EinstellungenLaden.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_EinstellungenLaden.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.ResetSettings))
                    {
                        featureListCharArray = featureList[Features.ResetSettings].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniButton_ResetSensor.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniButton_ResetSensor.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    
                        omniToolStripMenuItem_SensorZuruecksetzen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_SensorZuruecksetzen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.DiagramDownload))
                    {
                        featureListCharArray = featureList[Features.DiagramDownload].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                       
                        omniToolStripMenuItem_BildHochladen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_BildHochladen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                        
                        omniToolStripMenuItem_BildLaden.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_BildLaden.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    // Besides the two image menu items, DiagramSave also sets Visible and Enabled
                    // on the ResultView control itself. Its image and result flags were set
                    // earlier.
                    if (featureList.Contains(Features.DiagramSave))
                    {
                        featureListCharArray = featureList[Features.DiagramSave].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);
                       
                        omniToolStripMenuItem_BildSpeichern.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_BildSpeichern.Enabled = (featureState == MainForm.ControlState.ENABLED);

                        omniToolStripMenuItem_BildInZwischenablage.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_BildInZwischenablage.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.WhiteBalance))
                    {
                        featureListCharArray = featureList[Features.WhiteBalance].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniToolStripMenuItem_Weissabgleich.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_Weissabgleich.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.LedAdjust))
                    {
                        featureListCharArray = featureList[Features.LedAdjust].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniToolStripMenuItem_LedCalibration.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_LedCalibration.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.LedAdjustRun))
                    {
                        featureListCharArray = featureList[Features.LedAdjustRun].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniToolStripMenuItem_LedKalibrierungDpm.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_LedKalibrierungDpm.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.DeltaNearAdjust))
                    {
                        featureListCharArray = featureList[Features.DeltaNearAdjust].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniToolStripMenuItem_DeltaNearAdjust.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_DeltaNearAdjust.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    if (featureList.Contains(Features.GetErrorStoreInfo))
                    {
                        featureListCharArray = featureList[Features.GetErrorStoreInfo].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        omniToolStripMenuItem_FehlerspeicherAnzeigen.Visible = (featureState != MainForm.ControlState.INVISIBLE);
                        omniToolStripMenuItem_FehlerspeicherAnzeigen.Enabled = (featureState == MainForm.ControlState.ENABLED);
                    }

                    // The flag is only ever set to true here, never back to false. Once a sensor
                    // has reported the feature as not INVISIBLE, the flag stays true in this
                    // handler.
                    if (featureList.Contains(Features.MultiProfile))
                    {
                        featureListCharArray = featureList[Features.MultiProfile].ToString().ToCharArray();
                        featureState = this.getControlState(featureListCharArray);

                        if (featureState != MainForm.ControlState.INVISIBLE)
                        {
                            _extendedMultiprofile = true;
                        }
                    }

                    // For DirectOutput, only the presence of the key counts. Its value is not
                    // read, and the menu item is always made visible and enabled.
                    if (featureList.Contains(Features.DirectOutput))
                    {
                        neustartDurchToolStripMenuItem.Visible = true;
                        neustartDurchToolStripMenuItem.Enabled = true;
                    }
                }
                else
                {
                    setVsxVisibilities(true);
                }

                // The current index is assigned to itself, so whatever the tab control's
                // SelectedIndex setter does runs again once the panel visibilities above have
                // changed.
                _omniTabControl_Results.Visible = true;
                _omniTabControl_Results.SelectedIndex = _omniTabControl_Results.SelectedIndex;
            }
        }

        /// <summary>
        /// Fills the network dialog with the addresses the sensor reported and sends back whatever
        /// the user confirms. An empty string disables its field. For example, an empty gateway
        /// turns GatewayEnabled off while the IP address and mask stay editable. The reported IP
        /// address is also copied into the main form's IP box, whether or not the dialog is
        /// confirmed.
        /// </summary>
        private void _vsxFactory_GetNetworkReceived(string ipAddress, string mask, string gateway)
        {
            if (InvokeRequired)
            {
              Invoke(new GetNetworkReceivedEventHandler(_vsxFactory_GetNetworkReceived), new object[] { ipAddress, mask, gateway });
            }
            else
            {
              _formSetNetworkParameters.IPAddressEnabled = ipAddress != String.Empty;
              _formSetNetworkParameters.MaskEnabled = mask != String.Empty;
              _formSetNetworkParameters.GatewayEnabled = gateway != String.Empty;
              _formSetNetworkParameters.IPAddress = ipAddress;
              _formSetNetworkParameters.Mask = mask;
              _formSetNetworkParameters.Gateway = gateway;
              omniIpTextBox_Ip.Text = ipAddress;
              // The dialog is modal, and nothing is sent unless the user presses OK.
              if (_formSetNetworkParameters.ShowDialog(this) == DialogResult.OK)
              {
                _vsxFactory.SetNetworkSettings(_formSetNetworkParameters.IPAddress,
                  _formSetNetworkParameters.Mask, _formSetNetworkParameters.Gateway);
              }
            }
        }

        /// <summary>
        /// Opens the log filter dialog with the message value the sensor reported. A value of -1 or
        /// lower disables the dialog's contents, but the dialog still opens.
        /// </summary>
        private void _vsxFactory_GetLogReceived(int messageValue)
        {
            if (InvokeRequired)
            {
                Invoke(new GetLogReceivedEventHandler(_vsxFactory_GetLogReceived), new object[] { messageValue });
            }
            else
            {
                _formLogMessageFilter.Enabled = (messageValue > -1);
                _formLogMessageFilter.MessageValue = messageValue;
                // On OK, the dialog's current MessageValue is sent back through PFVsxFactoryVC,
                // even if the user did not change it.
                if (_formLogMessageFilter.ShowDialog(this) == DialogResult.OK)
                {
                    (_vsxFactory as PFVsxFactoryVC).sendLogMessageValue(_formLogMessageFilter.MessageValue);
                }
            }
        }

        /// <summary>
        /// Reacts to an error reported by the sensor, identified by an id string and a readable
        /// name. The id is mapped to a SensorErrors value, and that value decides whether the error
        /// is shown as a warning, written to the log, answered with a distance prompt or just ends
        /// the status display.
        /// </summary>
        private void _vsxFactory_ErrorReceived(string id, string name)
        {
            if (this.InvokeRequired)
            {
              Invoke(new ErrorReceivedEventHandler(_vsxFactory_ErrorReceived), new object[] { id, name });
            }
            else
            {
              // This value is the fallback. If GetEnumFromString throws for an unknown id, the
              // empty catch keeps InternalWorkbenchError, and the error is logged instead of being
              // lost.
              SensorErrors sensorErrors = SensorErrors.InternalWorkbenchError;
              try
              {
                sensorErrors = Vsx.VsxProtocol.GetEnumFromString<SensorErrors>(id);
              }
              catch {}

              switch (sensorErrors)
              {
                case SensorErrors.InternalFirmwareMasterError:
                case SensorErrors.InternalFirmwareSalveError:
                  // A firmware error ends the progress display and releases the firmware update
                  // form, which gets Cancel as its result and has its button enabled again.
                  _statusbarMng.hideStatusBar(StatusDataType.ProgressBarValue);
                  // This delegate is queued on the UI thread instead of running inline. It runs
                  // when the message loop gets to it, which can be while the warning box below is
                  // open.
                  this.BeginInvoke(new EventHandler(delegate
                    {
                      _formFirmwareUpdate.DialogResult = DialogResult.Cancel;
                      _formFirmwareUpdate.EnableButton = true;
                    }));
                  MessageBoxExManager.Show(this, String.Format("{0}: {1}", id, name), 
                        Language.getTranslation("warnung"), MessageBoxExButtons.OK, MessageBoxExIcon.Warning);
                  break;
                // Workbench errors, including ids that could not be parsed, go only to the log
                // window and are not shown in a message box.
                case SensorErrors.InternalWorkbenchError:
                  _formLogOutput.addLine(String.Format("{0}: {1}", id, name), "ERROR");
                  _statusbarMng.hideStatusBar(false);
                  break;
                case SensorErrors.LastObjectMeasureError:
                case SensorErrors.CurrentObjectMeasureError:
                  // For measuring errors, the user is asked for the object distance. If the dialog
                  // is cancelled, nothing is sent to the sensor.
                  if (_formDistanceInsert.ShowDialog(this) == DialogResult.OK)
                  {
                    // The sent value is 8 bytes: the scaled distance in big-endian order, followed
                    // by these four fixed bytes.
                    byte[] distanceUnit = new byte[4] {0, 0, 0, 2};
                    // The entered distance is multiplied by 10. If the product is a 4-byte integer
                    // such as 120, the reversal on a little-endian machine turns it into 00 00 00
                    // 78.
                    byte[] data = BitConverter.GetBytes(_formDistanceInsert.DistanceValue*10);
                    if (BitConverter.IsLittleEndian)
                      Array.Reverse(data);

                    // Array.Copy takes the first 4 bytes of data. With the example above,
                    // completeData becomes 00 00 00 78 00 00 00 02.
                    byte[] completeData = new byte[8];
                    Array.Copy(data, completeData, 4);
                    Array.Copy(distanceUnit, 0, completeData, 4, 4);
                    
                    (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", Vsx.ParameterTypes.EssentialMeasureDistance.ToString(),
                                                                  "0xF80001", 
                                                                  "0x" + BitConverter.ToString(completeData).Replace("-", ""));
                  }
                  break;
                // Any other known error only hides the status bar, without logging or showing it.
                default:
                  _statusbarMng.hideStatusBar(false);
                  break;
              }
            }
        }
    }
}
