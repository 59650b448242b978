using System;
using System.Collections.Generic;
using TelvoTor.Utilities.AppDomainUtils;

namespace TelvoTor.Revit.Extentions.Common.Controls.DataSerializations
{
    /// <summary>The fields a browser can group by; the user's choice among them is kept in the file SerializationName.</summary>
    [Serializable]
    public class ElementFilter
    {
        public List<Field> Fields { get; set; } = new List<Field>();

        public string SerializationName { get; set; }

        public ElementFilterSelected DeserializeSelected()
        {
            return (ElementFilterSelected)ApplicationData.DeserializeXml(typeof(ElementFilterSelected), SerializationName);
        }

        public void SerializeSelected(ElementFilterSelected selected)
        {
            ApplicationData.SerializeXml(selected, SerializationName);
        }
    }

    /// <summary>The names of the fields chosen for grouping, in order.</summary>
    [Serializable]
    public class ElementFilterSelected
    {
        public List<string> Fields { get; set; } = new List<string>();
    }

    [Serializable]
    public class Field
    {
        public string Name { get; set; }

        /// <summary>The code of the field's caption in the resources.</summary>
        public string mlCode { get; set; }
    }
}
