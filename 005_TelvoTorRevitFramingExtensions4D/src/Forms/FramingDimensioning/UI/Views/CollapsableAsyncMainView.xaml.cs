/*
 * Hosts an AsyncMainViewModel in a window that can shrink to a narrow strip and expand again, and
 * asks the desktop window manager for square corners. The expanded width is captured from the
 * first size change after layout. From then on, only the height sizes to content.
 * SetStartAsCollapsed may be called before that point and is applied again once the width is
 * known. The collapse button is looked up in the template in OnApplyTemplate. Its click swaps the
 * width, the arrow icon and the title together.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

using TelvoTor.Common.UI.ViewInitialization;
using TelvoTor.Wpf.Preload;
using TelvoTor.Wpf.Styles.Controls;
using TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.Windows.Controls;
using System.Windows.Interop;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for CollapsableAsyncMainView.xaml
    /// </summary>
    public partial class CollapsableAsyncMainView : Window
    {
        #region Private Fields

        /// <summary>
        /// Collapsed width in device-independent units. IsCollapsed and the collapse toggle both
        /// compare against it.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Stays 0 until OnWindowSizeChanged records the expanded width, which the toggle later
        /// restores.
        /// </summary>
        private double _widthOnStart;
        /// <summary>
        /// Set by SetStartAsCollapsed so the collapse is repeated once the expanded width is known,
        /// then cleared.
        /// </summary>
        private bool _startCollapsed;
        private string _title = string.Empty;

        #endregion Private Fields

        #region Public Constructors

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            // Kept separate from Title because collapsing blanks Title and expanding restores it
            // from this value.
            _title = title;

            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;

            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }


        private void OnSourceInitialized(object sender, EventArgs e)
        {
            // The window handle exists from SourceInitialized on, which is why the corners are set
            // here rather than in the constructor.
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hWnd);
        }


        #endregion Public Constructors
        #region Private Methods

        // ---------- WIN32 API для скруглення кутів ----------
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(
            IntPtr hwnd,
            int attr,
            ref DwmWindowCornerPreference data,
            int dataSize);

        enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3
        }

        /// <summary>
        /// Asks DWM not to round the corners. The data size is that of an int because the enum is
        /// int-backed.
        /// </summary>
        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var pref = DwmWindowCornerPreference.DWMWCP_DONOTROUND;

            // 33 = DWMWA_WINDOW_CORNER_PREFERENCE
            DwmSetWindowAttribute(
                hwnd,
                33,
                ref pref,
                sizeof(int));
        }


        /// <summary>
        /// Expects the sender to sit in the window's control template, so that its TemplatedParent
        /// is this Window; any other sender makes the cast throw.
        /// </summary>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            var button = (FrameworkElement)sender;
            var window = (Window)button.TemplatedParent;
            window.Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double newWidth = e.NewSize.Width;
            double prewWidth = e.PreviousSize.Width;

            // The first SizeChanged usually has a zero previous size and is skipped. A later
            // change, for example from 380 to 400, records 400 as the expanded width, fixes Width
            // at 400 and leaves only the height sized to content. After that, _widthOnStart is
            // non-zero, so later resizes never enter this branch.
            if (_widthOnStart == 0 && prewWidth != 0)
            {
                _widthOnStart = newWidth;
                SizeToContent = SizeToContent.Height;
                Width = newWidth;
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            if (GetTemplateChild("btnCollapse") is Button button)
            {
                button.Click += btnCollapseClick;
            }
            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            Width = _widthCollapsed;
            // Before the template is applied there is no such child, and only the width changes.
            if (GetTemplateChild("btnCollapse") is Button button)
            {
                if (button.Content is XamlImage xamlImage)
                {
                    xamlImage.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                }

            }
        }

        public bool IsCollapsed()
        {
            // Allows a tolerance of one unit, so a width of 59.6 still counts as collapsed.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // Compares exactly against the collapsed width, so any other width, including the
            // expanded one, leads to collapsing.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;

                if ((sender as Button).Content is XamlImage xamlImage)
                {
                    xamlImage.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                }
                Title = _title;
            }
            else
            {
                Width = _widthCollapsed;

                if ((sender as Button).Content is XamlImage xamlImage)
                {
                    xamlImage.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                }
                Title = "";
            }
        }

        /// <summary>
        /// The base call raises SourceInitialized, so the corner handler runs before the minimize
        /// and maximize buttons are hidden.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }
        #endregion Private Methods

    }
}
