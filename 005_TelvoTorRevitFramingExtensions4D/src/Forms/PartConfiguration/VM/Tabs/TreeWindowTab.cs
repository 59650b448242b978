/*
 * Defines a plain tree view tab that takes both its display name and its tag from the caller
 * unchanged.
 */
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
   public class TreeWindowTab : TreeViewTabProviderBase
   {
      public TreeWindowTab(string displayName,string tag)
      {
         TAG = tag;
         DisplayName = displayName;
      }
   }
}
