using System.Collections.Generic;

namespace TelvoTor.CommonControls.Resources
{
    /// <summary>The texts of the common controls (English).</summary>
    public static class TranslationUtils
    {
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            ["projectFileLocation"] = "Project file location",
            ["customLocation"] = "Custom location",
        };

        /// <summary>The text stored under the key; the key itself when there is none.</summary>
        public static string GetString(string key) => Texts.TryGetValue(key, out var text) ? text : key;
    }
}
