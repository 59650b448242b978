// Stand-in for Revit's Autodesk.Revit.UI.UIControlledApplication and the application settings it
// hands on (Autodesk.Revit.ApplicationServices.ControlledApplication).
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        private IDictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);
        public void SetLibraryPaths(IDictionary<string, string> paths) => _libraryPaths = new Dictionary<string, string>(paths);
    }
}

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}
