/*
 * Reads and writes element parameters through one pair of private helpers. Each getter finds the
 * Parameter by built-in id or by name and hands it to GetValue or GetValueString, and each setter
 * hands it to SetValue, which converts the value to the parameter's storage type. The copy methods
 * match the two sides by parameter name. A null element or a missing parameter makes getters give
 * null or the default and setters give false, but the copy methods expect non-null elements.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    /// <summary>
    /// Reads and writes an element's parameters by built-in parameter or by name. Values come as
    /// double, int, bool (Yes/No parameters), string or ElementId; null when there is no such
    /// parameter or it holds nothing.
    /// </summary>
    public static class ParameterUtilsAc
    {
        public static Parameter GetParameter(this Element element, BuiltInParameter parameter)
        {
            // A null element gives null here, which every method below then treats as a missing
            // parameter.
            return element?.get_Parameter(parameter);
        }

        public static Parameter GetParameter(this Element element, string name)
        {
            return element?.LookupParameter(name);
        }

        public static object GetParameterValue(this Element element, BuiltInParameter parameter)
        {
            return GetValue(GetParameter(element, parameter));
        }

        public static object GetParameterValue(this Element element, string name)
        {
            return GetValue(GetParameter(element, name));
        }

        public static string GetParameterValueString(this Element element, BuiltInParameter parameter)
        {
            return GetValueString(GetParameter(element, parameter));
        }

        public static string GetParameterValueString(this Element element, string name)
        {
            return GetValueString(GetParameter(element, name));
        }

        public static int GetParameterValueAsInteger(this Element element, BuiltInParameter parameter, int defaultValue)
        {
            var p = GetParameter(element, parameter);
            // The default comes back when the parameter is missing, empty or stored as another
            // type, so a double parameter read here gives defaultValue rather than a truncated
            // number.
            return p != null && p.HasValue && p.StorageType == StorageType.Integer ? p.AsInteger() : defaultValue;
        }

        public static double GetParameterValueAsDouble(this Element element, BuiltInParameter parameter, double defaultValue)
        {
            var p = GetParameter(element, parameter);
            return p != null && p.HasValue && p.StorageType == StorageType.Double ? p.AsDouble() : defaultValue;
        }

        public static double? GetParameterValueAsDoubleNullable(this Element element, string name)
        {
            var p = GetParameter(element, name);
            return p != null && p.HasValue && p.StorageType == StorageType.Double ? p.AsDouble() : (double?)null;
        }

        /// <summary>The element that an ElementId parameter points at.</summary>
        public static Element GetParameterValueAsElement(this Element element, BuiltInParameter parameter)
        {
            var p = GetParameter(element, parameter);
            // Only parameters stored as ElementId are followed; any other storage gives null.
            return p == null || p.StorageType != StorageType.ElementId ? null : element.Document.GetElement(p.AsElementId());
        }

        /// <summary>The instance's value, or its type's when the instance has no such parameter.</summary>
        public static object GetParameterValueInstaceOrType(this Element element, string name)
        {
            // The instance's parameter wins even when it holds no value; only a missing one falls
            // back to the type found through GetTypeId.
            var p = GetParameter(element, name) ?? GetParameter(element?.Document?.GetElement(element.GetTypeId()), name);
            return GetValue(p);
        }

        public static bool SetParameterValue(this Element element, BuiltInParameter parameter, object value)
        {
            return SetValue(GetParameter(element, parameter), value);
        }

        public static bool SetParameterValue(this Element element, string name, object value)
        {
            return SetValue(GetParameter(element, name), value);
        }

        /// <summary>Sets the value converted to the given type first (a grid cell's text, for instance).</summary>
        public static bool SetParameterValue(this Element element, string name, object value, Type type)
        {
            // Null and DBNull pass unconverted, so SetValue returns false for them; otherwise the
            // text "2.5" with type double, for example, becomes 2.5 under the invariant culture.
            var converted = value == null || value is DBNull || type == null ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return SetValue(GetParameter(element, name), converted);
        }

        /// <summary>Sets the parameter from text, read as its storage type.</summary>
        public static bool SetParameterValueString(this Element element, string name, string value)
        {
            var p = GetParameter(element, name);
            if (p == null)
            {
                return false;
            }

            switch (p.StorageType)
            {
                case StorageType.Double:
                    // Text is read with the invariant culture, so "1.5" sets 1.5, while "1,5"
                    // fails the parse and returns false without setting anything.
                    return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) && p.Set(d);
                case StorageType.Integer:
                    return int.TryParse(value, out var i) && p.Set(i);
                case StorageType.ElementId:
                    // The id comes as its integer text, so "123" becomes new ElementId(123).
                    return int.TryParse(value, out var id) && p.Set(new ElementId(id));
                default:
                    return p.Set(value);
            }
        }

        /// <summary>Copies each instance parameter that both elements have from the source to the destination.</summary>
        public static void CopyAllInstanceParameters(Element de, Element source)
        {
            foreach (var p in source.Parameters)
            {
                // Parameters the destination lacks or holds read-only, and those empty on the
                // source, are skipped, because SetValue returns false for a null parameter or
                // value.
                SetValue(GetParameter(de, p.Definition.Name), GetValue(p));
            }
        }

        /// <summary>Copies the source's parameters, or its type's where the source has none, to the destination.</summary>
        public static void CopyAllInstanceOrTypeParameters(this Element source, Element de)
        {
            var type = source.Document.GetElement(source.GetTypeId());
            // The destination's parameters drive the loop, so only names it has are filled.
            foreach (var p in de.Parameters.ToList())
            {
                // Instance value first, type value when the source has no parameter of that name;
                // a source parameter with no value still wins and then sets nothing.
                var from = GetParameter(source, p.Definition.Name) ?? GetParameter(type, p.Definition.Name);
                if (from != null)
                {
                    SetValue(p, GetValue(from));
                }
            }
        }

        public static IEnumerable<Parameter> ParametersSet(this Element element)
        {
            return element.Parameters;
        }

        public static ForgeTypeId GetParameterGroupForgeId(Definition definition)
        {
            return definition.GetGroupTypeId();
        }

        private static object GetValue(Parameter p)
        {
            if (p == null || !p.HasValue)
            {
                return null;
            }

            switch (p.StorageType)
            {
                case StorageType.Double:
                    return p.AsDouble();
                case StorageType.Integer:
                    // Yes/No parameters are stored as integers; they come back as bool, 0 as false
                    // and any other number as true.
                    return p.Definition.GetDataType() == SpecTypeId.Boolean.YesNo ? (object)(p.AsInteger() != 0) : p.AsInteger();
                case StorageType.ElementId:
                    return p.AsElementId();
                default:
                    return p.AsString();
            }
        }

        private static string GetValueString(Parameter p)
        {
            // String parameters give their raw text; others give the display text with units from
            // AsValueString.
            return p == null || !p.HasValue ? null : p.StorageType == StorageType.String ? p.AsString() : p.AsValueString();
        }

        private static bool SetValue(Parameter p, object value)
        {
            // Every setter ends here, so false means a missing or read-only parameter, a null
            // value, or a Set that did not take.
            if (p == null || p.IsReadOnly || value == null)
            {
                return false;
            }

            switch (p.StorageType)
            {
                case StorageType.Double:
                    return p.Set(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                case StorageType.Integer:
                    // A bool becomes 1 or 0; other values go through Convert.ToInt32, so 2.6
                    // becomes 3.
                    return p.Set(value is bool b ? (b ? 1 : 0) : Convert.ToInt32(value, CultureInfo.InvariantCulture));
                case StorageType.ElementId:
                    // Only an ElementId value is accepted; an int id gives false.
                    return value is ElementId id && p.Set(id);
                default:
                    // Other values become invariant text, so 1.5 is stored as "1.5".
                    return p.Set(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }
    }
}
