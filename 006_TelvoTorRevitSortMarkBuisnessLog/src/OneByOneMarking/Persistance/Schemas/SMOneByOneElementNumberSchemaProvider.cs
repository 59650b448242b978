/*
 * Builds the element schema for one-by-one element number data on first use, then returns that
 * same cached instance from every later call to Provide.
 */
using System;
using TelvoTor.Common.ValueProviders.Interfaces;
using TelvoTor.ElementUtils.PersistanceUtils;

namespace TelvoTor.Revit.SortMark.BuisnessLogic.OneByOneMarking.Persistance.Schemas;

public class SMOneByOneElementNumberSchemaProvider : IProvider<GeneralElementSchema<SMOneByOneElementNumber>>
{
    private GeneralElementSchema<SMOneByOneElementNumber> _schemaInstance;

    public GeneralElementSchema<SMOneByOneElementNumber> Provide()
    {
        // The first call builds the schema from a fixed Guid, name, description and field name and
        // keeps it in _schemaInstance.
        if (_schemaInstance == null)
            _schemaInstance = new GeneralElementSchema<SMOneByOneElementNumber>
            (
                    new Guid("5983CF64-B41B-45C8-B295-4052D54E420F"),
                    "Tools4Revit_SMOneByOneElementNumberSchema",
                    "Schema for Sort Mark one by one marking",
                    "SMOneByOneElementNumberInfo"
            );
        return _schemaInstance;
    }
}
