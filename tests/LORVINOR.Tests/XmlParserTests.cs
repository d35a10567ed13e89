/*
 * These xUnit tests feed small XML strings to XmlParser and check the typed elements it builds,
 * their values, locations and versions. They also check how sendValue reports a value through
 * ValueChanged, how the user level gates access, that saved job files read back, how diagram ROI
 * values are laid out, and how unknown enum names are handled. The user test changes the shared
 * User.Instance and restores it afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using Xunit;
using Settings = LORVINOR.Foundation.Protocol.Xml.Settings;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The element model of part 012 (Protocol.Xml): the sensor's structure and settings XML read
    /// into typed elements, values going back through sendValue, the user's access to elements,
    /// and job files. Each test uses its own configuration ids, because the parser keeps the
    /// element descriptions it has read for all parsers.
    /// </summary>
    public class XmlParserTests
    {
        /// <summary>
        /// Returns the root element rather than the document, so the parser sees the STRUCTURE or
        /// SETTINGS node itself.
        /// </summary>
        private static XmlNode Xml(string text)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(text);
            return document.DocumentElement;
        }

        /// <summary>
        /// The Mode parameter has its own Location, which overrides the Tabs/Exposure location of
        /// its configuration. The T1General id is rewritten to T4General in the job-file test so
        /// that each test keeps its own ids.
        /// </summary>
        private const string Structure =
            "<STRUCTURE>" +
            "<CONFIGURATION Id='ID_Toolbar'><PARAMETER Id='ResultView' Type='ParameterResult'/></CONFIGURATION>" +
            "<CONFIGURATION Id='T1General' Name='General' Location='Tabs/Exposure'>" +
            "<PARAMETER Id='0x100001' Type='Gauge' Name='Exposure' Min='10' Max='1000' Step='10' DecimalPlaces='1' Unit='us' Default='100'/>" +
            "<PARAMETER Id='0x200001' Type='List' Name='Mode' Location='Tabs/Mode'>" +
            "<ITEM Id='1' Name='Fast'/><ITEM Id='2' Name='Precise' Help='slower' UserLevel='NNWWW'/>" +
            "</PARAMETER>" +
            "<PARAMETER Id='0x300001' Type='Checkbox' Name='Trigger'/>" +
            "</CONFIGURATION>" +
            "</STRUCTURE>";

        [Fact]
        public void ValueOnlySettingsAfterTheStructureGiveTypedElementsWithTheirValues()
        {
            XmlParser parser = new XmlParser();
            List<IConfiguration> structure = parser.GetXmlStructure(Xml(Structure));
            // The settings carry only ids and values, yet they come back as typed elements with
            // Min, Max and Default taken from the structure read by the other parser.
            Settings settings = new XmlParser().GetXmlSettings(Xml(
                "<SETTINGS Version='3'><CONFIGURATION Id='T1General' Version='2'>" +
                "<PARAMETER Id='0x100001' Value='120.5'/><PARAMETER Id='0x200001' Value='2'/><PARAMETER Id='0x300001' Value='1'/>" +
                "</CONFIGURATION></SETTINGS>"));

            // A ParameterResult has no dedicated class and is built as the plain
            // ElementGraphicItemBase.
            Assert.Equal(ParameterTypes.ParameterResult, structure[0].ElementList[0].Type);
            Assert.IsType<ElementGraphicItemBase>(structure[0].ElementList[0]);

            IConfiguration general = Assert.Single(settings.ConfigurationList);
            ElementSlider exposure = Assert.IsType<ElementSlider>(general.ElementList[0]);
            Assert.Equal(ParameterTypes.Gauge, exposure.Type);
            Assert.Equal(120.5, exposure.Value);
            Assert.Equal(1000, exposure.Max);
            Assert.Equal(100, exposure.Default);
            // Exposure has no Location of its own, so it takes the one from its configuration.
            Assert.Equal("Tabs/Exposure", exposure.AbsoluteLocation);
            Assert.Equal("T1General", exposure.ConfigurationId);
            // The configuration version and the settings version are read from different
            // attributes: Version='2' on CONFIGURATION and Version='3' on SETTINGS.
            Assert.Equal("2", exposure.ConfigurationVersion);
            Assert.Equal("3", exposure.SettingsVersion);

            ElementSelect mode = Assert.IsType<ElementSelect>(general.ElementList[1]);
            Assert.Equal("2", mode.ValueString);
            Assert.Equal("Tabs/Mode", mode.AbsoluteLocation);
            Assert.Equal(new[] { "Fast", "Precise" }, mode.ItemList.Select(i => i.Name));
            // The item's UserLevel string is kept as it stands.
            Assert.Equal("NNWWW", mode.ItemList.Last().UserLevel);

            Assert.True(Assert.IsType<ElementCheckbox>(general.ElementList[2]).Value);
        }

        [Fact]
        public void TypedSetterKeepsValueStringAndSendValueRaisesValueChangedAtOnce()
        {
            // No structure was read for T2General, so each parameter names its Type inline.
            // Spinbox is built as an ElementSlider.
            Settings settings = new XmlParser().GetXmlSettings(Xml(
                "<SETTINGS><CONFIGURATION Id='T2General'>" +
                "<PARAMETER Id='0x100001' Type='Spinbox' Value='1'/><PARAMETER Id='0x300001' Type='Checkbox' Value='0'/>" +
                "<PARAMETER Id='Box' Type='MessageBox'/>" +
                "</CONFIGURATION></SETTINGS>"));
            ElementSlider slider = (ElementSlider)settings.ConfigurationList[0].ElementList[0];
            ElementCheckbox checkbox = (ElementCheckbox)settings.ConfigurationList[0].ElementList[1];
            ElementMessageBox box = (ElementMessageBox)settings.ConfigurationList[0].ElementList[2];
            List<string> sent = new List<string>();
            foreach (IElement element in settings.ConfigurationList[0].ElementList)
            {
                // The handler records each report as id=ValueString, which shows how each value is
                // formatted when it is sent.
                element.ValueChanged += el => sent.Add(el.Id + "=" + el.ValueString);
            }

            // Setting Value alone raises no event, because the list ends with three entries rather
            // than six. Only sendValue adds an entry, at the moment it is called.
            slider.Value = 12.25;
            slider.sendValue();
            checkbox.Value = true;
            checkbox.sendValue();
            box.Value = ConstantValues.RESULT_YES;
            box.sendValue();

            // The double 12.25 is sent as "12.25", a true checkbox as "1", and the message-box
            // result as its constant name.
            Assert.Equal(new[] { "0x100001=12.25", "0x300001=1", "Box=RESULT_YES" }, sent);
        }

        [Fact]
        public void UserLevelDecidesWhetherAnElementIsHiddenShownOrChangeable()
        {
            // User.Instance is shared by every test, so its roles are saved here and put back in
            // the finally block.
            string[] roles = User.Instance.AllRoles;
            try
            {
                bool enabled, visible;
                User.Instance.AllRoles = new UserType("op", string.Empty, User.Instance.ParseUserLevel("Administrator")).AllUserRoles();
                // For the same level string "NRWWW", Administrator can neither see nor change the
                // element, service can see it but not change it, and OEM can do both.
                User.Instance.GetCurrentUserRestrictions("NRWWW", out enabled, out visible);
                Assert.False(visible);
                Assert.False(enabled);

                User.Instance.AllRoles = new UserType("svc", string.Empty, User.Instance.ParseUserLevel("service")).AllUserRoles();
                // Service roles include the Administrator role.
                Assert.True(User.Instance.IsInRole(UserLevel.Administrator.ToString()));
                User.Instance.GetCurrentUserRestrictions("NRWWW", out enabled, out visible);
                Assert.True(visible);
                Assert.False(enabled);

                User.Instance.AllRoles = new UserType("oem", string.Empty, User.Instance.ParseUserLevel("OEM")).AllUserRoles();
                User.Instance.GetCurrentUserRestrictions("NRWWW", out enabled, out visible);
                Assert.True(visible && enabled);
                Assert.Equal(UserLevel.OEM, User.Instance.Level);
            }
            finally
            {
                User.Instance.AllRoles = roles;
            }
        }

        [Fact]
        public void SaveSettingsWritesAJobFileThatReadsBackToTheSameValues()
        {
            XmlParser parser = new XmlParser();
            List<IConfiguration> structure = parser.GetXmlStructure(Xml(Structure.Replace("T1General", "T4General")));
            Settings settings = parser.GetXmlSettings(Xml(
                "<SETTINGS Version='5'><CONFIGURATION Id='T4General'><PARAMETER Id='0x100001' Value='30'/></CONFIGURATION>" +
                "<CONFIGURATION Id='T4Measurement' Location='Measurement/Results'>" +
                "<MEASUREMENT Id='QualityGood' Type='Bar' Value='22' Min='0' Max='100'/></CONFIGURATION></SETTINGS>"));
            ((ElementSlider)settings.ConfigurationList[0].ElementList[0]).Value = 40;

            XmlDocument job = new XmlDocument();
            parser.SaveSettings(job, structure, settings);
            // The job document's root has SENSOR as its first child.
            Assert.Equal(Elements.SENSOR.ToString(), job.DocumentElement.FirstChild.Name);

            // Fresh parsers read both the structure and the settings from the same whole job
            // document.
            List<IConfiguration> readStructure = new XmlParser().GetXmlStructure(job);
            Settings read = new XmlParser().GetXmlSettings(job);
            Assert.Equal(structure.Select(c => c.Id), readStructure.Select(c => c.Id));
            Assert.Equal("5", read.Version);
            Assert.Equal(40, ((ElementSlider)read.ConfigurationList[0].ElementList[0]).Value);
            // The MEASUREMENT node comes back as an ElementBar in the second configuration,
            // keeping its value and its configuration's location.
            ElementBar bar = Assert.IsType<ElementBar>(read.ConfigurationList[1].ElementList[0]);
            Assert.Equal(22, bar.Value);
            Assert.Equal("Measurement/Results", bar.AbsoluteLocation);
        }

        [Fact]
        public void DiagramRoiValueGivesTheLeftUpperCornerAndTheSizeInWorldCoordinates()
        {
            Settings settings = new XmlParser().GetXmlSettings(Xml(
                "<SETTINGS><CONFIGURATION Id='T5General'>" +
                "<PARAMETER Id='0xC90005' Type='DiagramROI' Value='-10;30;5;25' ConstrainIn='-50;0;100;80'/>" +
                "</CONFIGURATION></SETTINGS>"));
            ElementDiagramRoi roi = Assert.IsType<ElementDiagramRoi>(settings.ConfigurationList[0].ElementList[0]);

            // With Value '-10;30;5;25', the left edge is -10 and the width is 30-(-10)=40. The
            // upper edge is 25 and the height is 25-5=20, so the upper y is the larger y value.
            Assert.Equal(new PointF(-10, 25), roi.ShapeLocation);
            Assert.Equal(new SizeF(40, 20), roi.Size);
            // ConstrainIn is taken directly as x, y, width and height: (-50, 0, 100, 80).
            Assert.Equal(new RectangleF(-50, 0, 100, 80), roi.ConstrainInRectangle);
            // No ConstrainOut attribute was given, so that rectangle stays empty.
            Assert.True(roi.ConstrainOutRectangle.IsEmpty);
        }

        [Fact]
        public void AnIdThatNamesNoConstantGivesTheFirstMemberInsteadOfThrowing()
        {
            Assert.Equal(ConstantValues.CONFIG_RESULT_OUTPUT, VsxProtocol.GetEnumFromString<ConstantValues>("CONFIG_RESULT_OUTPUT"));
            // Neither "Counter" nor "0x999" names a member, so each call returns the enum's first
            // member and does not throw.
            Assert.Equal(ConstantValues.NONE, VsxProtocol.GetEnumFromString<ConstantValues>("Counter"));
            Assert.Equal(SensorErrors.InternalWorkbenchError, VsxProtocol.GetEnumFromString<SensorErrors>("0x999"));
        }
    }
}
