// Stand-in for the maker's Ac.Gui.Controls.HttpLinkLauncher: there is no browser here, so the
// link that would be opened is written to the console.
using System;

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string url) => Console.WriteLine("Open link: " + url);
    }
}
