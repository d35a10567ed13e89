/*
 * Runs PFVsxFactoryVC against a simulated sensor as the configurator does: set connection
 * settings, StartConnection, send requests and wait for answers raised as events. Answers are
 * queued in BlockingCollections and taken with a five-second timeout. GetAllDataReceived answers
 * are parsed with XmlParser to read one parameter of one configuration. The tests cover single
 * sets, job files saved and loaded back, reset, stored settings, image brightness, device name and
 * type, and refusing a job for another sensor type.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.VsxFactory;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The sensor stand-in (stubs/VsxFactory) used as the configurator's MainForm and the
    /// wizard's SmartRunner use it: connection settings, StartConnection, requests, and the
    /// answers read from the events with XmlParser. Every wait has a timeout.
    /// </summary>
    public class VsxFactoryTests : IDisposable
    {
        /// <summary>
        /// Milliseconds allowed for every awaited answer.
        /// </summary>
        private const int TIMEOUT = 5000;
        private readonly PFVsxFactoryVC _vsxFactory = new PFVsxFactoryVC();
        /// <summary>
        /// Queue of settings and modifiers from GetAllDataReceived. Every answer lands here, so
        /// each take must match one answer, or later tests in the same instance read stale data.
        /// </summary>
        private readonly BlockingCollection<Tuple<XmlNode, DataModifier>> _allData = new BlockingCollection<Tuple<XmlNode, DataModifier>>();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "vsxfactorytests_" + Guid.NewGuid().ToString("N"));

        public VsxFactoryTests()
        {
            Directory.CreateDirectory(_folder);
            // Subscribed in the constructor, so answers are queued from the first request onward;
            // xUnit makes a new instance, and so a new queue, for each test.
            _vsxFactory.GetAllDataReceived += (structure, settings, modifier) => _allData.Add(Tuple.Create(settings, modifier));
        }

        public void Dispose()
        {
            // Disconnects before the job folder is deleted.
            _vsxFactory.Disconnect();
            Directory.Delete(_folder, true);
        }

        /// <summary>connects as MainForm does for a serial sensor (args[3] names it)</summary>
        private void ConnectPgv()
        {
            // Serial settings with /dev/null as the port, 115200 baud and an address string;
            // StartConnection must report success.
            _vsxFactory.SetRs485PluginSettings("PGV100", "/dev/null", 115200, "Address 0");
            Assert.True(_vsxFactory.StartConnection());
        }

        /// <summary>asks for all data and reads a value from the answer as MainForm does</summary>
        private string ValueFromAllData(string configurationId, string parameterId, out DataModifier modifier)
        {
            _vsxFactory.GetAllParametersFromSensor();
            return NextAllData(configurationId, parameterId, out modifier);
        }

        private string NextAllData(string configurationId, string parameterId, out DataModifier modifier)
        {
            Tuple<XmlNode, DataModifier> answer;
            // Fails with "no GetAllDataReceived" if no answer arrives within TIMEOUT.
            Assert.True(_allData.TryTake(out answer, TIMEOUT), "no GetAllDataReceived");
            modifier = answer.Item2;
            Settings settings = new XmlParser().GetXmlSettings(answer.Item1);
            // Single throws when the configuration or the parameter is missing or appears twice,
            // so a malformed answer fails the test.
            IConfiguration configuration = settings.ConfigurationList.Single(c => c.Id == configurationId);
            return configuration.ElementList.Cast<IElement>().Single(e => e.Id == parameterId).ValueString;
        }

        private string ValueFromAllData(string configurationId, string parameterId)
        {
            DataModifier modifier;
            return ValueFromAllData(configurationId, parameterId, out modifier);
        }

        [Fact]
        public void AValueSetWithSetSingleDataIsInTheNextAllData()
        {
            ConnectPgv();
            BlockingCollection<XmlNode> single = new BlockingCollection<XmlNode>();
            _vsxFactory.GetSingleDataReceived += node => single.Add(node);

            // The set is echoed through GetSingleDataReceived, and the value is then expected in a
            // fresh all-data answer too.
            _vsxFactory.setSingleData("1", "1", "General", "0x100001", "250");

            XmlNode answer;
            Assert.True(single.TryTake(out answer, TIMEOUT));
            Assert.Equal("250", answer.SelectSingleNode("CONFIGURATION/PARAMETER[@Id='0x100001']/@Value").Value);
            Assert.Equal("250", ValueFromAllData("General", "0x100001"));
        }

        [Fact]
        public void AJobFileSavedAndLoadedBackRestoresAChangedValue()
        {
            ConnectPgv();
            ManualResetEventSlim saved = new ManualResetEventSlim();
            _vsxFactory.SaveDataOnHddReceived += () => saved.Set();
            string job = Path.Combine(_folder, "job.PGV100_pfc");
            _vsxFactory.setSingleData("1", "1", "General", "0x050001", "Line 7");
            Assert.Equal("Line 7", ValueFromAllData("General", "0x050001"));

            _vsxFactory.SaveSettingsRestrictedToFile(job, User.Instance.Level);
            Assert.True(saved.Wait(TIMEOUT));
            _vsxFactory.setSingleData("1", "1", "General", "0x050001", "Other");
            Assert.Equal("Other", ValueFromAllData("General", "0x050001"));

            Assert.True(_vsxFactory.SetAllParameters(job));
            Assert.Equal("Line 7", ValueFromAllData("General", "0x050001"));
        }

        [Fact]
        public void ResetSensorBringsTheDefaultsBack()
        {
            ConnectPgv();
            _vsxFactory.setSingleData("1", "1", "General", "0x100001", "400");
            _vsxFactory.SaveSensorSettings();
            Assert.Equal("400", ValueFromAllData("General", "0x100001"));

            // ResetSensor is not followed by a request: the reset itself is expected to deliver
            // all data, with 100 for the parameter and the Reset modifier.
            _vsxFactory.ResetSensor();

            DataModifier modifier;
            Assert.Equal("100", NextAllData("General", "0x100001", out modifier));
            Assert.Equal(DataModifier.Reset, modifier);
        }

        [Fact]
        public void LoadSensorSettingsBringsTheStoredSetBack()
        {
            ConnectPgv();
            _vsxFactory.setSingleData("1", "1", "General", "0x100001", "300");
            _vsxFactory.SaveSensorSettings();
            _vsxFactory.setSingleData("1", "1", "General", "0x100001", "500");
            Assert.Equal("500", ValueFromAllData("General", "0x100001"));

            // Loading the settings stored with SaveSensorSettings is expected to send all data
            // unasked, with 300 rather than 500 and the UseSensorData modifier.
            _vsxFactory.LoadSensorSettings();

            DataModifier modifier;
            Assert.Equal("300", NextAllData("General", "0x100001", out modifier));
            Assert.Equal(DataModifier.UseSensorData, modifier);
        }

        [Fact]
        public void AnImagesBrightnessFollowsTheExposureSetting()
        {
            ConnectPgv();
            BlockingCollection<Bitmap> images = new BlockingCollection<Bitmap>();
            _vsxFactory.ImageDataReceived += (version, status, frame, type, image, raw) => images.Add(image);

            double[] brightness = new double[2];
            // Each pass sets the parameter to the exposure, sets two Toolbar entries and waits for
            // one image, whose sampled brightness is stored.
            string[] exposures = { "50", "200" };
            for (int i = 0; i < 2; i++)
            {
                _vsxFactory.setSingleData("1", "1", "General", "0x100001", exposures[i]);
                _vsxFactory.setSingleData("1", "1", "Toolbar", "0x640001", "1");
                _vsxFactory.setSingleData("1", "1", "Toolbar", "GetImage", "1");
                Bitmap image;
                Assert.True(images.TryTake(out image, TIMEOUT), "no image");
                brightness[i] = MeanBrightness(image);
            }

            Assert.True(brightness[0] > 0);
            // The exposure rises from 50 to 200, four times as much. The brightness ratio must be
            // within 3.8 to 4.2, about 5% around 4.
            Assert.InRange(brightness[1] / brightness[0], 3.8, 4.2);
        }

        [Fact]
        public void TheSmartRunnerNamedByTheProgramAnswersItsDeviceNameAndType()
        {
            BlockingCollection<XmlNode> single = new BlockingCollection<XmlNode>();
            _vsxFactory.GetSingleDataReceived += node => single.Add(node);
            // Connects with its own device name instead of ConnectPgv. The device-name parameter
            // and SensorType are expected to follow that name.
            _vsxFactory.SetRs485PluginSettings("SMARTRUNNER Matcher Plus", "/dev/null", 115200, "Address 0");

            Assert.True(_vsxFactory.StartConnection());
            _vsxFactory.GetSpecificSingleParameter(1, "General", "0x030001");

            XmlNode answer;
            Assert.True(single.TryTake(out answer, TIMEOUT));
            Assert.Equal("SMARTRUNNER Matcher Plus", answer.SelectNodes("CONFIGURATION/PARAMETER[@Id='0x030001']")[0].Attributes["Value"].Value);
            Assert.Equal("VC_MatcherPlus", _vsxFactory.SensorType);
        }

        [Fact]
        public void AJobFileOfAnotherSensorTypeIsRefused()
        {
            ConnectPgv();
            BlockingCollection<ErrorTypes> errors = new BlockingCollection<ErrorTypes>();
            _vsxFactory.InternalError += (type, message) => errors.Add(type);
            string job = Path.Combine(_folder, "job.PGV100_pfc");
            _vsxFactory.SaveSettingsRestrictedToFile(job, User.Instance.Level);
            XmlDocument document = new XmlDocument();
            document.Load(job);
            ((XmlElement)document.SelectSingleNode("VSX/SENSOR")).SetAttribute("TYPE", "PCV80");
            // The saved job's VSX/SENSOR TYPE attribute is rewritten to another sensor type before
            // it is loaded back.
            document.Save(job);

            // Loading is refused, and InternalError is expected to report BadXMLFile.
            Assert.False(_vsxFactory.SetAllParameters(job));
            ErrorTypes error;
            Assert.True(errors.TryTake(out error, TIMEOUT));
            Assert.Equal(ErrorTypes.BadXMLFile, error);
        }

        private static double MeanBrightness(Bitmap image)
        {
            double sum = 0;
            // Samples every fourth pixel in both directions and sums only the red channel.
            for (int y = 0; y < image.Height; y += 4)
            {
                for (int x = 0; x < image.Width; x += 4)
                {
                    sum += image.GetPixel(x, y).R;
                }
            }
            // The divisor is the number of samples, ceil(Height/4)·ceil(Width/4). A 10-pixel width
            // gives x = 0, 4, 8, that is (10+3)/4 = 3 columns.
            return sum / ((image.Height + 3) / 4 * ((image.Width + 3) / 4));
        }
    }
}
