// Stand-in for Revit's parameters (Autodesk.Revit.DB.Parameter, Definition, StorageType) and
// units (ForgeTypeId, SpecTypeId, UnitTypeId, GroupTypeId, Units, FormatOptions): typed values
// that are read and set.
using System;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }

    public enum DisplayUnit { METRIC = 0, IMPERIAL = 1 }

    public partial class Definition
    {
        public Definition(string name, BuiltInParameter builtInParameter, StorageType storageType, ForgeTypeId dataType = null)
        {
            Name = name;
            BuiltInParameter = builtInParameter;
            StorageType = storageType;
            DataType = dataType ?? (storageType == StorageType.Double ? SpecTypeId.Length : storageType == StorageType.String ? SpecTypeId.String.Text : new ForgeTypeId());
        }

        public string Name { get; }
        public BuiltInParameter BuiltInParameter { get; }
        public StorageType StorageType { get; }
        public ForgeTypeId DataType { get; }
        public ForgeTypeId GetDataType() => DataType;
        /// <summary>
        /// Every definition reports the Text group in this stub. Revit gives each parameter the
        /// group it actually belongs to.
        /// </summary>
        public ForgeTypeId GetGroupTypeId() => GroupTypeId.Text;
    }

    public partial class Parameter
    {
        internal Parameter(Element element, Definition definition, object value)
        {
            Element = element;
            Definition = definition;
            RawValue = value;
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType => Definition.StorageType;
        public ElementId Id => new ElementId(Definition.BuiltInParameter);
        public bool IsReadOnly { get; set; }
        public bool IsShared { get; set; }
        public bool HasValue => RawValue != null;
        internal object RawValue { get; set; }

        internal Parameter CopyFor(Element element) => new Parameter(element, Definition, RawValue) { IsReadOnly = IsReadOnly, IsShared = IsShared };

        public string AsString() => StorageType == StorageType.String ? RawValue as string : null;
        public double AsDouble() => StorageType == StorageType.Double && RawValue != null ? Convert.ToDouble(RawValue, CultureInfo.InvariantCulture) : 0;
        public int AsInteger() => StorageType == StorageType.Integer && RawValue != null ? Convert.ToInt32(RawValue, CultureInfo.InvariantCulture) : 0;
        public ElementId AsElementId() => StorageType == StorageType.ElementId ? RawValue as ElementId ?? ElementId.InvalidElementId : ElementId.InvalidElementId;

        public string AsValueString()
        {
            switch (StorageType)
            {
                // A length comes back as the bare number in feet, so 3.5 gives "3.5". Revit
                // formats the value in the document's display units, with their symbol.
                case StorageType.Double: return AsDouble().ToString(CultureInfo.InvariantCulture);
                case StorageType.Integer: return AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.ElementId: return Element?.Document?.GetElement(AsElementId())?.Name ?? "";
                default: return AsString();
            }
        }

        public bool Set(string value) => SetAs(StorageType.String, value);
        public bool Set(double value) => SetAs(StorageType.Double, value);
        public bool Set(int value) => StorageType == StorageType.Double ? SetAs(StorageType.Double, (double)value) : SetAs(StorageType.Integer, value);
        public bool Set(ElementId value) => SetAs(StorageType.ElementId, value);

        private bool SetAs(StorageType type, object value)
        {
            // This stub never checks for an open transaction, so a value can be set at any time.
            // Revit throws when a parameter is changed outside a transaction.
            if (IsReadOnly || StorageType != type) return false;
            RawValue = value;
            return true;
        }
    }

    public partial class ForgeTypeId : IEquatable<ForgeTypeId>
    {
        public ForgeTypeId() : this("") { }
        public ForgeTypeId(string typeId) { TypeId = typeId ?? ""; }
        public string TypeId { get; }
        public bool Empty() => TypeId.Length == 0;
        public bool Equals(ForgeTypeId other) => !(other is null) && other.TypeId == TypeId;
        public override bool Equals(object obj) => Equals(obj as ForgeTypeId);
        public override int GetHashCode() => TypeId.GetHashCode();
        public override string ToString() => TypeId;
        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !(a == b);
    }

    public static partial class SpecTypeId
    {
        public static ForgeTypeId Length { get; } = new ForgeTypeId("autodesk.spec.aec:length");
        public static ForgeTypeId Number { get; } = new ForgeTypeId("autodesk.spec:number");

        public static partial class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:string.text");
        }

        public static partial class Boolean
        {
            public static ForgeTypeId YesNo { get; } = new ForgeTypeId("autodesk.spec:bool.yesno");
        }

        public static partial class Int
        {
            public static ForgeTypeId Integer { get; } = new ForgeTypeId("autodesk.spec:int.integer");
        }
    }

    public static partial class UnitTypeId
    {
        public static ForgeTypeId Feet { get; } = new ForgeTypeId("autodesk.unit.unit:feet");
        public static ForgeTypeId FeetFractionalInches { get; } = new ForgeTypeId("autodesk.unit.unit:feetFractionalInches");
        public static ForgeTypeId FractionalInches { get; } = new ForgeTypeId("autodesk.unit.unit:fractionalInches");
        public static ForgeTypeId Inches { get; } = new ForgeTypeId("autodesk.unit.unit:inches");
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters");
        public static ForgeTypeId Centimeters { get; } = new ForgeTypeId("autodesk.unit.unit:centimeters");
        public static ForgeTypeId Meters { get; } = new ForgeTypeId("autodesk.unit.unit:meters");
    }

    public static partial class GroupTypeId
    {
        public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.parameter.group:text");
    }

    public partial class FormatOptions
    {
        public FormatOptions(ForgeTypeId unitTypeId) { UnitTypeId = unitTypeId; }
        public ForgeTypeId UnitTypeId { get; set; }
        public ForgeTypeId GetUnitTypeId() => UnitTypeId;
    }

    /// <summary>The document's units: the length unit follows the document's unit system unless set.</summary>
    public partial class Units
    {
        public Units(DisplayUnit system) { LengthUnit = system == DisplayUnit.IMPERIAL ? UnitTypeId.FeetFractionalInches : UnitTypeId.Millimeters; }
        public ForgeTypeId LengthUnit { get; set; }
        /// <summary>
        /// Only Length gets a unit here; any other spec gets an empty unit id. Revit gives each
        /// spec its own format options and unit.
        /// </summary>
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => new FormatOptions(specTypeId == SpecTypeId.Length ? LengthUnit : new ForgeTypeId());
    }

    public static partial class UnitUtils
    {
        /// <summary>Revit keeps lengths in feet.</summary>
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * FeetPer(unitTypeId);
        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / FeetPer(unitTypeId);

        /// <summary>
        /// Only length units are known here. Any other unit id, such as one for area or angle,
        /// gives the factor 1 and leaves the value as it is, while Revit converts it by that unit.
        /// </summary>
        private static double FeetPer(ForgeTypeId unit) =>
            unit == UnitTypeId.Millimeters ? 304.8 : unit == UnitTypeId.Centimeters ? 30.48 : unit == UnitTypeId.Meters ? 0.3048 :
            unit == UnitTypeId.Inches || unit == UnitTypeId.FractionalInches ? 12 : 1;
    }

    public static partial class LabelUtils
    {
        /// <summary>The parameter's name in words: LEGEND_COMPONENT_VIEW gives "Legend Component View".</summary>
        public static string GetLabelFor(BuiltInParameter parameter) =>
            string.Join(" ", parameter.ToString().Split('_').Where(s => s.Length > 0)
                                      .Select(s => s.Substring(0, 1) + s.Substring(1).ToLowerInvariant()));
    }
}
