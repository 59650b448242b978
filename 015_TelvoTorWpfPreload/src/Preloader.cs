/*
 * Creates and discards one instance of each of several types from separate assemblies, so calling
 * Load makes the runtime load those assemblies and run their constructors up front.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using TelvoTor.DataAnalytics;
using TelvoTor.HelpWindow.ToolTipModlessWindow;
using TelvoTor.Microsoft.Xaml.Behaviors.Media;
using TelvoTor.TreeListViewControl.TreeListViewCustom;
using TelvoTor.Wpf.Common;
using TelvoTor.Wpf.Controls;
using TelvoTor.Wpf.Extensions;
using TelvoTor.Wpf.Styles;


using Ac.WpfControls;


namespace TelvoTor.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// Keeps no state and throws every result away, so calling it again only repeats the
        /// constructor work.
        /// </summary>
        public static void Load()
        {
            new TelvoTor.Wpf.Extensions.WpfStylesPreload();
            new TelvoTor.Wpf.Styles.WpfStylesPreload();
            new Wpf.Controls.Preload();
            new Wpf.Common.Preload();
            new Ac.WpfControls.IntegerUpDown();
            new TelvoTor.TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new TelvoTor.HelpWindow.ToolTipModlessWindow.HelpItem();
            new TelvoTor.Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
            // Reaches the telemetry type through its factory method instead of a constructor; the
            // returned event is not kept.
            TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
