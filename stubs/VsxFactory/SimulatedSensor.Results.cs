// Stand-in for the sensor behind the SDK LORVINOR.Foundation.VsxFactory (see SimulatedSensor):
// the live results a measuring sensor sends with each measured frame, computed from its last
// frame: the result XML (result values and the shapes on the image), the drawing commands (the
// laser line on the image, the lane in the position view) and the position data (position,
// orientation and signals for the position view, the edge sharpness for the sharpness view).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Types;

namespace LORVINOR.Foundation.VsxFactory
{
    internal partial class SimulatedSensor
    {
        /// <summary>
        /// Whether a measurement runs (from StartMeasurement to StopMeasurement): every trigger is
        /// then measured and its results are sent.
        /// </summary>
        public bool Measuring { get; set; }

        /// <summary>
        /// The result of the last measurement as SETTINGS: the measurement configuration, its
        /// labels again for the result panel (configuration "Result", Location "Result") and the
        /// object's box on the image (configuration "ResultShapes", Location "Image"; none when no
        /// object was found).
        /// </summary>
        /// <param name="measurementConfiguration">id of the measurement configuration</param>
        /// <param name="outline">the outline Measure returned</param>
        public XmlElement ResultNode(XmlDocument document, string measurementConfiguration, Polygon3DSingle outline)
        {
            XmlElement settings = Settings(document, new[] { measurementConfiguration });
            XmlElement result = ResultConfiguration(document, "Result", "Result");
            foreach (string key in _keys.Where(k => k.StartsWith(measurementConfiguration + "/") && _elements[k].GetAttribute(Attributes.Type.ToString()) == ParameterTypes.Label.ToString()))
            {
                result.AppendChild(Described(document, key, key.Substring(key.IndexOf('/') + 1)));
            }
            settings.AppendChild(result);
            XmlElement shapes = ResultConfiguration(document, "ResultShapes", "Image");
            if (outline.Points.Count > 0)
            {
                shapes.AppendChild(Shape(document, "Object", ParameterTypes.Rectangle, "Lime", ObjectBox(outline)));
            }
            settings.AppendChild(shapes);
            return settings;
        }

        /// <summary>
        /// The drawing commands of the last measurement: clear the drawings, then the laser line
        /// across the image and the lane (the object's box) for the position view.
        /// </summary>
        public string DrawData(Polygon3DSingle outline)
        {
            XmlDocument document = new XmlDocument();
            XmlElement settings = document.CreateElement(Elements.SETTINGS.ToString());
            XmlElement draw = ResultConfiguration(document, "Draw", "Image");
            draw.AppendChild(Shape(document, "ClearDraw", ParameterTypes.ParameterClearDraw, null, null));
            int row = Height / 2;
            draw.AppendChild(Shape(document, "LaserLine", ParameterTypes.Line, "Red", new double[] { 0, row, Width - 1, row }));
            if (outline.Points.Count > 0)
            {
                draw.AppendChild(Shape(document, "Lane", ParameterTypes.Rectangle, "Blue", ObjectBox(outline)));
            }
            settings.AppendChild(draw);
            return settings.OuterXml;
        }

