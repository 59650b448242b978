/*
 * Builds the add-in's ribbon during startup and keeps the numbering and tags view in sync with
 * Revit. Create fixes the number format and localization mode, and stores one MenuBuilder in a
 * static field with callbacks for strings, bitmaps and the help link. It then adds every menu item
 * and builds the tab and panel, and last subscribes to document and view events.
 * CreateNewStyleMenu reads the static builder, so it must run after the builder is assigned.
 */
using Ac.Mui;
using Ac.Mui.Utils;
using TelvoTor.Revit.Documentation.Commands;
using TelvoTor.Revit.Documentation.Properties;
using TelvoTor.Revit.MenuBuilder.Ribbon;
using Autodesk.Revit.UI;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI.Events;
// ReSharper disable MemberCanBePrivate.Global

namespace TelvoTor.Revit.Documentation.Menu
{
    public class CreateMenu
    {
        /// <summary>
        /// Set once in Create. CreateNewStyleMenu and AddMenuItemsForRevitKeyboardShortcutsWindow
        /// read it.
        /// </summary>
        static TelvoTor.Revit.MenuBuilder.Ribbon.MenuBuilder _menuBuilder;

        public static void Create(UIControlledApplication application){
			// The culture is set before any builder or view is created, so later number formatting
			// uses it.
			Culture.SetEnglishDecimalNumberFormat();
			Localization.DebugMode = false;

			// The builder receives the lookups as delegates and calls them itself while building
			// captions, icons and help links.
			_menuBuilder = new TelvoTor.Revit.MenuBuilder.Ribbon.MenuBuilder(application,Assembly.GetExecutingAssembly().Location,GetLocalizedString,GetLocalizedBitmap,GetEHelpLink);

			CreateNewStyleMenu(GetTabName(), GetPanelName());
            RegisterViewChangesListening(application);
		}

        /// <summary>
        /// Both handlers are local functions with the same body. They refresh the numbering and
        /// tags view only when its static OpenAsyncView is set, so while no view is open each event
        /// does nothing.
        /// </summary>
        private static void RegisterViewChangesListening(UIControlledApplication application)
        {
            void UpdateViews(object sender, DocumentChangedEventArgs e)
            {
                if (cNumberingAndTagsMainView.OpenAsyncView != null)
                {
                    cNumberingAndTagsMainView.OpenAsyncView.Refresh();
                }
            }

            // Fires on every change to any open document, so the refresh runs often while that
            // view is open.
            application.ControlledApplication.DocumentChanged += UpdateViews;

            void HandleViewActivated(object sender, ViewActivatedEventArgs e)
            {
                if (cNumberingAndTagsMainView.OpenAsyncView != null)
                {
                    cNumberingAndTagsMainView.OpenAsyncView.Refresh();
                }
            }

            application.ViewActivated += HandleViewActivated;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLocalizedString(string key) {
			return Localization.GetString(key);
		}

		public static Bitmap GetLocalizedBitmap(string key) {
			return GetImageFromResource(key);
		}

        public static string GetEHelpLink()
        {
            return cEHelp.GetHelpUrl();
        }

		/// <summary>
		/// Returns null when no resource has that name, and also when the resource exists but is
		/// not a Bitmap, because "as" yields null.
		/// </summary>
		private static Bitmap GetImageFromResource(string name){
			var resource = Properties.Resources.ResourceManager.GetObject(name);
			if (resource != null){
				return resource as System.Drawing.Bitmap;
			}
			return null;
		}

		/// <summary>
		/// Fixed strings, not passed through Localization, unlike the item captions.
		/// </summary>
		public static string GetTabName(){
			return "T4R Document";
		}
		
		public static string GetPanelName(){
			return "Smart Documentation";
		}

		/// <summary>
		/// Items appear in the order added, with a separator after each group except the final
		/// configurations stack. BuildMenu must come last, after every item, including the
		/// invisible ones, has been added.
		/// </summary>
		private static void CreateNewStyleMenu(string tabName,string panelName){
			var createRibbon = new CreateRibbon(_menuBuilder);
			var mainMenu = new TelvoTor.Revit.MenuBuilder.Ribbon.Menu(_menuBuilder);
			
			_menuBuilder.AddMenuItem(createRibbon.CreateViewsMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreateAssemblyViewsMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreatePredefinedDimensionsMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreateQuickDimensionsMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreateNumberingAndTagsMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreateImagesMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreateLegendsAndDataMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

			_menuBuilder.AddMenuItem(createRibbon.CreateSheetsMenuItem());
			_menuBuilder.AddMenuItem(createRibbon.Menu.CreateSeparator());

            _menuBuilder.AddMenuItem(createRibbon.CreateConfigurationsStackMenuItem());
            AddMenuItemsForRevitKeyboardShortcutsWindow(createRibbon);
            _menuBuilder.BuildMenu(tabName, panelName);
		}

        /// <summary>
        /// Adds one invisible item for each visible group except configurations, eight in all,
        /// after the visible items and before BuildMenu.
        /// </summary>
        private static void AddMenuItemsForRevitKeyboardShortcutsWindow(CreateRibbon createRibbon)
        {
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleViewsMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleAssemblyViewsMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisiblePredefinedDimensionsMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleQuickDimensionsMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleNumberingAndTagsMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleImagesMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleLegendsAndDataMenuItem());
            _menuBuilder.AddMenuItem(createRibbon.CreateInvisibleSheetsMenuItem());
        }
    }
}
