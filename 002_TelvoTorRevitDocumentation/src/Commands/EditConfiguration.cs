/*
 * Revit external command whose Start, called back from Core after shared setup, runs the view
 * model's EditConfiguration action and always returns Succeeded.
 */
namespace TelvoTor.Revit.Documentation.Commands {
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class EditConfiguration : cAssemblyViewsMainView {
        public override Result Start(UIApplication uiApp) {
            GetVm(ignoreDispose: true).EditConfiguration(uiApp);
            return Result.Succeeded;
        }
    }
}
