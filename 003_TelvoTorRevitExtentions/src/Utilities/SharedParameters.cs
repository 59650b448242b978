using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.Utilities
{
    /// <summary>Adds project parameters to the elements of categories through a temporary shared-parameter file.</summary>
    public static class SharedParameters
    {
        public class Definition
        {
            public Definition(string name, ForgeTypeId specTypeId, CategorySet categories, bool variesAcrossGroups)
            {
                Name = name;
                SpecTypeId = specTypeId;
                Categories = categories;
                VariesAcrossGroups = variesAcrossGroups;
            }

            public string Name { get; }
            public ForgeTypeId SpecTypeId { get; }
            public CategorySet Categories { get; }
            public bool VariesAcrossGroups { get; }
        }

        /// <summary>
        /// Writes the definitions to the temporary shared-parameter file (in the temp folder) under
        /// the group, then gives each element of their categories the parameter (per instance, or
        /// on the types when instance is false) where it has none.
        /// </summary>
        public static void CreateSharedParameters(Document document, string temporaryFileName, string groupName, Dictionary<string, Definition> definitions, bool instance)
        {
            var path = Path.Combine(Path.GetTempPath(), temporaryFileName);
            var lines = new List<string> { "*GROUP\tID\tNAME", "GROUP\t1\t" + groupName, "*PARAM\tGUID\tNAME\tDATATYPE\tGROUP" };
            lines.AddRange(definitions.Values.Select(d => "PARAM\t" + System.Guid.NewGuid() + "\t" + d.Name + "\t" + d.SpecTypeId + "\t1"));
            File.WriteAllLines(path, lines);

            foreach (var definition in definitions.Values)
            {
                var storage = definition.SpecTypeId == SpecTypeId.String.Text ? StorageType.String
                            : definition.SpecTypeId == SpecTypeId.Boolean.YesNo || definition.SpecTypeId == SpecTypeId.Int.Integer ? StorageType.Integer
                            : StorageType.Double;
                foreach (var element in new FilteredElementCollector(document).Where(e => e.Category != null && definition.Categories.Contains(e.Category)
                                                                                          && (e is ElementType) != instance && e.LookupParameter(definition.Name) == null).ToList())
                {
                    element.AddParameter(definition.Name, storage, null).IsShared = true;
                }
            }

            File.Delete(path);
        }
    }
}
