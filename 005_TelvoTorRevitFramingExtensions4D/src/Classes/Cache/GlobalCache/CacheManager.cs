using System;
using System.Collections.Generic;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Cache.GlobalCache
{
    /// <summary>Values the tools read once per configuration (e.g. parsed configuration files), by key.</summary>
    public static class CacheManager
    {
        private static readonly Dictionary<string, object> Values = new Dictionary<string, object>();


        /// <summary>Forgets every value, so the next read comes from the current configuration.</summary>
        public static void Clear() => Values.Clear();
    }
}
