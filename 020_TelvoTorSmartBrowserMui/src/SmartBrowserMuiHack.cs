/*
 * Declares an empty public class in the SmartBrowser Mui namespace.
 */
namespace TelvoTor.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
    }
}
