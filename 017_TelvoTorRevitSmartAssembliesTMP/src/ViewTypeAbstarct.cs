namespace TelvoTor.Revit.SmartAssemblies.TMP
{
    /// <summary>The three orientation classes of assembly views: opposite views share one.</summary>
    public enum ViewTypeAbstarct
    {
        INVALID,
        FrontBack,
        LeftRight,
        TopBottom,
    }
}
