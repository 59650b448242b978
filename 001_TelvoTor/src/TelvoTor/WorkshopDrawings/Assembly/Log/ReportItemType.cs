namespace TelvoTor.WorkshopDrawings.Assembly.Log
{
    /// <summary>The kinds of entry in an assembly report.</summary>
    public enum ReportItemType
    {
        Error,
    }
}
