using System.Diagnostics;

namespace TelvoTor.Utilities.WebUtils
{
	public static class HttpLinkLauncher
	{
		/// <summary>
		/// Opens the link with the program the system gives for it.
		/// </summary>
		public static void OpenLink(string url)
		{
			Process.Start(url);
		}
	}
}
