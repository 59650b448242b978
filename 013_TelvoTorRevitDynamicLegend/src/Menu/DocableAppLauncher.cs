/*
 * Builds a dockable menu that mirrors the legend commands of the ribbon. A Library group holds the
 * example tags loader, and a Create/Modify group holds create or edit, create with preselected
 * types, and update. Each item points at its command class in this assembly; help, about and
 * update items are not included.
 */
using System.Text;

using Ac.AppApi;
using Ac.AppApi.Controllers.Interfaces;
using Ac.AppApi.Models.Menu;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.DynamicLegend.Menu
{
    public class DocableAppLauncher : IDocableMenuCreator
    {
        public DocableMenu CreateDocableAplicationMenus(UIApplication uiApp)
        {

            // Only the language is set here; unlike CreateRibbon, this method leaves the culture
            // and decimal format unchanged.
            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            string PathAssembly = System.Reflection.Assembly.GetExecutingAssembly().Location;

            DocableMenu docableApp = new DocableMenu();

            // The item's id and class name are the command's full type name, matching the ribbon's
            // Command entries, and the labels reuse the same localization keys.
            DockableMenuItem menuItemLoadExampleTags = new DockableMenuItem(typeof(Commands.CommandLoadExampleTags).FullName, Ac.Mui.Localization.GetString("commandLoadExampleTags"), PathAssembly, typeof(Commands.CommandLoadExampleTags).FullName, null);

            DocableMenuGroup menuGroupLibrary = new DocableMenuGroup();
            // Group titles are looked up by localization key, so they follow the language chosen
            // above.
            menuGroupLibrary.Definition.Text = Ac.Mui.Localization.GetString("labelLibrary");
            menuGroupLibrary.MenuItems.Add(menuItemLoadExampleTags);

            docableApp.MenuGroups.Add(menuGroupLibrary);
            
            DockableMenuItem menuItemCreateEditDynamicLegend = new DockableMenuItem(typeof(Commands.CommandLegendNew).FullName, Ac.Mui.Localization.GetString("commandCreateEditDynamicLegend"), PathAssembly, typeof(Commands.CommandLegendNew).FullName, null);
            DockableMenuItem menuItemCreateDynamicLegendPreselectedTypes = new DockableMenuItem(typeof(Commands.CommandLegendNewPreselect).FullName, Ac.Mui.Localization.GetString("commandCreateDynamicLegendPreselectedTypes"), PathAssembly, typeof(Commands.CommandLegendNewPreselect).FullName, null);

            DockableMenuItem menuItemLegendUpdate = new DockableMenuItem(typeof(Commands.CommandLegendUpdate).FullName, Ac.Mui.Localization.GetString("commandLegendUpdate"), PathAssembly, typeof(Commands.CommandLegendUpdate).FullName, null);

            DocableMenuGroup menuGroupCreateModify = new DocableMenuGroup();
            menuGroupCreateModify.Definition.Text = Ac.Mui.Localization.GetString("labelCreateModify");
            menuGroupCreateModify.MenuItems.Add(menuItemCreateEditDynamicLegend);
            menuGroupCreateModify.MenuItems.Add(menuItemCreateDynamicLegendPreselectedTypes);
            menuGroupCreateModify.MenuItems.Add(menuItemLegendUpdate);

            // Groups appear in the order they are added: Library first, then Create/Modify.
            docableApp.MenuGroups.Add(menuGroupCreateModify);


            return docableApp;
        }
    }
}
