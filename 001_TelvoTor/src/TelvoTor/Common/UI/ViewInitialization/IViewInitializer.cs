using System.Windows;

namespace TelvoTor.Common.UI.ViewInitialization
{
    /// <summary>Prepares a window once its markup is built (owner, position, style).</summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
