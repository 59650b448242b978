/*
 * Keeps a list of pairs tying a related Revit element to an inserted one; pairs are added directly
 * or built from two elements, and removed by the inserted element's UniqueId.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;


namespace TelvoTor.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items;

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }
        
        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            var item = new InsertedElementDataItem();
            item.RelatedElement = RelatedElement;
            item.InsertedElement = InsertedElement;
            AddItem(item);

            return item;
        }
        
        public void AddItem(InsertedElementDataItem item)
        {
            // Items is a public field that may have been set to null, so the list is recreated
            // before adding.
            if (Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }
            
            Items.Add(item);
        }

        public void Delete(Element Inserted)
        {
            if (Items != null)
            {
                foreach (var item in Items)
                {
                    if (item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(item);
                        // Returning right after Remove keeps the foreach from moving on over the
                        // changed list, so only the first match is removed.
                        return;
                    }
                }
            }
        }
    }
}
