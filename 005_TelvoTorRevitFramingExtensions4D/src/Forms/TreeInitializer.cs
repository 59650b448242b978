/*
 * Builds the settings tree for a smart-assemblies settings window and keeps each tab's image in
 * step with the current settings. SmartAssembliesTreeWindowVM subscribes to change events on the
 * settings object and its sub-settings, creates four tree nodes that hold the tab providers, then
 * calls SettingsChangeed once so the tabs start with images matching the initial settings. On each
 * later change, SettingsChangeed walks every node's tabs and uses reflection to call any public
 * RefreshTabImages method, passing the shared settings. Each provider rebuilds an image file name
 * from a base name plus suffixes picked by particular settings. Most providers assign it to
 * TabInnerImage; the dimensioning priority provider assigns it to TabOutterImage.
 */
using System.ComponentModel;
using TelvoTor.CommonControls;
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes;
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TelvoTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using TelvoTor.Wpf.Extensions.ObservableCollections;
using Prism.Events;

namespace TelvoTor.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain view-model record for a tree node: display name, image resource, preview image, tag
    /// and visibility. The properties only store values and raise no change notifications;
    /// IsVisible starts as true.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        
        private string _previewResourceImage;
        public string PreviewResourceImage
        {
            get => _previewResourceImage;
            set => _previewResourceImage = value;
        }


        private bool _isVisible = true;
        
        public bool IsVisible
        {
            get => _isVisible;
            set => _isVisible = value;
        }

        public string DisplayName
        {
            get => _displayName;
            set => _displayName = value;
        }

        public string ResourceImage
        {
            get => _resourceImage;

            set => _resourceImage = value;
        }

        public string TAG = "";
        /// <summary>
        /// The preview image comes last, after the tag, so passing arguments in the order the
        /// properties are declared would swap tag and preview image.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }


    }


    /// <summary>
    /// Tree-window view model for the smart-assemblies settings. It owns the settings object, wires
    /// its change events, and refreshes the tab images whenever they fire.
    /// </summary>
    public class SmartAssembliesTreeWindowVM :TreeWindowVM
    {
        public Autodesk.Revit.DB.Document ProjectDocument { get; set; }
        public SmartAssembliesSettingsVM SAS
        {
            get =>_sas; 
            set => _sas = value;
        }

        /// <summary>
        /// The constructor replaces this with its argument, so this default instance only lives
        /// until construction finishes.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

        /// <summary>
        /// The same settings object goes to the base class and into _sas, so both work on one
        /// instance. eventAggregator defaults to null and is stored on the settings exactly as
        /// given, before any handler is attached.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            sas._eventAggregator = eventAggregator;
            
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // If anything along MainElementPriorities.Priorities is null or throws, this
            // subscription is skipped instead of stopping the constructor, and the subscriptions
            // below still run.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch 
            {
            }
            // The visibility sub-settings get their own SettingsChangeed handler first and this
            // view model's second; event handlers run in subscription order, so its own handler
            // runs before the tab images are refreshed.
            _sas.VisibilityMainElement.PropertyChanged +=_sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;

            // Only items already in the priority list are subscribed here. A change on any of
            // them, such as its selection, triggers a refresh, so the priority tab image follows
            // the selected item.
            _sas.DimesnionPrioritys.Priority.ForEach(x => { x.PropertyChanged += SettingsChangeed; });
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            
            // Runs last, after all handlers are attached, and it also does the first image
            // refresh.
            InitTreeNodes();
        }

        /// <summary>
        /// Creates the tab providers and groups them into four nodes, added to TreeNodes in this
        /// order: main element geometry with six tabs, smart dimensions, dimensioning priority,
        /// then note positioning. Each node gets its image as a WPF pack URI into this assembly's
        /// resources.
        /// </summary>
        void InitTreeNodes()
        {
            var CommonDimensioningTab = new CommonDimensioningInViewTabProvider();
            var DimRules = new DimensioningRulesTabProvider();
            var Noncut = new NonStandartCutsTabProvider();
            var Stdcut = new StandartCutsTabProvider();
            var Opens = new OpeningsTabProvider();
            var MeSlit = new MeSlitOnEqualityTabProvider();
            var Smart = new SmartDimensioningTabProvider();


            var mainGeometryNode = new TreeViewNodeProvider("Main Element Geometry",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    CommonDimensioningTab,
                    DimRules,
                    Noncut,
                    Stdcut,
                    Opens,
                    MeSlit
                }, "MainElementGeometry");
            mainGeometryNode.ImageResourceName = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            var smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    Smart,
                }, "SmartDimensions");
            smartDimensionsNode.ImageResourceName = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";


            TreeNodes.Add(mainGeometryNode);
            TreeNodes.Add(smartDimensionsNode);

            var DimensionPriorityTab = new DimensionPriorityTabProvider();
            var dimensioningPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    DimensionPriorityTab
                }, "DimPriority");


            dimensioningPriorityNode.ImageResourceName = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";

            TreeNodes.Add(dimensioningPriorityNode);


            var NotePositioningTab = new NotePositioningTabProvider();
            var notePositioningNode = new TreeViewNodeProvider("Note Positioning",
                new ObservableCollectionEx<ITreeViewTabProvider>()
                {
                    NotePositioningTab
                }, "DimPriority");


            notePositioningNode.ImageResourceName = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";

            TreeNodes.Add(notePositioningNode);

            // Forces the initial refresh so the images match the settings before any change event
            // fires. The handler never reads sender or args, so passing nulls is accepted.
            SettingsChangeed(null, null);
        }

        /// <summary>
        /// Ignores its arguments and refreshes every tab of every node. The method is looked up by
        /// name on each provider's runtime type, so a provider without a public RefreshTabImages is
        /// skipped. The shared SAS instance is the single argument. An exception from one provider
        /// is swallowed, so the remaining tabs still refresh.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var treeNode in TreeNodes)
                {
                    foreach (var treeViewTabProvider in treeNode.TabsProvider)
                    {
                        try
                        {
                            // GetMethod called with a name alone matches only public methods;
                            // several overloads with that name would throw an ambiguity exception,
                            // which the catch below absorbs.
                            var refreshMethod = treeViewTabProvider.GetType().GetMethod("RefreshTabImages");
                            refreshMethod?.Invoke(treeViewTabProvider, new object[] { SAS });
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
            }
            catch 
            {
                // ignored
            }
            
        }
    }



    /// <summary>
    /// Dimensioning priority and notes tab. Unlike the other providers, it swaps its side image
    /// (TabOutterImage) as the selection changes, and its inner image stays as set here.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }

        /// <summary>
        /// Starts from the side image's base name and appends a two-letter suffix picked by the
        /// item type of the first selected priority. With no selection, or an item type in the
        /// first group, the name stays DimensionPrioritySide, the same image the constructor sets.
        /// Example: a selected Opening item gives DimensionPrioritySideOO.png under TabSide.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var name = "DimensionPrioritySide" ;
                // If reading the selection throws, the base name is kept and the image is still
                // reassigned below.
                try
                {
                    // List.Find returns the first item whose IsSelected is true, or null when none
                    // is selected.
                    var selectedPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (selectedPriority != null)
                    {
                        // The listed types and any unlisted value fall through to default and add
                        // nothing. Hatchmarks and Columns share one suffix.
                        switch (selectedPriority.Item)
                        {
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.NULL:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Profile:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.All:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Individual:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Insert:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Light:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Accessory:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.System:
                            default:
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Hatchmarks:
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Columns:
                                name += "HE";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Opening:
                                name += "OO";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Network:
                                name += "HH";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.TrimmedDimensions:
                                name += "TD";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.StandardCut:
                                name += "SC";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.NonStandardCut:
                                name += "NC";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.ReferenceBetween:
                                name += "RB";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.Walls:
                                name += "PC";
                                break;
                            case FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.DimensionableItemType.WallSweep:
                                name += "WS";
                                break;
                            
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                TabOutterImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + name + ".png";
            }
            catch
            {
            }
           
        }
    }

    /// <summary>
    /// Note positioning tab; its inner image is picked from the note underline and dimension corner
    /// settings.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }

        /// <summary>
        /// Suffix letters are added in a fixed order, T, B, L, R, then C, so each combination maps
        /// to one file name. The underline sides count only when PutNoteUnderlines is on, while
        /// JoinDimensionCorners is checked either way. Example: underlines on for top and right,
        /// with corners joined, gives NotePositioningTRC.png; with everything off it is
        /// NotePositioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {


                var name = "NotePositioning";
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        name += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        name += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        name += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        name += "R";
                    }
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    name += "C";
                }

                name += ".png";
                // Here and in the providers below the inner image is a relative path, not the pack
                // URI the constructors use; only the file name picks the variant.
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }

       
    


    public class OpeningsSettings
    {
        private string CurrentNode = "Main";
        private string CurrentTab = "InView";

    }

    /// <summary>
    /// Common dimensioning tab; its inner image shows which sides of the main element are
    /// prioritised.
    /// </summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        /// <summary>
        /// Appends F, S and B, in that order, for each of Front(), Side() and Back() that returns
        /// true. Example: front and back only gives CommonDimensioningFB.png, and none gives
        /// CommonDimensioning.png. An exception from any check leaves the previous image in place.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var name = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
                {
                    name += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    name += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    name += "B";
                }
                name += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }

  

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage =
                "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";

          
        }

        /// <summary>
        /// PositioningRule can match at most one of the two checks, so at most one suffix is added;
        /// any other rule value leaves DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var name = "DimensioningRules";
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.TopLeft)
                {
                    name += "TL";
                }
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.NearestSide)
                {
                    name += "NS";
                }
                name += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }


    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage =
                "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
         
        }

        /// <summary>
        /// The positioning suffix comes first, then J when non-standard cuts are joined. Example:
        /// NearestSide with joining on gives NonStandartCutsNSJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var name = "NonStandartCuts";
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.TopLeft)
                {
                    name += "TL";
                }
                else if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                             .DimensionPositioningRules.NearestSide)
                {
                    name += "NS";
                }

                if (settings.JoinNonStandartCuts)
                {
                    name += "J";
                }
                name += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage =
                "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
           
        }
        /// <summary>
        /// JALL, set by the flag for joining standard and non-standard cuts together, takes
        /// precedence over J for joining standard cuts only, so at most one of them is added.
        /// Example: TopLeft with both flags on gives StandartCutsTLJALL.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {

                var name = "StandartCuts";
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.TopLeft)
                {
                    name += "TL";
                }
                else if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.NearestSide)
                {
                    name += "NS";
                }
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    name += "JALL";
                }
                else if (settings.JoinStandartCuts)
                {
                    name += "J";
                }

                name += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }


    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage =
                "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
           
        }
        /// <summary>
        /// Positioning suffix, then J when openings are joined in one line, then always either DO
        /// or DC. Example: TopLeft, joining on and a value of 5 give OpeningsTLJDO.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var name = "Openings";
                if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.TopLeft)
                {
                    name += "TL";
                }
                else if (settings.PositioningRule == FramingDimensioning.BusinessLogic.Model.Enumerations
                        .DimensionPositioningRules.NearestSide)
                {
                    name += "NS";
                }
                if (settings.JoinOpeningsInOneLine)
                {
                    name += "J";
                }

                // The comparison is strict, so a value of exactly 4 picks DC.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    name += "DO";
                }
                else
                {
                    name += "DC";
                }
                name += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }
    
    /// <summary>
    /// Split-on-equality tab; its images use the JointDimensions base name, not the class name.
    /// </summary>
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage =
                "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
         
        }

        /// <summary>
        /// Adds J when SplitDimensionsOnEquality is on, giving JointDimensionsJ.png, and otherwise
        /// JointDimensions.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var name = "JointDimensions";

                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    name += "J";
                }
                name += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + name;
            }
            catch
            {
            }

        }
    }


   /// <summary>
   /// Smart dimensions tab with fixed images; its display name comes from a GetString lookup by
   /// key, not from a literal.
   /// </summary>
   public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");

            TabOutterImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }

        /// <summary>
        /// Gives the reflective refresh a method to find; because it does nothing, the images set
        /// in the constructor stay in place.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
         

        }
    }


}
