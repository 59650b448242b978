// Stand-in for Revit's extensible storage (Autodesk.Revit.DB.ExtensibleStorage): schemas known by
// GUID, and entities of field values that elements keep, in memory.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Schema
    {
        private static readonly Dictionary<Guid, Schema> Schemas = new Dictionary<Guid, Schema>();

        public Schema(Guid guid)
        {
            GUID = guid;
            Schemas[guid] = this;
        }

        public Guid GUID { get; }

        /// <summary>The schema of that GUID, or null when none was made.</summary>
        public static Schema Lookup(Guid guid) => Schemas.TryGetValue(guid, out var schema) ? schema : null;
    }

    public partial class Entity
    {
        private readonly Dictionary<string, object> _fields = new Dictionary<string, object>();

        public Entity(Schema schema) { Schema = schema; }

        public Schema Schema { get; }

        public bool IsValid() => Schema != null;

        public void Set<T>(string fieldName, T value) => _fields[fieldName] = value;
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        private readonly Dictionary<Guid, Entity> _entities = new Dictionary<Guid, Entity>();

        /// <summary>The element's entity of the schema; an invalid one when it has none.</summary>
        public Entity GetEntity(Schema schema) =>
            _entities.TryGetValue(schema.GUID, out var entity) ? entity : new Entity(null);

        public void SetEntity(Entity entity) => _entities[entity.Schema.GUID] = entity;
    }

    public partial class ProjectInfo : Element { }

    public partial class Document
    {
        public ProjectInfo ProjectInformation { get; set; }
    }
}
