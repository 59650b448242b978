namespace TelvoTor.Wpf.Controls
{
    /// <summary>
    /// Making one forces the WPF controls to load, so the cost is paid at start-up.
    /// </summary>
    public class Preload
    {
    }
}
