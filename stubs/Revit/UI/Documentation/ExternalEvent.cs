// Stand-in for Revit's external events, through which a modeless window has work run inside
// Revit's own call. No Revit idle loop runs here, so Raise runs the handler at once, handing it the
// application the host (or a test) made, as Revit hands its own at its next idle moment.
namespace Autodesk.Revit.UI
{
    public partial interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    public partial class ExternalEvent
    {
        private readonly IExternalEventHandler _handler;

        private ExternalEvent(IExternalEventHandler handler) { _handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

        public void Raise() => _handler.Execute(UIApplication.Session);
    }

    public partial class UIApplication
    {
        /// <summary>The application last made: the session's, which Revit hands to an external event's handler.</summary>
        internal static UIApplication Session { get; set; }
    }
}
