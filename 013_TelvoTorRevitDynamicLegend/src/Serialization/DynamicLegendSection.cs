using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using TelvoTor.ElementUtils;

namespace TelvoTor.Revit.DynamicLegend.Serialization
{
    /// <summary>
    /// A serializable group of element UniqueIds drawn as one part of the legend.
    /// </summary>
    public class DynamicLegendSection
    {
        //UIDs
        public string SelectedUID;
        /// <summary>
        /// Holds no duplicates when filled through AddUid.
        /// </summary>
        public List<string> UIDs;

        public DynamicLegendSection() { }

        /// <summary>
        /// The parameterless constructor leaves UIDs null, and the serializer depends on it.
        /// </summary>
        public DynamicLegendSection(bool init)
        {
            if (init)
            {
                UIDs = new List<string>();
            }
        }

        /// <summary>
        /// Add uid to list
        /// </summary>
        public void AddUid(string uid)
        {
            // If list is null, declare new list for adding value.
            if (this.UIDs == null) this.UIDs = new List<string>();

            // Add to list if it does not exist already in the list.
            if (this.UIDs.Contains(uid) == false) this.UIDs.Add(uid);
        }

        /// <summary>
        /// Deletes every element of this section that is not also in parentSection; when clear is
        /// true it then empties this section and selectionSection.
        /// </summary>
        public void DeleteElements(Document document, DynamicLegendSection parentSection, DynamicLegendSection selectionSection, bool clear)
        {
            foreach (string uid in UIDs)
            {
                // Throws when parentSection.UIDs is null, because this check is not inside the try
                // block.
                if (parentSection.UIDs.Contains(uid) == false)
                {
                    try
                    {
                        Element deleteElement = CollectorUtils.GetElement(document, uid);
                        // A missing element or a failed delete is swallowed so the loop goes on.
                        DocumentUtils.DeleteElement(document, deleteElement);
                    }
                    catch { }
                }
            }
            if (clear)
            {
                // Both lists must be non-null when clear is true.
                selectionSection.UIDs.Clear();
                this.UIDs.Clear();
            }
        }

        /// <summary>
        /// Get Revit elements of this section.
        /// </summary>
        /// <param name="document">The Revit document containing these elements.</param>
        /// <returns>A list of Revit elements from this selection section.</returns>
        public List<Element> GetElements(Document document)
        {
            // A null UIDs list makes this return null.
            try
            {
                List<Element> elements = new List<Element>();
                foreach (string uid in UIDs)
                {
                    Element element = CollectorUtils.GetElement(document, uid);
                    if (element != null) elements.Add(element);
                }
                return elements;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Get Revit elements of this section as an element set.
        /// </summary>
        /// <param name="document">The Revit document containing these elements.</param>
        /// <returns>A list of Revit elements from this selection section.</returns>
        public List<Element> GetElementsAsElementSet(Document document)
        {
            try
            {
                List<Element> elements = new List<Element>();
                foreach (string uid in UIDs)
                {
                    Element element = CollectorUtils.GetElement(document, uid);
                    if (element != null) elements.Add(element);
                }
                return elements;
            }
            catch { }

            return null;
        }
    }
}
