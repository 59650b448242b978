// Stand-in for Revit's application side of Autodesk.Revit.UI: the add-in entry interfaces, the
// command data Revit hands a command, and the open document as the user sees it.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public partial interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public partial interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public partial class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public partial class UIApplication
    {
        public UIApplication(Document document) { ActiveUIDocument = document == null ? null : new UIDocument(document); Session = this; }
        public UIDocument ActiveUIDocument { get; }
    }

    public partial class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(document);
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }

        public View ActiveView
        {
            get => Document.ActiveView;
            set => Document.ActiveView = value;
        }

        /// <summary>Nothing is drawn here: the view's contents are the document's.</summary>
        public void RefreshActiveView() { }
    }
}
