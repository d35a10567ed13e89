/*
 * Exercises the WinForms image and diagram views in-process by invoking their protected mouse and
 * click handlers through reflection, so no visible window or real input is needed. Each ROI test
 * parses a one-parameter settings XML into an element, wraps it in the matching control shape,
 * adds it to a view and records each string the element raises on ValueChanged. Every drag is
 * down, a midpoint move, a move to the end, then up, so a view that acts on movement sees at least
 * one intermediate point. The zoom and pan tests read ImageControl state and compare it with
 * DrawingBoard's limits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.UI.Displays;
using LORVINOR.Foundation.UI.ToolboxControls;
using Xunit;

namespace LORVINOR.Tests
{
    /// <summary>
    /// The image view (005 DrawingBoard under ImageControl) and the host views of 007 that the
    /// TabControlFactory fills: ROIs moved with the mouse send their new value, zoom and pan stay
    /// in their limits, result shapes are cleared apart from the ROIs.
    /// </summary>
    public class DisplaysTests
    {
        /// <summary>
        /// Wraps the fragment in a SETTINGS/CONFIGURATION envelope, parses it and returns the first
        /// element of the first configuration; the id and the fragment are concatenated unescaped,
        /// so callers pass plain ids and well-formed XML.
        /// </summary>
        private static IElement ParseElement(string configurationId, string parameterXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<SETTINGS Version=\"1\"><CONFIGURATION Id=\"" + configurationId + "\" Location=\"ID_Toolbar/ResultView\">"
                + parameterXml + "</CONFIGURATION></SETTINGS>");
            return new XmlParser().GetXmlSettings(doc.DocumentElement).ConfigurationList[0].ElementList[0];
        }

        /// <summary>
        /// Returns the first DrawingBoard among the direct children only, since nested controls are
        /// not searched; the method throws when there is none.
        /// </summary>
        private static DrawingBoard Board(ImageControl imageControl)
        {
            foreach (Control c in imageControl.Controls)
            {
                if (c is DrawingBoard)
                {
                    return (DrawingBoard)c;
                }
            }
            throw new InvalidOperationException("no drawing board");
        }

        /// <summary>
        /// Calling Control's protected OnMouse* methods raises the same events a real mouse would;
        /// every event reports the left button, one click and the given wheel delta.
        /// </summary>
        private static void Mouse(Control control, string handler, int x, int y, int delta = 0)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, delta) });
        }

        private static void Click(Control control)
        {
            // Raises Click through the protected OnClick, because the buttons in these tests are
            // never shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void Drag(Control control, Point from, Point to)
        {
            Mouse(control, "OnMouseDown", from.X, from.Y);
            // The midpoint uses integer division: a drag from (20, 30) to (40, 35) passes through
            // (30, 32). For a drag that does not move, both move events repeat the start point.
            Mouse(control, "OnMouseMove", (from.X + to.X) / 2, (from.Y + to.Y) / 2);
            Mouse(control, "OnMouseMove", to.X, to.Y);
            Mouse(control, "OnMouseUp", to.X, to.Y);
        }

        /// <summary>
        /// A picture view showing a 200 x 100 image unscaled, so board and image coordinates agree.
        /// </summary>
        private static PictureResultViewControl PictureView()
        {
            PictureResultViewControl view = new PictureResultViewControl();
            // SetOriginalSize is called after the image is assigned, so the view shows it at 100
            // %.
            view.Image = new Bitmap(200, 100);
            view.ImageControl.SetOriginalSize();
            return view;
        }

        [Fact]
        public void Roi_moved_on_the_image_sends_its_new_value_and_a_selected_roi_resized_at_its_corner_sends_its_new_size()
        {
            // The value reads x;y;width;height, so this ROI covers 10..40 in x and 20..60 in y.
            IElement element = ParseElement("DisplaysRoi", "<PARAMETER Id=\"Roi1\" Type=\"Roi\" Name=\"ROI\" Value=\"10;20;30;40\"/>");
            List<string> sent = new List<string>();
            element.ValueChanged += delegate (IElement el) { sent.Add(el.ValueString); };
            using (PictureResultViewControl view = PictureView())
            {
                view.AddRoi(new ControlShapeRoi((ElementShapeRoi)element));
                DrawingBoard board = Board(view.ImageControl);

                // (20, 30) lies inside the ROI; moving by (20, 5) shifts its origin from (10, 20)
                // to (30, 25), the size stays the same, and the whole drag sends one value.
                Drag(board, new Point(20, 30), new Point(40, 35));
                Assert.Equal(new[] { "30;25;30;40" }, sent);

                // The click selected the ROI: its bottom-right corner (60, 65) is now a handle.
                Drag(board, new Point(59, 64), new Point(69, 84));
                Assert.Equal(new[] { "30;25;30;40", "30;25;40;60" }, sent);

                // A click without a move sends nothing.
                Drag(board, new Point(45, 45), new Point(45, 45));
                Assert.Equal(2, sent.Count);
            }
        }

        [Fact]
        public void Result_shapes_do_not_move_nor_hide_an_roi_beneath_and_are_cleared_apart_from_the_rois()
        {
            // The ROI spans (60, 10) to (110, 60) and the result rectangle spans (10, 10) to (90,
            // 60), so the two overlap on x 60..90.
            IElement roi = ParseElement("DisplaysKeep", "<PARAMETER Id=\"Roi2\" Type=\"Roi\" Value=\"60;10;50;50\"/>");
            List<string> sent = new List<string>();
            roi.ValueChanged += delegate (IElement el) { sent.Add(el.ValueString); };
            ElementShapeRectangle result = (ElementShapeRectangle)ParseElement("DisplaysResult",
                "<PARAMETER Id=\"Rect1\" Type=\"Rectangle\" Value=\"10;10;80;50\"/>");
            using (PictureResultViewControl view = PictureView())
            {
                ControlShapeRectangle rectangle = new ControlShapeRectangle(result);
                // The ROI is added before the rectangle, so the rectangle is the later shape at
                // the overlap.
                view.AddRoi(new ControlShapeRoi((ElementShapeRoi)roi));
                view.AddShape(rectangle);
                DrawingBoard board = Board(view.ImageControl);

                // (30, 30) lies only on the result rectangle; dragging there must leave its
                // Location unchanged and send nothing.
                Drag(board, new Point(30, 30), new Point(60, 60));
                Assert.Equal(new PointF(10, 10), rectangle.Location);
                Assert.Empty(sent);

                // (75, 30) lies on both; the result shape in front does not catch the drag.
                Drag(board, new Point(75, 30), new Point(85, 30));
                // The ROI moves by (10, 0) to 70;10 even though the rectangle covers the grab
                // point.
                Assert.Equal(new[] { "70;10;50;50" }, sent);
                Assert.Equal(new PointF(10, 10), rectangle.Location);

                // ClearShapes leaves the one ROI, which shows that ShapeCount counts ROIs and
                // result shapes together; ClearRois removes the rest.
                view.ClearShapes();
                Assert.Equal(1, view.ShapeCount);
                view.ClearRois();
                Assert.Equal(0, view.ShapeCount);
            }
        }

        [Fact]
        public void Zoom_in_out_and_fit_stay_within_the_minimum_and_maximum_zoom()
        {
            using (ImageControl imageControl = new ImageControl())
            {
                imageControl.Image = new Bitmap(200, 100);
                int changes = 0;
                // Each zoom change is counted; fewer than 40 changes in total shows that calls
                // made at a limit do not all raise the event.
                imageControl.ZoomFactorChanged += delegate { changes++; };

                for (int i = 0; i < 20; i++)
                {
                    imageControl.ZoomIn();
                }
                // Twenty steps reach the maximum from the starting zoom, and further ZoomIn calls
                // leave the factor there.
                Assert.Equal(DrawingBoard.MaxZoomFactor, imageControl.ZoomFactor);
                Assert.True(imageControl.MaxZoomReached);
                for (int i = 0; i < 20; i++)
                {
                    imageControl.ZoomOut();
                }
                Assert.Equal(DrawingBoard.MinZoomFactor, imageControl.ZoomFactor);
                Assert.True(imageControl.MinZoomReached);
                Assert.True(changes > 0 && changes < 40);

                // A large image would need 3 % to fit: the zoom stops at the minimum.
                imageControl.Image = new Bitmap(10000, 8000);
                imageControl.FitToScreen();
                Assert.Equal(DrawingBoard.MinZoomFactor, imageControl.ZoomFactor);

                // A fitting zoom shows the whole image inside the board.
                imageControl.Image = new Bitmap(100, 50);
                imageControl.FitToScreen();
                DrawingBoard board = Board(imageControl);
                Assert.InRange(imageControl.ZoomFactor, DrawingBoard.MinZoomFactor, DrawingBoard.MaxZoomFactor);
                // ZoomFactor acts as a percentage: the 100 x 50 image takes 100·z/100 by 50·z/100
                // board pixels. The first two checks show that the image fits, and the third shows
                // that one percent more would overflow at least one side, with a pixel of slack
                // from 101 and 51.
                Assert.True(100 * imageControl.ZoomFactor / 100 <= board.ClientSize.Width);
                Assert.True(50 * imageControl.ZoomFactor / 100 <= board.ClientSize.Height);
                Assert.True(101 * (imageControl.ZoomFactor + 1) / 100 > board.ClientSize.Width
                    || 51 * (imageControl.ZoomFactor + 1) / 100 > board.ClientSize.Height);
            }
        }

        [Fact]
        public void Panning_by_dragging_the_image_keeps_the_origin_inside_the_image()
        {
            using (ImageControl imageControl = new ImageControl())
            {
                // At 100 % a 1000 x 800 image is larger than the board, as the clamping checks
                // below assume, so there is room to pan.
                imageControl.Image = new Bitmap(1000, 800);
                imageControl.SetOriginalSize();
                DrawingBoard board = Board(imageControl);

                // Dragging far up and left moves Origin away from (0, 0) but clamps it, so the
                // view never runs past the image's right or bottom edge.
                Drag(board, new Point(10, 10), new Point(-2000, -2000));
                Assert.True(imageControl.Origin.X > 0 && imageControl.Origin.Y > 0);
                Assert.True(imageControl.Origin.X <= 1000 - board.ClientSize.Width);
                Assert.True(imageControl.Origin.Y <= 800 - board.ClientSize.Height);

                // A drag the other way clamps back exactly to the top-left corner.
                Drag(board, new Point(10, 10), new Point(3000, 3000));
                Assert.Equal(new PointF(0, 0), imageControl.Origin);
            }
        }

        [Fact]
        public void Shapes_are_shown_only_while_they_belong_to_the_shown_image_and_graphics_are_on()
        {
            using (PictureResultViewControl view = PictureView())
            {
                // With shape counter 7 and a different image counter, shapes are hidden; setting
                // ImageFrameCounter to match then shows them without another check call.
                view.ShapeFrameCounter = 7;
                view.checkImageShapeCounter();
                Assert.False(view.ImageControl.ShowShapes);

                view.ImageFrameCounter = 7;
                Assert.True(view.ImageControl.ShowShapes);

                // Turning graphics off hides the shapes even while the counters match.
                view.omniToolStripMenuItem_GrafikEinschalten_Click(false);
                Assert.False(view.ImageControl.ShowShapes);
            }
        }

        [Fact]
        public void Diagram_roi_dragged_in_the_diagram_sends_its_new_world_corners()
        {
            // The value reads x1;x2;z1;z2, so the ROI spans 10..50 in X and 20..60 in Z, with its
            // centre at (30, 40).
            IElement element = ParseElement("DisplaysDiagram", "<PARAMETER Id=\"DRoi\" Type=\"DiagramROI\" Name=\"Teach\" Value=\"10;50;20;60\"/>");
            List<string> sent = new List<string>();
            element.ValueChanged += delegate (IElement el) { sent.Add(el.ValueString); };
            using (DiagramViewControl diagram = new DiagramViewControl())
            {
                diagram.AddRoiShape(new ControlDiagramROI((ElementDiagramRoi)element));
                // The plot is taken to be the last direct child that is not a FlowLayoutPanel.
                Control plot = null;
                foreach (Control c in diagram.Controls)
                {
                    if (!(c is FlowLayoutPanel))
                    {
                        plot = c;
                    }
                }
                int w = plot.ClientSize.Width, h = plot.ClientSize.Height;
                Assert.True(w > 0 && h > 0);

                // The shown area is 0..100 in X and Z, Z upwards: the ROI's centre (30, 40) lies at
                // 30 % from the left and 60 % from the top.
                Point from = new Point(w * 3 / 10, h * 6 / 10);
                // Moving 20 pixels right and 10 up on screen; because Z points upwards, the upward
                // move is a positive Z change.
                Point to = new Point(from.X + 20, from.Y - 10);
                Drag(plot, from, to);

                // Pixel deltas map to 100 world units per client width or height: with w = 400, dx
                // = 20 · 100 / 400 = 5, so X becomes 15;55.
                float dx = 20 * 100f / w;
                // The screen y delta is -10, and the sign flips because Z grows upwards.
                float dz = -(-10) * 100f / h;
                // The expected string is built with invariant-culture numbers, so the sent value
                // is compared with '.' as the decimal separator.
                string expected = string.Join(";", new[] { 10 + dx, 50 + dx, 20 + dz, 60 + dz }
                    .Select(v => v.ToString(CultureInfo.InvariantCulture)));
                Assert.Equal(new[] { expected }, sent);
            }
        }

        [Fact]
        public void Start_and_stop_controls_of_the_position_view_raise_the_measurement_event()
        {
            using (PositionViewControl position = new PositionViewControl())
            using (Button start = new Button())
            using (Button stop = new Button())
            {
                List<bool> events = new List<bool>();
                position.MeasurementStartStopEvent += delegate (object sender, bool measuring) { events.Add(measuring); };
                // Assigning the buttons lets the view react to their clicks: start raises the
                // event with true and stop with false, in click order.
                position.StartControl = start;
                position.StopControl = stop;
                Click(start);
                Click(stop);
                Assert.Equal(new[] { true, false }, events);
            }
        }
    }
}
