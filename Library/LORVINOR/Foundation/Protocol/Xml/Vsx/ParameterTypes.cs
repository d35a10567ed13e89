namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// The kinds of element the sensor describes (the Type attribute of an element), and the
    /// configuration ids that callers send single values to (Toolbar, String, Multiprofile,
    /// PARAMETERSET_GLOBAL, EssentialMeasureDistance). ElementFactory maps each kind to its
    /// element class; the first member, String, is what an element without a known Type is.
    /// </summary>
    public enum ParameterTypes
    {
        /// <summary>plain string value, also the configuration id for string commands</summary>
        String,
        /// <summary>plain integer value</summary>
        INT,
        /// <summary>plain string value</summary>
        STR,

        /// <summary>check box (ElementCheckbox)</summary>
        Checkbox,
        /// <summary>group box hosting other elements (ElementGroupbox)</summary>
        Groupbox,
        /// <summary>selection shown as a combo box (ElementSelect)</summary>
        List,
        /// <summary>selection shown as radio buttons (ElementSelect)</summary>
        RadioButtons,
        /// <summary>read-only text (ElementLabel)</summary>
        Label,
        /// <summary>number shown as a slider (ElementSlider)</summary>
        Gauge,
        /// <summary>number shown as a spin box (ElementSlider)</summary>
        Spinbox,
        /// <summary>button that triggers a sensor function (ElementFunctionCall)</summary>
        FunctionCall,
        /// <summary>text entry with a send button (ElementTextbox)</summary>
        Button,
        /// <summary>text entry (ElementTextbox)</summary>
        Textbox,
        /// <summary>on/off lamp (ElementSignal)</summary>
        Signal,
        /// <summary>level bar between Min and Max (ElementBar)</summary>
        Bar,
        /// <summary>tab page (ElementTab)</summary>
        Tab,
        /// <summary>sub tab page inside a tab (ElementSubtab)</summary>
        Subtab,
        /// <summary>table (ElementTable)</summary>
        Table,
        /// <summary>message box popped up with a result (ElementMessageBox)</summary>
        MessageBox,
        /// <summary>orientation and position indicator (ElementPositionView)</summary>
        PositionView,

        /// <summary>rectangle shape (ElementShapeRectangle)</summary>
        Rectangle,
        /// <summary>circle shape (ElementShapeCircle)</summary>
        Circle,
        /// <summary>line shape (ElementShapeLine)</summary>
        Line,
        /// <summary>single pixel shape (ElementShapePixel)</summary>
        Pixel,
        /// <summary>polyline shape (ElementShapePolyLine)</summary>
        PolyLine,
        /// <summary>triangle shape (ElementShapeTriangle)</summary>
        Polygon,
        /// <summary>text mark (ElementShapeText)</summary>
        Mark,
        /// <summary>text mark drawn as a cross (ElementShapeText)</summary>
        VSXmarkImage,
        /// <summary>four-corner shape (ElementShapeQuad)</summary>
        Quad,
        /// <summary>four-corner shape made by callers (ElementShapeQuad)</summary>
        ShapeQuad,
        /// <summary>movable region of interest on the image (ElementShapeRoi)</summary>
        Roi,
        /// <summary>region of interest in the diagram, in world coordinates (ElementDiagramRoi)</summary>
        DiagramROI,
        /// <summary>diagram region of interest made by callers (ElementDiagramRoi)</summary>
        SET_DIAGRAMROI,
        /// <summary>four-corner shape given in world coordinates (ElementDiagramQuad)</summary>
        DiagramQuad,

        /// <summary>host: the toolbar button panel (ElementGraphicItemBase)</summary>
        ParameterLayout,
        /// <summary>host: the picture and result view (ElementGraphicItemBase)</summary>
        ParameterResult,
        /// <summary>host: the position view panel (ElementGraphicItemBase)</summary>
        ParameterPositionView,
        /// <summary>host: the sharpness view panel (ElementGraphicItemBase)</summary>
        ParameterSharpnessView,
        /// <summary>host: the diagram view (ElementGraphicItemBase)</summary>
        ParameterDiagramView,
        /// <summary>diagram quad on the picture; an update refreshes the picture (ElementDiagramQuad)</summary>
        ParameterDiagram,
        /// <summary>region of interest in the diagram view; an update refreshes the diagram (ElementDiagramRoi)</summary>
        ParameterDiagramShape,
        /// <summary>draw command that clears all drawings (ElementGraphicItemBase)</summary>
        ParameterClearDraw,

        /// <summary>configuration id of the toolbar functions</summary>
        Toolbar,
        /// <summary>configuration id of the multiprofile commands</summary>
        Multiprofile,
        /// <summary>configuration id of the global parameter set commands</summary>
        PARAMETERSET_GLOBAL,
        /// <summary>configuration id of the essential measure distance</summary>
        EssentialMeasureDistance,
    }
}
