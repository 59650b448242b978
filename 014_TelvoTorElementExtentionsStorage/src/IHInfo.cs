/*
 * Saves and reads a host element's record as an extensible-storage entity under one fixed schema
 * GUID. PersistOn writes HostInfo's two strings into the fields UId and RuleInsatnceGUID, and
 * GetPersisted reads the same field names back into a new IHInfo, so both methods must keep the
 * names in step.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;
using TelvoTor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;

namespace TelvoTor.ElementExtentions.StorageClasses
{
    /// <summary>The record stored on a host element that details are placed on.</summary>
    public class IHInfo
    {
        private static readonly Guid SchemaGuid = new Guid("19c78803-c5c2-4531-bf55-7a8af8641587");

        public IEInfo HostInfo;

        public void PersistOn(ElementOrLinkedElement host)
        {
            // The schema registered under the GUID is reused, and one is made only when none
            // exists yet.
            var entity = new Entity(Schema.Lookup(SchemaGuid) ?? new Schema(SchemaGuid));
            entity.Set("UId", HostInfo?.UId);
            entity.Set("RuleInsatnceGUID", HostInfo?.RuleInsatnceGUID);
            host.Instance.SetEntity(entity);
        }

        /// <summary>The record stored on the host, or null when it holds none.</summary>
        public static IHInfo GetPersisted(ElementOrLinkedElement host)
        {
            var schema = Schema.Lookup(SchemaGuid);
            var entity = schema == null || host?.Instance == null ? null : host.Instance.GetEntity(schema);
            // Null also when the schema was never registered, or when the host or its instance is
            // null.
            if (entity == null || !entity.IsValid()) return null;
            return new IHInfo
            {
                HostInfo = new IEInfo { UId = entity.Get<string>("UId"), RuleInsatnceGUID = entity.Get<string>("RuleInsatnceGUID") },
            };
        }
    }
}
