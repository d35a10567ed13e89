// MainForm's pieces import these namespaces but use no type of them. A namespace without types is not
// carried in an assembly's metadata, so they are declared here, in the program's own compilation, empty:
// that is what lets the using directives compile.
namespace LORVINOR.Foundation.Backwardcompatibility { }
namespace LORVINOR.Foundation.Common.Configuration { }
namespace LORVINOR.Foundation.Controls.Configuration { }
namespace LORVINOR.Foundation.Controls.Xml.Viskosensor { }
namespace LORVINOR.Foundation.Protocol.DeviceProfiles { }
namespace LORVINOR.Foundation.Protocol.Telegrams.CommandTelegrams { }
namespace LORVINOR.Foundation.Protocol.Telegrams.RequestReplyTelegrams { }
namespace LORVINOR.Foundation.Protocol.Telegrams.Sensor { }
namespace LORVINOR.Foundation.Protocol.Xml.Factory { }
namespace LORVINOR.Foundation.Protocol.Xml.N { }
namespace LORVINOR.Foundation.ReflectionExtender { }
namespace LORVINOR.Foundation.UI.Auxiliary { }
namespace LORVINOR.Foundation.UI.Configuration { }
namespace LORVINOR.Foundation.UI.Factory { }
namespace LORVINOR.Foundation.Utilities { }
namespace LORVINOR.Foundation.Vsx.Adapters.Null { }
namespace LORVINOR.Foundation.Xml { }
namespace LORVINOR.Products.VcConfig.Auxiliary { }
namespace LORVINOR.Tools.LogManager { }
namespace LORVINOR.Types.Common { }
namespace LORVINOR.Foundation.VsxFactory.VsxControls { }
namespace PF.Types { }
namespace LORVINOR.Foundation.Controls.Configuration.Connection { }
