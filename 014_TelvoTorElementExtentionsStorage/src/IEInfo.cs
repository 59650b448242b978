namespace TelvoTor.ElementExtentions.StorageClasses
{
    /// <summary>The record of an element a tool handles: its unique id and the rule instance that placed it.</summary>
    public class IEInfo
    {
        public string UId;
        public string RuleInsatnceGUID;
    }
}
