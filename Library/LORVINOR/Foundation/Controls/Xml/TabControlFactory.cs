/*
 * Builds the WinForms controls for a sensor's XML configurations and keeps them matched to those
 * configurations. Static Hashtables map keys built from configuration and element ids to live
 * controls: structure hosts such as tabs and the toolbar and view panels, setting controls placed
 * into those hosts, and result and position controls on their panels. Each update pass is mark and
 * sweep: controls are unmarked through Hit, elements that arrive again re-mark their control and
 * hand it the new model, and new elements get a control from ControlFactory. setSettings needs
 * StructureList filled first, since the toolbar hosts come from it, and createAllBasicControls
 * places an element only if its host is already registered.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Config;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI.Displays;
using LORVINOR.Foundation.UI.Displays.Shapes;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.Protocol.Drop;
using LORVINOR.Foundation.UI.ToolboxControls.OmniPanel;

using LORVINOR.Types;

using LORVINOR.Types.Vsx;
using LORVINOR.Types.Vse;
using LORVINOR.Types.Drop;

using Settings = LORVINOR.Foundation.Protocol.Xml.Settings;
using SettingsVsx = LORVINOR.Foundation.Protocol.Xml.Vsx.Settings;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Creates all tabs with their subtab and control pages and puts them into the given main tab.
    /// </summary>
    public static partial class TabControlFactory
    {
        #region Member Variables

        /// <summary>
        /// Structure configurations read by setSettings. Only the one whose Id matches the toolbar
        /// constant is used there, to register the fixed toolbar, result, position, sharpness and
        /// diagram hosts.
        /// </summary>
        private static List<IConfiguration> _basicStructureConfiguration = new List<IConfiguration>();
        private static Settings _settingsElement = new Settings();
        /// <summary>
        /// Host controls keyed by location. The toolbar hosts use 'configurationId/elementId', and
        /// createAllBasicControls looks up hosts here by an element's AbsoluteLocation, so both
        /// sides must use the same form.
        /// </summary>
        private static Hashtable _currentStructureControls = new Hashtable();
        /// <summary>
        /// Placed setting controls keyed 'elementId/configurationId', the reverse order of the
        /// other tables. Each value is cast to IViewControl when it is looked up again.
        /// </summary>
        private static Hashtable _currentSettingControls = new Hashtable();
        /// <summary>
        /// Result controls keyed 'configurationId/elementId'. setResultControls adds to this table
        /// and sweeps it.
        /// </summary>
        private static Hashtable _currentResultControls = new Hashtable();
        /// <summary>
        /// Position and sharpness controls keyed 'configurationId/elementId'. For position view
        /// elements the element's Position is appended to the key.
        /// </summary>
        private static Hashtable _currentPositionControls = new Hashtable();
        /// <summary>
        /// Tabs gathered during one setSettings pass. The list is cleared at the start of the pass
        /// and its tabs are added to the parameter control at the end.
        /// </summary>
        private static List<ControlTab> newTabs = new List<ControlTab>();
        /// <summary>
        /// Polylines drawn on the main picture by the last DisplayLine call, kept so the next call
        /// removes exactly those and no other shapes.
        /// </summary>
        private static List<ControlShapePolyLine> _displayedLines = new List<ControlShapePolyLine>();

        #endregion

        #region Properties

        /// <summary>
        /// The setter stores the caller's list itself, so later changes to that list are seen on
        /// both sides, including the Clear in clearAllControls.
        /// </summary>
        public static List<IConfiguration> StructureList
        {
            get { return _basicStructureConfiguration; }
            set { _basicStructureConfiguration = value; }
        }

        /// <summary>
        /// Holds the settings last passed to setSettings. A full rebuild passes this same object
        /// back in.
        /// </summary>
        public static Settings SettingsElement
        {
            get { return _settingsElement; }
        }

        /// <summary>
        /// The view instances below are created once with the class and can be swapped through
        /// their setters. Controls already placed stay in the instance that held them at the time.
        /// </summary>
        private static OmniTabControl _parameterControl = new OmniTabControl();
        public static OmniTabControl ParameterControl
        {
            get { return _parameterControl; }
            set { _parameterControl = value; }
        }

        private static FlowLayoutPanel _buttonLayoutPanel = new FlowLayoutPanel();
        public static FlowLayoutPanel ButtonLayoutPanel
        {
            get { return _buttonLayoutPanel; }
            set { _buttonLayoutPanel = value; }
        }

        private static PositionViewControl _positionViewControl = new PositionViewControl();
        public static PositionViewControl PositionViewLayoutPanel
        {
            get { return _positionViewControl; }
            set { _positionViewControl = value; }
        }

        private static MultiprofileViewControl _multiprofileViewControl = new MultiprofileViewControl();
        public static MultiprofileViewControl MultiprofileViewControl
        {
            // The getter is private, so outside code can only assign the multiprofile view.
            // createAllBasicControls inserts it into a subtab only while it has no parent.
            private get { return _multiprofileViewControl; }
            set { _multiprofileViewControl = value; }
        }

        private static PictureResultViewControl _pictureResultViewControl = new PictureResultViewControl();
        public static PictureResultViewControl PictureResultViewControl
        {
            get { return _pictureResultViewControl; }
            set { _pictureResultViewControl = value; }
        }

        private static Sharpness _sharpnessControl = new Sharpness();
        public static Sharpness SharpnessControl
        {
            get { return _sharpnessControl; }
            set { _sharpnessControl = value; }
        }

        private static DiagramViewControl _diagramViewer = new DiagramViewControl();
        public static DiagramViewControl DiagramViewer
        {
            get { return _diagramViewer; }
            set { _diagramViewer = value; }
        }
        #endregion

        /// <summary>
        /// Clears and removes all controls.
        /// </summary>
        public static void clearAllControls()
        {
            // Clear empties the structure list object in place. A list handed in through
            // StructureList is therefore emptied too, and setSettings finds no toolbar
            // configuration until a new list is set. Unlike the rebuild inside setSettings, this
            // leaves the parameter control's tabs and the diagram viewer as they are.
            _basicStructureConfiguration.Clear();
            _currentStructureControls.Clear();
            _currentSettingControls.Clear();
            _pictureResultViewControl.ClearRois();
            _pictureResultViewControl.ClearDynamicControls();
            _currentPositionControls.Clear();
            clearToolbarControls();
            clearPositionViewControls();
            _currentResultControls.Clear();
        }


        /// <summary>
        /// Creates the setting controls from the setting configuration
        /// </summary>
        /// <param name="settingsElement">setting configuration to read the controls from</param>
        public static void setSettings(Settings settingsElement)
        {
            // Tabs gathered by an earlier pass must not be added to the parameter control a second
            // time.
            newTabs.Clear();

            _settingsElement = settingsElement;

            // Mark phase: only the tabs among the structure hosts are unmarked. They are cast to
            // IViewControl, so a ControlTab that did not implement it would throw here.
            foreach (Control item in _currentStructureControls.Values)
            {
                if (item is ControlTab)
                {
                    ((IViewControl)item).Hit = false;
                }
            }
            // Every setting control that is a view is unmarked. createAllBasicControls marks again
            // each one whose element comes back.
            foreach (Control item in _currentSettingControls.Values)
            {
                if (item is IViewControl)
                {
                    ((IViewControl)item).Hit = false;
                }
            }

            foreach (IConfiguration defaultConfiguration in _basicStructureConfiguration)
            {
                // Only the toolbar structure configuration is read. Each of its elements of a
                // known view type is bound once to the shared instance that will host its
                // children: a layout element to the button panel, a result element to the picture
                // result view, and so on. Elements of any other type get no host.
                if (defaultConfiguration.Id == ConstantValues.ID_Toolbar.ToString())
                {
                    foreach (IElement Element in defaultConfiguration.ElementList)
                    {
                        if (!_currentStructureControls.Contains(defaultConfiguration.Id + "/" + Element.Id))
                        {
                            if (Element.Type == LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.ParameterLayout)
                            {
                                _currentStructureControls.Add(defaultConfiguration.Id + "/" + Element.Id, _buttonLayoutPanel);
                            }
                            else if (Element.Type == LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.ParameterResult)
                            {
                                _currentStructureControls.Add(defaultConfiguration.Id + "/" + Element.Id, _pictureResultViewControl);
                            }
                            else if (Element.Type == LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.ParameterPositionView)
                            {
                                // Position and sharpness elements are bound to the views'
                                // ControlPanel, not to the view objects themselves.
                                _currentStructureControls.Add(defaultConfiguration.Id + "/" + Element.Id, _positionViewControl.ControlPanel);
                            }
                            else if (Element.Type == LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.ParameterSharpnessView)
                            {
                                _currentStructureControls.Add(defaultConfiguration.Id + "/" + Element.Id, _sharpnessControl.ControlPanel);
                            }
                            else if (Element.Type == LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.ParameterDiagramView)
                            {
                                _currentStructureControls.Add(defaultConfiguration.Id + "/" + Element.Id, _diagramViewer);
                            }
                        }
                    }
                }
            }


            // For each configuration, createAllTabs runs before createAllBasicControls, which only
            // places an element whose AbsoluteLocation is already a key in the structure table.
            foreach (IConfiguration configuration in _settingsElement.ConfigurationList)
            {
                createAllTabs(configuration);
                createAllBasicControls(configuration);
            }

            // Sweep: a structure view whose Hit is still false triggers a full rebuild rather than
            // a single removal. Every table, the tabs, the picture, the diagram, the toolbar and
            // the position panel are cleared. setSettings then runs again on the same settings,
            // and this call returns.
            foreach (Control item in _currentStructureControls.Values)
            {
                if (item is IViewControl && !((IViewControl)item).Hit)
                {
                    _parameterControl.clearTabs();
                    _currentStructureControls.Clear();
                    _currentSettingControls.Clear();
                    _currentPositionControls.Clear();
                    _pictureResultViewControl.ClearDynamicControls();
                    _pictureResultViewControl.ClearRois();
                    _diagramViewer.clearAll();
                    clearToolbarControls();
                    clearPositionViewControls();
                    // The recursive call starts from empty tables, so every element of the
                    // settings gets a fresh control and host.
                    setSettings(_settingsElement);
                    return;
                }
            }

            // The same full rebuild follows if any setting control is still unmarked. That happens
            // for an existing control whose element is missing from the new settings.
            foreach (Control item in _currentSettingControls.Values)
            {
                if (item is IViewControl && !((IViewControl)item).Hit)
                {
                    _parameterControl.clearTabs();
                    _currentStructureControls.Clear();
                    _currentSettingControls.Clear();
                    _pictureResultViewControl.ClearDynamicControls();
                    _pictureResultViewControl.ClearRois();
                    _currentPositionControls.Clear();
                    _diagramViewer.clearAll();
                    clearToolbarControls();
                    clearPositionViewControls();
                    setSettings(_settingsElement);
                    return;
                }
            }

            // New tabs are added in the order gathered. SelectedIndex is set to 0 after each one,
            // leaving the first tab selected; when no tab is new, nothing is added or selected.
            foreach (ControlTab tab in newTabs)
            {
                _parameterControl.addTab(tab, tab.Name, tab.Tag.ToString(), tab.Visible);
                _parameterControl.SelectedIndex = 0;
            }
            // Assigning the property its own value runs its setter again with the current index,
            // now that the tabs are in place.
            _parameterControl.SelectedSubtabIndex = _parameterControl.SelectedSubtabIndex;
        }

        /// <summary>
        /// Creates all basic controls and puts them into their tabs.
        /// </summary>
        /// <param name="settingConfiguration">configuration to read from</param>
        public static void createAllBasicControls(IConfiguration settingConfiguration)
        {
            // if valid arrived
            bool isValidShapeArrived = false;

            // Each element is keyed 'elementId/configurationId'. A known key only refreshes the
            // existing control. A new key creates a control and places it in the host registered
            // under the element's AbsoluteLocation.
            foreach (IElement Element in settingConfiguration.ElementList)
            {
                if (!_currentSettingControls.Contains(Element.Id + "/" + settingConfiguration.Id))
                {
                    // An element whose location has no host is neither placed nor stored, so it is
                    // tried again on the next call. The error is shown only when the sensor XML
                    // version is above 1.
                    if (_currentStructureControls.Contains(Element.AbsoluteLocation))
                    {
                        Control ModelControl = null;
                        try
                        {
                            // A null result means the factory made no control for the element. As
                            // with a thrown exception, the key is then left unstored.
                            ModelControl = ControlFactory.createControl(Element);
                            if (ModelControl != null)
                            {

                                Control host = (Control)_currentStructureControls[Element.AbsoluteLocation];

                                // The host's type decides how the control is attached, and the
                                // first matching branch wins. The plain Controls.Add is the
                                // fallback for any other host.
                                if (host is PictureResultViewControl)
                                {
                                    // On the picture result view, shapes become ROIs and every
                                    // other control becomes a dynamic control. Comboboxes are
                                    // switched to multiline first.
                                    if (ModelControl is ControlShapeBase)
                                    {
                                        ((PictureResultViewControl)host).AddRoi((ControlShapeBase)ModelControl);
                                    }
                                    else
                                    {
                                        if (ModelControl is ControlCombobox)
                                        {
                                            ((ControlCombobox)ModelControl).Multiline = true;
                                        }
                                        ((PictureResultViewControl)host).AddDynamicControl(ModelControl);
                                    }
                                }
                                else if (host is ControlSubtab)
                                {
                                    ((ControlSubtab)host).AddControl(ModelControl);
                                }
                                else if (host is ControlGroupbox)
                                {
                                    ((ControlGroupbox)host).AddControl(ModelControl);
                                }
                                else if (host is FlowLayoutPanel)
                                {
                                    addToolbarControl(ModelControl);
                                }
                                else if (host is OmniPanel)
                                {
                                    addPositionViewControl(ModelControl);
                                }
                                else if (host is ControlMessageBox)
                                {
                                    ((ControlMessageBox)host).ShowMessageBox();
                                }
                                else if (host is DiagramViewControl)
                                {
                                    // A diagram host takes only shapes, as ROI shapes. Any other
                                    // control made for it is attached nowhere yet still stored
                                    // below. The same holds for the control made for a message box
                                    // host, where only the host's box is shown.
                                    if (ModelControl is ControlShapeBase)
                                    {
                                        ((DiagramViewControl)host).AddRoiShape((ControlShapeBase)ModelControl);
                                    }
                                }
                                else
                                {
                                    host.Controls.Add(ModelControl);
                                }
                                // Stored only after placement, so a later call with the same
                                // element takes the refresh branch instead of creating a second
                                // control.
                                _currentSettingControls.Add(Element.Id + "/" + settingConfiguration.Id, ModelControl);
                            }
                            else if (LORVINOR.Foundation.Protocol.Xml.Vsx.VsxProtocol.SensorXmlVersion > 1)
                            {
                                LORVINOR.Foundation.UI.ToolboxControls.MessageBoxExManager.Show("Element with id = '" + Element.Id + "' in configuration '" + Element.AbsoluteLocation + "' has unknown element type or missing type.", "Error", MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while creating or placing the control is reported with
                            // the element's location and id, and the key stays unstored.
                            MessageBoxExManager.Show("Error creating element " + Element.AbsoluteLocation + "/" + Element.Id + ", " + ex.Message, "Error", MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                        }
                    }
                    else if (LORVINOR.Foundation.Protocol.Xml.Vsx.VsxProtocol.SensorXmlVersion > 1)
                    {
                        MessageBoxExManager.Show("Location from element with id = '" + Element.Id + "' not found. Location is '" + Element.AbsoluteLocation + "'", "Error", MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    }
                }
                else
                {
                    ((IViewControl)_currentSettingControls[Element.Id + "/" + settingConfiguration.Id]).Model = Element;
                    ((IViewControl)(_currentSettingControls[Element.Id + "/" + settingConfiguration.Id])).Hit = true;
                    // Re-marked controls get the new element as their model. A diagram element
                    // also refreshes the picture result view each time, while diagram shapes only
                    // set a flag.
                    if (Element.Type == ParameterTypes.ParameterDiagram)
                    {
                        _pictureResultViewControl.Refresh();
                    }

                    if (Element.Type == ParameterTypes.ParameterDiagramShape)
                    {
                        isValidShapeArrived = true;
                    }
                }
            }

            // The diagram view is refreshed once after the loop, however many diagram shapes came
            // back.
            if (isValidShapeArrived)
            {
                _diagramViewer.Refresh();
            }

            // The multiprofile view is shown in the sub-tab of the multiprofile configuration.
            if (settingConfiguration.Id == ParameterTypes.Multiprofile.ToString() && settingConfiguration.ElementList.Count > 0
                && settingConfiguration.ElementList[0].AbsoluteLocation != null
                && _multiprofileViewControl.Parent == null && _currentStructureControls[settingConfiguration.ElementList[0].AbsoluteLocation] is ControlSubtab)
            {
                ((ControlSubtab)_currentStructureControls[settingConfiguration.ElementList[0].AbsoluteLocation]).AddControl(_multiprofileViewControl);
            }
        }


        /// <summary>
        /// Adds a control to the toolbar panel, then resizes every toolbar control to 40 pixels
        /// high and the panel's width less 12. When the newest control ends below the panel's
        /// height, the width is the panel's less 26 instead. Example: a panel 200 wide and 300 high
        /// whose last control ends at 320 gives every control 174 by 40; if it ended at 280 they
        /// would be 188 by 40.
        /// </summary>
        private static void addToolbarControl(Control control)
        {
            control.Margin = new Padding(0);
            _buttonLayoutPanel.Controls.Add(control);

            bool scrollbarShown = false;
            // Right after Add the count is at least 1, so only the last control's bottom edge
            // decides the width.
            if (_buttonLayoutPanel.Controls.Count > 0)
            {
                if (_buttonLayoutPanel.Controls[_buttonLayoutPanel.Controls.Count - 1].Location.Y + _buttonLayoutPanel.Controls[_buttonLayoutPanel.Controls.Count - 1].Height > _buttonLayoutPanel.Height)
                {
                    scrollbarShown = true;
                }
            }
            foreach (Control item in _buttonLayoutPanel.Controls)
            {
                if (scrollbarShown)
                {
                    item.Size = new Size(_buttonLayoutPanel.Width - 26, 40);
                }
                else
                {
                    item.Size = new Size(_buttonLayoutPanel.Width - 12, 40);
                }
            }
        }


        /// <summary>
        /// Removes all toolbar controls from the button panel; setSettings and clearAllControls
        /// both use it before a rebuild.
        /// </summary>
        private static void clearToolbarControls()
        {
            _buttonLayoutPanel.Controls.Clear();
        }


        /// <summary>
        /// Gives the control a fixed width by type: 115 for function calls, 260 for groupboxes, 250
        /// for anything else. It is then routed by its Tag text to the position view panel, the
        /// sharpness panel, or both. Tag.ToString() requires a non-null Tag.
        /// </summary>
        private static void addPositionViewControl(Control control)
        {
            if (control is ControlFunctionCall)
            {
                control.Width = 115;
            }
            else if (control is ControlGroupbox)
            {
                control.Width = 260;
            }
            else
            {
                control.Width = 250;
            }

            if (control.Tag.ToString().Contains("PositionView"))
            {
                _positionViewControl.ControlPanel.Controls.Add(control);
                // && binds tighter than ||, so this holds for an IViewControl whose model Id is
                // either of the two start request ids. The view remembers its start and stop
                // controls.
                if (control is IViewControl && ((IViewControl)control).Model.Id == "PgvStartRequest" || control is IViewControl && ((IViewControl)control).Model.Id == "PcvStartRequest")
                {
                    _positionViewControl.StartControl = control;
                }
                else if (control is IViewControl && ((IViewControl)control).Model.Id == "PgvStopRequest" || control is IViewControl && ((IViewControl)control).Model.Id == "PcvStopRequest")
                {
                    _positionViewControl.StopControl = control;
                }
            }
            // This check is separate from the position branch, not an else, so both tests run for
            // every control.
            if (control.Tag.ToString().Contains("SharpnessView"))
            {
                _sharpnessControl.ControlPanel.Controls.Add(control);
                if (control is IViewControl && ((IViewControl)control).Model.Id == "StartSharpness")
                {
                    _sharpnessControl.StartControl = control;
                }
                else if (control is IViewControl && ((IViewControl)control).Model.Id == "StopSharpness")
                {
                    _sharpnessControl.StopControl = control;
                }
            }
        }

        /// <summary>
        /// Empties only the position view panel; controls added to the sharpness panel stay there.
        /// </summary>
        private static void clearPositionViewControls()
        {
            _positionViewControl.ControlPanel.Controls.Clear();
        }


        /// <summary>
        /// Replaces the picture's shapes with those of every element located at 'Image', across all
        /// the given configurations. The shapes are cleared once, on the first such element. A call
        /// with no Image element keeps the current shapes and returns false, and controls that are
        /// not shapes are created and dropped.
        /// </summary>
        public static bool setShapeControls(List<IConfiguration> settingConfigurations, ref PictureResultViewControl resultPanel)
        {
            bool added = false;
            foreach (IConfiguration configuration in settingConfigurations)
            {
                foreach (IElement Element in configuration.ElementList)
                {
                    if (Element.AbsoluteLocation == "Image")
                    {
                        if (!added)
                        {
                            added = true;
                            resultPanel.ClearShapes();
                        }

                        Control control = ControlFactory.createControl(Element);

                        if (control != null && control is ControlShapeBase)
                        {
                            resultPanel.AddShape(control as ControlShapeBase);
                        }
                    }
                }
            }
            return added;
        }

        /// <summary>
        /// A clear-draw element wipes the result panel's draws. Any other element becomes a shape.
        /// If its Id starts with 'Lane', it is drawn as a rectangle on the position panel under
        /// that Id; otherwise it is added as a draw on the result panel. Non-shape controls are
        /// discarded, and the ref parameters are only read.
        /// </summary>
        public static void setDrawControls(IElement drawElement, ref PictureResultViewControl resultPanel, ref PositionViewControl positionPanel)
        {
            if (drawElement.Type == ParameterTypes.ParameterClearDraw)
            {
                resultPanel.ClearDraws();
            }
            else
            {
                Control control = ControlFactory.createControl(drawElement);

                if (control != null && control is ControlShapeBase)
                {
                    if (drawElement.Id.StartsWith("Lane"))
                    {
                        positionPanel.DrawRectangle(drawElement.Id, control as ControlShapeBase);
                    }
                    else
                    {
                        resultPanel.AddDraw(control as ControlShapeBase);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the result panel matched to the elements located at 'Result', by mark and sweep
        /// over _currentResultControls. Returns true when any element key was not yet stored, even
        /// if no control could be made for it.
        /// </summary>
        public static bool setResultControls(List<IConfiguration> settingConfigurations, ref PictureResultViewControl resultPanel)
        {
            bool added = false;
            foreach (Control item in _currentResultControls.Values)
            {
                if (item is IViewControl)
                {
                    ((IViewControl)item).Hit = false;
                }
            }

            foreach (IConfiguration configuration in settingConfigurations)
            {
                foreach (IElement Element in configuration.ElementList)
                {
                    // Only elements whose location is exactly 'Result' count; other elements of
                    // the same configurations are ignored and are never swept.
                    if (Element.AbsoluteLocation == "Result")
                    {
                        if (!_currentResultControls.Contains(configuration.Id + "/" + Element.Id))
                        {
                            if (!added)
                            {
                                added = true;
                            }

                            Control ModelControl = ControlFactory.createControl(Element);

                            if (ModelControl != null)
                            {
                                // Message boxes are shown but not stored, so an element that
                                // yields one shows it again on every later call that still carries
                                // that element.
                                if (ModelControl is ControlMessageBox)
                                {
                                    ((ControlMessageBox)ModelControl).ShowMessageBox();
                                }
                                else
                                {
                                    if (ModelControl is ControlLabel)
                                    {
                                        ((ControlLabel)ModelControl).TextAutoSize = true;
                                    }


                                    // Stored only once it is on the panel, so the sweep removes it
                                    // from the same panel.
                                    resultPanel.AddResultControl(ModelControl);
                                    _currentResultControls.Add(configuration.Id + "/" + Element.Id, ModelControl);
                                }


                            }
                            else if (LORVINOR.Foundation.Protocol.Xml.Vsx.VsxProtocol.SensorXmlVersion > 1)
                            {
                                MessageBoxExManager.Show("Unknown element type: " + Element.Type, "Error", MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                            }
                        }
                        else
                        {
                            // only to mark, that this item is not deleted
                            ((IViewControl)_currentResultControls[configuration.Id + "/" + Element.Id]).Model = Element;
                            ((IViewControl)_currentResultControls[configuration.Id + "/" + Element.Id]).Hit = true;
                        }
                    }
                }
            }

            // Removing entries from a Hashtable while its Keys are being enumerated makes the
            // enumerator throw InvalidOperationException. The keys are therefore gathered first
            // and removed in a second loop.
            List<string> delete = new List<string>();
            // find all elements that are no longer existing and delete them 
            // for some reason i had to create the deleted items into a new list and delete it afterwards
            // otherwise i am unable to delete items
            foreach (string item in _currentResultControls.Keys)
            {
                // Every stored value is cast to IViewControl here, so only such controls may be
                // put in this table.
                if (!((IViewControl)_currentResultControls[item]).Hit)
                {
                    resultPanel.RemoveResultControl((Control)_currentResultControls[item]);
                    delete.Add(item);
                }
            }
            foreach (string item in delete)
            {
                _currentResultControls.Remove(item);
            }
            return added;
        }

        /// <summary>
        /// Uses the same mark and sweep as setResultControls, but over every element of the given
        /// configurations, whatever its location. New controls go to the sharpness view, the
        /// position view or the given panel.
        /// </summary>
        public static bool setPositionControls(List<IConfiguration> settingConfigurations, ref System.Windows.Forms.Panel positionPanel)
        {
            bool added = false;
            foreach (Control item in _currentPositionControls.Values)
            {
                if (item is IViewControl)
                {
                    ((IViewControl)item).Hit = false;
                }
            }

            foreach (IConfiguration configuration in settingConfigurations)
            {
                foreach (IElement Element in configuration.ElementList)
                {
                    string id = configuration.Id + "/" + Element.Id;
                    if (Element is ElementPositionView)
                    {
                        // Appending Position keeps one control per position, so the same element
                        // id at two positions gets two keys: 'Cfg/Lane' followed by each
                        // position's text.
                        id += ((ElementPositionView)Element).Position;
                    }
                    if (!_currentPositionControls.Contains(id))
                    {
                        if (!added)
                        {
                            added = true;
                        }

                        Control ModelControl = ControlFactory.createControl(Element);

                        if (ModelControl != null)
                        {
                            // Convert.ToString turns a null Tag into an empty string, so untagged
                            // controls fall through to the type checks instead of throwing.
                            if (Convert.ToString(ModelControl.Tag).StartsWith("Sharpness"))
                            {
                                _sharpnessControl.AddLabel(Element.Id, ModelControl);
                            }
                            else
                            {
                                // Outside the sharpness case, position views are added as
                                // orientations. Labels and signals are autosized and placed only
                                // when their Tag starts with 'Measurement'. Any other control is
                                // stored without being placed.
                                if (ModelControl is ControlPositionView)
                                {
                                    _positionViewControl.AddOrientation(ModelControl, Element.Id, ((ControlPositionView)ModelControl).Position);
                                }
                                if (ModelControl is ControlLabel)
                                {
                                    ((ControlLabel)ModelControl).TextAutoSize = true;
                                    if (Convert.ToString(ModelControl.Tag).StartsWith("Measurement"))
                                    {
                                        _positionViewControl.AddLabel(Element.Id, ModelControl);
                                    }
                                }
                                else if (ModelControl is ControlSignal)
                                {
                                    ((ControlSignal)ModelControl).TextAutoSize = true;
                                    if (Convert.ToString(ModelControl.Tag).StartsWith("Measurement"))
                                    {
                                        positionPanel.Controls.Add(ModelControl);
                                    }
                                }
                            }
                            // Stored whether or not it was placed, so it still takes part in the
                            // sweep below.
                            _currentPositionControls.Add(id, ModelControl);

                        }
                        else if (LORVINOR.Foundation.Protocol.Xml.Vsx.VsxProtocol.SensorXmlVersion > 1)
                        {
                            MessageBoxExManager.Show("Unknown element type: " + Element.Type, "Error", MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                        }
                    }
                    else
                    {
                        // only to mark, that this item is not deleted
                        ((IViewControl)_currentPositionControls[id]).Model = Element;
                        ((IViewControl)_currentPositionControls[id]).Hit = true;
                    }
                }
            }
            List<string> delete = new List<string>();
            // find all elements that are no longer existing and delete them 
            // for some reason i had to create the deleted items into a new list and delete it afterwards
            // otherwise i am unable to delete items
            foreach (string item in _currentPositionControls.Keys)
            {
                // An unmarked control is detached the way it was attached: an orientation by model
                // id and position, a label by model id, anything else from the given panel.
                if (!((IViewControl)_currentPositionControls[item]).Hit)
                {
                    if (_currentPositionControls[item] is ControlPositionView)
                    {
                        _positionViewControl.RemoveOrientation(((IViewControl)_currentPositionControls[item]).Model.Id, ((ControlPositionView)_currentPositionControls[item]).Position);
                    }
                    else if (_currentPositionControls[item] is ControlLabel)
                    {
                        _positionViewControl.RemoveLabel(((IViewControl)_currentPositionControls[item]).Model.Id);
                    }
                    else
                    {
                        positionPanel.Controls.Remove((Control)_currentPositionControls[item]);
                    }
                    // Sharpness labels are removed by model id for every swept key, whatever the
                    // control's type.
                    _sharpnessControl.RemoveLabel(((IViewControl)_currentPositionControls[item]).Model.Id);
                    delete.Add(item);
                }
            }
            foreach (string item in delete)
            {
                _currentPositionControls.Remove(item);
            }
            return added;
        }
        /// <summary>
        /// Creates the element's control and passes it as a shape, or null if it is not one, first
        /// to clearROI and then to AddRoiShape on the diagram view.
        /// </summary>
        public static void setDiagramControl(IElement diagramElement, ref DiagramViewControl diagramViewControl)
        {
            Control control = ControlFactory.createControl(diagramElement);
            diagramViewControl.clearROI(control as ControlShapeBase);
            diagramViewControl.AddRoiShape(control as ControlShapeBase);
        }

        /// <summary>
        /// Hands the lines to the diagram view and redraws them on the main picture. The polylines
        /// from the previous call are removed, then one red, disabled polyline per line is added
        /// and remembered for the next call.
        /// </summary>
        public static void DisplayLine(LineMulti lines, ref PictureResultViewControl scalablePictureBox_Main, ref DiagramViewControl diagramViewControl)
        {
            diagramViewControl.DisplayLine(lines);
            // Only the lines of the last call are removed; the result shapes stay.
            foreach (ControlShapePolyLine line in _displayedLines)
            {
                scalablePictureBox_Main.ImageControl.RemoveShape(line);
            }
            _displayedLines.Clear();
            for (int i = 0; i < lines.Lines.Count; i++)
            { 

            List<Coordinate> CoordList = lines.Lines[i].Points;
            ControlShapePolyLine polyLine = new ControlShapePolyLine();
            polyLine.ForeColor = Color.Red;
            polyLine.Enabled = false;
            polyLine.PointList.Clear();
            // A line with no point list still gets an empty polyline, so one polyline is added for
            // each entry in lines.Lines.
            if (CoordList != null)
            {
                for (int j = 0; j < CoordList.Count; j++)
                {
                    // A valid coordinate adds its image position. An invalid one adds a null
                    // entry, so PointList keeps one entry per coordinate: five coordinates with
                    // the third invalid give four points and a null at index 2.
                    if (CoordList[j].Valid)
                    {
                        polyLine.PointList.Add(new PointF((float)CoordList[j].ImageCoordinate.X, (float)CoordList[j].ImageCoordinate.Y));
                    }
                    else
                    {
                        polyLine.PointList.Add(null);
                    }
                }
            }
            scalablePictureBox_Main.AddShape(polyLine);
            _displayedLines.Add(polyLine);
                // checkImageShapeCounter runs once for each polyline added.
                scalablePictureBox_Main.checkImageShapeCounter();
            }
            // Assigning Origin its own value runs its setter again after all polylines are in
            // place.
            scalablePictureBox_Main.ImageControl.Origin = scalablePictureBox_Main.ImageControl.Origin;

        }

    }
}
