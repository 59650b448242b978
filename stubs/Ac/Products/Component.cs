// Stand-in for the maker's Ac.Products: the package and component definitions of an installed
// product (members the project calls).
using System.Collections.Generic;

namespace Ac.Products
{
    public class ComponentParameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class ComponentParameters : List<ComponentParameter>
    {
        /// <summary>The value stored under the key, or null.</summary>
        public string GetValue(string key) => Find(p => p.Key == key)?.Value;
    }

    public partial class Component
    {
        public string DisplayName { get; set; }
        public ComponentParameters Parameters { get; } = new ComponentParameters();
    }
}
