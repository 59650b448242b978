/*
 * Data holders that tie smart detail elements to the elements hosting them. InsertedDetailAndHost
 * bundles a placed detail with its info, its host, its own hosting info and its host's insertion
 * group, and can look up the rule that placed the detail. SmartDetailHost pairs a host element,
 * which may be linked, with host info that Persist writes to the host and Refresh reads back.
 */
using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions;
using TelvoTor.ElementExtentions.StorageClasses;
using TelvoTor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;

namespace TelvoTor.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    public class InsertedDetailAndHost
    {
        public Element Detail;
        public IEInfo DetailInfo;
        public SmartDetailHost DetailHostInfo;
        public SmartDetailHost DetailAsHostForOtherDetailsInfo;
        public InsertedSmartDetailsByConfig DetailsInsertionGroupInHost;
        public InsertedDetailAndHost(IEInfo detailInfo, SmartDetailHost detailHostInfo, InsertedSmartDetailsByConfig detailsInsertionGroupInHost, 
            Element detail, SmartDetailHost detailAsHostForOtherDetailsInfo)
        {
            DetailInfo = detailInfo;
            DetailHostInfo = detailHostInfo;
            DetailsInsertionGroupInHost = detailsInsertionGroupInHost;
            Detail = detail;
            DetailAsHostForOtherDetailsInfo = detailAsHostForOtherDetailsInfo;
        }

        /// <summary>
        /// Matches by rule instance GUID when DetailInfo exists, otherwise by the detail's UniqueId
        /// while the element is still valid. No match, a missing group or any exception, including
        /// a null Detail when DetailInfo is null, gives null.
        /// </summary>
        public InsertedRulesList GetDetailRuleInHost()
        {
            InsertedRulesList result = null;
            try
            {
                if(DetailInfo != null)
                {
                    result = DetailsInsertionGroupInHost?.InsertedElementsToHost.Find(x => x.RuleInsatnceGUID == DetailInfo.RuleInsatnceGUID);
                }
                else if(Detail.IsValidObject)
                {
                    result = DetailsInsertionGroupInHost?.GetRuleByInsertedDetail(Detail?.UniqueId);
                }

            }
            catch 
            {
            }
            return result;
        }
    }
    public class SmartDetailHost
    {
        public ElementOrLinkedElement Host;
        public IHInfo HostInfo;
        public Document CurrentProjectDocument;

        public SmartDetailHost(ElementOrLinkedElement host, IHInfo hostInfo, Document currentProjectDocument)
        {
            CurrentProjectDocument = currentProjectDocument;
            Host = host;
            HostInfo = hostInfo;
        }

        /// <summary>
        /// Compares the stored host id with the live element's UniqueId; if both sides are null the
        /// result is true.
        /// </summary>
        public bool IsHostInfoIdEqualToHostElementId()
        {
            return HostInfo?.HostInfo.UId == Host?.Instance?.UniqueId;
        }

        /// <summary>
        /// Does nothing when HostInfo is null.
        /// </summary>
        public void Persist()
        {
            HostInfo?.PersistOn(Host);
        }

        /// <summary>
        /// Replaces the in-memory info with what is stored on the host, so unpersisted changes are
        /// lost unless Persist runs first.
        /// </summary>
        public void Refresh()
        {
            HostInfo = IHInfo.GetPersisted( Host);
        }

    }
    /// <summary>
    /// Pairs a host with the group of details inserted into it by configuration.
    /// </summary>
    public class SmartDetailHostAndInsertedSmartDetailByConfig
    {
        public SmartDetailHost SmartDetailHost;
        public InsertedSmartDetailsByConfig InsertedSmartDetailsByConfig;
        public SmartDetailHostAndInsertedSmartDetailByConfig(SmartDetailHost smartDetailHost, InsertedSmartDetailsByConfig insertedSmartDetailsByConfig)
        {
            SmartDetailHost = smartDetailHost;
            InsertedSmartDetailsByConfig = insertedSmartDetailsByConfig;
        }
    }
}
