using System.Windows.Controls;

using GongSolutions.Wpf.DragDrop;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{

    /// <summary>
    /// Interaction logic for MeasureRuleCommonSettingsView.xaml
    /// </summary>
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasureRuleCommonSettingsView"/> class.
        /// </summary>
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();
            // OrderedMeasureDetails is both drag source and drop target, so the user can reorder
            // items within the same list by dragging them.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);

            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }


        #endregion Public Constructors
    }
}
