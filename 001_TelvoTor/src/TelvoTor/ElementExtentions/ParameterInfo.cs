using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions.StorageClasses;

namespace TelvoTor.ElementExtentions
{
    /// <summary>
    /// A parameter of an element as the tools list it: its name, storage and data type, the code of
    /// its caption in the resources (mlCode), and flags kept as key/value pairs (Total, Hide, Page).
    /// Stored as XML, so a list of them keeps the user's choice of columns.
    /// </summary>
    [Serializable]
    public class ParameterInfo
    {
        public ParameterInfo()
        {
        }

        public ParameterInfo(string name, StorageType storageType, string mlCode)
        {
            Name = name;
            StorageType = storageType;
            this.mlCode = mlCode;
        }

        /// <summary>A parameter read from an element: isInstance tells an instance's from a type's; keepParameter keeps the parameter itself in P.</summary>
        public ParameterInfo(Parameter parameter, bool isInstance, bool keepParameter)
            : this(parameter.Definition.Name, parameter.StorageType, null)
        {
            IsInstance = isInstance;
            BuiltinParam = parameter.Definition.BuiltInParameter;
            ParameterType = parameter.Definition.GetDataType();
            if (keepParameter)
            {
                P = parameter;
            }
        }

        public string Name { get; set; }

        public StorageType StorageType { get; set; }

        public string mlCode { get; set; }

        public bool IsInstance { get; set; }

        public BuiltInParameter BuiltinParam { get; set; } = BuiltInParameter.INVALID;

        public string ParameterTypeId { get; set; }

        [XmlIgnore]
        public ForgeTypeId ParameterType
        {
            get { return new ForgeTypeId(ParameterTypeId); }
            set { ParameterTypeId = value?.TypeId; }
        }

        public List<KeyValue> KeyValueList { get; set; } = new List<KeyValue>();

        [XmlIgnore]
        public Parameter P { get; set; }

        /// <summary>The column of the number of elements in a group.</summary>
        public static ParameterInfo GetQuantityParameterInfo()
        {
            return new ParameterInfo("res_Quantity", StorageType.Integer, "globalCaptionQuantity");
        }

        public static ParameterInfo GetFromList(List<ParameterInfo> list, string name)
        {
            return list?.FirstOrDefault(p => p.Name == name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
