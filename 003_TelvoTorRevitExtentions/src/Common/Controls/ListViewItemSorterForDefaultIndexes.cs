/*
 * Orders entries ascending by defaultIndex, e.g. 2 before 5; equal indexes compare as 0, leaving
 * their relative order to the sort.
 */
using System.Collections.Generic;

namespace TelvoTor.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {        
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }     
    }
}
