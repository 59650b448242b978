/*
 * View model for a top/bottom trimmer custom join. The base class receives the caller's
 * connection, stud and filter settings together with fixed opening values. The constructor then
 * labels the instance with a group name and a localized display name that ends in a side suffix.
 */
using System.Text;
using System.Windows;
using TelvoTor.CommonControls.Filtering.Implementations.Persistance;
using TelvoTor.Revit.FramingExtensions4D.Classes.CustomComponents.TreeViewBases;
using TelvoTor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using TelvoTor.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModels;
using TelvoTor.Revit.FramingExtensions4D.Classes.Mark;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;
using TelvoTor.Revit.FramingExtensions4D.FramingJoins.JoinTypes;
using Prism.Commands;
using Prism.Events;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings.CustomJoins;
public class CustomTopBottomTrimmerVmBase : CustomJoinVmBase
{
    /// <summary>
    /// Apart from the caller's arguments, every instance passes the same opening element from
    /// KingSimpleAndCustomVm, a standard opening type, wall join type F and false.
    /// </summary>
    public CustomTopBottomTrimmerVmBase(CustomConnectionBase customConnection, bool extendEndsEnabed,
        StudType studType, bool isInstanceConfiguration, TypesFilter typesFilter,
        Autodesk.Revit.DB.Document doc, bool isLeft, IEventAggregator eventAggregator) : base(customConnection, extendEndsEnabed,
        studType, isInstanceConfiguration, typesFilter,
        doc, isLeft, eventAggregator, KingSimpleAndCustomVm.GetOpeningElementBelongs(),
        FrameOpeningType.StandardOpening, WallJoinType.F, false)
    {
        GroupName = "TB Trimmer";
        // "TB" is appended directly to the localized caption, with no separator.
        DisplayName =
            FramingLocalizationUtils.GetString("globalCaptionKingTabName", "") + "TB";

        // The side suffix is added after a space, and its localization lookup falls back to "Left"
        // or "Right".
        if (isLeft)
            DisplayName += $" {FramingLocalizationUtils.GetString("globalCaptionLeftSide", "Left")}";
        else
            DisplayName += $" {FramingLocalizationUtils.GetString("globalCaptionRightSide", "Right")}";
    }
}
