// Namespaces that files of this add-in import and use nothing from, and whose classes this
// checkout does not hold. Declaring them lets the imports stand.
namespace TelvoTor.Logging { }
namespace TelvoTor.Revit.Documentation.Create { }
namespace TelvoTor.Revit.Documentation.NumberingTag3x.UI.Views { }
namespace TelvoTor.Revit.FramingDimensioning.Plugin.Extensions { }
namespace TelvoTor.Revit.FramingDimensioning.Plugin.BuisnessLogic { }
namespace TelvoTor.Revit.FramingDimensioning.Plugin.Friends { }
namespace TelvoTor.Revit.FramingDimensioning.Plugin.Utils { }
namespace TelvoTor.Revit.Extentions.Extensions { }
namespace TelvoTor.Revit.SmartViews.Commands.CommandWrappers { }
namespace TelvoTor.Revit.SmartViews.Implementations { }
namespace TelvoTor.Revit.SmartViews.Interfaces { }
namespace TelvoTor.Revit.SmartViews.Enums { }
namespace TelvoTor.Wpf.IconsConverter { }
namespace TelvoTor.Wpf.Extensions.Common { }
namespace TelvoTor.Wpf.Controls.CustomControls.TextBlocks { }
namespace TelvoTor.Wpf.Controls.CustomControls.MessageBox { }
namespace TelvoTor.Wpf.Controls.CustomControls.BannerMessage.ImageAndMessageBoth { }
namespace Ac.Mui.Win32.Winforms.Utilities { }
