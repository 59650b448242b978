using System;
using System.IO;
using TelvoTor.Utilities.AppDomainUtils;
using Xunit;

namespace TelvoTor.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test. So every test starts after InitAppDomain and ends
    /// with Dispose resetting the two keys that the tests below set.
    /// </summary>
    public class AppDomainSettingsTests : IDisposable
    {
        public AppDomainSettingsTests()
        {
            ConfigAppDomain.InitAppDomain("en", "ADSK", "DynamicLegendTests", "https://help.example/legend", "Dynamic Legend");
        }

        public void Dispose()
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "");
        }

        [Fact]
        public void InitAppDomain_GivesTheValuesTheAddInsRead()
        {
            Assert.Equal("Dynamic Legend", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("en"));
            Assert.Equal("fallback", ConfigAppDomain.GetValue("No.Such.Key", "fallback"));

            var folder = ApplicationData.GetApplicationDataAndToolFolder();
            // The folder ends in the second and third arguments given to InitAppDomain.
            Assert.EndsWith(Path.Combine("ADSK", "DynamicLegendTests"), folder);
        }

        [Fact]
        public void SerializeXml_RoundTripsThroughTheToolFolder_AndDeleteFileRemovesIt()
        {
            var saved = new Settings { Name = "rows", Count = 12 };

            ApplicationData.SerializeXml(saved, "ElementInfoControlerDl_Test.xml");
            var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "ElementInfoControlerDl_Test.xml");

            Assert.Equal("rows", read.Name);
            Assert.Equal(12, read.Count);
            Assert.StartsWith(ApplicationData.GetApplicationDataAndToolFolder(), ApplicationData.GetFileName("ElementInfoControlerDl_Test.xml", false));

            ApplicationData.DeleteFile("ElementInfoControlerDl_Test.xml");
            // Once the file is deleted, reading it gives null rather than an exception.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "ElementInfoControlerDl_Test.xml"));
        }

        [Fact]
        public void HackKey_OverridesTheSubProductFolder_AndDocumentationIsRecognised()
        {
            var hack = Path.Combine(Path.GetTempPath(), "telvotor-hack-" + Guid.NewGuid().ToString("N"));
            ConfigAppDomain.SetValue("ApplicationData_SubProductE28_HACK", hack);

            Assert.Equal(hack, ApplicationData.GetApplicationDataAndToolFolder());
            // The folder override alone does not turn on smart documentation.
            Assert.False(ConfigAppDomain.IsSmartDocumentation());

            ConfigAppDomain.SetValue("ApplicationData_SubProductE28CLT", "DOCUMENTATION");
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void GetFileNameInFolder_CreatesTheFileNamesSubfolders_InAFolderThatExists()
        {
            var folder = Path.Combine(Path.GetTempPath(), "telvotor-folder-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // The name uses a backslash, yet the test expects a Views subfolder. So the method has
            // to create that folder and treat the backslash as a folder break.
            var path = ApplicationData.GetFileNameInFolder("Views\\Sheets.xml", folder, ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "<views/>");

            Assert.True(File.Exists(Path.Combine(folder, "Views", "Sheets.xml")));
        }

        public class Settings
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }
    }
}
