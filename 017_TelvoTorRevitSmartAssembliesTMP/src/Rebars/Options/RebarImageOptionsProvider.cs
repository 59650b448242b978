/*
 * Loads and saves image generator options as an XML file under the workshop-and-dimensioning root
 * folder. Get and Persist both use the path fixed at construction, so a read returns what the last
 * Persist wrote.
 */
namespace TelvoTor.Revit.SmartAssemblies.TMP.Rebars.Options
{
    using System.IO;
    using FramingExtensions4D;
    using WorkshopDrawings.Image;

    public class RebarImageOptionsProvider
    {
        private readonly string _path;

        public RebarImageOptionsProvider()
        {
            _path = GLOBAL_PARAMETERS.GetRootFolderOfWorkshopAndDimensioning();
            // The subfolder is chosen once here, so changing the configuration later does not move
            // the file for this instance.
            if (Utilities.AppDomainUtils.ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                _path = Path.Combine(_path, "Assemblies");
        }

        public ImageGeneratorOptions Get()
        {
            var options =
                Utilities.AppDomainUtils.ApplicationData.DeserializeXmlFromPath(typeof(ImageGeneratorOptions),
                    GetFullPath(), false) as ImageGeneratorOptions;

            // The `as` cast also yields null when the deserialized object has another type, so
            // callers get default options in that case too.
            if (options == null)
                options = new ImageGeneratorOptions();

            return options;
        }

        public void Persist(ImageGeneratorOptions options)
        {
            Utilities.AppDomainUtils.ApplicationData.SerializeXmlWithPath(options, GetFullPath());
        }

        private string GetFullPath()
        {
            return Path.Combine(_path, "RebarImageConfiguration.xml");
        }
    }
}
