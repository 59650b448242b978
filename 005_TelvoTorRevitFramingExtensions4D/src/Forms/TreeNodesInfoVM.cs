/*
 * Builds the framing settings tree for each host and configuration, then pushes it onto the live
 * tab collection that the dialog shows. Each node is a TreeNodeInfoVM holding a caption, a pack
 * URI icon and a preview image name. Static factories such as GetFloorInfo, GetLogInfo and
 * GetSidingInfo create a default instance and then overwrite icons, captions and visibility,
 * several of them building on another factory's result. SetTo copies the nodes either into another
 * instance by reference or onto tabs found by fixed tag strings. GetPreviewImage and SetTabNames
 * read Ct and Ft, so both must be set first.
 */
using System.Linq;
using Autodesk.Revit.DB.Structure;

namespace TelvoTor.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree entry, plus the host type and the configuration type. The
    /// factories change TreeNodeInfoVM instances through the property getters, so they are
    /// reference objects. SetTo(TreeNodesInfoVM) therefore shares them rather than cloning them,
    /// and a change made through one instance shows through every instance it was copied to.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type, defaulting to FloorFrame. An instance made with the parameterless constructor
        /// reports a floor host even though its icons are the initializer ones below, which are
        /// also what a wall host keeps. GetPreviewImage reads it only for the Wood configuration,
        /// where any host other than WallFrame selects the "Floor" prefix.
        /// </summary>
        private Classes.DataClasses.FrameHostType _ft = Classes.DataClasses.FrameHostType.FloorFrame;

        public Classes.DataClasses.FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }


        /// <summary>
        /// Configuration type. Only the factories and SetTo assign it, so an instance built
        /// directly through either constructor for a wall host keeps the enum's default value.
        /// GetPreviewImage and SetTabNames branch on it, and GetTabName passes it on to
        /// StudTypeUtilities.GetEnumName.
        /// </summary>
        private Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct;

        public Classes.DataClasses.DefaultConfig.Config.ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        /// <summary>
        /// Field initializers run before either constructor body, so each instance fetches these
        /// localized captions once, at construction. The parameterless constructor then replaces
        /// the WallFraming, LConnection, TConnection, VConnection and FConnection captions.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png",
            "CommonSettings", "WallFrame");

        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        /// <summary>
        /// The literal caption here never reaches the tree, because the parameterless constructor
        /// runs on every construction path and replaces it. It uses the host-string caption or, for
        /// roofs, the roof caption. On a wall host this node keeps the common-settings icon,
        /// because only the factories assign a Wall_Framing.png image.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing",
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png",
            "WallFraming", "OpeningFrame");

        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Window_Framing.png",
            "WindowFraming", "OpeningFrame");

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Door_Framing.png",
            "DoorFraming", "DoorFraming");

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }

        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Opening_Framing.png",
            "OpeningFraming", "OpeningFrame");

        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }

        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\L_Connections.png",
            "LConnection", "OpeningFrame");

        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\T_Connections.png",
            "TConnection", "OpeningFrame");

        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }

        /// <summary>
        /// The parameterless constructor replaces this node's caption using the key
        /// "globalCaptionFConnection", so the key passed here is not the caption the tree finally
        /// shows.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Free_End_Connection.png",
            "FConnection", "OpeningFrame");

        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\V_Connections.png",
            "VConnection", "OpeningFrame");

        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }

        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Ridge.png",
            "Ridge", "OpeningFrame");

        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }

        /// <summary>
        /// Nogging and Nogging2 start with the same generic Noging.png icon. The two-argument
        /// constructor and the factories then give them different images per host and material.
        /// SetTo maps the "Bridging" and "Bridging2" tabs onto these same two nodes, as well as the
        /// "Nogging" and "Nogging2" tabs.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png",
            "Nogging", "Nogging");

        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }

        /// <summary>
        /// Whatever preview name this node starts with, the two-argument constructor resets it to
        /// "Bridging" after the factory copy. That reset also replaces any "Floor" or "Roof" prefix
        /// added by GetFloorInfo or GetRoofInfo.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png",
            "Nogging", "Bridging");

        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }

        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\SecondaryNoging.png",
            "Nogging", "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\CutOpenings.png",
            "Nogging", "HorizontalServiceHoles");

        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddHor.png",
            "Nogging", "AddHorElement");

        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }

        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png",
            "Nogging", "AddVerHoles");

        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }

        /// <summary>
        /// This node starts with the same VerticalHoles.png icon as the vertical service holes
        /// node. The floor and roof factories switch it to DetailsOnHorizontal.png, which matches
        /// DetailsOnHorElements.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png",
            "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\DetailsOnHorizontal.png",
            "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddVer.png",
            "Nogging", "AddVerElement");

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }

        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(
            Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bracing.png",
            "Brace", "Bracing");

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }

        /// <summary>
        /// Builds the tree for a host type and a structural material. It first runs the
        /// parameterless constructor; for roof and floor hosts it then builds a full factory
        /// instance and copies that instance's nodes into this one. SetTo also copies Ft, so any
        /// host other than WallFrame and RoofFrame ends with Ft equal to FloorFrame, overwriting
        /// the assignment just below. The material and host changes that follow act on the nodes
        /// shared with that factory instance.
        /// </summary>
        public TreeNodesInfoVM(Classes.DataClasses.FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood):this()
        {
            Ft = ft;
            // Worked case: RoofFrame runs GetRoofInfo, which calls the parameterless constructor
            // again, so GLOBAL_STATE is read twice. The roof nodes, with "Roof"-prefixed previews
            // and icons from the RoofFrame folder, replace the ones this instance created.
            // WallFrame keeps the initializer nodes.
            switch (ft)
            {
                case Classes.DataClasses.FrameHostType.WallFrame:
                    break;
                case Classes.DataClasses.FrameHostType.RoofFrame:
                    GetRoofInfo().SetTo(this);
                    break;
                default:
                    GetFloorInfo().SetTo(this);
                    break;
            }

            // For steel, the horizontal nogging node takes the Bridging.png icon and the
            // "Bridging" preview, and Nogging2 takes the same icon. On a wall host those icons
            // stay. On floor and roof hosts the host-folder images below overwrite both icons, so
            // only the tags and the Nogging preview survive from this block.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // Runs for every host and material after the factory copy, so Nogging2 always ends
            // with the preview name "Bridging". This replaces the prefixed value that GetFloorInfo
            // and GetRoofInfo gave it.
            _nogging2.PreviewResourceImage = "Bridging";
            if (ft != Classes.DataClasses.FrameHostType.WallFrame)
            {
                // The enum name doubles as the image folder. For example, RoofFrame yields
                // ...\Tree\RoofFrame\Noging.png and ...\Tree\RoofFrame\ContinuousNoging.png, the
                // same files the roof factory already assigned. For a steel floor or roof, these
                // paths are what replace the Bridging.png icons set above.
                var hostFolderName = ft.ToString();
                _nogging.ResourceImage =
                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostFolderName + @"\Noging.png";
                _nogging2.ResourceImage =
                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostFolderName + @"\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Base constructor, run on every other construction path. It reads GLOBAL_STATE for the
        /// host caption and the roof check, so captions reflect global state at construction time,
        /// not at display time. Example: if GetFrameHostString returns H, WallFraming reads "H "
        /// followed by the localized framing caption. When IsRoof is true, the roof-specific
        /// caption replaces that entirely.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " +
                                       Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName =
                    Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // Every factory starts from this constructor, so these connection captions appear in
            // every tree unless a factory reassigns them. The FConnection key used here replaces
            // the one passed in its field initializer.
            LConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Floor-host tree for the Wood configuration. It starts from a parameterless instance and
        /// points every node's icon into the FloorFrame image folder. It then swaps the detail and
        /// service-hole captions for their floor variants, hides the door and L/T/V connection
        /// nodes, and prefixes most preview names with "Floor". The two-argument constructor copies
        /// this result for every host other than WallFrame and RoofFrame.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            var res = new TreeNodesInfoVM();

            res.Ft = Classes.DataClasses.FrameHostType.FloorFrame;
            res.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Wood;
            res.CommonSettings.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
            res.WallFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
            res.LConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
            res.TConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
            res.FConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
            res.Ridge.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
            res.Nogging.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
            // Nogging2 and VerticalNogging both get ContinuousNoging.png, and DetailsOnStud and
            // DetailsOnHorElements both get DetailsOnHorizontal.png, so each pair shows the same
            // icon in the floor tree.
            res.Nogging2.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
            res.Brace.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
            res.CutOpenings.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";

            // CommonSettings is set outright rather than prefixed and is not in the prefix list
            // below, so its preview is "FloorWallFrame" whatever its starting value.
            res.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            res.VerAdditionalElements.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            res.DetailsOnStud.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            res.DetailsOnHorElements.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            res.CutOpenings.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            res.VertHolesElements.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Floor visibility: windows and ridge are shown, and doors plus the L, T and V
            // connection nodes are hidden. All other nodes keep the visibility they had when
            // constructed, since the floor path does not set it.
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prefixing joins onto whatever preview name each node holds at this point, so it has
            // to come after the direct assignments above. Example: a node holding preview name P
            // becomes "FloorP". Brace is assigned its own value and so keeps its unprefixed name.
            var previewPrefix = "Floor";
            res.WallFraming.PreviewResourceImage = previewPrefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = previewPrefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = previewPrefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = previewPrefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = previewPrefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = previewPrefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = previewPrefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = previewPrefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = previewPrefix + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = previewPrefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = previewPrefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = previewPrefix + res.VerticalNogging.PreviewResourceImage;
            res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;

            return res;
        }

        /// <summary>
        /// Roof-host counterpart of GetFloorInfo with the same structure. Icons come from the
        /// RoofFrame folder, CommonSettings previews "RoofWallFrame", and preview names get the
        /// "Roof" prefix. It sets the same captions and visibility as the floor set, including the
        /// floor caption keys for details, service holes and ridge. The two-argument constructor
        /// copies it for RoofFrame hosts.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var res = new TreeNodesInfoVM();

            res.Ft = Classes.DataClasses.FrameHostType.RoofFrame;
            res.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Wood;
            res.CommonSettings.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";
            res.WallFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";
            res.WindowFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";
            res.DoorFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";
            res.OpeningFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";
            res.LConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";
            res.TConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";
            res.FConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";
            res.VConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";
            res.Ridge.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Ridge.png";
            res.Nogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Noging.png";
            res.Nogging2.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            res.VerticalNogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
            res.Brace.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Bracing.png";
            res.HorAdditionalElements.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddHor.png";
            res.VerAdditionalElements.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddVer.png";
            res.CutOpenings.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\CutOpenings.png";
            res.DetailsOnHorElements.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            res.DetailsOnStud.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
            res.VertHolesElements.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\VerticalHoles.png";

            res.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            res.VerAdditionalElements.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            res.DetailsOnStud.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            res.DetailsOnHorElements.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            res.CutOpenings.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            res.VertHolesElements.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            res.WindowFraming.IsVisible = true;
            res.DoorFraming.IsVisible = false;
            res.Ridge.IsVisible = true;
            res.LConnection.IsVisible = false;
            res.TConnection.IsVisible = false;
            res.VConnection.IsVisible = false;
            res.Ridge.DisplayName =
                Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Same prefix rule as the floor set: a node holding preview name P becomes "RoofP".
            // Brace is again assigned its own value and keeps its unprefixed name.
            var previewPrefix = "Roof";
            res.WallFraming.PreviewResourceImage = previewPrefix + res.WallFraming.PreviewResourceImage;
            res.WindowFraming.PreviewResourceImage = previewPrefix + res.WindowFraming.PreviewResourceImage;
            res.DoorFraming.PreviewResourceImage = previewPrefix + res.DoorFraming.PreviewResourceImage;
            res.OpeningFraming.PreviewResourceImage = previewPrefix + res.OpeningFraming.PreviewResourceImage;
            res.LConnection.PreviewResourceImage = previewPrefix + res.LConnection.PreviewResourceImage;
            res.TConnection.PreviewResourceImage = previewPrefix + res.TConnection.PreviewResourceImage;
            res.FConnection.PreviewResourceImage = previewPrefix + res.FConnection.PreviewResourceImage;
            res.VConnection.PreviewResourceImage = previewPrefix + res.VConnection.PreviewResourceImage;
            res.Ridge.PreviewResourceImage = previewPrefix + res.Ridge.PreviewResourceImage;
            res.Nogging.PreviewResourceImage = previewPrefix + res.Nogging.PreviewResourceImage;
            res.Nogging2.PreviewResourceImage = previewPrefix + res.Nogging2.PreviewResourceImage;
            res.VerticalNogging.PreviewResourceImage = previewPrefix + res.VerticalNogging.PreviewResourceImage;
            res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;
            return res;
        }
        /// <summary>
        /// Log-wall tree with configuration WoodLog, built from the two-argument constructor with a
        /// WallFrame host. The base nodes are therefore the initializer nodes with Nogging2's
        /// preview reset to "Bridging", and Ft is WallFrame on the result. GetSidingInfo builds on
        /// this result, and GetVerticalSidingInfo and GetBattenInfo build on it through
        /// GetSidingInfo.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(Classes.DataClasses.FrameHostType ft)
        {
            var res = new TreeNodesInfoVM(Classes.DataClasses.FrameHostType.WallFrame);
            res.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.WoodLog;

            // Preview names here are set outright to "Log..." values instead of being prefixed.
            // The shared "LogOpeningFrame" preview covers windows, openings, the three nogging
            // nodes and all four connection nodes.
            res.CommonSettings.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "LogWallFrame";
            res.WallFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
            res.WindowFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Window_Framing.png";
            res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            res.DoorFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Door_Framing.png";
            res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            res.OpeningFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
            res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            res.LConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\L_Connections.png";
            res.TConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\T_Connections.png";
            res.FConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
            res.VConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\V_Connections.png";
            res.Ridge.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Ridge.png";
            res.Nogging.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
            res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            res.VerticalNogging.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
            res.Nogging.DisplayName = "Wood Log";
            res.Brace.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Bracing.png";
            // Log tree visibility: bracing, ridge, service-hole cuts and the detail and
            // vertical-hole nodes are hidden, while the connections and both additional-element
            // nodes are shown. Nodes not listed here keep the visibility they had when
            // constructed.
            res.Brace.IsVisible = false;
            res.Ridge.IsVisible = false;
            res.LConnection.IsVisible = true;
            res.TConnection.IsVisible = true;
            res.VConnection.IsVisible = true;
            res.FConnection.IsVisible = true;
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;
            res.DetailsOnStud.IsVisible = false;
            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            // This replaces the "LogOpeningFrame" preview given to DoorFraming a few lines up, so
            // the door node previews the bottom-plate cut image.
            res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

            res.LConnection.PreviewResourceImage = "LogOpeningFrame";
            res.TConnection.PreviewResourceImage = "LogOpeningFrame";
            res.FConnection.PreviewResourceImage = "LogOpeningFrame";
            res.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // Overrides the Log\Noging.png icon assigned to Nogging2 above, so the final icon is
            // the generic Tree\Noging.png.
            res.Nogging2.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            return res;
        }
        /// <summary>
        /// Nailer tree for the configuration passed in cf, built on the wall-host base with icons
        /// from the Nail folder and the "NailerWallFrame" common preview. Unlike the siding and
        /// batten factories, it sets no preview name except CommonSettings's, so the other previews
        /// are the base ones.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(Classes.DataClasses.FrameHostType ft, Classes.DataClasses.DefaultConfig.Config.ConfigurationType cf)

        {
            var res = new TreeNodesInfoVM(Classes.DataClasses.FrameHostType.WallFrame);
            res.Ct = cf;
            res.CommonSettings.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
            res.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            res.WallFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
            res.WindowFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
            res.DoorFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
            res.OpeningFraming.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
            res.LConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\L_Connections.png";
            res.TConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\T_Connections.png";
            res.FConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
            res.VConnection.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\V_Connections.png";
            res.Ridge.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Ridge.png";
            res.Nogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
            res.Nogging2.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
            res.VerticalNogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
            res.Brace.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Bracing.png";
            // Horizontal nogging visibility comes from IsHorizontalNoggingVisible, which depends
            // only on the concrete check. Nogging2 is always shown. TConnection is hidden and then
            // shown again at the end, so the nailer tree always shows it.
            res.Brace.IsVisible = false;
            res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);
            res.Nogging2.IsVisible = true;
            res.TConnection.IsVisible = false;
            res.DetailsOnStud.IsVisible = false;
            res.CutOpenings.IsVisible = false;
            res.HorAdditionalElements.IsVisible = true;
            res.VerAdditionalElements.IsVisible = true;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            res.TConnection.IsVisible = true;
            return res;
        }
        /// <summary>
        /// Vertical-siding tree. It takes the complete siding result for the host, including its
        /// per-host switch, then sets the configuration to VerticalSiding and overrides some
        /// preview names and icons. Because it builds on GetSidingInfo, a floor or roof host still
        /// gets the "_Flooring" icons and captions wherever this method does not reassign them.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(Classes.DataClasses.FrameHostType ft)

        {
            var res = GetSidingInfo(ft);
            res.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.VerticalSiding;
            res.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            res.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            res.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            res.Nogging2.ResourceImage =
                            @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

            res.Nogging.PreviewResourceImage = "LogOpeningFrame";
            res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            // The second assignment replaces the first, so VerticalNogging ends with
            // VerticalSiding\VerticalNoging.png. CommonSettings then uses the same file as its
            // icon.
            res.VerticalNogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
            res.VerticalNogging.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            res.CommonSettings.ResourceImage =
                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            return res;
        }
        /// <summary>
        /// Siding tree with configuration Siding, built on GetLogInfo. The captions for the two
        /// siding directions come from localization, with "Horizontal Siding" passed as the second
        /// argument for the horizontal node. The wall branch keeps the log icons and mostly adjusts
        /// previews. Every other host switches to the "Floor_Flooring" or "Roof_Flooring" image
        /// folder and to flooring captions, and the visibility set after the switch applies to
        /// every host.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(Classes.DataClasses.FrameHostType ft)
        {
            var res = GetLogInfo(ft);
            res.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Siding;
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            res.Nogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString(
                "enumFrameLayerTypeSiding",
                "Horizontal Siding");
            res.VerticalNogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString(
                "globalCaptionVerticalSiding",
                "");

            switch (ft)
            {
                // For WallFrame the VerticalNogging icon is assigned twice, and the second one,
                // VerticalNoging.png, wins. Nogging2 previews "NoggingNotAlternating", which
                // carries no "Log" prefix.
                case Classes.DataClasses.FrameHostType.WallFrame:
                    res.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                    res.VerticalNogging.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
                    res.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                    res.Nogging2.ResourceImage =
                                @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                    res.VerticalNogging.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
                    res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";

                    res.LConnection.PreviewResourceImage = "LogOpeningFrame";
                    res.TConnection.PreviewResourceImage = "LogOpeningFrame";
                    res.FConnection.PreviewResourceImage = "LogOpeningFrame";
                    res.VConnection.PreviewResourceImage = "LogOpeningFrame";
                    res.LConnection.IsVisible = true;
                    res.FConnection.IsVisible = true;
                    res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                    res.TConnection.IsVisible = true;
                    break;
                // Every non-wall host lands here. hostPrefix is "Roof" only for RoofFrame and
                // "Floor" otherwise. So for RoofFrame the wall icon is
                // ...\Tree\Roof_Flooring\Wall_Framing.png, while the additional-element and
                // cut-opening icons below come from the plain RoofFrame folder that GetRoofInfo
                // uses.
                default:
                    var hostPrefix = "Floor";
                    if (ft == Classes.DataClasses.FrameHostType.RoofFrame)
                    {
                        hostPrefix = "Roof";
                    }
                    res.CommonSettings.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Common_Settings.png";
                    res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                    res.WallFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Wall_Framing.png";
                    res.WindowFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Window_Framing.png";
                    res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                    res.DoorFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Door_Framing.png";
                    res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                    res.OpeningFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Opening_Framing.png";
                    res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                    res.LConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\L_Connections.png";
                    res.TConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\T_Connections.png";
                    res.FConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Free_End_Connection.png";
                    res.VConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\V_Connections.png";
                    res.Ridge.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Ridge.png";
                    res.Nogging.PreviewResourceImage = "LogOpeningFrame";
                    res.Nogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Common_Settings.png";
                    res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                    res.Nogging2.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Common_Settings.png";
                    res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                    res.VerticalNogging.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\FLFlooring.png";

                    // Nogging2's caption is the literal "Flooring". A few lines down, Nogging and
                    // VerticalNogging get localized transverse and longitudinal flooring captions,
                    // which replace the siding captions set before the switch.
                    res.Nogging2.DisplayName = "Flooring";
                    res.Brace.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Flooring\Bracing.png";
                    res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                    // Flooring visibility on floor and roof hosts: free-end connections,
                    // VerticalNogging and Nogging2 are shown, and doors plus the L, T and V
                    // connections are hidden. Brace is hidden here, but IsBraceVisible sets it
                    // again after the switch.
                    res.WallFraming.IsVisible = true;
                    res.WindowFraming.IsVisible = true;
                    res.DoorFraming.IsVisible = false;
                    res.LConnection.IsVisible = false;
                    res.FConnection.IsVisible = true;
                    // Ridge visibility is set again after the switch using the same call, so the
                    // value set here is the one that stays.
                    res.Ridge.IsVisible = IsRidgeVisible(res.Ct);

                    res.VConnection.IsVisible = false;
                    res.TConnection.IsVisible = false;
                    res.Nogging2.IsVisible = true;
                    res.Brace.IsVisible = false;
                    res.VerticalNogging.IsVisible = true;
                    res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);

                    res.VerticalNogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString(
                        "glocalCaptionLongitudinalFlooring",
                        "");
                    res.Nogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString(
                        "glocalCaptionTransverseFlooring",
                        "");

                    res.VerAdditionalElements.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"Frame\AddVer.png";
                    res.HorAdditionalElements.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"Frame\AddHor.png";
                    res.CutOpenings.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"Frame\CutOpenings.png";
                    break;
            }

            // These lines run after either branch and override its choices. Ridge and brace
            // visibility follow the concrete check for every host. Cut openings and both
            // additional-element nodes are shown even though GetLogInfo hid cut openings.
            res.CutOpenings.IsVisible = true;
            res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
            res.HorAdditionalElements.IsVisible = true;
            res.VerAdditionalElements.IsVisible = true;
            res.Brace.IsVisible = IsBraceVisible(res.Ct);
            res.DetailsOnStud.IsVisible = false;
            res.VertHolesElements.IsVisible = false;
            res.DetailsOnHorElements.IsVisible = false;
            return res;
        }
        /// <summary>
        /// The three visibility helpers all return IsConcreteVisible(). For a given global state,
        /// ridge, brace and horizontal nogging are therefore shown or hidden together.
        /// </summary>
        private static bool IsRidgeVisible(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsBraceVisible(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True when the concrete tool is not active, or when OPEN_ALL_TREE forces every node open.
        /// Example: with the concrete tool active and OPEN_ALL_TREE false, the result is false and
        /// those nodes are hidden; flipping either condition makes it true.
        /// </summary>
        public static bool IsConcreteVisible()

        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }
        /// <summary>
        /// Batten tree with configuration Batting, built on the full siding result. The opening,
        /// nogging and connection previews are first set to "BattenOpeningFrame". The wall branch
        /// then uses horizontal-nailer captions and icons, while other hosts switch to the
        /// "Floor_Batten" or "Roof_Batten" folders, hide Nogging2 and label Nogging "Batten". The
        /// VerticalNogging caption set after the switch applies to every host.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(Classes.DataClasses.FrameHostType ft)
        {
            var res = GetSidingInfo(ft);
            res.Ct = Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Batting;
            res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // This caption is only a starting value. The wall branch replaces it with the
            // localized nailer caption, and the other branch replaces it with "Batten".
            res.Nogging.DisplayName = "Horizontal Siding";
            res.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            res.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            res.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            res.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            res.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            switch (ft)
            {
                case Classes.DataClasses.FrameHostType.WallFrame:
                    res.VerticalNogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
                    res.Nogging.DisplayName =
                        Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                    res.Nogging2.DisplayName =
                        Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                    // Nogging's icon is assigned twice, and HorizontalNailer\Noging.png wins.
                    // CommonSettings uses that same file as its icon.
                    res.Nogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                    res.Nogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                    res.CommonSettings.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                    res.Nogging2.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
                    res.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                    res.LConnection.IsVisible = true;
                    res.FConnection.IsVisible = true;
                    res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                    break;
                default:
                    var hostPrefix = "Floor";
                    if (ft == Classes.DataClasses.FrameHostType.RoofFrame)
                    {
                        hostPrefix = "Roof";
                    }
                    res.CommonSettings.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Common_Settings.png";
                    res.WallFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Wall_Framing.png";
                    res.WindowFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Window_Framing.png";
                    res.DoorFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Door_Framing.png";
                    res.OpeningFraming.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Opening_Framing.png";
                    res.LConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\L_Connections.png";
                    res.TConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\T_Connections.png";
                    res.FConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Free_End_Connection.png";
                    res.VConnection.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\V_Connections.png";
                    res.Ridge.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Ridge.png";
                    res.Nogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Noging.png";
                    res.Nogging2.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Noging.png";
                    // VerticalNogging's icon comes from the plain FloorFrame or RoofFrame folder
                    // rather than the batten folder. It is the same ContinuousNoging.png that the
                    // floor and roof factories use.
                    res.VerticalNogging.ResourceImage =
                        @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"Frame\ContinuousNoging.png";
                    res.Brace.ResourceImage =
                                    @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + hostPrefix + @"_Batten\Bracing.png";
                    res.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                    res.Nogging.DisplayName = "Batten";

                    // Only the L, T and free-end connections switch to "BattenFreeEnd".
                    // VConnection keeps the "BattenOpeningFrame" preview set before the switch.
                    res.LConnection.PreviewResourceImage = "BattenFreeEnd";
                    res.TConnection.PreviewResourceImage = "BattenFreeEnd";

                    res.FConnection.PreviewResourceImage = "BattenFreeEnd";
                    // On floor and roof hosts the batten tree hides the L and T connections and
                    // Nogging2, and shows free ends and VerticalNogging. Everything not listed
                    // keeps the visibility GetSidingInfo set.
                    res.WallFraming.IsVisible = true;

                    res.LConnection.IsVisible = false;
                    res.FConnection.IsVisible = true;
                    res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
                    res.TConnection.IsVisible = false;
                    res.Nogging2.IsVisible = false;
                    res.VerticalNogging.IsVisible = true;
                    break;
            }

            // Applies to both branches and replaces the vertical siding caption inherited from
            // GetSidingInfo with the general vertical nogging caption.
            res.VerticalNogging.DisplayName = Classes.Utils.FramingLocalizationUtils.GetString(
                "globalCaptionVerticalNoggingTree",
                "");
            return res;
        }

        /// <summary>
        /// Copies Ct, Ft and every node reference into another instance. Afterwards the nodes are
        /// shared, not duplicated. That is why the two-argument constructor's later edits to
        /// _nogging and _nogging2 also change the factory instance it copied from. A null target is
        /// ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
            TreeInfo.Ct = Ct;
            TreeInfo.Ft = Ft;
            TreeInfo.CommonSettings = CommonSettings;
            TreeInfo.WallFraming = WallFraming;
            TreeInfo.WindowFraming = WindowFraming;
            TreeInfo.DoorFraming = DoorFraming;
            TreeInfo.OpeningFraming = OpeningFraming;
            TreeInfo.LConnection = LConnection;
            TreeInfo.TConnection = TConnection;
            TreeInfo.FConnection = FConnection;
            TreeInfo.VConnection = VConnection;
            TreeInfo.Ridge = Ridge;
            TreeInfo.Nogging = Nogging;
            TreeInfo.Nogging2 = Nogging2;
            TreeInfo.VerticalNogging = VerticalNogging;
            TreeInfo.Brace = Brace;
            TreeInfo.CutOpenings = CutOpenings;
            TreeInfo.HorAdditionalElements = HorAdditionalElements;
            TreeInfo.VerAdditionalElements = VerAdditionalElements;
            TreeInfo.VertHolesElements = VertHolesElements;
            TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
            TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Applies this tree to the live tab collection. Each tag string is looked up with
        /// FirstOrDefault, and the first matching tab receives the node's caption, its icon and,
        /// unless OPEN_ALL_TREE is set, its visibility. A missing tag yields null, which the
        /// private overload skips, and duplicate tags update only the first tab. Each lookup has
        /// its own try, so one failure does not stop the rest; a null collection makes every lookup
        /// throw, and nothing changes.
        /// </summary>
        internal void SetTo(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"),
                        CommonSettings);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"),
                        WallFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"),
                        WindowFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"),
                        DoorFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"),
                        OpeningFraming);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"),
                        LConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"),
                        TConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"),
                        FConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"),
                        VConnection);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"),
                        Ridge);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"),
                        Nogging);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"),
                        Nogging2);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"),
                        VerticalNogging);
                }
                catch
                {
                }

                // The "Bridging" and "Bridging2" tabs reuse the Nogging and Nogging2 nodes. A tree
                // containing both a "Nogging" tab and a "Bridging" tab therefore shows the same
                // caption and icon on both.
                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"),
                        Nogging);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"),
                        Nogging2);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                            TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"),
                            CutOpenings);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "Brace"),
                        Brace);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                            TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"),
                            HorAdditionalElements);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"),
                        VerAdditionalElements);
                }
                catch
                {
                }

                // The tab tag is "VerHoleElements", not the property name, so this lookup depends
                // on that exact spelling in the tab collection.
                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"),
                        VertHolesElements);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"),
                        DetailsOnHorElements);
                }
                catch
                {
                }

                try
                {
                    SetTo(
                        TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"),
                        DetailsOnStud);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the caption and icon from a node description onto one tab; preview names are not
        /// carried over. When OPEN_ALL_TREE is set, the tab's current visibility is left alone so
        /// every node stays open. If nodeInfo is null, the first assignment throws before anything
        /// is written, and the caught exception leaves the tab unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }



        /// <summary>
        /// Returns the preview image name for a stud of the given type under a tree tag. The prefix
        /// comes from Ct: "VerticalSiding", "Log" for both WoodLog and Siding, "Batten", and
        /// "Floor" for Wood on a non-wall host; any other case has no prefix. Example: Ct Siding,
        /// tag "DoorFraming" and KingStud give "LogDoorFraming_King_Studs". Ct Wood on a wall host,
        /// tag "WindowFraming" and HeaderStud give "WindowFraming_Header".
        /// </summary>
        public string GetPreviewImage(string tag, Classes.Mark.StudType studType)
        {
            string prefix = "";

            switch (Ct)
            {
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.WoodLog:
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case Classes.DataClasses.DefaultConfig.Config.ConfigurationType.Wood:
                    if (Ft != Classes.DataClasses.FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }

                    break;
            }

            try
            {
                switch (tag)
                {
                    // OpeningFraming uses the window names. A stud type with no case falls back to
                    // the WindowFraming node's stored preview, which is not rebuilt from the
                    // prefix.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case Classes.Mark.StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case Classes.Mark.StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case Classes.Mark.StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case Classes.Mark.StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case Classes.Mark.StudType.TopSupportHeaderStud:
                            case Classes.Mark.StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case Classes.Mark.StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case Classes.Mark.StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case Classes.Mark.StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                        }

                        return WindowFraming.PreviewResourceImage;
                    case "DoorFraming":
                        switch (studType)
                        {
                            case Classes.Mark.StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            case Classes.Mark.StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case Classes.Mark.StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            // A door sill maps to the window sill name, giving
                            // "BattenWindowFraming_Sill" under Batting, for example.
                            case Classes.Mark.StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case Classes.Mark.StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case Classes.Mark.StudType.TopSupportHeaderStud:
                            case Classes.Mark.StudType.HeaderStud:
                                return prefix + "DoorFraming_Header";
                        }

                        return DoorFraming.PreviewResourceImage;
                    // Any other tag, including null, lands here. Example: Ct Batting, tag
                    // "Nogging" and NoggingStud give "BattenNogging", while a null tag with
                    // NoggingStud gives just the prefix. WallEndFEnd and unlisted stud types give
                    // the prefix plus "OpeningFrame".
                    default:

                        switch (studType)
                        {
                            case Classes.Mark.StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case Classes.Mark.StudType.BottomStud:

                                // Here the tag chooses the bottom plate variant and must match the
                                // caller's string exactly, including the double underscore in
                                // "Bottom_Plate__Not_Cut". Any other tag, including null, gives
                                // the plain bottom plate name.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }

                            case Classes.Mark.StudType.NoggingStud:
                                return prefix + tag;
                            case Classes.Mark.StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            case Classes.Mark.StudType.WallEndFEnd:
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch
            {
            }

            // Every path through the switch returns, so this line is reached only when the lookups
            // above throw. It then falls back to the OpeningFraming node's stored preview.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule-parameter tabs under each tree node using stud-type names, and adds an
        /// index suffix to nogging entries. Nodes with null providers are skipped, as are nodes
        /// with the detail, hole and additional-element tags. Within a node, any entry tagged
        /// "CustomDisplayName" is left alone entirely. Each node has its own try, so an exception
        /// stops renaming for the rest of that node but not for the next one.
        /// </summary>
        public void SetTabNames(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {

                    foreach (var node in treeTabs)
                    {
                        try
                        {
                            if (node?.RuleParamProvider != null)
                            {
                                if (node.TAG != "DetailsOnHorElements"
                                && node.TAG != "VerHoleElements"
                                && node.TAG != "DetailsOnStud"
                                && node.TAG != "AdditionalDetails"
                                && node.TAG != "HorAdditionalElements")
                                    foreach (var tabInfo in node.RuleParamProvider)
                                    {
                                        if (tabInfo.TAG != "CustomDisplayName")
                                        {
                                            // Header-sill and joined-trimmer entries keep their
                                            // caption. They are still checked below for nested
                                            // providers when they are double-tab opening
                                            // providers.
                                            if (tabInfo.TAG != "CustomHeaderSill"
                                                && tabInfo.TAG != "JoinedOpeningBottomTrimmer"
                                                && tabInfo.TAG != "JoinedTrimmerCustomType")
                                            {
                                                // GroupName is the fallback caption when the stud
                                                // type yields no name. Example: a NoggingBlockVm
                                                // whose stud type resolves to N gets N followed by
                                                // its GetIndexString() value. An entry whose
                                                // StudsType is INVALID gets its GroupName unchanged.
                                                var defName = GetTabName(Ct, tabInfo.TAG, tabInfo.GroupName,
                                                    tabInfo.StudsType, mt);
                                                switch (tabInfo)
                                                {
                                                    case Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingvm:
                                                        tabInfo.DisplayName = defName +
                                                                              Classes.DataClasses.DefaultConfig.ViewModel
                                                                                   .NoggingInfoVM
                                                                                   .GetRomanNumberFromIndexSkipFirst(noggingvm.Index);
                                                        break;
                                                    case Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm
                                                        noggingvm:
                                                        tabInfo.DisplayName = defName + noggingvm.GetIndexString();
                                                        break;
                                                    default:
                                                        tabInfo.DisplayName = defName;
                                                        break;
                                                }
                                            }

                                            // Double-tab opening providers hold further providers
                                            // inside their rule parameters. Each parameter whose
                                            // ValueObject is an ObservableCollectionEx of
                                            // IRuleParameterExtendedProvider is walked; the
                                            // as-cast skips any other value without throwing.
                                            if (tabInfo is Classes.DataClasses.DefaultConfig.ViewModel.Openings
                                                .DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                            {
                                                try
                                                {
                                                    foreach (var ruleParameter in doubleTabProvider.RuleParameters)
                                                    {
                                                        var nestedProviders = ruleParameter.ValueObject as Wpf.Extensions.ObservableCollections.ObservableCollectionEx<Classes.DataClasses.DefaultConfig.IRuleParameterExtendedProvider>;
                                                        if (nestedProviders != null)
                                                        {
                                                            foreach (var nestedProvider in nestedProviders)
                                                            {
                                                                if (nestedProvider != null)
                                                                {
                                                                    // At this nested level only "CustomHeaderSill" and
                                                                    // "CustomDisplayName" are excluded, so nested
                                                                    // joined-trimmer entries are renamed, unlike at the
                                                                    // top level. Otherwise naming follows the same rules
                                                                    // as above.
                                                                    if (nestedProvider.TAG != "CustomHeaderSill" && nestedProvider.TAG != "CustomDisplayName")
                                                                    {
                                                                        var defName = GetTabName(Ct, nestedProvider.TAG, nestedProvider.GroupName,
                                                                            nestedProvider.StudsType, mt);
                                                                        switch (nestedProvider)
                                                                        {
                                                                            case Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM noggingvm:
                                                                                nestedProvider.DisplayName = defName +
                                                                                                      Classes.DataClasses.DefaultConfig
                                                                                                         .ViewModel
                                                                                                         .NoggingInfoVM
                                                                                                         .GetRomanNumberFromIndexSkipFirst(noggingvm.Index);
                                                                                break;
                                                                            case Classes.DataClasses.DefaultConfig.ViewModel.Noggings.NoggingBlockVm
                                                                                noggingvm:
                                                                                nestedProvider.DisplayName = defName + noggingvm.GetIndexString();
                                                                                break;
                                                                            default:
                                                                                nestedProvider.DisplayName = defName;
                                                                                break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves a tab caption. For a valid stud type it asks StudTypeUtilities.GetEnumName,
        /// passing the configuration, material and tab tag, and uses the result when it is not null
        /// or whitespace. An INVALID stud type, a blank result or an exception all return
        /// defaultValue, which SetTabNames passes as the provider's GroupName.
        /// </summary>
        private string GetTabName(Classes.DataClasses.DefaultConfig.Config.ConfigurationType ct, string tabTag,
            string defaultValue,
            Classes.Mark.StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != Classes.Mark.StudType.INVALID)
                {
                    var res = Classes.Mark.StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(res))
                    {
                        return res;
                    }
                }
            }
            catch
            {
            }

            return defaultValue;
        }
    }
}
