/*
 * Runs one legend action inside Revit for the command classes: a command fills uiApp, action and
 * actionParam, calls Start or StartProtected, and then reads Result. StartProtected prepares the
 * culture and the app domain. It picks metric or imperial family names, lets component parameters
 * override them, and resolves the library folder from the document's display units before it
 * dispatches on action. Family documents are refused with a message. The legend actions hand their
 * work to Legend. Loading example tags checks the project's families and loads two family files
 * from the library folder inside one transaction, then reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.Products.Licence;
using TelvoTor.Revit.DynamicLegend.Properties;
using TelvoTor.Utilities;
using TelvoTor.Utilities.AppDomainUtils;
using TelvoTor.Revit.Extentions.Utilities;
using TelvoTor.Revit.Extentions.Common;
using Ac.Gui.Forms;
using Ac.Mui;
using TelvoTor.Revit.Extentions.Licencing;
using TelvoTor.Licensing;

namespace TelvoTor.Revit.DynamicLegend.Core
{
    /// <summary>
    /// Callers must set uiApp and action before starting. The name fields and the library location
    /// are filled during StartProtected and are read by the Execute methods.
    /// </summary>
    class Core
    {
        /// <summary>
        /// The command reads this after Start returns. StartProtected sets it to Failed first, and
        /// only the dispatch branches and the family-document check replace that value.
        /// </summary>
        public Result Result;
        public UIApplication uiApp;
        public string message;
        public ElementSet elements;
        public string action;
        public string actionParam;
        public string LegendFamilyNameShort;
        public string LegendDetailItemName;
        public string FormProgressTitle;
        /// <summary>
        /// Folder path from LibraryUtilities; family file names are appended to it directly when
        /// families are loaded.
        /// </summary>
        private string _libraryLocation;
        
        public void Start()
        {
            // The licence check and StartProtected are both handed to LicencingValidation, which
            // decides whether the protected run happens.
            LicencingValidation.StartIfValid(StartProtected, Licenses.CheckForDynamicLegendLicense);
        }

        public void StartProtected()
        {
            try
            {
                // Starting from Failed means that an exception, or an action that matches no case,
                // leaves the command reported as failed.
                Result = Result.Failed;
                Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
                Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
                Ac.Mui.Utils.Culture.SetEnglishDecimalNumberFormat();
                ConfigAppDomain.InitAppDomain
                    (Localization.Language,
                    Properties.Resources.ApplicationData_ProductE28,
                    Properties.Resources.ApplicationData_SubProductE28,
                    Commands.CommandHelp.GetHelpURL(),
                    CurrentComponent.Component.DisplayName
                    );

                FormProgressTitle = CurrentComponent.Component.DisplayName;
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // The defaults are set first so that the component parameters read next can
                // override them; a null parameter keeps the default.
                SetDefaultNames();

                string legendFamilyNameShort = CurrentComponent.Component.Parameters.GetValue("LegendFamilyNameShort");
                if (legendFamilyNameShort != null)
                    LegendFamilyNameShort = legendFamilyNameShort;
                string legendDetailItemName = CurrentComponent.Component.Parameters.GetValue("LegendDetailItemName");
                if (legendDetailItemName != null)
                    LegendDetailItemName = legendDetailItemName;

                // The active document's unit system is passed, together with the installed
                // location, to LibraryUtilities to choose the library folder. The installed
                // location may start from null when InstalledComponent is null, because of the ?.
                // operator.
                DisplayUnit displayUnit = uiApp.ActiveUIDocument.Document.DisplayUnitSystem;

                string installedLibraryLocation =
                        LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent
                                                                    ?.LibraryLocation);

                _libraryLocation = LibraryUtilities.GetLibraryLocation(displayUnit,
                                                                    installedLibraryLocation,
                                                                    true);

                // In a family document no action runs: message014 is shown and Result is set to
                // Succeeded.
                if (uiApp.ActiveUIDocument.Document.IsFamilyDocument)
                {
                    UtilitiesDynamicLegend.ShowMessage("message014");
                    Result = Result.Succeeded;
                    return;
                }

                //each of the functions below should return a result too
                switch (action)
                {
                    case "LoadExampleTags":
                        Result = ExecuteLoadExampleTags();
                        break;
                    case "LegendNew":
                        Result = ExecuteLegendNew();
                        break;
                    case "LegendNewPreselect":
                        Result = ExecuteLegendNewPreselect();
                        break;
                    case "LegendUpdate":
                        Result = ExecuteLegendUpdate();
                        break;
                    default:
                        break;
                }
            }
            catch(Exception ex)
            {
                // Exceptions are shown to the user instead of reaching Revit. Result keeps the
                // value it had when the exception occurred, which is Failed unless a branch had
                // already assigned it.
                ExceptionHandler.Show(ex);
            }
        }


        /// <summary>
        /// Chooses the defaults by display unit. For example, METRIC gives "M_SM_Legend Parameter
        /// Text" and "M_SM_Legend Component Dimension". Any other unit system leaves both fields
        /// unchanged.
        /// </summary>
        private void SetDefaultNames()
        {
            DisplayUnit displayUnit = uiApp.ActiveUIDocument.Document.DisplayUnitSystem;
            switch (displayUnit)
            {
                case DisplayUnit.METRIC:
                    LegendFamilyNameShort = "M_SM_Legend Parameter Text";
                    LegendDetailItemName = "M_SM_Legend Component Dimension";
                    break;
                case DisplayUnit.IMPERIAL:
                    LegendFamilyNameShort = "I_SM_Legend Parameter Text";
                    LegendDetailItemName = "I_SM_Legend Component Dimension";
                    break;
            }
        }

        /// <summary>
        /// Passes Full extraction to Legend.Proceed and always reports Succeeded, whatever Proceed
        /// does.
        /// </summary>
        private Result ExecuteLegendNew()
        {
            //new legend
            var legend = new Legend();
            legend.Proceed(this.uiApp, LegendFamilyNameShort, LegendDetailItemName,
                           Legend.DataExtractionType.Full, false, true);

            return Result.Succeeded;
        }

        private Result ExecuteLegendNewPreselect()
        {
            //new legend with preselect
            var legend = new Legend();
            // The only difference from ExecuteLegendNew is Partial extraction in place of Full.
            legend.Proceed(this.uiApp, LegendFamilyNameShort, LegendDetailItemName,
                           Legend.DataExtractionType.Partial, false, true);

            return Result.Succeeded;
        }

        /// <summary>
        /// Rebuilds an existing legend through Legend.Update with the current family names, and
        /// returns Succeeded regardless of the outcome.
        /// </summary>
        private Result ExecuteLegendUpdate()
        {
            //update legend
            var legend = new Legend();
            legend.Update(this.uiApp, LegendFamilyNameShort, LegendDetailItemName);

            return Result.Succeeded;
        }

        /// <summary>
        /// Loads the two example families into the project and reports, for each family, what
        /// happened. Both loads share one transaction, which is committed at the end.
        /// </summary>
        private Result ExecuteLoadExampleTags()
        {
            var transaction = new Transaction(uiApp.ActiveUIDocument.Document);
            transaction.Start(Localization.GetString("commandLoadExampleTags"));

            // File names come from the family names. For example, the metric defaults give
            // "M_SM_Legend Component Dimension.rfa", which is later prefixed with
            // _libraryLocation.
            string legendDetailItemFilePath = LegendDetailItemName + ".rfa";
            string legendFamilyShortFilePath = LegendFamilyNameShort + ".rfa";

            Dictionary<string, string> templateLegendFamilies = new Dictionary<string, string>();
          

            string messageAll = "";

            // Passed by ref to FamilyLoader, which writes the outcome of each load into it.
            FamilyLoader.LoadFamilyResult resultOfLoadingFamily = FamilyLoader.LoadFamilyResult.Unknown;

            //check existence of legend text family
            var familyFilter = new ElementClassFilter(typeof(Family));

            //familiy names are different in metric and imperial, so we must check instalation for families with same name
            var fIter = new FilteredElementCollector(uiApp.ActiveUIDocument.Document).WherePasses(familyFilter).GetEnumerator();
            // The "Placed" flags record whether a family matching a configured name is already in
            // the project; after each load they choose the message.
            bool detailItemFamilyPlaced = false;
            Dictionary<string, bool> detailItemFamilyExists = new Dictionary<string, bool>();

            bool legendFamilyPlaced = false; 
            Dictionary<string, bool> legendFamilyExists = new Dictionary<string, bool>();

            //check existence of a tag. Entire project is checked so that duplicates and names containing other names are to be found
            while (fIter.MoveNext())
            {
                // Each Family element's name is tested against both configured names with
                // StringUtils.CompareByLeft.
                Family family = fIter.Current as Family;

                //detailItem
                if (StringUtils.CompareByLeft(family.Name, LegendDetailItemName))
                    detailItemFamilyPlaced = true;
                if (templateLegendFamilies.ContainsKey(family.Name))
                    detailItemFamilyExists[family.Name] = true;

                //family
                if (StringUtils.CompareByLeft(family.Name, LegendFamilyNameShort))
                    legendFamilyPlaced = true;
                if (templateLegendFamilies.ContainsKey(family.Name))
                    legendFamilyExists[family.Name] = true;
            }
            fIter = null;

            //detailitem
            FamilyLoader.LoadFamily(uiApp, _libraryLocation + legendDetailItemFilePath, false, ref resultOfLoadingFamily);

            // For example, Loaded with the family already present gives message015, and Loaded
            // without it gives message016. AlreadyExistsOrRevitFailed with the family present adds
            // nothing, and every other outcome gives message017 with the name and the full path.
            if (resultOfLoadingFamily == FamilyLoader.LoadFamilyResult.Loaded && detailItemFamilyPlaced)
                messageAll = messageAll + Localization.GetString("message015", LegendDetailItemName, _libraryLocation + legendDetailItemFilePath);
            else if(resultOfLoadingFamily == FamilyLoader.LoadFamilyResult.Loaded)
                messageAll = messageAll + Localization.GetString("message016", LegendDetailItemName, _libraryLocation + legendDetailItemFilePath);
            else if(resultOfLoadingFamily == FamilyLoader.LoadFamilyResult.AlreadyExistsOrRevitFailed && detailItemFamilyPlaced)
                messageAll = messageAll + "";
            else
                messageAll = messageAll + Localization.GetString("message017", LegendDetailItemName, _libraryLocation + legendDetailItemFilePath);


            //legend
            resultOfLoadingFamily = FamilyLoader.LoadFamilyResult.Unknown;
            // The result was reset to Unknown before this load, so the detail item's outcome
            // cannot be mistaken for the legend family's.
            FamilyLoader.LoadFamily(uiApp, _libraryLocation + legendFamilyShortFilePath, false, ref resultOfLoadingFamily);

            if (resultOfLoadingFamily == FamilyLoader.LoadFamilyResult.Loaded && legendFamilyPlaced)
                messageAll = messageAll + Localization.GetString("message015", LegendFamilyNameShort, _libraryLocation + legendFamilyShortFilePath);
            else if (resultOfLoadingFamily == FamilyLoader.LoadFamilyResult.Loaded)
                messageAll = messageAll + Localization.GetString("message016", LegendFamilyNameShort, _libraryLocation + legendFamilyShortFilePath);
            else if (resultOfLoadingFamily == FamilyLoader.LoadFamilyResult.AlreadyExistsOrRevitFailed && legendFamilyPlaced)
                messageAll = messageAll + "";
            else
                messageAll = messageAll + Localization.GetString("message017", LegendFamilyNameShort, _libraryLocation + legendFamilyShortFilePath);

            // A message box appears only when at least one family produced text.
            if (!string.IsNullOrEmpty(messageAll))
                UtilitiesDynamicLegend.ShowText(messageAll);

            // Commits both loads together. Succeeded is returned whatever the load outcomes were.
            transaction.Commit();


            return Result.Succeeded;
        }
    }
}
