using System.Windows.Controls;

namespace TelvoTor.Wpf.Controls.CustomControls.Buttons
{
    /// <summary>The button of a panel that runs one task action.</summary>
    public class ExecutorButton : Button
    {
    }
}
