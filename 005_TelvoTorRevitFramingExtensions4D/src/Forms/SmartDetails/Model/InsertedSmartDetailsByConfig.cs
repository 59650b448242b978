using System.Collections.Generic;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    /// <summary>The details that one configuration placed on a host, grouped by the rule that placed them.</summary>
    public class InsertedSmartDetailsByConfig
    {
        public List<InsertedRulesList> InsertedElementsToHost = new List<InsertedRulesList>();

        /// <summary>The rule whose details include the one of that unique id, or null.</summary>
        public InsertedRulesList GetRuleByInsertedDetail(string detailUniqueId)
        {
            return InsertedElementsToHost.Find(x => x.InsertedDetailsUniqueIds.Contains(detailUniqueId));
        }
    }

    /// <summary>The details that one rule instance placed on a host.</summary>
    public class InsertedRulesList
    {
        public string RuleInsatnceGUID;
        public List<string> InsertedDetailsUniqueIds = new List<string>();
    }
}
