// Stand-in for the maker's Ac.Mui.Localization: reads an add-in's MuiResource (the embedded
// resource whose name ends in "MuiResource.resources") for the current language and formats the
// arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        private static readonly Dictionary<Assembly, ResourceManager> Managers = new Dictionary<Assembly, ResourceManager>();

        /// <summary>The two-letter language the texts are read in.</summary>
        public static string Language { get; set; } = "en";

        /// <summary>When true, a text that no resource holds comes back as its key in brackets.</summary>
        public static bool DebugMode { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key) => Lookup(Assembly.GetCallingAssembly(), key) ?? Missing(key, key);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue) =>
            Lookup(Assembly.GetCallingAssembly(), key) ?? Missing(key, defaultValue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, params object[] args) =>
            Format(Lookup(Assembly.GetCallingAssembly(), key) ?? Missing(key, key), args);

        public static string GetString(Assembly assembly, string key, string defaultValue) =>
            Lookup(assembly, key) ?? Missing(key, defaultValue);

        public static string GetString(Assembly assembly, string key, object[] args) =>
            Format(Lookup(assembly, key) ?? Missing(key, key), args);

        /// <summary>
        /// Gives each control of the container, and the container itself, the text stored under
        /// its name, where the resources hold one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetControlsText(Control container)
        {
            var assembly = container.GetType().Assembly;
            SetText(assembly, container);
        }

        private static void SetText(Assembly assembly, Control control)
        {
            if (!string.IsNullOrEmpty(control.Name))
            {
                var text = Lookup(assembly, control.Name);
                if (text != null) control.Text = text;
            }

            foreach (Control child in control.Controls) SetText(assembly, child);
        }

        private static string Format(string text, object[] args) =>
            args == null || args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);

        private static string Missing(string key, string defaultValue) => DebugMode ? "[" + key + "]" : defaultValue;

        /// <summary>The add-in's own MuiResource first; then those of the other loaded add-ins.</summary>
        private static string Lookup(Assembly assembly, string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            var culture = CultureInfo.GetCultureInfo(string.IsNullOrEmpty(Language) ? "en" : Language);
            var own = Manager(assembly)?.GetString(key, culture);
            if (own != null) return own;

            foreach (var other in AppDomain.CurrentDomain.GetAssemblies().Where(a => a != assembly && !a.IsDynamic))
            {
                var text = Manager(other)?.GetString(key, culture);
                if (text != null) return text;
            }

            return null;
        }

        private static ResourceManager Manager(Assembly assembly)
        {
            lock (Managers)
            {
                if (!Managers.TryGetValue(assembly, out var manager))
                {
                    string name;
                    try
                    {
                        name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("MuiResource.resources", StringComparison.Ordinal));
                    }
                    catch (NotSupportedException)
                    {
                        name = null;
                    }

                    manager = name == null ? null : new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly);
                    Managers[assembly] = manager;
                }

                return manager;
            }
        }
    }
}
