// Stand-in for the maker's Ac.Products: the package and component definitions of an installed
// product, read from the package file (Package.xml) that ships in the add-in's folder:
//   <package id="" displayName="" versionMajor="" versionMinor="" language="en">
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
    public class Definition
    {
        public string Id { get; set; }
    }

    public partial class Component
    {
        public Definition Definition { get; } = new Definition();
        internal string LibraryLocation { get; set; }

        internal static ComponentParameters ReadParameters(XElement x)
        {
            var parameters = new ComponentParameters();
            parameters.AddRange(x.Elements("parameter").Select(p => new ComponentParameter { Key = (string)p.Attribute("key"), Value = (string)p.Attribute("value") }));
            return parameters;
        }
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
        public string Language { get; set; }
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
                Language = (string)x.Attribute("language") ?? "en",
                Folder = Path.GetDirectoryName(Path.GetFullPath(path)),
            };
            package.Definition.Id = (string)x.Attribute("id");
            foreach (var c in x.Elements("component"))
            {
                var component = new Component { DisplayName = (string)c.Attribute("displayName"), LibraryLocation = (string)c.Attribute("libraryLocation") };
                component.Parameters.AddRange(Component.ReadParameters(c));
                component.Definition.Id = (string)c.Attribute("id");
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
        public InstalledComponents InstalledComponents { get; } = new InstalledComponents();
    }

    public static class InstalledPackageAnalizer
    {
        /// <summary>The installation of the package that holds the assembly: null when the assembly is not in the package's folder.</summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyPath)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(assemblyPath));
            if (package == null || !folder.StartsWith(package.Folder, StringComparison.OrdinalIgnoreCase)) return null;

            var installed = new InstalledPackageBase { Id = package.Definition.Id, Name = package.DisplayName, Language = package.Language };
            foreach (var component in package.Components)
            {
                var library = component.LibraryLocation == null ? null : Path.Combine(package.Folder, component.LibraryLocation) + Path.DirectorySeparatorChar;
                installed.InstalledComponents.Add(new InstalledComponent { Id = component.Definition.Id, LibraryLocation = library });
            }

            return installed;
        }
    }
}
