using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Opening
{
    /// <summary>One further setting: its key and its value as XML.</summary>
    public class SerializedSetting
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>Further settings kept by key, each value serialized as XML so the whole saves as XML.</summary>
    public class AdditionalSerializableSettingsBase
    {
        public List<SerializedSetting> SerializedSettings { get; set; } = new List<SerializedSetting>();

        /// <summary>Stores the value under the key, replacing what the key held.</summary>
        public void SetSerializedSetting<T>(string key, T value)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, value);
            SerializedSettings.RemoveAll(s => s.Key == key);
            SerializedSettings.Add(new SerializedSetting { Key = key, Value = writer.ToString() });
        }
    }
}
