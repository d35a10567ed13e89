// Callers import this namespace (003 TabControlFactory and the IView interfaces) but use no type of it; declaring it, even empty, is what
// lets their using directive compile in this assembly.
namespace LORVINOR.Foundation.Protocol.Drop
{
}
