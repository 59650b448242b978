/*
 * Revit external command that, after the inherited Execute and Core startup reach Start, runs the
 * view model's AutoCreateAssemblies action and always returns Succeeded.
 */
namespace TelvoTor.Revit.Documentation.Commands {
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class AutoCreateAssemblies : cAssemblyViewsMainView {
        public override Result Start(UIApplication uiApp) {
            GetVm(ignoreDispose: true).AutoCreateAssemblies(uiApp);
            return Result.Succeeded;
        }
    }
}
