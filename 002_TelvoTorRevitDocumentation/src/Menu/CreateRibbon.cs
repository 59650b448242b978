/*
 * Builds the add-in's ribbon entries as IMenuItem objects through a single Menu created from the
 * injected MenuBuilder. Eight visible stack items each wrap one push button for a section's
 * main-view command, and a public method builds a stack of three pulldowns: delete commands,
 * configuration commands and settings. Seven matching hidden split buttons list the detailed
 * commands of each section, with labels from Ac.Mui.Localization.GetString keyed by the command
 * type name. Every method reads the menu field set in the constructor, so the constructor must
 * finish first. The hidden-menu builders turn any exception into a null result, while the others
 * let exceptions reach the caller.
 */
using TelvoTor.Revit.Documentation.Commands;
using TelvoTor.Revit.MenuBuilder.Ribbon;
using System.Collections.Generic;

namespace TelvoTor.Revit.Documentation.Menu
{
    /// <summary>
    /// Each method builds a new item on every call and returns it. The class keeps no record of
    /// what it has built, so calling a method twice produces two separate items.
    /// </summary>
    public class CreateRibbon
    {
        /// <summary>
        /// Kept after construction, but read only by the constructor, which uses it to create menu.
        /// </summary>
        private TelvoTor.Revit.MenuBuilder.Ribbon.MenuBuilder _menuBuilder;
        /// <summary>
        /// The only Menu this instance owns. Every push, stack and split item below is made through
        /// it, so all of them share its builder.
        /// </summary>
        private TelvoTor.Revit.MenuBuilder.Ribbon.Menu menu;
        /// <summary>
        /// Read-only view of the Menu made in the constructor. Callers can use it directly but
        /// cannot replace it.
        /// </summary>
        public TelvoTor.Revit.MenuBuilder.Ribbon.Menu Menu => menu;
        /// <summary>
        /// menuBuilder is stored and used at once, with no null check. A null argument is passed
        /// straight into the Menu constructor, and whatever that does with null decides the
        /// outcome.
        /// </summary>
        public CreateRibbon(TelvoTor.Revit.MenuBuilder.Ribbon.MenuBuilder menuBuilder)
        {
            _menuBuilder = menuBuilder;

            // Built once here. Every Create... method depends on this field being set before it
            // runs.
            menu = new TelvoTor.Revit.MenuBuilder.Ribbon.Menu(_menuBuilder);

		}

        /// <summary>
        /// Wraps the single cViewsMainView push button in a stack set to large image and no title.
        /// The hidden split from CreateInvisibleViewsMenuItem takes its title from the key
        /// "cViewsMainView".
        /// </summary>
        internal IMenuItem CreateViewsMenuItem()
        {
            // The item is built in place and handed to menu.CreateStackMenuItem, and its result is
            // returned unchanged. The same pattern, differing only in Name and command type,
            // repeats in the seven methods after this one.
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateViews",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cViewsMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same single-button stack pattern for cAssemblyViewsMainView. Its detailed commands are
        /// in CreateInvisibleAssemblyViewsMenuItem.
        /// </summary>
        internal IMenuItem CreateAssemblyViewsMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateAssemblyViews",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cAssemblyViewsMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same pattern for cPredefinedDimensionsMainView. Unlike the first two methods, the Name
        /// carries a "MenuItem" suffix.
        /// </summary>
        internal IMenuItem CreatePredefinedDimensionsMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreatePredefinedDimensionsMenuItem",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cPredefinedDimensionsMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same pattern for cQuickDimensionsMainView, paired with
        /// CreateInvisibleQuickDimensionsMenuItem.
        /// </summary>
        internal IMenuItem CreateQuickDimensionsMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateQuickDimensionsMenuItem",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cQuickDimensionsMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same pattern for cNumberingAndTagsMainView. The Name string contains "Dimensions", and
        /// it is used as written.
        /// </summary>
        internal IMenuItem CreateNumberingAndTagsMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateNumberingAndTagsDimensionsMenuItem",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cNumberingAndTagsMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same pattern for cImagesMainView, paired with CreateInvisibleImagesMenuItem.
        /// </summary>
        internal IMenuItem CreateImagesMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateImagesMenuItem",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cImagesMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same pattern for cLegendsAndDataMainView, paired with
        /// CreateInvisibleLegendsAndDataMenuItem.
        /// </summary>
        internal IMenuItem CreateLegendsAndDataMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateLegendsAndDataMenuItem",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cLegendsAndDataMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            }); 

        }
        /// <summary>
        /// Same pattern for cSheetsMainView, the last of the eight visible single-button stacks.
        /// </summary>
        internal IMenuItem CreateSheetsMenuItem()
        {
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "CreateSheetsMenuItem",
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cSheetsMainView>(),
                },

