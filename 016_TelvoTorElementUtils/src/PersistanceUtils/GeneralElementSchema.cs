using System;

namespace TelvoTor.ElementUtils.PersistanceUtils
{
    /// <summary>
    /// Identity of the extensible-storage schema that keeps one T on an element: its GUID, name,
    /// documentation and the field that holds the serialized T.
    /// </summary>
    public class GeneralElementSchema<T>
    {
        public GeneralElementSchema(Guid schemaGuid, string schemaName, string documentation, string fieldName)
        {
            SchemaGuid = schemaGuid;
            SchemaName = schemaName;
            Documentation = documentation;
            FieldName = fieldName;
        }

        public Guid SchemaGuid { get; }
        public string SchemaName { get; }
        public string Documentation { get; }
        public string FieldName { get; }
    }
}
