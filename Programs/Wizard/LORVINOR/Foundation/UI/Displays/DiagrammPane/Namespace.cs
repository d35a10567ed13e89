// Callers import this namespace (DetectorWPFactory) but use no type of it; declaring it, even empty, is what
// lets their using directive compile in this assembly.
namespace LORVINOR.Foundation.UI.Displays.DiagrammPane
{
}