                UseMenuItemLargeImage = true,
                ShowMenuItemTitle = false
            });            

        }

        /// <summary>
        /// The only public builder besides the constructor. It returns one stack holding three
        /// pulldowns. The three lists are built first because each pulldown takes its list by
        /// reference through Items.
        /// </summary>
        public IMenuItem CreateConfigurationsStackMenuItem()
        {
            // Five delete commands. The string given to each CreatePushItem is a literal, not a
            // result of Ac.Mui.Localization.GetString. The same strings appear as lookup keys in
            // the hidden split menus. The first literal, "DeleteSingleElementViews", differs from
            // its type name cDeleteViews.
            List<IMenuItem> deletePullDownItems = new List<IMenuItem>
            {
                menu.CreatePushItem<cDeleteViews>("DeleteSingleElementViews"),
                menu.CreatePushItem<cDisassemble>("Disassemble"),
                menu.CreatePushItem<cDeleteDimensionsInView>("DeleteDimensionsInView"),
                menu.CreatePushItem<cDeleteDimensions>("DeleteDimensions"),
                menu.CreatePushItem<cDeleteTagsInView>("DeleteTagsInView")
            };

            // Six configuration commands, in list order. The key for cTagsConfiguration is
            // "TagConfiguration", without the plural "s", so the label string does not always
            // follow the type name.
            List<IMenuItem> configPullDownItems = new List<IMenuItem>
            {
                menu.CreatePushItem<cViewsConfiguration>("ViewsConfiguration"),
                menu.CreatePushItem<cAssembliesConfiguration>("AssembliesConfiguration"),
                menu.CreatePushItem<cDimensionElementsConfiguration>("DimensionElementsConfiguration"),
                menu.CreatePushItem<cTagsConfiguration>("TagConfiguration"),
                menu.CreatePushItem<cRebarImageConfiguration>("RebarImageConfiguration"),
                menu.CreatePushItem<cDistributeViewsOnSheetConfiguration>("DistributeViewsOnSheetConfiguration")
            };

            // Both settings commands use the CreatePushItem overload with no string, like the
            // visible main-view buttons.
            List<IMenuItem> settingsPullDownItems = new List<IMenuItem>
            {
                menu.CreatePushItem<cConfigurationFilesLocation>(),
                menu.CreatePushItem<cEHelp>()
            };

            // The stack holds the three pulldowns in the order Delete, Configs, Settings. Changing
            // the Items order changes the order handed to CreateStackMenuItem.
            return menu.CreateStackMenuItem(new StackMenuItem
            {
                Name = "configurationStack",
                Items = new List<IMenuItem>
                {
                    new PulldownMenuItem
                    {
                        // Title is string.Empty for all three pulldowns, so only Name and the
                        // child buttons tell them apart. UseSmallImagesForChildItems is set on
                        // each one.
                        Name = "Delete",
                        Title = string.Empty,
                        Items = deletePullDownItems,
                        UseSmallImagesForChildItems = true
                    },
                    new PulldownMenuItem
                    {
                        Name = "Configs",
                        Title = string.Empty,
                        Items = configPullDownItems,
                        UseSmallImagesForChildItems = true
                    },
                    new PulldownMenuItem
                    {
                        Name = "Settings",
                        Title = string.Empty,
                        Items = settingsPullDownItems,
                        UseSmallImagesForChildItems = true
                    }
                }
            });
        }

        /// <summary>
        /// Builds a hidden split button (IsVisible = false) listing the view commands. If any step
        /// throws, null is returned instead of an item, so callers must check for null before using
        /// the result.
        /// </summary>
        internal IMenuItem CreateInvisibleViewsMenuItem()
        {
            // The bare catch covers every call inside: each GetString lookup, each CreatePushItem
            // and CreateSplitMenuItem. If one of the six lookups fails, no partial split is
            // returned.
            try
            {
                // Each label is looked up with the command's own type name as the key, for example
                // "CreateSingleElementViews" for CreateSingleElementViews. Adding a command needs
                // both a type and a matching key.
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<CreateSingleElementViews>(Ac.Mui.Localization.GetString("CreateSingleElementViews")),
                    menu.CreatePushItem<CreateMultiElementViews>(Ac.Mui.Localization.GetString("CreateMultiElementViews")),
                    menu.CreatePushItem<ViewsConfiguration>(Ac.Mui.Localization.GetString("ViewsConfiguration")),
                    menu.CreatePushItem<UpdateSingleElementViews>(Ac.Mui.Localization.GetString("UpdateSingleElementViews")),
                    menu.CreatePushItem<UpdateMultiElementViews>(Ac.Mui.Localization.GetString("UpdateMultiElementViews")),
                    menu.CreatePushItem<DeleteSingleElementViews>(Ac.Mui.Localization.GetString("DeleteSingleElementViews"))
                };

                // The Name "CreateViews" is the same string used by CreateViewsMenuItem. The Title
                // comes from the key "cViewsMainView", the command type of that visible button.
                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "CreateViews",
                    Title = Ac.Mui.Localization.GetString("cViewsMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split with the largest list here, 18 assembly-related commands, under the same
        /// null-on-exception rule. One failed lookup among the 18 discards the whole item.
        /// </summary>
        internal IMenuItem CreateInvisibleAssemblyViewsMenuItem()
        {
            try
            {
                // The last four entries use c-prefixed types, and their keys keep the prefix, for
                // example "cTransferStandards". The key always matches the type name exactly.
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<CreateAssemblies>(Ac.Mui.Localization.GetString("CreateAssemblies")),
                    menu.CreatePushItem<AssembliesConfiguration>(Ac.Mui.Localization.GetString("AssembliesConfiguration")),
                    menu.CreatePushItem<UpdateAssemblies>(Ac.Mui.Localization.GetString("UpdateAssemblies")),
                    menu.CreatePushItem<UpdateAssembliesPartially>(Ac.Mui.Localization.GetString("UpdateAssembliesPartially")),
                    menu.CreatePushItem<UpdateBySDC>(Ac.Mui.Localization.GetString("UpdateBySDC")),
                    menu.CreatePushItem<RecalculateAssemblies>(Ac.Mui.Localization.GetString("RecalculateAssemblies")),
                    menu.CreatePushItem<AutoCreateAssemblies>(Ac.Mui.Localization.GetString("AutoCreateAssemblies")),
                    menu.CreatePushItem<ManageAssemblies>(Ac.Mui.Localization.GetString("ManageAssemblies")),
                    menu.CreatePushItem<ModifySDCByInstance>(Ac.Mui.Localization.GetString("ModifySDCByInstance")),
                    menu.CreatePushItem<SaveSDCFromAssembly>(Ac.Mui.Localization.GetString("SaveSDCFromAssembly")),
                    menu.CreatePushItem<EditConfiguration>(Ac.Mui.Localization.GetString("EditConfiguration")),
                    menu.CreatePushItem<ChangeConfiguration>(Ac.Mui.Localization.GetString("ChangeConfiguration")),
                    menu.CreatePushItem<Disassemble>(Ac.Mui.Localization.GetString("Disassemble")),
                    menu.CreatePushItem<OpenSheetForSelectedAssembly>(Ac.Mui.Localization.GetString("OpenSheetForSelectedAssembly")),
                    menu.CreatePushItem<cTemplateProjectLocation>(Ac.Mui.Localization.GetString("cTemplateProjectLocation")),
                    menu.CreatePushItem<cTransferStandards>(Ac.Mui.Localization.GetString("cTransferStandards")),
                    menu.CreatePushItem<cTransferAnnotations>(Ac.Mui.Localization.GetString("cTransferAnnotations")),
                    menu.CreatePushItem<cDynamicAssembliesUpdate>(Ac.Mui.Localization.GetString("cDynamicAssembliesUpdate"))
                };

                // The Name contains a space, "Assembly Views". The Title key
                // "cAssemblyViewsMainView" pairs it with CreateAssemblyViewsMenuItem.
                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "Assembly Views",
                    Title = Ac.Mui.Localization.GetString("cAssemblyViewsMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split for ten predefined-dimension commands. It returns null on any exception,
        /// like its siblings.
        /// </summary>
        internal IMenuItem CreateInvisiblePredefinedDimensionsMenuItem()
        {
            try
            {
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<DimensionElementsInView>(Ac.Mui.Localization.GetString("DimensionElementsInView")),
                    menu.CreatePushItem<DimensionElementsConfiguration>(Ac.Mui.Localization.GetString("DimensionElementsConfiguration")),
                    menu.CreatePushItem<UpdateDimensionsInView>(Ac.Mui.Localization.GetString("UpdateDimensionsInView")),
                    menu.CreatePushItem<DeleteDimensionsInView>(Ac.Mui.Localization.GetString("DeleteDimensionsInView")),
                    menu.CreatePushItem<ModifyDimensions>(Ac.Mui.Localization.GetString("ModifyDimensions")),
                    menu.CreatePushItem<DimensionSelectedElements>(Ac.Mui.Localization.GetString("DimensionSelectedElements")),
                    menu.CreatePushItem<UpdateDimensions>(Ac.Mui.Localization.GetString("UpdateDimensions")),
                    menu.CreatePushItem<DeleteDimensions>(Ac.Mui.Localization.GetString("DeleteDimensions")),
                    menu.CreatePushItem<DimensionElement>(Ac.Mui.Localization.GetString("DimensionElement")),
                    menu.CreatePushItem<DimensionsConfiguration>(Ac.Mui.Localization.GetString("DimensionsConfiguration"))
                };

                // Name is "Predefined Dimensions" with a space, while the visible counterpart's
                // Name is "CreatePredefinedDimensionsMenuItem". Only the Title key links the two.
                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "Predefined Dimensions",
                    Title = Ac.Mui.Localization.GetString("cPredefinedDimensionsMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split for nine quick-dimension commands. They include wall dimensioning and
        /// commands that change dimension offsets from walls or other dimensions.
        /// </summary>
        internal IMenuItem CreateInvisibleQuickDimensionsMenuItem()
        {
            try
            {
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<InsertDimensions>(Ac.Mui.Localization.GetString("InsertDimensions")),
                    menu.CreatePushItem<QuickDimensioningConfiguration>(Ac.Mui.Localization.GetString("QuickDimensioningConfiguration")),
                    menu.CreatePushItem<DimensionLevels>(Ac.Mui.Localization.GetString("DimensionLevels")),
                    menu.CreatePushItem<PreselectedWallDimensioning>(Ac.Mui.Localization.GetString("PreselectedWallDimensioning")),
                    menu.CreatePushItem<WallDimensionConfiguration>(Ac.Mui.Localization.GetString("WallDimensionConfiguration")),
                    menu.CreatePushItem<AutoSelectWallsUsingConfigurationParameters>(Ac.Mui.Localization.GetString("AutoSelectWallsUsingConfigurationParameters")),
                    menu.CreatePushItem<JoinDimensions>(Ac.Mui.Localization.GetString("JoinDimensions")),
                    menu.CreatePushItem<ChangeDimensionOffsetFromWall>(Ac.Mui.Localization.GetString("ChangeDimensionOffsetFromWall")),
                    menu.CreatePushItem<ChangeDimensionOffsetFromDimension>(Ac.Mui.Localization.GetString("ChangeDimensionOffsetFromDimension"))
                };

                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "Quick Dimensions",
                    Title = Ac.Mui.Localization.GetString("cQuickDimensionsMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split for 18 numbering, auto-fill and tag commands. Any exception from its
        /// lookups or builders yields null.
        /// </summary>
        internal IMenuItem CreateInvisibleNumberingAndTagsMenuItem()
        {
            try
            {
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<GridNumbering>(Ac.Mui.Localization.GetString("GridNumbering")),
                    menu.CreatePushItem<ElementNumbering>(Ac.Mui.Localization.GetString("ElementNumbering")),
                    menu.CreatePushItem<BatchNumbering>(Ac.Mui.Localization.GetString("BatchNumbering")),
                    menu.CreatePushItem<ElementMarkOneByOne>(Ac.Mui.Localization.GetString("ElementMarkOneByOne")),
                    menu.CreatePushItem<ClearPreviousSortingDataFromElements>(Ac.Mui.Localization.GetString("ClearPreviousSortingDataFromElements")),
                    menu.CreatePushItem<AutoFillElevations>(Ac.Mui.Localization.GetString("AutoFillElevations")),
                    menu.CreatePushItem<AutoFillCoordinates>(Ac.Mui.Localization.GetString("AutoFillCoordinates")),
                    menu.CreatePushItem<AutoFillDoorSwingDirection>(Ac.Mui.Localization.GetString("AutoFillDoorSwingDirection")),
                    menu.CreatePushItem<AutoFillFlipMirrorOrientation>(Ac.Mui.Localization.GetString("AutoFillFlipMirrorOrientation")),
                    menu.CreatePushItem<AutoFillOrientation>(Ac.Mui.Localization.GetString("AutoFillOrientation")),
                    menu.CreatePushItem<TagElements>(Ac.Mui.Localization.GetString("TagElements")),
                    menu.CreatePushItem<TagConfiguration>(Ac.Mui.Localization.GetString("TagConfiguration")),
                    menu.CreatePushItem<ChangeUpdateTagsinView>(Ac.Mui.Localization.GetString("ChangeUpdateTagsinView")),
                    menu.CreatePushItem<DeleteTagsInView>(Ac.Mui.Localization.GetString("DeleteTagsInView")),
                    menu.CreatePushItem<TagSelectedElements>(Ac.Mui.Localization.GetString("TagSelectedElements")),
                    menu.CreatePushItem<UpdateSelectedTags>(Ac.Mui.Localization.GetString("UpdateSelectedTags")),
                    menu.CreatePushItem<DeleteSelectedTags>(Ac.Mui.Localization.GetString("DeleteSelectedTags")),
                    menu.CreatePushItem<ActiveLinkedFilesSettings>(Ac.Mui.Localization.GetString("ActiveLinkedFilesSettings"))
                };

                // The Title key "cNumberingAndTagsMainView" matches the push-button type of
                // CreateNumberingAndTagsMenuItem.
                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "Numbering And Tags",
                    Title = Ac.Mui.Localization.GetString("cNumberingAndTagsMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split for six image commands, including rebar image creation and the images save
        /// location.
        /// </summary>
        internal IMenuItem CreateInvisibleImagesMenuItem()
        {
            try
            {
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<CreateRebarImages>(Ac.Mui.Localization.GetString("CreateRebarImages")),
                    menu.CreatePushItem<RebarImageConfiguration>(Ac.Mui.Localization.GetString("RebarImageConfiguration")),
                    menu.CreatePushItem<RebarImagesForSelected>(Ac.Mui.Localization.GetString("RebarImagesForSelected")),
                    menu.CreatePushItem<RebarImagesByHost>(Ac.Mui.Localization.GetString("RebarImagesByHost")),
                    menu.CreatePushItem<QRBarcodeGenerator>(Ac.Mui.Localization.GetString("QRBarcodeGenerator")),
                    menu.CreatePushItem<ImagesSaveLocation>(Ac.Mui.Localization.GetString("ImagesSaveLocation"))
                };

                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "Images",
                    Title = Ac.Mui.Localization.GetString("cImagesMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split for eight legend and data commands. TooltipOn and TooltipOff are two
        /// separate buttons, not one toggle.
        /// </summary>
        internal IMenuItem CreateInvisibleLegendsAndDataMenuItem()
        {
            try
            {
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<ImportDataFromExcel>(Ac.Mui.Localization.GetString("ImportDataFromExcel")),
                    menu.CreatePushItem<ManageTables>(Ac.Mui.Localization.GetString("ManageTables")),
                    menu.CreatePushItem<TooltipOn>(Ac.Mui.Localization.GetString("TooltipOn")),
                    menu.CreatePushItem<TooltipOff>(Ac.Mui.Localization.GetString("TooltipOff")),
                    menu.CreatePushItem<LoadSampleAnnotations>(Ac.Mui.Localization.GetString("LoadSampleAnnotations")),
                    menu.CreatePushItem<CreateEditLegend>(Ac.Mui.Localization.GetString("CreateEditLegend")),
                    menu.CreatePushItem<CreateEditLegendWithPreselectedTypes>(Ac.Mui.Localization.GetString("CreateEditLegendWithPreselectedTypes")),
                    menu.CreatePushItem<UpdateAllLegends>(Ac.Mui.Localization.GetString("UpdateAllLegends"))
                };

                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "LegendsAndData",
                    Title = Ac.Mui.Localization.GetString("cLegendsAndDataMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

        /// <summary>
        /// Hidden split for five sheet commands. This is the last of the seven hidden builders, all
        /// of which share the same try/catch shape.
        /// </summary>
        internal IMenuItem CreateInvisibleSheetsMenuItem()
        {
            try
            {
                List<IMenuItem> pulldownItems = new List<IMenuItem>
                {
                    menu.CreatePushItem<CreateSharedParameters>(Ac.Mui.Localization.GetString("CreateSharedParameters")),
                    menu.CreatePushItem<ManageSheets>(Ac.Mui.Localization.GetString("ManageSheets")),
                    menu.CreatePushItem<ManageViewports>(Ac.Mui.Localization.GetString("ManageViewports")),
                    menu.CreatePushItem<DistributeViewsOnSheet>(Ac.Mui.Localization.GetString("DistributeViewsOnSheet")),
                    menu.CreatePushItem<DistributeViewsOnSheetConfiguration>(Ac.Mui.Localization.GetString("DistributeViewsOnSheetConfiguration"))
                };

                // Title uses "cSheetsMainView", as every hidden split takes its title from its
                // visible counterpart's command type name. IsVisible = false is set here, and this
                // class never sets it back to true.
                return menu.CreateSplitMenuItem(new SplitMenuItem
                {
                    Name = "Sheets",
                    Title = Ac.Mui.Localization.GetString("cSheetsMainView"),
                    IsVisible = false,
                    Items = pulldownItems
                });
            }
            catch { return null; }
        }

    }
}
