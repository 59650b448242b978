using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.Revit.DB;
using TelvoTor.ElementUtils;
using TelvoTor.Revit.UnitUtilities;

namespace TelvoTor.ElementExtentions
{
    /// <summary>
    /// Builds a table of elements: one row per element, the element itself in the column
    /// AGAElementHid, then Category, Family and Type, then one column per parameter.
    /// </summary>
    public class ElementsToDataTable
    {
        public const string ElementColumn = "AGAElementHid";

        private readonly bool _instanceParametersOnly;

        /// <summary>instanceParametersOnly: an instance does not show the parameters of its type.</summary>
        public ElementsToDataTable(bool instanceParametersOnly)
        {
            _instanceParametersOnly = instanceParametersOnly;
        }

        /// <summary>
        /// A column for every parameter the elements have (not only the selected ones), except the
        /// excluded; allParameters gets them all, commonParameters those every element has,
        /// groupingParameters the columns a table can be grouped by. typedColumns keeps numbers as
        /// numbers (else text); withAllParameters false limits the columns to the selected ones.
        /// </summary>
        public DataTable BuildTableBySelectedParametersWithAllParametersExtraction(
            List<ElementInfoCS> elements,
            List<ParameterInfo> selectedParameters,
            HashSet<string> hiddenColumns,
            HashSet<string> excludedParameters,
            ref Dictionary<string, ParameterInfo> allParameters,
            ref Dictionary<string, ParameterInfo> commonParameters,
            List<Document> documents,
            bool typedColumns,
            bool withAllParameters,
            ref List<string> groupingParameters)
        {
            var table = new DataTable();
            table.Columns.Add(ElementColumn, typeof(ElementInfoCS));
            hiddenColumns.Add(ElementColumn);
            foreach (var name in new[] { "Category", "Family", "Type" })
            {
                table.Columns.Add(name, typeof(string));
                allParameters[name] = new ParameterInfo(name, StorageType.String, "globalCaption" + name);
            }

            var counts = new Dictionary<string, int>();
            foreach (var info in elements)
            {
                var row = table.NewRow();
                row[ElementColumn] = info;
                row["Category"] = info.Element.Category?.Name ?? "";
                row["Family"] = info.Family;
                row["Type"] = info.Type;
                foreach (var parameter in Parameters(info.Element))
                {
                    var name = parameter.Definition.Name;
                    if (excludedParameters.Contains(name) || (!withAllParameters && ParameterInfo.GetFromList(selectedParameters, name) == null))
                    {
                        continue;
                    }

                    if (!table.Columns.Contains(name))
                    {
                        table.Columns.Add(name, typedColumns ? ColumnType(parameter.StorageType) : typeof(string));
                        allParameters[name] = new ParameterInfo(parameter, !(info.Element is ElementType), false);
                    }

                    counts[name] = counts.TryGetValue(name, out var n) ? n + 1 : 1;
                    row[name] = Value(parameter, table.Columns[name].DataType) ?? DBNull.Value;
                }

                table.Rows.Add(row);
            }

            commonParameters = allParameters.Where(p => !counts.ContainsKey(p.Key) || counts[p.Key] == elements.Count)
                                            .ToDictionary(p => p.Key, p => p.Value);
            groupingParameters = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(n => n != ElementColumn).ToList();
            return table;
        }

        /// <summary>Adds a column for each selected parameter the table lacks, filled from each row's element (the quantity is no parameter: it is counted per group).</summary>
        public static void AddMissingValues(List<ParameterInfo> selectedParameters, ref DataTable table)
        {
            var columns = table.Columns;
            foreach (var info in selectedParameters.Where(p => !columns.Contains(p.Name) && p.Name != ParameterInfo.GetQuantityParameterInfo().Name).ToList())
            {
                var column = table.Columns.Add(info.Name, ColumnType(info.StorageType));
                foreach (DataRow row in table.Rows)
                {
                    var element = (row[ElementColumn] as ElementInfoCS)?.Element;
                    var parameter = element?.LookupParameter(info.Name) ?? element?.GetObjectTypeAsElement()?.LookupParameter(info.Name);
                    row[column] = (parameter == null ? null : Value(parameter, column.DataType)) ?? DBNull.Value;
                }
            }
        }

        private IEnumerable<Parameter> Parameters(Element element)
        {
            var own = element.Parameters.ToList();
            var type = !_instanceParametersOnly ? element.GetObjectTypeAsElement() : null;
            return type == null ? own : own.Concat(type.Parameters.Where(t => own.All(p => p.Definition.Name != t.Definition.Name)));
        }

        private static Type ColumnType(StorageType storageType)
        {
            return storageType == StorageType.Double ? typeof(double) : storageType == StorageType.Integer ? typeof(int) : typeof(string);
        }

        private static object Value(Parameter parameter, Type columnType)
        {
            if (!parameter.HasValue)
            {
                return null;
            }

            if (columnType == typeof(double) && parameter.StorageType == StorageType.Double)
            {
                // A length is shown in the document's length unit; Parameter_DUT_ToApi takes it back.
                return parameter.Definition.GetDataType() == SpecTypeId.Length ? parameter.AsDouble().Document_Length_DUT_FromApi(parameter.Element.Document, -1) : parameter.AsDouble();
            }

            if (columnType == typeof(int) && parameter.StorageType == StorageType.Integer)
            {
                return parameter.AsInteger();
            }

            return parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
        }
    }
}
