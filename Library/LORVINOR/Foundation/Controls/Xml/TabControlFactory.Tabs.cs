using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    public static partial class TabControlFactory
    {
        /// <summary>
        /// Creates the tabs, sub-tabs, group boxes and tables that the elements of a settings
        /// configuration are located in, and the ones the configuration itself holds, so that
        /// createAllBasicControls finds every host. A host is an element of the structure or the
        /// settings (the settings' one first), registered under "configuration id/element id" when
        /// its control is made. A new tab comes with all its sub-tabs and their group boxes in the
        /// order of the XML and goes to newTabs; a tab that is already there is marked Hit and
        /// gets its current element.
        /// </summary>
        /// <param name="settingConfiguration">configuration to read from</param>
        private static void createAllTabs(IConfiguration settingConfiguration)
        {
            foreach (IElement Element in settingConfiguration.ElementList)
            {
                if (isHostElement(Element))
                {
                    createTab(settingConfiguration.Id + "/" + Element.Id);
                }
                else if (Element.AbsoluteLocation != null)
                {
                    createTab(Element.AbsoluteLocation);
                }
            }
        }

        /// <summary>
        /// Tabs, sub-tabs, group boxes and tables host the controls of other elements.
        /// </summary>
        private static bool isHostElement(IElement element)
        {
            return element is ElementTab || element is ElementSubtab || element is ElementGroupbox || element is ElementTable;
        }

        /// <summary>
        /// Returns the host registered under the location, making it (and the hosts it lies in)
        /// first if it is a host element not yet made; null if the location names no host
        /// element.
        /// </summary>
        /// <param name="location">"configuration id/element id" of the host</param>
        private static Control createTab(string location)
        {
            IConfiguration hostConfiguration;
            IElement hostElement;

            if (_currentStructureControls.Contains(location))
            {
                Control known = (Control)_currentStructureControls[location];
                // Only tabs are reset before a pass; a sub-tab or group box marks the tab it lies
                // in. The fixed host panels have no element.
                hostElement = known is IViewControl ? findElement(location, out hostConfiguration) : null;
                if (hostElement != null)
                {
                    ((IViewControl)known).Model = hostElement;
                    ((IViewControl)known).Hit = true;
                    if (!(known is ControlTab) && hostElement.AbsoluteLocation != null)
                    {
                        createTab(hostElement.AbsoluteLocation);
                    }
                }
                return known;
            }

            hostElement = findElement(location, out hostConfiguration);
            if (hostElement == null || !isHostElement(hostElement))
            {
                return null;
            }

            // The host's own host is made first; a new tab makes all its sub-tabs, this one too.
            Control parent = null;
            if (!(hostElement is ElementTab) && hostElement.AbsoluteLocation != null)
            {
                parent = createTab(hostElement.AbsoluteLocation);
                if (_currentStructureControls.Contains(location))
                {
                    return (Control)_currentStructureControls[location];
                }
            }

            Control control = ControlFactory.createControl(hostElement);
            _currentStructureControls.Add(location, control);
            // A host of a settings configuration is known to createAllBasicControls, which then
            // only refreshes it instead of making a second control.
            if (_settingsElement.ConfigurationList.Contains(hostConfiguration))
            {
                _currentSettingControls.Add(hostElement.Id + "/" + hostConfiguration.Id, control);
            }

            if (control is ControlTab)
            {
                newTabs.Add((ControlTab)control);
            }
            else if (parent is ControlTab)
            {
                ((ControlTab)parent).AddControl(control);
            }
            else if (parent is ControlSubtab)
            {
                ((ControlSubtab)parent).AddControl(control);
            }
            else if (parent is ControlGroupbox)
            {
                ((ControlGroupbox)parent).AddControl(control);
            }
            else if (parent != null)
            {
                parent.Controls.Add(control);
            }

            // The hosts located in this one, in the order of the XML.
            foreach (IConfiguration configuration in allConfigurations())
            {
                foreach (IElement Element in configuration.ElementList)
                {
                    if (isHostElement(Element) && Element.AbsoluteLocation == location)
                    {
                        createTab(configuration.Id + "/" + Element.Id);
                    }
                }
            }
            return control;
        }

        /// <summary>
        /// The element registered under "configuration id/element id", from the settings or else
        /// from the structure; null if there is none.
        /// </summary>
        private static IElement findElement(string location, out IConfiguration elementConfiguration)
        {
            foreach (IConfiguration configuration in allConfigurations())
            {
                foreach (IElement Element in configuration.ElementList)
                {
                    if (configuration.Id + "/" + Element.Id == location)
                    {
                        elementConfiguration = configuration;
                        return Element;
                    }
                }
            }
            elementConfiguration = null;
            return null;
        }

        /// <summary>
        /// The settings configurations, then the structure configurations.
        /// </summary>
        private static IEnumerable<IConfiguration> allConfigurations()
        {
            foreach (IConfiguration configuration in _settingsElement.ConfigurationList)
            {
                yield return configuration;
            }
            foreach (IConfiguration configuration in _basicStructureConfiguration)
            {
                yield return configuration;
            }
        }
    }
}
