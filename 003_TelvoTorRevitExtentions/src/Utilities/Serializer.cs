/*
 * Turns any object into XML text with an XmlSerializer built for the object's runtime type.
 */
using System.IO;
using System.Xml.Serialization;

namespace TelvoTor.Revit.Extentions.Utilities
{
    public static class Serializer
    {
        /// <summary>The object as XML text.</summary>
        public static string SerializeXml(object serializationObject)
        {
            using (var writer = new StringWriter())
            {
                // A null argument throws at GetType.
                new XmlSerializer(serializationObject.GetType()).Serialize(writer, serializationObject);
                return writer.ToString();
            }
        }
    }
}
