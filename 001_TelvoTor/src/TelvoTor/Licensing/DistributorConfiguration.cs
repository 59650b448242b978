/*
 * XmlSerializer mapping for a configuration root holding one appSettings element, whose repeated
 * add children carry key and value attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TelvoTor.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }

    public class AppSettings
    {
        /// <summary>
        /// Add elements sit directly under appSettings; order and duplicate keys are kept.
        /// </summary>
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }

    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
