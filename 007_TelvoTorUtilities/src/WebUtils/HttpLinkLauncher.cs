namespace TelvoTor.Utilities.WebUtils
{
	public static class HttpLinkLauncher
	{
		/// <summary>
		/// Opens the link through the maker's GUI library, as the add-ins' other links do.
		/// </summary>
		public static void OpenLink(string url)
		{
			Ac.Gui.Controls.HttpLinkLauncher.OpenLink(url);
		}
	}
}
