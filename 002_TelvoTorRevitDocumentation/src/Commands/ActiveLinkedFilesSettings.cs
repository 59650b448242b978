/*
 * Revit command that overrides the inherited Start to run the active-linked-files settings action
 * on a view model and report success.
 */
using Ac.Mui.Win32.Winforms.Utilities;
using TelvoTor.Logging;
using TelvoTor.Revit.Documentation.NumberingTag3x.UI.Views;
using TelvoTor.Revit.FramingDimensioning.Plugin.Utils;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Revit.Documentation.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class ActiveLinkedFilesSettings : cNumberingAndTagsMainView
    {
        public override Result Start(UIApplication uiApp)
        {
            EnsureFramingSettingsPathsInjector(uiApp);

            GetVm(uiApp, true).ActiveLinkedFilesSettings(uiApp);

            // Succeeded is returned whatever the view-model action did, since its outcome is not
            // checked.
            return Result.Succeeded;
        }
    }
}
