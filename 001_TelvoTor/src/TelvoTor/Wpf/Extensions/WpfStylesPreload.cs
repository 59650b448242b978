namespace TelvoTor.Wpf.Extensions
{
    /// <summary>
    /// Making one forces the WPF extensions to load, so the cost is paid at start-up.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
