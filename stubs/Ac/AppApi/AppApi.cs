// Stand-in for the maker's Ac.AppApi: the types through which the dock host lists an add-in's
// commands and starts them. A command started from the dock is also a Revit command.
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Ac.AppApi.Models.Menu;

namespace Ac.AppApi.Controllers.Interfaces
{
    public interface ISmartRevitAppWithResult : IExternalCommand
    {
        Result Start(UIApplication uiApp);
    }

    public interface IDocableMenuCreator
    {
        DocableMenu CreateDocableAplicationMenus(UIApplication uiApp);
    }
}

namespace Ac.AppApi.Models.Menu
{
    public class DocableMenu
    {
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }

    public class MenuGroupDefinition
    {
        public string Text { get; set; }
    }

    public class DocableMenuGroup
    {
        public MenuGroupDefinition Definition { get; } = new MenuGroupDefinition();
        public List<DockableMenuItem> MenuItems { get; } = new List<DockableMenuItem>();
    }

    public class DockableMenuItem
    {
        public DockableMenuItem(string id, string text, string assemblyPath, string className, object image)
        {
            Id = id;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            Image = image;
        }

        public string Id { get; }
        public string Text { get; }
        public string AssemblyPath { get; }
        public string ClassName { get; }
        public object Image { get; }
    }
}
