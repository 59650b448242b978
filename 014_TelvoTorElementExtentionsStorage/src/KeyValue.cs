using System;
using System.Collections.Generic;
using System.Linq;

namespace TelvoTor.ElementExtentions.StorageClasses
{
    /// <summary>A key and its value, stored as XML; lists of them hold flags and settings.</summary>
    [Serializable]
    public class KeyValue
    {
        public KeyValue()
        {
        }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; set; }

        public string Value { get; set; }

        /// <summary>Sets the key's value, adding the key when the list has none (and the list when there is none).</summary>
        public static void AddItem(ref List<KeyValue> list, string key, string value)
        {
            if (list == null)
            {
                list = new List<KeyValue>();
            }

            var item = list.FirstOrDefault(kv => kv.Key == key);
            if (item == null)
            {
                list.Add(new KeyValue(key, value));
            }
            else
            {
                item.Value = value;
            }
        }

        /// <summary>Adds the pair unless the list holds the same key with the same value.</summary>
        public static void AddItemIfBothUnique(ref List<KeyValue> list, string key, string value)
        {
            if (list == null)
            {
                list = new List<KeyValue>();
            }

            if (GetItem(list, key, value) == null)
            {
                list.Add(new KeyValue(key, value));
            }
        }

        public static KeyValue GetItem(List<KeyValue> list, string key, string value)
        {
            return list?.FirstOrDefault(kv => kv.Key == key && kv.Value == value);
        }

        /// <summary>True when the key's value reads as true.</summary>
        public static bool GetItemValueAsBoolean(List<KeyValue> list, string key)
        {
            var item = list?.FirstOrDefault(kv => kv.Key == key);
            return item != null && bool.TryParse(item.Value, out var value) && value;
        }

        /// <summary>True when both lists hold the same keys with the same values, in the same order.</summary>
        public static bool AreValuesEquals(List<KeyValue> list1, List<KeyValue> list2)
        {
            if (list1 == null || list2 == null)
            {
                return list1 == list2;
            }

            return list1.Count == list2.Count && list1.Zip(list2, (a, b) => a.Key == b.Key && a.Value == b.Value).All(e => e);
        }
    }
}
