namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    /// <summary>The kinds of smart detail rule in the configuration tree.</summary>
    public enum SmartDetailsTreeNodeType
    {
        PointSideRules,
        PointHeightRules,
    }
}
