/*
 * Drives the XML parameter UI end to end. Helpers build structure and settings XML under a
 * per-test id prefix, wire the static factory to a fresh host, walk the resulting control tree,
 * and use reflection to read private fields and call protected event raisers. The tests then check
 * the tab layout, edits flowing out through ValueChanged, later settings updating existing
 * controls, user-level visibility, rebuilding after an element disappears, diagram ROI reuse and
 * line display on a picture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Types;
using Xunit;
using Settings = LORVINOR.Foundation.Protocol.Xml.Settings;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The parameter UI of part 003 built from the sensor's XML: XmlParser reads the structure and
    /// the settings, TabControlFactory makes the tabs and controls in an OmniTabControl, and a
    /// user's edit goes back through the element's ValueChanged. The factory is static, so every
    /// test starts with clearAllControls and a new host; each test uses its own configuration
    /// ids, because the parser keeps the element descriptions it has read.
    /// </summary>
    public class ControlsXmlTests
    {
        private static XmlNode Xml(string text)
        {
            XmlDocument document = new XmlDocument();
            // Single quotes become double quotes, so the inline XML literals can be written inside
            // C# strings; any apostrophe in a value would be turned too.
            document.LoadXml(text.Replace('\'', '"'));
            return document.DocumentElement;
        }

        /// <summary>
        /// Two tabs; Main has the sub-tabs Exposure (the parameters) and Trigger (a group box with
        /// a spin box); Service has the sub-tab Network (a text box with send button), which the
        /// lowest user level may not see. The exposure time the lowest level may only see.
        /// </summary>
        private static string Structure(string p)
        {
            // A Location is "configuration id/parameter id". For example, "C1Tabs/Main" places
            // Exposure under the tab Main, and a configuration with a Location puts its parameters
            // into the sub-tab or group box it names.
            return
                "<STRUCTURE>" +
                "<CONFIGURATION Id='" + p + "Tabs'>" +
                "<PARAMETER Id='Main' Type='Tab' Name='Main'/>" +
                "<PARAMETER Id='Exposure' Type='Subtab' Name='Exposure' Location='" + p + "Tabs/Main'/>" +
                "<PARAMETER Id='Trigger' Type='Subtab' Name='Trigger' Location='" + p + "Tabs/Main'/>" +
                "<PARAMETER Id='Options' Type='Groupbox' Name='Options' Location='" + p + "Tabs/Trigger'/>" +
                "<PARAMETER Id='Service' Type='Tab' Name='Service'/>" +
                "<PARAMETER Id='Network' Type='Subtab' Name='Network' Location='" + p + "Tabs/Service' UserLevel='NWWWW'/>" +
                "</CONFIGURATION>" +
                "<CONFIGURATION Id='" + p + "General' Location='" + p + "Tabs/Exposure'>" +
                "<PARAMETER Id='Time' Type='Gauge' Name='Exposure time' Min='10' Max='1000' Step='10' Default='100' Unit='us' UserLevel='RWWWW'/>" +
                "<PARAMETER Id='Mode' Type='List' Name='Mode'><ITEM Id='1' Name='Fast'/><ITEM Id='2' Name='Precise'/></PARAMETER>" +
                "<PARAMETER Id='Flash' Type='Checkbox' Name='Flash'/>" +
                "<PARAMETER Id='Job' Type='Textbox' Name='Job name'/>" +
                "<PARAMETER Id='Teach' Type='FunctionCall' Name='Teach'/>" +
                "<PARAMETER Id='Count' Type='Label' Name='Count'/>" +
                "</CONFIGURATION>" +
                "<CONFIGURATION Id='" + p + "Trig' Location='" + p + "Tabs/Options'>" +
                "<PARAMETER Id='Delay' Type='Spinbox' Name='Delay' Min='0' Max='50'/>" +
                "</CONFIGURATION>" +
                "<CONFIGURATION Id='" + p + "Net' Location='" + p + "Tabs/Network'>" +
                "<PARAMETER Id='Ip' Type='Button' Name='IP address'/>" +
                "</CONFIGURATION>" +
                "</STRUCTURE>";
        }

        /// <summary>
        /// Only Time, Mode, Flash and Count vary per call; Job, Teach, Delay and Ip always get
        /// JobA, 0, 5 and 127.0.0.1. A Mode value is an ITEM Id, so "1" selects Fast.
        /// </summary>
        private static string Values(string p, string time, string mode, string flash, string count)
        {
            return
                "<SETTINGS Version='2'>" +
                "<CONFIGURATION Id='" + p + "General'>" +
                "<PARAMETER Id='Time' Value='" + time + "'/><PARAMETER Id='Mode' Value='" + mode + "'/>" +
                "<PARAMETER Id='Flash' Value='" + flash + "'/><PARAMETER Id='Job' Value='JobA'/>" +
                "<PARAMETER Id='Teach' Value='0'/><PARAMETER Id='Count' Value='" + count + "'/>" +
                "</CONFIGURATION>" +
                "<CONFIGURATION Id='" + p + "Trig'><PARAMETER Id='Delay' Value='5'/></CONFIGURATION>" +
                "<CONFIGURATION Id='" + p + "Net'><PARAMETER Id='Ip' Value='127.0.0.1'/></CONFIGURATION>" +
                "</SETTINGS>";
        }

        /// <summary>
        /// Builds the UI as the main window does: a new OmniTabControl with sub-tabs as host, the
        /// structure as StructureList, then setSettings.
        /// </summary>
        private static OmniTabControl Build(string p, string settings)
        {
            // Clearing comes first because the factory keeps its controls in static state across
            // tests.
            TabControlFactory.clearAllControls();
            OmniTabControl tabs = new OmniTabControl();
            tabs.ShowSubtabs = true;
            TabControlFactory.ParameterControl = tabs;
            XmlParser parser = new XmlParser();
            // The structure is set before the settings, matching the main window; the controls
            // only exist after setSettings, which is where the tests first look for them.
            TabControlFactory.StructureList = parser.GetXmlStructure(Xml(Structure(p)));
            TabControlFactory.setSettings(parser.GetXmlSettings(Xml(settings)));
            return tabs;
        }

        /// <summary>
        /// Pre-order and depth first: each child is yielded before its own children, which fixes
        /// the order that Find and the type-order assertion in the first test rely on.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static T Find<T>(Control control) where T : Control
        {
            // Returns the first match in pre-order; First throws InvalidOperationException when no
            // control of that type exists.
            return Descendants(control).OfType<T>().First();
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField searches the runtime type with NonPublic and Instance, so a private field
            // declared only in a base class is not found and the cast of null's value fails.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected On... method whose single parameter matches e's runtime type, so
            // a user event is simulated without a message loop or a visible window.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        private static ControlTab Tab(OmniTabControl tabs, string name)
        {
            // Single throws if no tab, or more than one tab, has the name.
            return tabs.AllControls.OfType<ControlTab>().Single(t => t.Name == name);
        }

        [Fact]
        public void StructureAndSettingsBecomeTabsWithSubtabsAndTheControlsOfTheirElements()
        {
            OmniTabControl tabs = Build("C1", Values("C1", "120", "1", "0", "26"));

            // AllControls holds only the two top-level tabs; sub-tabs are not listed there.
            Assert.Equal(new[] { "Main", "Service" }, tabs.AllControls.OfType<ControlTab>().Select(t => t.Name));
            ControlTab main = Tab(tabs, "Main");
            Assert.Equal(new[] { "Exposure", "Trigger" }, main.ControlList.Select(s => s.Name));
            // Every sub-tab in ControlList is also a child control, in the same order, because no
            // user-level rule hides one here.
            Assert.Equal(main.ControlList, main.Controls.Cast<Control>());

            ToolStrip subtabStrip = Field<ToolStrip>(tabs, "_subtabStrip");
            // The strip buttons carry the sub-tab names in DefaultText, in sub-tab order.
            Assert.Equal(new[] { "Exposure", "Trigger" }, subtabStrip.Items.Cast<TabStripButton>().Select(b => b.DefaultText));

            // The control types follow the element order in the General configuration: Gauge,
            // List, Checkbox, Textbox, FunctionCall, Label.
            Assert.Equal(
                new[] { typeof(ControlSlider), typeof(ControlCombobox), typeof(ControlCheckbox), typeof(ControlTextbox), typeof(ControlFunctionCall), typeof(ControlLabel) },
                Descendants(main.ControlList[0]).OfType<ControlBase>().Select(c => c.GetType()));
            ControlGroupbox options = Assert.Single(Descendants(main.ControlList[1]).OfType<ControlGroupbox>());
            // Delay='5' arrives as the decimal 5m.
            Assert.Equal(5m, Find<ControlSpinbox>(options).Value);
            Assert.Equal("127.0.0.1", Find<ControlTextboxButton>(Tab(tabs, "Service").ControlList[0]).Value);

            Assert.Equal(120, Find<ControlSlider>(main).Value);
            // Mode value 1 is the ITEM with Id 1, so the combo box shows "Fast".
            Assert.Equal("Fast", Find<OmniComboBox>(main).Text);
            Assert.Equal("26", Find<ControlLabel>(main).Value);
        }

        [Fact]
        public void UserEditsInTheControlsRaiseValueChangedWithTheNewValueString()
        {
            OmniTabControl tabs = Build("C2", Values("C2", "120", "1", "0", "26"));
            List<string> sent = new List<string>();
            // Every element of every configuration is subscribed, so each edit below records
            // exactly one "Id=value" entry.
            foreach (IConfiguration configuration in TabControlFactory.SettingsElement.ConfigurationList)
            {
                foreach (IElement element in configuration.ElementList)
                {
                    element.ValueChanged += delegate(IElement el) { sent.Add(el.Id + "=" + el.ValueString); };
                }
            }
            ControlTab main = Tab(tabs, "Main");

            // The default value of the slider is clicked.
            OmniColoredSliderDefaultTextbox slider = Find<OmniColoredSliderDefaultTextbox>(Find<ControlSlider>(main));
            // Clicking the default label sets the slider to Default='100', which is reported as
            // "Time=100".
            Raise(Field<Label>(slider, "label_Default"), "OnClick", EventArgs.Empty);

            // One click turns Flash from 0 to 1.
            Raise(Find<OmniCheckBox>(main), "OnClick", EventArgs.Empty);

            OmniComboBox combo = Find<OmniComboBox>(main);
            combo.SelectedIndex = 1;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so it is
            // raised by hand; index 1 is the ITEM with Id 2, giving "Mode=2".
            Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);

            TextBox job = Find<TextBox>(Find<ControlTextbox>(main));
            job.Text = "JobB";
            // The text is only committed by Enter, so the new job name is sent after this key.
            Raise(job, "OnKeyDown", new KeyEventArgs(Keys.Enter));

            Find<OmniButton>(Find<ControlFunctionCall>(main)).PerformClick();

            // Entries arrive in the order of the edits, one per control.
            Assert.Equal(new[] { "Time=100", "Flash=1", "Mode=2", "Job=JobB", "Teach=1" }, sent);
            IElement teach = TabControlFactory.SettingsElement.ConfigurationList[0].ElementList.Single(e => e.Id == "Teach");
            // The function call reports "Teach=1", yet the element's own value stays "0".
            Assert.Equal("0", teach.ValueString);
        }

        [Fact]
        public void NewSettingsFromTheSensorChangeTheValuesOfTheExistingControls()
        {
            OmniTabControl tabs = Build("C3", Values("C3", "120", "1", "0", "26"));
            ControlSlider slider = Find<ControlSlider>(tabs);
            ControlCheckbox flash = Find<ControlCheckbox>(tabs);

            // The same configuration ids with new values: Time 250, Mode 2, Flash 1, Count 27.
            TabControlFactory.setSettings(new XmlParser().GetXmlSettings(Xml(Values("C3", "250", "2", "1", "27"))));

            Assert.Equal(2, tabs.AllControls.Count);
            // The same slider instance is still in place, so the update changed values without
            // rebuilding the tabs.
            Assert.Same(slider, Find<ControlSlider>(tabs));
            Assert.Equal(250, slider.Value);
            // Flash "1" maps to a checked box.
            Assert.True(flash.Value);
            Assert.Equal("2", Find<ControlCombobox>(tabs).Value);
            Assert.Equal("27", Find<ControlLabel>(tabs).Value);
        }

        [Fact]
        public void ASingleParameterReplyUpdatesItsControl()
        {
            OmniTabControl tabs = Build("C4", Values("C4", "120", "1", "0", "26"));

            // LoadParameter reads a single configuration reply holding only Count.
            List<IConfiguration> reply = new XmlParser().LoadParameter(Xml("<CONFIGURATION Id='C4General'><PARAMETER Id='Count' Value='31'/></CONFIGURATION>"));
            TabControlFactory.createAllBasicControls(reply[0]);

            Assert.Equal("31", Find<ControlLabel>(tabs).Value);
            // The existing label takes the value 31, and no second label is created.
            Assert.Single(Descendants(tabs).OfType<ControlLabel>());
        }

        [Fact]
        public void AnElementTheUserLevelMayOnlySeeIsShownDisabledAndASubtabItMayNotSeeIsNotOffered()
        {
            // User.Instance is shared, so the roles are saved here and restored in finally even
            // when an assertion fails.
            string[] roles = User.Instance.AllRoles;
            try
            {
                User.Instance.AllRoles = new string[0];
                OmniTabControl tabs = Build("C5", Values("C5", "120", "1", "0", "26"));
                Assert.False(Find<ControlSlider>(tabs).Enabled);
                // Visibility is read through IViewControl, because Control.Visible is false for
                // any control whose form was never shown.
                Assert.True(((IViewControl)Find<ControlSlider>(tabs)).Visible);
                Assert.True(Find<ControlCombobox>(tabs).Enabled);
                // The Service tab is left without controls because its only sub-tab, Network, is
                // hidden at the lowest level.
                Assert.Empty(Tab(tabs, "Service").Controls);

                User.Instance.AllRoles = new[] { "Service" };
                // A new prefix, C6, is needed because the parser keeps what it read for C5.
                tabs = Build("C6", Values("C6", "120", "1", "0", "26"));
                Assert.True(Find<ControlSlider>(tabs).Enabled);
                Assert.Equal(Tab(tabs, "Service").ControlList, Tab(tabs, "Service").Controls.Cast<Control>());
            }
            finally
            {
                User.Instance.AllRoles = roles;
            }
        }

        [Fact]
        public void AnElementGoneFromTheSettingsRebuildsTheTabsOnceWithoutIt()
        {
            OmniTabControl tabs = Build("C7", Values("C7", "120", "1", "0", "26"));

            // The new settings hold only Time, so every other element is gone.
            TabControlFactory.setSettings(new XmlParser().GetXmlSettings(Xml(
                "<SETTINGS><CONFIGURATION Id='C7General'><PARAMETER Id='Time' Value='130'/></CONFIGURATION></SETTINGS>")));

            // The Service tab disappears because nothing remains in it, while Main stays.
            ControlTab main = Assert.Single(tabs.AllControls.OfType<ControlTab>());
            Assert.Equal("Main", main.Name);
            // Both sub-tabs of Main remain, even Trigger, whose Delay is gone.
            Assert.Equal(new[] { "Exposure", "Trigger" }, main.ControlList.Select(s => s.Name));
            // Apart from sub-tabs and group boxes, only the slider remains, now showing Time 130.
            ControlSlider slider = Assert.Single(Descendants(main).OfType<ControlBase>().Where(c => !(c is ControlSubtab) && !(c is ControlGroupbox))) as ControlSlider;
            Assert.Equal(130, slider.Value);
        }

        [Fact]
        public void AReusedDiagramRoiSendsTheCornersOfItsNewElement()
        {
            TabControlFactory.clearAllControls();
            TabControlFactory.ParameterControl = new OmniTabControl();
            // The diagram viewer must be set, because the ROI is placed in the diagram that the
            // structure declares in ID_Toolbar.
            TabControlFactory.DiagramViewer = new DiagramViewControl();
            XmlParser parser = new XmlParser();
            TabControlFactory.StructureList = parser.GetXmlStructure(Xml(
                "<STRUCTURE><CONFIGURATION Id='ID_Toolbar'><PARAMETER Id='C8Diagram' Type='ParameterDiagramView'/></CONFIGURATION>" +
                "<CONFIGURATION Id='C8Roi' Location='ID_Toolbar/C8Diagram'><PARAMETER Id='Area' Type='DiagramROI' Name='Area'/></CONFIGURATION></STRUCTURE>"));
            TabControlFactory.setSettings(parser.GetXmlSettings(Xml(
                "<SETTINGS><CONFIGURATION Id='C8Roi'><PARAMETER Id='Area' Value='0;10;0;20'/></CONFIGURATION></SETTINGS>")));
            // The viewer's private _rois list holds exactly one ControlDiagramROI after the first
            // settings.
            ControlDiagramROI roi = Assert.IsType<ControlDiagramROI>(Assert.Single(Field<List<LORVINOR.Foundation.UI.Displays.Shapes.ControlShapeBase>>(TabControlFactory.DiagramViewer, "_rois")));

            Settings update = new XmlParser().GetXmlSettings(Xml(
                "<SETTINGS><CONFIGURATION Id='C8Roi'><PARAMETER Id='Area' Value='5;15;-10;30'/></CONFIGURATION></SETTINGS>"));
            // A second Settings object with the same ids and new corners is applied to the
            // existing ROI.
            TabControlFactory.setSettings(update);
            string sent = null;
            // The handler goes on the new element, so a value arriving here proves the reused ROI
            // is now bound to it.
            update.ConfigurationList[0].ElementList[0].ValueChanged += delegate(IElement el) { sent = el.ValueString; };
            roi.SendShapeData();

            // The ROI sends the corners of the new element, not the first values "0;10;0;20".
            Assert.Equal("5;15;-10;30", sent);
        }

        [Fact]
        public void AMeasuredLineReplacesTheLastLineOnThePictureAndKeepsTheResultShapes()
        {
            PictureResultViewControl picture = new PictureResultViewControl();
            DiagramViewControl diagram = new DiagramViewControl();
            List<IConfiguration> shapes = new XmlParser().GetXmlSettings(Xml(
                "<SETTINGS><CONFIGURATION Id='C9Shapes' Location='Image'><PARAMETER Id='Box' Type='Rectangle' Value='10;10;50;20'/></CONFIGURATION></SETTINGS>")).ConfigurationList;
            // The Rectangle from the C9Shapes configuration becomes one shape on the picture.
            TabControlFactory.setShapeControls(shapes, ref picture);
            LineMulti lines = new LineMulti();
            lines.Lines.Add(new LineSingle());
            lines.Lines.Add(new LineSingle());
            // Of the two lines, only the first has a point, and that point is marked valid.
            lines.Lines[0].Points.Add(new Coordinate(new Point2D(1, 2), new Point3D(1, 2, 0)) { Valid = true });

            TabControlFactory.DisplayLine(lines, ref picture, ref diagram);
            TabControlFactory.DisplayLine(lines, ref picture, ref diagram);

            // One rectangle plus the two lines of the latest call make 3; if the second call added
            // its lines instead of replacing them, the count would be 5.
            Assert.Equal(1 + 2, picture.ShapeCount);
        }
    }
}
