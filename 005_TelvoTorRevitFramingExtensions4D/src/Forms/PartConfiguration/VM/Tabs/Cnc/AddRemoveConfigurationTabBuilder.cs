/*
 * Builds a TreeViewTabProviderWithAddRemove through chained setters. InitNew starts an empty
 * builder, each Set method stores one value and returns the same builder, and Build copies the
 * stored values into a new tab. The setters can run in any order, and a repeated setter keeps its
 * last value. Nothing is checked, so any value left unset reaches the tab as its field default.
 */
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes;
using TelvoTor.Wpf.Extensions.EventsHandlers.WeakAction;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
   public class AddRemoveConfigurationTabBuilder
   {
      string _tagName;

      string _displayName;

      /// <summary>
      /// Used as the inner image unless SetTabInnerImage replaces it. It is a WPF pack URI into
      /// this assembly's resources.
      /// </summary>
      string _tabInnerImage = @"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\" +
                              @"Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";

      /// <summary>
      /// No method here assigns this field or _groupBoxDisplayName, so Build always passes false
      /// and null for them.
      /// </summary>
      bool _tabOutterImageVisible;

      string _groupBoxDisplayName;

      WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;

      WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;

      object _dataContext;

      public static AddRemoveConfigurationTabBuilder InitNew()
      {
         return new AddRemoveConfigurationTabBuilder();
      }

      public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
      {
         _tagName = tagName;

         return this;
      }

      public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
      {
         _displayName = displayName;

         return this;
      }

      public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
      {
         _tabInnerImage = tabInnerImage;

         return this;
      }

      public AddRemoveConfigurationTabBuilder SetAddTabAction(
         WeakAction<TreeViewTabProviderWithAddRemove> action)
      {
         _addTabAction = action;

         return this;
      }

      public AddRemoveConfigurationTabBuilder SetRemoveTabAction(
         WeakAction<TreeViewTabProviderWithAddRemove> action)
      {
         _removeTabAction = action;

         return this;
      }

      public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
      {
         _dataContext = dataContext;

         return this;
      }

      /// <summary>
      /// Each call returns a new tab built from the current values, so one builder can build
      /// several tabs.
      /// </summary>
      public TreeViewTabProviderWithAddRemove Build()
      {
         var tab = new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
                   {
                      TAG = _tagName,

                      DisplayName = _displayName,

                      TabInnerImage = _tabInnerImage,

                      TabOutterImageVisible = _tabOutterImageVisible,

                      GroupBoxDisplayName = _groupBoxDisplayName,

                      Data = _dataContext
                   };

         return tab;
      }
   }
}
