namespace TelvoTor.Wpf.Common
{
    /// <summary>
    /// Making one forces the common WPF classes to load, so the cost is paid at start-up.
    /// </summary>
    public class Preload
    {
    }
}
