// Stand-in for Revit's application side of Autodesk.Revit.UI: the add-in entry interfaces, the
// command data Revit hands a command, the open document as the user sees it, and the events an
// add-in subscribes to at start-up.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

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
        public UIApplication(Document document) { ActiveUIDocument = document == null ? null : new UIDocument(document); }
        public UIDocument ActiveUIDocument { get; }
        public ApplicationServices.Application Application { get; } = new ApplicationServices.Application();
        /// <summary>The id of the add-in whose command runs.</summary>
        public AddInId ActiveAddInId { get; set; } = new AddInId(Guid.Empty);
    }

    public partial class UIDocument
    {
        public UIDocument(Document document) { Document = document; }
        public Document Document { get; }
    }

    public partial class UIControlledApplication
    {
        /// <summary>Raised by the host when the user makes another view active.</summary>
        public event EventHandler<ViewActivatedEventArgs> ViewActivated;

        public void RaiseViewActivated(Document document) => ViewActivated?.Invoke(this, new ViewActivatedEventArgs(document));

        /// <summary>The number of handlers subscribed to ViewActivated.</summary>
        public int ViewActivatedHandlerCount => ViewActivated?.GetInvocationList().Length ?? 0;
    }
}

namespace Autodesk.Revit.UI.Events
{
    public partial class ViewActivatedEventArgs : EventArgs
    {
        public ViewActivatedEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
