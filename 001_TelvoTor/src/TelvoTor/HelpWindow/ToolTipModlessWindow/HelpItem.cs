namespace TelvoTor.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the modeless help window: a title, its text and a link.
    /// </summary>
    public class HelpItem
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Url { get; set; }
    }
}
