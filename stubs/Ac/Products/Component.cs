// Stand-in for the maker's Ac.Products: the package and component definitions of an installed
// product, read from the package file (Package.xml) that ships in the add-in's folder:
//   <package id="" displayName="" versionMajor="" versionMinor="" versionBuild="" language="en">
//     <parameter key="" value="" />
//     <component id="" displayName="" libraryLocation="folder, relative to the package file">
//       <parameter key="" value="" />
//     </component>
//   </package>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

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

        internal static ComponentParameters Read(XElement x)
        {
            var parameters = new ComponentParameters();
            parameters.AddRange(x.Elements("parameter").Select(p => new ComponentParameter { Key = (string)p.Attribute("key"), Value = (string)p.Attribute("value") }));
            return parameters;
        }
    }

    public class Definition
    {
        public string Id { get; set; }
        public int VersionMajor { get; set; }
    }

    public partial class Component
    {
        public Definition Definition { get; } = new Definition();
        public string DisplayName { get; set; }
        public ComponentParameters Parameters { get; internal set; } = new ComponentParameters();
        internal string LibraryLocation { get; set; }
    }

    public class Components : List<Component>
    {
        public Component GetComponent(string id) => Find(c => string.Equals(c.Definition.Id, id, StringComparison.OrdinalIgnoreCase));
    }

    public class Package
    {
        public const string FileName = "Package.xml";

        public Definition Definition { get; } = new Definition();
        public string DisplayName { get; set; }
        public int VersionMinor { get; set; }
        public int VersionBuild { get; set; }
        public string Language { get; set; }
        public ComponentParameters Parameters { get; internal set; } = new ComponentParameters();
        public Components Components { get; } = new Components();

        /// <summary>The folder of the package file.</summary>
        public string Folder { get; internal set; }

        /// <summary>Reads the package file in the calling add-in's folder; null when there is none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Package Load() => Load(Path.Combine(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location), FileName));

        public static Package Load(string path)
        {
            if (!File.Exists(path)) return null;
            var x = XDocument.Load(path).Root;
            var package = new Package
            {
                DisplayName = (string)x.Attribute("displayName"),
                VersionMinor = (int?)x.Attribute("versionMinor") ?? 0,
                VersionBuild = (int?)x.Attribute("versionBuild") ?? 0,
                Language = (string)x.Attribute("language") ?? "en",
                Parameters = ComponentParameters.Read(x),
                Folder = Path.GetDirectoryName(Path.GetFullPath(path)),
            };
            package.Definition.Id = (string)x.Attribute("id");
            package.Definition.VersionMajor = (int?)x.Attribute("versionMajor") ?? 0;
            foreach (var c in x.Elements("component"))
            {
                var component = new Component { DisplayName = (string)c.Attribute("displayName"), Parameters = ComponentParameters.Read(c), LibraryLocation = (string)c.Attribute("libraryLocation") };
                component.Definition.Id = (string)c.Attribute("id");
                component.Definition.VersionMajor = package.Definition.VersionMajor;
                package.Components.Add(component);
            }

            return package;
        }
    }

    public class InstalledComponent
    {
        public string Id { get; internal set; }
        /// <summary>The full path of the component's library folder, ending in a separator.</summary>
        public string LibraryLocation { get; internal set; }
        public InstalledPackageBase Package { get; internal set; }
    }

    public class InstalledComponents : List<InstalledComponent>
    {
        public InstalledComponent GetInstalledComponent(string id) => Find(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
    }

    public class InstalledPackageBase
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
        public string Language { get; internal set; }
        public string Folder { get; internal set; }
        public InstalledComponents InstalledComponents { get; } = new InstalledComponents();
    }

    public static class InstalledPackageAnalizer
    {
        /// <summary>The installation of the package that holds the assembly: null when the assembly is not in the package's folder.</summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyPath)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(assemblyPath));
            if (package == null || !folder.StartsWith(package.Folder, StringComparison.OrdinalIgnoreCase)) return null;

            var installed = new InstalledPackageBase { Id = package.Definition.Id, Name = package.DisplayName, Language = package.Language, Folder = package.Folder };
            foreach (var component in package.Components)
            {
                var library = component.LibraryLocation == null ? null : Path.Combine(package.Folder, component.LibraryLocation) + Path.DirectorySeparatorChar;
                installed.InstalledComponents.Add(new InstalledComponent { Id = component.Definition.Id, LibraryLocation = library, Package = installed });
            }

            return installed;
        }
    }
}
