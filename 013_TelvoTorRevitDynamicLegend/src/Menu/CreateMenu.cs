/*
 * Builds the add-in's ribbon entry: Create chooses the tab name, and CreateRibbon assembles a
 * panel holding one drop-down button whose items launch the legend commands, help and about. When
 * InitializedFromRevitStartUp is set, CreateRibbon first asks the version check whether an update
 * exists. It stores the returned link in commandUpdate.UpdateUrl, switches the main button's
 * bitmap and adds an update item. The panel is then passed to MenuCreator.Create, after which
 * contextual help is attached to the button and its items.
 */
using Tallenex.Revit.Menu;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using System.Windows;
using Ac.Mui;
using TelvoTor.Utilities.AppDomainUtils;
using Ac.Products;

namespace TelvoTor.Revit.DynamicLegend.Menu
{
    class CreateMenu
    {
        /// <summary>
        /// Set to true by StartUp.OnStartup before Create; while it stays false, the version check
        /// and the update item are skipped.
        /// </summary>
        public static bool InitializedFromRevitStartUp = false;
        public static void Create(UIControlledApplication application)
        {
            string RibbonTabName = "";
            // The component's own tab name wins; a null, empty or whitespace value falls back to
            // the package's tab name.
            if (!String.IsNullOrWhiteSpace(CurrentComponent.Component.Parameters.GetValue("RibbonTabName")))
            {
                RibbonTabName = CurrentComponent.Component.Parameters.GetValue("RibbonTabName");
            }
            else
            {
                RibbonTabName = CurrentPackage.Package.Parameters.GetValue("RibbonTabName");
            }




            CreateRibbon(application, RibbonTabName, CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);
           
        }




        public static void CreateRibbon(UIControlledApplication application, string ribbonTabName, string panelId, string panelName)
        {
            // Culture and language are reset here too, so the localized labels below use the
            // desired language and English decimal formatting whichever caller reaches this
            // method.
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            Ac.Mui.Utils.Culture.SetEnglishDecimalNumberFormat();

            // Every command item points at this assembly's file so that Revit can load the command
            // classes from it.
            string PathAssembly = Assembly.GetExecutingAssembly().Location;
            


            Tallenex.Revit.Menu.Panel panel = new Tallenex.Revit.Menu.Panel(panelId, panelName);



            DropDownButton mainButton = new DropDownButton(panelId, panelName);

            bool UpdateAvalable = false;

            if (InitializedFromRevitStartUp == true)
            {


                string strNewLink = ""; string strComponent = "";
                // A failing AppShortName lookup is ignored, which leaves an empty component name
                // for the version check.
                try
                {
                    strComponent = CurrentComponent.Component.Parameters.GetValue("AppShortName");
                }
                catch
                {
                }

                UpdateAvalable = Extentions.AppVerCheckUtils.VersionCheck.IsUpdateRequiredForCurrentBuild(strComponent, ref strNewLink, CurrentPackage.Package.Definition.Id, CurrentPackage.Package.VersionMinor, CurrentPackage.Package.Definition.VersionMajor, CurrentPackage.Package.VersionBuild);
                // Stored for commandUpdate, which uses this link when the component has no
                // UpdateUrl parameter.
                Commands.commandUpdate.UpdateUrl = strNewLink;

            }


            CurrentComponent.SetBitmapForMainButton(mainButton, UpdateAvalable);
            
            panel.Items.Add(mainButton);


            // Item order defines the drop-down: example tags, a separator, the three legend
            // commands, a separator, help and about, then update if one is available.
            mainButton.Items.Add(new Command(typeof(Commands.CommandLoadExampleTags).FullName, Ac.Mui.Localization.GetString("commandLoadExampleTags"), PathAssembly, typeof(Commands.CommandLoadExampleTags).FullName, null));
            
            mainButton.Items.Add(new Separator());


            mainButton.Items.Add(new Command(typeof(Commands.CommandLegendNew).FullName, Ac.Mui.Localization.GetString("commandCreateEditDynamicLegend"), PathAssembly, typeof(Commands.CommandLegendNew).FullName, null));

            mainButton.Items.Add(new Command(typeof(Commands.CommandLegendNewPreselect).FullName, Ac.Mui.Localization.GetString("commandCreateDynamicLegendPreselectedTypes"), PathAssembly, typeof(Commands.CommandLegendNewPreselect).FullName, null));

            mainButton.Items.Add(new Command(typeof(Commands.CommandLegendUpdate).FullName, Ac.Mui.Localization.GetString("commandLegendUpdate"), PathAssembly, typeof(Commands.CommandLegendUpdate).FullName, null));


            mainButton.Items.Add(new Separator());

            mainButton.Items.Add(new Command(typeof(Commands.CommandHelp).FullName, Ac.Mui.Localization.GetString("commandHelp"), PathAssembly, typeof(Commands.CommandHelp).FullName, Properties.Resources.icon_16x16_Help));
            mainButton.Items.Add(new Command(typeof(Commands.CommandAbout).FullName, Ac.Mui.Localization.GetString("commandAbout"), PathAssembly, typeof(Commands.CommandAbout).FullName, Properties.Resources.icon_16x16_about1));

            if (UpdateAvalable)
            {

                mainButton.Items.Add(new Command(typeof(Commands.commandUpdate).FullName, Extentions.AppVerCheckUtils.VersionCheck.GetUpdateFunctionName(CurrentPackage.Package.Components.Count, CurrentPackage.Package.DisplayName), PathAssembly, typeof(Commands.commandUpdate).FullName, Properties.Resources.RecommendedUpdate));
            }




            // Creates the ribbon items in Revit; the contextual help below is set only after this
            // call.
            MenuCreator.Create(application, panel, ribbonTabName);

            // Any exception while setting contextual help is swallowed, so the ribbon still loads
            // without help links.
            try
            {
                Autodesk.Revit.UI.ContextualHelp contextualHelp = new ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.Url, Commands.CommandHelp.GetHelpURL());
                mainButton.CreatedButton.SetContextualHelp(contextualHelp);
                foreach (Autodesk.Revit.UI.PushButton p in mainButton.CreatedButton.GetItems())
                {
                    p.SetContextualHelp(contextualHelp);
                }
            }
            catch
            {
            }


        }

        
    }
}
