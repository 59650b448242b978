/*
 * Pairs an arbitrary key object with a display string for list boxes. ToString shows the string,
 * while Equals compares only the keys, so items with different text but matching keys count as
 * equal. ToListBoxItem builds one from a ParameterInfo.
 */
using TelvoTor.ElementExtentions;
using System;

namespace TelvoTor.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    [Serializable()]
    public class MyListBoxItem
    {
        private object m_key = null;
        private string m_value = null;

        public object Key
        {
            get
            {
                return m_key;
            }

            set
            {
                m_key = value;
            }
        }

        public string Value
        {
            get
            {
                return m_value;
            }

            // Null is ignored, so Value keeps its earlier text.
            set
            {
                if (value != null)
                    m_value = value;
            }
        }

        public MyListBoxItem()
        {
            m_key = "Key object";
            m_value = "Display value string";
        }

        /// <summary>
        /// Chaining to the default constructor first means a null value leaves the placeholder
        /// display string.
        /// </summary>
        public MyListBoxItem(object key, string value)
            : this()
        {
            this.Key = key;
            this.Value = value;
        }

        public override string ToString()
        {
            return this.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return (this == null);

            if (obj == System.DBNull.Value)
                return ((object)this == System.DBNull.Value);

            if (obj is MyListBoxItem)
            {
                MyListBoxItem t_objItem = (MyListBoxItem)obj;

                // Both keys must be non-null and of the same runtime type before Equals is asked,
                // so int 1 and long 1 give false; two null keys match.
                if (t_objItem.Key != null && this.Key != null)
                {
                    if (t_objItem.Key.GetType() == this.Key.GetType())
                        return t_objItem.Key.Equals(this.Key);
                }
                else
                    return ((t_objItem.Key == null) && (this.Key == null));
            }

            return false;
        }

        /// <summary>
        /// The ParameterInfo itself becomes the key and its Name the display text.
        /// </summary>
        public static MyListBoxItem ToListBoxItem(ParameterInfo pI)
        {
            return new MyListBoxItem(pI, pI.Name);
        }
    }
}
