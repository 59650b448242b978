// Stand-in for Revit's application side of Autodesk.Revit.UI, as the Documentation add-in uses it:
// the session's application and add-in id, and the view-activated event an add-in subscribes to
// at start-up.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        public ApplicationServices.Application Application { get; } = new ApplicationServices.Application();
        /// <summary>The id of the add-in whose command runs.</summary>
        public AddInId ActiveAddInId { get; set; } = new AddInId(Guid.Empty);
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
