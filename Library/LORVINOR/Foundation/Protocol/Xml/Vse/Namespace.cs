// Callers import this namespace (003 PresenterTab, PresenterSubtab, PresenterTable, PresenterTextbox) but use no type of it; declaring it, even empty, is what
// lets their using directive compile in this assembly.
namespace LORVINOR.Foundation.Protocol.Xml.Vse
{
}
