/*
 * Builds the end-faces tab: add/remove callbacks and their checks go unchanged to
 * MouseMoveChangeImageTabBase, then the tab gets its tag and inner image.
 */
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;
using TelvoTor.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;
using System.Windows;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Declares the GDI DeleteObject import, which releases a GDI handle and returns false when
        /// it fails.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(System.IntPtr hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
                            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // A pack URI into this assembly's resources. Only the file name is localized; the
            // folder path stays fixed.
            TabInnerImage = $"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
