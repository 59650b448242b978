/*
 * Bundles a Revit Element with a KeyValue in one object whose public fields stay writable after
 * construction.
 */
using Autodesk.Revit.DB;
using TelvoTor.ElementExtentions.StorageClasses;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    /// <summary>
    /// Класс для хранения связки элемент и ключ/значение.
    /// </summary>
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given with no null checks, so either field may hold null.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
