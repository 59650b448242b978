/*
 * Revit external command that, once the inherited Execute and Core startup call Start, runs the
 * view model's UpdateAssembliesPartially action and always returns Succeeded.
 */
namespace TelvoTor.Revit.Documentation.Commands {
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class UpdateAssembliesPartially : cAssemblyViewsMainView {
        public override Result Start(UIApplication uiApp) {
            GetVm(ignoreDispose: true).UpdateAssembliesPartially(uiApp);
            return Result.Succeeded;
        }
    }
}
