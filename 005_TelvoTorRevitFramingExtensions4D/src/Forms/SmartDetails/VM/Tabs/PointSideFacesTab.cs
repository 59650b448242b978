/*
 * Same setup as the end-faces tab, but for side faces: base constructor takes the four weak
 * callbacks, then tag and side-faces image are set.
 */
using TelvoTor.CommonControls.UI.TreeConfiguration.Classes;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;
using TelvoTor.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;
using System.Windows;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// P/Invoke to GDI DeleteObject for freeing a GDI object handle; it returns whether
        /// deletion succeeded.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(System.IntPtr hObject);

        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
                            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // LocalizedFileNameProvider picks the language-specific image name, which is appended
            // to the fixed resource folder URI.
            TabInnerImage = $"pack://application:,,,/TelvoTor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
