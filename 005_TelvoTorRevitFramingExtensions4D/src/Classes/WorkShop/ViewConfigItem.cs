/*
 * Renames a Revit view to a prefixed name, optionally retrying numbered variants when the
 * requested name is not accepted, and logs a localized error when the view does not end up with
 * the exact requested name. The result reports only whether that exact name was applied.
 */
using System.Text;
using System.Collections.ObjectModel;
using System.Windows;

using Autodesk.Revit.DB;

using TelvoTor.Common;
using AcElement = TelvoTor.ElementUtils.ElementExtensions;
using AcView = TelvoTor.ElementUtils.ViewExtensions;

using ML = TelvoTor.Revit.FramingExtensions4D.Resources.ML;
using SmartML = TelvoTor.Revit.FramingExtensions4D.Resources.ML.SmartAssembliesML;
using SmartErrorCol = System.Collections.ObjectModel.ObservableCollection<
    TelvoTor.Revit.FramingExtensions4D.Classes.SmartAssemblyErrorItem>;
using TelvoTor.WorkshopDrawings.Assembly.Log;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        public bool SetViewName(View view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                // The combined prefix and name are tested, so a blank name with a nonblank prefix
                // still proceeds.
                if (view != null && !string.IsNullOrWhiteSpace($"{viewNamePrefix}{name}"))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string viewName = name;
                        string otherName = viewName;
                        // Trailing digits are stripped so retries number from the base, e.g.
                        // "Section 3" gives "Section " and the candidates "Section 1", "Section
                        // 2", while "Plan" gains a space and gives "Plan 1".
                        while (otherName.Length > 0 && char.IsDigit(otherName[otherName.Length - 1]))
                            otherName = otherName.Substring(0, otherName.Length - 1);
                        // Up to 50 attempts; the loop stops as soon as reading the name back
                        // matches the name just set.
                        for (int i = 1; i <= 50; i++)
                        {
                            // If setting throws, the next candidate appends the counter directly
                            // to the original name, e.g. "Plan" becomes "Plan1".
                            try
                            {
                                AcView.SetViewName(view, $"{viewNamePrefix}{viewName}");
                                if (AcView.GetViewName(view) == $"{viewNamePrefix}{viewName}")
                                    break;
                                else
                                {
                                    if (otherName.Length > 0 && otherName[otherName.Length - 1] != ' ') otherName += " ";
                                    viewName = $"{otherName}{i}";
                                }
                            }
                            catch { viewName = $"{name}{i}"; }
                        }
                    }
                    else try { AcView.SetViewName(view, $"{viewNamePrefix}{name}"); } catch { }
                    // The check is against the requested name, so a view that took a numbered
                    // variant, or whose name could not be set, reports false and is logged.
                    if (AcView.GetViewName(view) != $"{viewNamePrefix}{name}")
                    {
                        if (addErrorsToLog)
                        {
                            Forms.AssemblyErrorReport.AssemblyErrorLoger.Log(ReportItemType.Error, view,
                                string.Format(SmartML.GetString(ML.SmartAssemblies.warnSettingAssemblyViewNameFailed),
                                    $"{viewNamePrefix}{name}"));
                        }
                        return false;
                    }
                }
            }
            catch { }
            // Also reached when the view is null, the combined name is blank, or reading the name
            // back or logging throws.
            return true;
        }
    }
}
