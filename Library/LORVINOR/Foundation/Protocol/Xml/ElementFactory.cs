/*
 * Turns a ParameterTypes value into a new, empty element object. A switch picks the element class,
 * several kinds share one class, and the kind is then written into the element's Type. Every call
 * returns a fresh instance and never null, because any kind not listed falls through to a plain
 * ElementBase.
 */
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Makes the element class that belongs to a kind of element.
    /// </summary>
    public static class ElementFactory
    {
        /// <summary>
        /// Makes an empty element of the kind: no attributes, so every property has its default.
        /// Kinds without an element class of their own (String, INT, STR and the configuration
        /// ids) give an ElementBase.
        /// </summary>
        /// <param name="type">kind of element</param>
        public static ElementBase createElement(ParameterTypes type)
        {
            ElementBase element;
            // Cases stacked without a break share one class: List and RadioButtons both give an
            // ElementSelect, and Button and Textbox both give an ElementTextbox, so the class
            // alone does not tell which kind was asked for.
            switch (type)
            {
                case ParameterTypes.Checkbox: element = new ElementCheckbox(); break;
                case ParameterTypes.Groupbox: element = new ElementGroupbox(); break;
                case ParameterTypes.List:
                case ParameterTypes.RadioButtons: element = new ElementSelect(); break;
                case ParameterTypes.Label: element = new ElementLabel(); break;
                case ParameterTypes.Gauge:
                case ParameterTypes.Spinbox: element = new ElementSlider(); break;
                case ParameterTypes.FunctionCall: element = new ElementFunctionCall(); break;
                case ParameterTypes.Button:
                case ParameterTypes.Textbox: element = new ElementTextbox(); break;
                case ParameterTypes.Signal: element = new ElementSignal(); break;
                case ParameterTypes.Bar: element = new ElementBar(); break;
                case ParameterTypes.Tab: element = new ElementTab(); break;
                case ParameterTypes.Subtab: element = new ElementSubtab(); break;
                case ParameterTypes.Table: element = new ElementTable(); break;
                case ParameterTypes.MessageBox: element = new ElementMessageBox(); break;
                case ParameterTypes.PositionView: element = new ElementPositionView(); break;
                case ParameterTypes.Rectangle: element = new ElementShapeRectangle(); break;
                case ParameterTypes.Circle: element = new ElementShapeCircle(); break;
                case ParameterTypes.Line: element = new ElementShapeLine(); break;
                case ParameterTypes.Pixel: element = new ElementShapePixel(); break;
                case ParameterTypes.PolyLine: element = new ElementShapePolyLine(); break;
                // Polygon is built as an ElementShapeTriangle, and the next case builds Mark and
                // VSXmarkImage as ElementShapeText.
                case ParameterTypes.Polygon: element = new ElementShapeTriangle(); break;
                case ParameterTypes.Mark:
                case ParameterTypes.VSXmarkImage: element = new ElementShapeText(); break;
                case ParameterTypes.Quad:
                case ParameterTypes.ShapeQuad: element = new ElementShapeQuad(); break;
                case ParameterTypes.Roi: element = new ElementShapeRoi(); break;
                case ParameterTypes.DiagramROI:
                case ParameterTypes.SET_DIAGRAMROI:
                case ParameterTypes.ParameterDiagramShape: element = new ElementDiagramRoi(); break;
                case ParameterTypes.DiagramQuad:
                case ParameterTypes.ParameterDiagram: element = new ElementDiagramQuad(); break;
                // The six kinds from ParameterLayout to ParameterClearDraw all get the same
                // ElementGraphicItemBase, and only their Type tells them apart afterwards.
                case ParameterTypes.ParameterLayout:
                case ParameterTypes.ParameterResult:
                case ParameterTypes.ParameterPositionView:
                case ParameterTypes.ParameterSharpnessView:
                case ParameterTypes.ParameterDiagramView:
                case ParameterTypes.ParameterClearDraw: element = new ElementGraphicItemBase(); break;
                // Any kind not named above, such as String or a configuration id, gets a plain
                // ElementBase, so an enum value without a case still yields an element instead of
                // failing.
                default: element = new ElementBase(); break;
            }
            // This is set after the switch so that it covers every branch. A Spinbox request
            // returns an ElementSlider whose Type is Spinbox, and a Gauge request returns the same
            // class with Type Gauge.
            element.Type = type;
            return element;
        }
    }
}
