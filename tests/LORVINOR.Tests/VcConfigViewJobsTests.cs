using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.VcConfig;
using LORVINOR.Types;
using Xunit;
using static LORVINOR.Tests.VcConfigJobsTests;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The jobs of the configurator (010) that end in its views and XML tools, run from the main
    /// window against the sensor stand-in (PGV100 over Ethernet) as VcConfigJobsTests runs them:
    /// live results in the picture, diagram, position and sharpness views, the image menus, the
    /// XML tools and the multiprofile view.
    /// </summary>
    public class VcConfigViewJobsTests : IDisposable
    {
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "VcConfigViewJobsTests-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // the folders the jobs remember in the settings, which outlive this test's folder
        private readonly string _oldFilePath;
        private readonly string _oldImagePath;

        public VcConfigViewJobsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            _oldFilePath = VCSettings.Instance.FilePath;
            _oldImagePath = VCSettings.Instance.ImagePath;
            TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.None;
            Directory.CreateDirectory(_configHome);
            // the file dialogs open in the folder the settings remember, which must exist
            VCSettings.Instance.FilePath = _configHome;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _oldConfigHome);
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            VCSettings.Instance.FilePath = Directory.Exists(_oldFilePath) ? _oldFilePath : home;
            VCSettings.Instance.ImagePath = Directory.Exists(_oldImagePath) ? _oldImagePath : home;
            if (Directory.Exists(_configHome))
                Directory.Delete(_configHome, true);
        }

        private static Button Labelled(MainForm f, string text)
        {
            return VcConfigTests.All(f).OfType<Button>().First(b => b.Text == text);
        }

        private static T View<T>(MainForm f) where T : Control
        {
            return VcConfigTests.All(f).OfType<T>().First();
        }

        private static object Field(object owner, Type type, string name)
        {
            return type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Live results: a measurement shows the result values and the object's box on the
        /// image, the outline in the diagram, the lane, its position, the signals in the position
        /// view and the edge sharpness in the sharpness view; while it runs, each trigger is
        /// measured and shown with its image. (The sensor shows the diagram to an OEM, not to an
        /// administrator.)
        /// </summary>
        [Fact]
        public void Measurement_ShowsLiveResultsInViews()
        {
            uint frame = 0;
            int reached = Run(As("OEM"),
                Do(f => Labelled(f, "Measure").PerformClick(),
                   f => Idle(f) && ResultView(f).ShapeCount > 0 && ResultView(f).Results.Count > 0
                        && VcConfigTests.All(f).OfType<OmniTabControl>().SelectMany(t => t.Panel).Single(b => (string)b.Tag == "DiagramView").Visible
                        && ((System.Collections.IList)Field(View<DiagramViewControl>(f), typeof(DiagramViewControl), "_drawings")).Count > 0
                        && ((System.Collections.IDictionary)Field(View<PositionViewControl>(f), typeof(MeasurementViewControl), "_shapes")).Contains("Lane")
                        && VcConfigTests.All(View<PositionViewControl>(f)).OfType<ControlPositionView>().Any()
                        && View<PositionViewControl>(f).PositionPanel.Controls.OfType<ControlSignal>().Any()
                        && VcConfigTests.All(View<Sharpness>(f)).OfType<ControlLabel>().Any()),
                Do(delegate (MainForm f)
                {
                    frame = ResultView(f).ImageFrameCounter;
                    Labelled(f, "Trigger").PerformClick();
                },
                   f => Idle(f) && ResultView(f).ImageFrameCounter == frame + 1 && ResultView(f).ShapeFrameCounter == frame + 1 && ResultView(f).ImageControl.ShowShapes));
            Assert.True(2 == reached, State);
        }

        /// <summary>
        /// Position view: the "object found" lamp is lit in the colour the sensor gives it while
        /// an object is found, and dark after a measurement that finds none.
        /// </summary>
        [Fact]
        public void PositionView_ObjectFoundLampFollowsObject()
        {
            int reached = Run(
                Do(f => Labelled(f, "Measure").PerformClick(),
                   f => Idle(f) && Lamp(f) != null && Lamp(f).On && Lamp(f).Color.ToArgb() != System.Drawing.Color.Black.ToArgb()),
                Do(delegate (MainForm f)
                {
                    // a contrast threshold above every edge leaves no object
                    IElement contrast = TabControlFactory.SettingsElement.ConfigurationList.SelectMany(c => c.ElementList).First(e => e.Id == "0x9F0001");
                    contrast.ValueString = "255";
                    contrast.sendValue();
                }, f => Idle(f)),
                Do(f => Labelled(f, "Measure").PerformClick(),
                   f => Open<LORVINOR.Foundation.UI.Forms.FormDistanceInsert>() != null),
                Do(f => Open<LORVINOR.Foundation.UI.Forms.FormDistanceInsert>().Close(),
                   f => Idle(f) && !Lamp(f).On));
            Assert.True(4 == reached, State);
        }

        private static LedBulb Lamp(MainForm f)
        {
            return VcConfigTests.All(View<PositionViewControl>(f).PositionPanel).OfType<LedBulb>().FirstOrDefault();
        }

        /// <summary>
        /// Graphics on/off: the result shapes on the image are hidden and shown again, and the
        /// choice is kept in the settings.
        /// </summary>
        [Fact]
        public void GraphicsMenu_HidesAndShowsResultShapes()
        {
            int reached = Run(
                Do(f => Labelled(f, "Measure").PerformClick(),
                   f => Idle(f) && ResultView(f).ShapeCount > 0 && ResultView(f).ImageControl.ShowShapes),
                Do(f => Menu(f, "omniToolStripMenuItem_GrafikEinschalten").PerformClick(),
                   f => !ResultView(f).ImageControl.ShowShapes && !VCSettings.Instance.PictureBoxShowGraphic),
                Do(f => Menu(f, "omniToolStripMenuItem_GrafikEinschalten").PerformClick(),
                   f => ResultView(f).ImageControl.ShowShapes && VCSettings.Instance.PictureBoxShowGraphic));
            Assert.True(3 == reached, State);
        }

        /// <summary>
        /// Copy from the picture's context menu: the sensor's image is on the clipboard (Mono
        /// tells that it holds an image, but does not hand images back).
        /// </summary>
        [Fact]
        public void ContextMenuCopy_PutsImageOnClipboard()
        {
            bool before = true, after = false;
            int reached = Run(
                Do(f => Labelled(f, "Get image").PerformClick(),
                   f => Idle(f) && ResultView(f).Image != null),
                Do(delegate (MainForm f)
                {
                    Clipboard.SetText("no image");
                    before = Clipboard.ContainsImage();
                    ((ToolStripItem)Field(f, typeof(MainForm), "omniContextMenuStripItem_BildInZwischenablage")).PerformClick();
                    after = Clipboard.ContainsImage();
                },
                   f => true));
            Assert.True(2 == reached, State);
            Assert.False(before);
            Assert.True(after);
        }

        /// <summary>
        /// Send XML file: the values of its settings are taken by the sensor, which sends all
        /// data again; the tabs show them.
        /// </summary>
        [Fact]
        public void SendXmlFile_SensorTakesItsValues()
        {
            string file = Path.Combine(_configHome, "job.xml");
            File.WriteAllText(file, "<VSX><SETTINGS Version=\"1\"><CONFIGURATION Id=\"General\"><PARAMETER Id=\"0x050001\" Value=\"Sent job\"/></CONFIGURATION></SETTINGS></VSX>");
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_XmlDateiSenden").PerformClick(),
                   f => Chosen(file) && Answered("Note", DialogResult.OK) && Idle(f) && ParameterTextBox("Sent job") != null));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Load XML file: a VSX description (structure and settings) is shown in the tabs as if
        /// the sensor had sent it.
        /// </summary>
        [Fact]
        public void LoadXmlFile_ShowsItsSettings()
        {
            string file = Path.Combine(_configHome, "described.xml");
            string description = Path.Combine(Path.GetDirectoryName(typeof(LORVINOR.Foundation.VsxFactory.PFVsxFactory).Assembly.Location), "VsxSensors", "PGV100.xml");
            File.WriteAllText(file, File.ReadAllText(description).Replace("Value=\"Job 1\"", "Value=\"Described job\""));
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_XmlDateiLaden").PerformClick(),
                   f => Chosen(file) && Idle(f) && ParameterTextBox("Described job") != null));
            Assert.True(1 == reached, State);
        }

        /// <summary>
        /// Faulty VSX data: with "show faulty VSX data" on, a file the sensor cannot read as VSX
        /// is written to the VSX error log and the user is told where.
        /// </summary>
        [Fact]
        public void FaultyVsxData_IsLoggedAndNoticed()
        {
            string file = Path.Combine(_configHome, "broken.xml");
            File.WriteAllText(file, "<VSX><SETTINGS>broken");
            string log = VCSettings.Instance.PF_VSX_ERROR_LOG;
            int reached = Run(
                Do(f => Menu(f, "omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen").PerformClick(),
                   f => Menu(f, "omniToolStripMenuItem_FehlerhafteVsxDatenAnzeigen").Checked),
                Do(f => Menu(f, "omniToolStripMenuItem_XmlDateiSenden").PerformClick(),
                   f => Chosen(file) && Answered("Warning", DialogResult.OK) && Answered("Error", DialogResult.OK) && Idle(f)));
            Assert.True(2 == reached, State);
            Assert.Contains("<VSX><SETTINGS>broken", File.ReadAllText(log));
        }
        /// <summary>
        /// Multiprofile view: a name and information given to a profile there and renamed are
        /// kept by the sensor; after synchronising, the view shows them from the sensor.
        /// </summary>
        [Fact]
        public void MultiprofileView_RenamedProfileIsKeptBySensor()
        {
            int reached = Run(
                Do(delegate (MainForm f)
                {
                    TabControlFactory.ParameterControl.Panel.Single(b => (string)b.Tag == "Jobs").PerformClick();
                    DataGridView grid = Profiles(f);
                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    grid.Rows[2].Cells[1].Value = "Line A";
                    grid.Rows[2].Cells[2].Value = "left part";
                    VcConfigTests.All(View<MultiprofileViewControl>(f)).OfType<OmniButton>().Single(b => b.Text == "Rename").PerformClick();
                },
                   f => Idle(f) && View<MultiprofileViewControl>(f).Visible),
                Do(delegate (MainForm f)
                {
                    Profiles(f).Rows[2].Cells[1].Value = string.Empty;
                    Profiles(f).Rows[2].Cells[2].Value = string.Empty;
                    Menu(f, "omniToolStripMenuItem_MitSensorSynchronisieren").PerformClick();
                },
                   f => Idle(f) && (string)Profiles(f).Rows[2].Cells[1].Value == "Line A" && (string)Profiles(f).Rows[2].Cells[2].Value == "left part"));
            Assert.True(2 == reached, State);
        }

        private static DataGridView Profiles(MainForm f)
        {
            return VcConfigTests.All(View<MultiprofileViewControl>(f)).OfType<DataGridView>().Single();
        }
    }
}
