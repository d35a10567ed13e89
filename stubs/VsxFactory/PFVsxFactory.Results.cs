// Stand-in for the sensor SDK LORVINOR.Foundation.VsxFactory (see PFVsxFactory): the live results
// of a measuring sensor. With each measured frame the sensor sends the image, the result XML
// (ResultDataReceived), the drawing commands (XmlDrawDataReceived) and the position data
// (PositionDataReceived), computed by the simulated sensor from that frame.
using System.Drawing;
using System.Xml;

namespace LORVINOR.Foundation.VsxFactory
{
    public abstract partial class PFVsxFactory
    {
        /// <summary>
        /// Sends the live results of the frame just measured: its image, the result with the
        /// result values and shapes, the drawings and the position data.
        /// </summary>
        /// <param name="measurementConfiguration">id of the measurement configuration</param>
        /// <param name="outline">the outline the measurement found (no points: no object)</param>
        internal void SendLiveResults(string measurementConfiguration, Polygon3DSingle outline)
        {
            Bitmap image;
            byte[] raw;
            uint frame;
            XmlElement result, position;
            string draw;
            lock (_sensorLock)
            {
                image = _sensor.Image(out raw);
                frame = _sensor.FrameCounter;
                result = _sensor.ResultNode(new XmlDocument(), measurementConfiguration, outline);
                draw = _sensor.DrawData(outline);
                position = _sensor.PositionNode(new XmlDocument(), measurementConfiguration, outline);
            }
            SendFrame(image, raw, frame);
            Transmit(result.OuterXml, true);
            ResultDataReceived?.Invoke(result, frame);
            Transmit(draw, true);
            XmlDrawDataReceived?.Invoke(draw);
            Transmit(position.OuterXml, true);
            PositionDataReceived?.Invoke(position);
        }
    }
}
