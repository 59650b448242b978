using System.Windows.Forms;

namespace TelvoTor.Revit.Extentions.Common.Interfaces
{
    /// <summary>A form holding a browser: the browser hands it the grouping node the user selected.</summary>
    public interface IBidBrowserForm
    {
        void SetRowFilter(TreeNode node);
    }

    /// <summary>A form that opens its help on F1.</summary>
    public interface IF1Help
    {
        void OpenHelp(object sender, HelpEventArgs hlpevent);
    }
}
