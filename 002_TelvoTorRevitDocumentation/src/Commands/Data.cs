/*
 * Six Revit external commands, each a subclass of cAssemblyViewsMainView that overrides Start to
 * run one operation of the same name on the object GetVm returns. Every override asks GetVm for
 * that object with ignoreDispose set to true, ignores anything the operation hands back, and
 * reports Result.Succeeded. Because of the Manual transaction attribute, Revit opens no
 * transaction around the command, so any model change has to be wrapped by the operation itself.
 */
namespace TelvoTor.Revit.Documentation.Commands
{
    #region Using Directives
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using Core;
    using FramingDimensioning.Plugin.Starts;

    using UI.ViewModels;
    #endregion

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class Disassemble : cAssemblyViewsMainView
    {
        /// <summary>
        /// Succeeded is returned unconditionally, so a failed operation shows in the result only if
        /// it throws out of this call.
        /// </summary>
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).Disassemble(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class OpenSheetForSelectedAssembly : cAssemblyViewsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).OpenSheetForSelectedAssembly(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cTemplateProjectLocation : cAssemblyViewsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // This is the only override here that passes true without naming the parameter.
            GetVm(true).cTemplateProjectLocation(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cTransferStandards : cAssemblyViewsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).cTransferStandards(uiApp);
            return Result.Succeeded;
        }
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cTransferAnnotations : cAssemblyViewsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).cTransferAnnotations(uiApp);
            return Result.Succeeded;
        }

    }
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal class cDynamicAssembliesUpdate : cAssemblyViewsMainView
    {
        public override Result Start(Autodesk.Revit.UI.UIApplication uiApp)
        {
            GetVm(ignoreDispose: true).cDynamicAssembliesUpdate(uiApp);
            // Like every sibling, the command reports success without checking what the update
            // did.
            return Result.Succeeded;
        }
    }
}
