/*
 * Maps a parsed protocol element to the Windows Forms control that displays it. The control is
 * chosen by the element's runtime class and, for selects, sliders and textboxes, also by its
 * parameter type. The first overload runs one ordered if/else chain and returns null when no
 * branch builds a control, so callers must handle null. The second overload turns a structure
 * configuration into an empty tab page and returns null for any other configuration.
 */
using System;
using System.Collections.Generic;

namespace LORVINOR.Foundation.Controls.Xml
{
    using System.Windows.Forms;
    using LORVINOR.Foundation.Protocol.Xml;
    using LORVINOR.Foundation.Protocol.Xml.Vsx;

public class ControlFactory
{
    /// <summary>
    /// Branches are tested top to bottom and the first match wins, so reordering them changes which
    /// control an element gets. A select that is neither List nor RadioButtons, a slider that is
    /// neither Gauge nor Spinbox, or a textbox that is neither Button nor Textbox falls through to
    /// later branches and can end with null. An element that reaches the ElementGraphicItemBase
    /// branch also gets null.
    /// </summary>
    public static System.Windows.Forms.Control createControl(IElement element)
    {
        System.Windows.Forms.Control ctrl = null;
        if (element is ElementCheckbox)
        {
            ctrl = new ControlCheckbox(element as ElementCheckbox);
        }
        else if (element is ElementGroupbox)
        {
            ctrl = new ControlGroupbox(element as ElementGroupbox);
            // Container-like controls (groupbox, tab, subtab, table) are tagged with the bare
            // element id here; the tag is replaced below when the element has an absolute
            // location.
            ctrl.Tag = element.Id; 
        }
        else if (element is ElementSelect && element.Type == ParameterTypes.List)
        {
            ctrl = new ControlCombobox(element as ElementSelect);
        }
        else if (element is ElementSelect && element.Type == ParameterTypes.RadioButtons)
        {
            ctrl = new ControlRadiobuttonGroup(element as ElementSelect);
        }
        else if (element is ElementLabel)
        {
            ctrl = new ControlLabel(element as ElementLabel);
        }
        else if (element is ElementSlider && element.Type == ParameterTypes.Gauge)
        {
            ctrl = new ControlSlider(element as ElementSlider);
        }
        else if (element is ElementFunctionCall)
        {
            ctrl = new ControlFunctionCall(element as ElementFunctionCall);
        }
        else if (element is ElementTextbox && element.Type == ParameterTypes.Button)
        {
            ctrl = new ControlTextboxButton(element as ElementTextbox);
        }
        else if (element is ElementTextbox && element.Type == ParameterTypes.Textbox)
        {
            ctrl = new ControlTextbox(element as ElementTextbox);
        }
        else if (element is ElementSignal)
        {
            ctrl = new ControlSignal(element as ElementSignal);
        }
        else if (element is ElementBar)
        {
            ctrl = new ControlBar(element as ElementBar);
        }
        else if (element is ElementSlider && element.Type == ParameterTypes.Spinbox)
        {
            ctrl = new ControlSpinbox(element as ElementSlider);
        }
        else if (element is ElementShapeRectangle) 
        {

            ctrl = new ControlShapeRectangle(element as ElementShapeRectangle);
        }
        else if (element is ElementShapeCircle)
        {
            ctrl = new ControlShapeCircle(element as ElementShapeCircle);
        }
        else if (element is ElementDiagramRoi)
        {
            ctrl = new ControlDiagramROI(element as ElementDiagramRoi);
        }
        else if (element is ElementDiagramQuad)
        {
            ctrl = new ControlDiagramQuad(element as ElementDiagramQuad);
        }
        else if (element is ElementShapeRoi)
        {
            ctrl = new ControlShapeRoi(element as ElementShapeRoi);
        }
        else if (element is ElementShapeText)
        {
            ctrl = new ControlShapeMark(element as ElementShapeText);
        }
        else if (element is ElementTab)
        {
            ctrl = new ControlTab(element as ElementTab);
            ctrl.Tag = element.Id; 
        }
        else if (element is ElementSubtab)
        {
            ctrl = new ControlSubtab(element as ElementSubtab);
            ctrl.Tag = element.Id; 
        }
        else if (element is ElementTable)
        {
            ctrl = new ControlTable(element as ElementTable);
            ctrl.Tag = element.Id; 
        }
        else if (element is ElementGraphicItemBase)
        {
        }
        else if (element is ElementMessageBox)
        {
            ctrl = new ControlMessageBox(element as ElementMessageBox);
        }
        else if (element is ElementShapePixel)
        {
            ctrl = new ControlShapePixel(element as ElementShapePixel);
        }
        else if (element is ElementShapeLine)
        {
            ctrl = new ControlShapeLine(element as ElementShapeLine);
        }
        else if (element is ElementShapeQuad)
        {
            ctrl = new ControlShapeQuad(element as ElementShapeQuad);
        }
        else if (element is ElementPositionView)
        {
            ctrl = new ControlPositionView(element as ElementPositionView);
        }
        // When the element has an absolute location, the tag becomes that location plus the id,
        // overriding any id-only tag set above; for location "root/page" and id "x" the tag is
        // "root/page/x". Elements without a location keep the id tag or no tag.
        if (ctrl != null && element.AbsoluteLocation != null)
        {
           ctrl.Tag = element.AbsoluteLocation + "/" + element.Id;
        }
        return ctrl;
    }
    /// <summary>
    /// Only a StructureConfiguration yields a control: a tab page that takes its caption from the
    /// configuration's name and its enabled state from the enable flag. No child controls are added
    /// here.
    /// </summary>
    internal static Control createControl(Protocol.Xml.IConfiguration category)
    {
        if (category is StructureConfiguration)
        {
            TabPage tabPage = new TabPage();
            tabPage.Text = category.Name;
            tabPage.Enabled = category.Enable;
            return tabPage;
        }
        else
            return null;    
    }
}
}
