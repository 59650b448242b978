/*
 * Revit external command whose Start, called back from Core after shared setup, runs the view
 * model's UpdateAssemblies action and always returns Succeeded.
 */
namespace TelvoTor.Revit.Documentation.Commands {
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class UpdateAssemblies : cAssemblyViewsMainView {
        public override Result Start(UIApplication uiApp) {
            GetVm(ignoreDispose: true).UpdateAssemblies(uiApp);
            return Result.Succeeded;
        }
    }
}
