namespace TelvoTor.Wpf.Controls.CustomControls.ToolTips
{
    /// <summary>The tooltip of a panel button: a title over a longer text.</summary>
    public class CustomTooltip
    {
        public CustomTooltip(string title, string text)
        {
            Title = title;
            Text = text;
        }

        public string Title { get; }
        public string Text { get; }
    }
}
