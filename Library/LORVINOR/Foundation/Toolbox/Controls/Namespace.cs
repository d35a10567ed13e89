// Callers import this namespace (003 ControlShapeRoiCommon, as the relative 'using Toolbox.Controls;' inside LORVINOR.Foundation.Controls.Xml) but use no type of it; declaring it, even empty, is what
// lets their using directive compile in this assembly.
namespace LORVINOR.Foundation.Toolbox.Controls
{
}