        /// <summary>
        /// The position data of the last measurement: the lane's position (LEFT, DOWN or RIGHT of
        /// the sensor's middle by its X position, with the orientation of the side) with the X
        /// and Z labels and the "object found" signal for the position view (Location
        /// "Measurement/Position"), and the edge sharpness of the frame for the sharpness view
        /// (Location "Sharpness/Result").
        /// </summary>
        public XmlElement PositionNode(XmlDocument document, string measurementConfiguration, Polygon3DSingle outline)
        {
            XmlElement settings = document.CreateElement(Elements.SETTINGS.ToString());
            XmlElement position = ResultConfiguration(document, "Position", "Measurement/Position");
            double x = Number(measurementConfiguration + "/XPosition", 0);
            // within 5 mm of the middle the lane is below the sensor
            double tolerance = InUnitOf(measurementConfiguration + "/XPosition", 5);
            string side = outline.Points.Count == 0 ? "NONE" : x < -tolerance ? "LEFT" : x > tolerance ? "RIGHT" : "DOWN";
            XmlElement lane = document.CreateElement(Elements.PARAMETER.ToString());
            lane.SetAttribute(Attributes.Id.ToString(), "Lane");
            lane.SetAttribute(Attributes.Type.ToString(), ParameterTypes.PositionView.ToString());
            lane.SetAttribute(Attributes.Name.ToString(), "Lane");
            lane.SetAttribute(Attributes.Position.ToString(), side);
            lane.SetAttribute(Attributes.Orientation.ToString(), x < 0 ? "DOWN_LEFT" : "DOWN_RIGHT");
            lane.SetAttribute(Attributes.Value.ToString(), Get(measurementConfiguration + "/XPosition"));
            position.AppendChild(lane);
            foreach (string id in new[] { "XPosition", "ZPosition" })
            {
                if (Has(measurementConfiguration + "/" + id))
                {
                    position.AppendChild(Described(document, measurementConfiguration + "/" + id, id));
                }
            }
            XmlElement found = document.CreateElement(Elements.PARAMETER.ToString());
            found.SetAttribute(Attributes.Id.ToString(), "ObjectFound");
            found.SetAttribute(Attributes.Type.ToString(), ParameterTypes.Signal.ToString());
            found.SetAttribute(Attributes.Name.ToString(), "Object found");
            found.SetAttribute(Attributes.Color.ToString(), "Lime");
            found.SetAttribute(Attributes.Value.ToString(), outline.Points.Count > 0 ? "1" : "0");
            position.AppendChild(found);
            settings.AppendChild(position);

            XmlElement sharpness = ResultConfiguration(document, "SharpnessResult", "Sharpness/Result");
            XmlElement edge = document.CreateElement(Elements.PARAMETER.ToString());
            edge.SetAttribute(Attributes.Id.ToString(), "EdgeSharpness");
            edge.SetAttribute(Attributes.Type.ToString(), ParameterTypes.Label.ToString());
            edge.SetAttribute(Attributes.Name.ToString(), "Edge sharpness");
            edge.SetAttribute(Attributes.Unit.ToString(), "grey/px");
            edge.SetAttribute(Attributes.Value.ToString(), EdgeSharpness().ToString(CultureInfo.InvariantCulture));
            sharpness.AppendChild(edge);
            settings.AppendChild(sharpness);
            return settings;
        }

        /// <summary>
        /// The steepest grey step between two neighbouring pixels of the middle row of the last
        /// frame.
        /// </summary>
        private int EdgeSharpness()
        {
            byte[] raw;
            using (System.Drawing.Bitmap frame = Image(out raw))
            {
                int row = Height / 2 * Width;
                int steepest = 0;
                for (int x = 1; x < Width; x++)
                {
                    steepest = Math.Max(steepest, Math.Abs(raw[row + x] - raw[row + x - 1]));
                }
                return steepest;
            }
        }

        /// <summary>
        /// The object's box in image pixels: X, Y, width and height of the outline (world X and Z
        /// back to the pixels Lines takes them from).
        /// </summary>
        private double[] ObjectBox(Polygon3DSingle outline)
        {
            double mmPerPixel = SimulationNumber("MmPerPixel", 0.5);
            double left = outline.Points.Min(p => p.X) / mmPerPixel + Width / 2;
            double right = outline.Points.Max(p => p.X) / mmPerPixel + Width / 2;
            double top = Height / 2 - outline.Points.Max(p => p.Z) / mmPerPixel / 4;
            return new[] { Math.Round(left), Math.Round(top), Math.Round(right - left), Math.Round(Height / 2 - top) };
        }

        private static XmlElement ResultConfiguration(XmlDocument document, string id, string location)
        {
            XmlElement configuration = document.CreateElement(Elements.CONFIGURATION.ToString());
            configuration.SetAttribute(Attributes.Id.ToString(), id);
            configuration.SetAttribute(Attributes.Location.ToString(), location);
            return configuration;
        }

        /// <summary>the described parameter of the key, with its current value, under another id</summary>
        private XmlElement Described(XmlDocument document, string key, string id)
        {
            XmlElement element = (XmlElement)document.ImportNode(_elements[key], true);
            element.SetAttribute(Attributes.Id.ToString(), id);
            element.RemoveAttribute(Attributes.Location.ToString());
            element.SetAttribute(Attributes.Value.ToString(), Get(key));
            return element;
        }

        private static XmlElement Shape(XmlDocument document, string id, ParameterTypes type, string color, IEnumerable<double> geometry)
        {
            XmlElement shape = document.CreateElement(Elements.PARAMETER.ToString());
            shape.SetAttribute(Attributes.Id.ToString(), id);
            shape.SetAttribute(Attributes.Type.ToString(), type.ToString());
            if (color != null)
            {
                shape.SetAttribute(Attributes.Color.ToString(), color);
            }
            if (geometry != null)
            {
                shape.SetAttribute(Attributes.Value.ToString(), string.Join(";", geometry.Select(g => g.ToString(CultureInfo.InvariantCulture))));
            }
            return shape;
        }
    }
}
