/*
 * Links an empty info type to a fixed extended-data schema so it can be written onto a Revit
 * element. The schema provider builds the schema, the provider class hands that provider to its
 * base class, and SetValue asks it for the schema to save the info.
 */
using TelvoTor.Common.Persistance.ExtendedData;
using TelvoTor.Common.ValueProviders.Interfaces;
using TelvoTor.ElementUtils.PersistanceUtils;
using System;

namespace TelvoTor.Revit.SmartAssemblies.TMP
{
    /// <summary>
    /// Declares no fields or properties, so an instance holds no values of its own.
    /// </summary>
    public class AssemblyIsCreatedFromOtherAssemboliesInfo
    {
        public AssemblyIsCreatedFromOtherAssemboliesInfo()
        {
        }
    }

    public class AssemblyIsCreatedFromOtherAssemboliesInfoSchemaProvider : IProvider<GeneralElementSchema<AssemblyIsCreatedFromOtherAssemboliesInfo>>
    {
        public GeneralElementSchema<AssemblyIsCreatedFromOtherAssemboliesInfo> Provide()
        {
            // Every call builds a new schema object with the same fixed GUID and strings.
            return new GeneralElementSchema<AssemblyIsCreatedFromOtherAssemboliesInfo>(Guid.Parse("61DD613A-ED96-4643-8C53-DBB0F51F7091"),
                                                                                       "Tools4Revit_SmartAssemblies_AssemblyFromAssembly_Schema",
                                                                                       "Entity for persisting assemblies information",
                                                                                       "AsseblyInfo");
        }
    }

    public class AssemblyIsCreatedFromOtherAssemboliesInfoProvider : InfoFromExtendedDataSchemaProvider<AssemblyIsCreatedFromOtherAssemboliesInfo>, TelvoTor.Common.ValueProviders.Interfaces.IValueSetter<Autodesk.Revit.DB.Element, AssemblyIsCreatedFromOtherAssemboliesInfo>
    {
        public AssemblyIsCreatedFromOtherAssemboliesInfoProvider() : base(new AssemblyIsCreatedFromOtherAssemboliesInfoSchemaProvider())
        {
        }

        public bool SetValue(Autodesk.Revit.DB.Element element, AssemblyIsCreatedFromOtherAssemboliesInfo info)
        {
            // When PersistanceSchemaProvider is null, the null-conditional skips the save, and the
            // method still returns true.
            PersistanceSchemaProvider?.Provide().SaveInfo(element, info);
            return true;
        }
    }
}
