using System.Windows;

namespace TelvoTor.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>Leaves the window as its markup made it.</summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
