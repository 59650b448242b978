// Stand-in for Revit's Autodesk.Revit.ApplicationServices (the session's application and the
// application settings handed to an add-in at start-up) and the DB types an add-in's entry points
// take: ElementSet, AddInId and the document-changed event.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public string LoginUserId { get; set; } = Environment.UserName;
        public string VersionNumber { get; set; } = "2024";
    }

    public partial class ControlledApplication
    {
        /// <summary>Raised by the host after a command changed a document.</summary>
        public event EventHandler<DocumentChangedEventArgs> DocumentChanged;

        public void RaiseDocumentChanged(DB.Document document) => DocumentChanged?.Invoke(this, new DocumentChangedEventArgs(document));

        /// <summary>The number of handlers subscribed to DocumentChanged.</summary>
        public int DocumentChangedHandlerCount => DocumentChanged?.GetInvocationList().Length ?? 0;
    }
}

namespace Autodesk.Revit.DB
{
    public partial class ElementSet : List<Element> { }

    public partial class AddInId
    {
        public AddInId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
    }
}

namespace Autodesk.Revit.DB.Events
{
    public partial class DocumentChangedEventArgs : EventArgs
    {
        public DocumentChangedEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
