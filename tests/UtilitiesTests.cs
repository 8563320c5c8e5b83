/*
 * These tests cover helpers for per-user application data: app-domain configuration values, the
 * data folder built from product names, file names inside that folder, XML files stored there and
 * Revit library paths. The static constructor points the user's data folder at a new temporary
 * directory before any test runs, so nothing is written to the real profile. xUnit creates a new
 * instance for each test, and the instance constructor clears three configuration keys each time.
 * The folder assertions therefore start from the default product and sub-product.
 */
using System;
using System.IO;
using Autodesk.Revit.UI;
using ValdaTo.Utilities.AppDomainUtils;
using Xunit;
using static ValdaTo.Utilities.AppDomainUtils.ApplicationData;

namespace Tests
{
    public class UtilitiesTests
    {
        /// <summary>
        /// A new Guid for each run keeps the files of one run apart from those of earlier runs.
        /// </summary>
        private static readonly string DataHome = Path.Combine(Path.GetTempPath(), "valdato-tests-" + Guid.NewGuid());

        static UtilitiesTests()
        {
            // The user's data folder: Mono takes it from XDG_CONFIG_HOME, here never the real one.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataHome);
        }

        /// <summary>
        /// These keys decide the product and sub-product parts of the data folder, so they have to
        /// start unset for the default-folder assertion to hold.
        /// </summary>
        public UtilitiesTests()
        {
            ConfigAppDomain.SetValue("ApplicationData_ProductD77", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductD77", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductD77_HACK", null);
        }

        /// <summary>
        /// Runs in an AppDomain of its own: Mono's RefreshSection does not drop appSettings that the
        /// test host already read, as the .NET Framework does.
        /// </summary>
        public class AppSettingsRunner : MarshalByRefObject
        {
            /// <summary>
            /// Setting and reading back both happen inside the runner's own domain, where no
            /// appSettings have been read yet.
            /// </summary>
            public string SetThenGet(string key, string value)
            {
                AppSettings.SetValue(key, value);
                return AppSettings.GetValue(key, "none");
            }
        }

        [Fact]
        public void AppSettings_SetValueThenGetValue()
        {
            // The new domain is created with the current SetupInformation, so it reads the same
            // configuration file.
            var domain = AppDomain.CreateDomain("settings", null, AppDomain.CurrentDomain.SetupInformation);
            // Because the runner derives from MarshalByRefObject, this gives a proxy, and
            // SetThenGet runs in the other domain.
            var runner = (AppSettingsRunner)domain.CreateInstanceAndUnwrap(typeof(AppSettingsRunner).Assembly.FullName, typeof(AppSettingsRunner).FullName);
            string value = Guid.NewGuid().ToString();

            Assert.Equal(value, runner.SetThenGet("TestKey", value));
            // In the test's own domain, a key that is missing gives the default that was passed
            // in.
            Assert.Equal("none", AppSettings.GetValue("MissingKey", "none"));
            AppDomain.Unload(domain);
        }

        [Fact]
        public void ConfigAppDomain_SettingsReachApplicationData()
        {
            // With no product set, the folder falls back to ValdaTo/Utilities under the data home.
            Assert.Equal(Path.Combine(DataHome, "ValdaTo", "Utilities"), GetApplicationDataAndToolFolder());

            // The product and sub-product given here become the two folder levels, and the help
            // URL and display name can be read back below.
            ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "http://help", "Display");
            Assert.Equal(Path.Combine(DataHome, "Product", "Sub"), GetApplicationDataAndToolFolder());
            // When this key is set, its value takes the place of the sub-product in the folder
            // path.
            ConfigAppDomain.SetValue("ApplicationData_SubProductD77_HACK", "Hack");
            Assert.Equal(Path.Combine(DataHome, "Product", "Hack"), GetApplicationDataAndToolFolder());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());

            ConfigAppDomain.SetComponentLibaryPath("/library");
            Assert.Equal("/library", ConfigAppDomain.GetComponentLibaryPath());
            // A blank language setting gives "en", not the fallback that was passed in.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));

            var component = new Ac.Products.Component();
            // A component without an AppGuid parameter has an empty help address.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new Ac.Products.ComponentParameter { Key = "AppGuid", Value = "abc" });
            // The help address is read from the key made of the component's AppGuid followed by
            // "HelpUrl".
            ConfigAppDomain.SetValue("abcHelpUrl", "http://abc");
            Assert.Equal("http://abc", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void GetFileName_ActsOnAnExistingFile()
        {
            // With None, the path comes back unchanged whether or not the file exists, and nothing
            // is deleted.
            string path = GetFileName("sample.txt", FileExistsAction.None);
            File.WriteAllText(path, "x");

            Assert.Equal(path, GetFileName("sample.txt", FileExistsAction.None));
            Assert.True(File.Exists(path));
            // AddIndex puts the first free number before the extension: sample1.txt, then
            // sample2.txt once sample1.txt exists.
            string first = GetFileName("sample.txt", FileExistsAction.AddIndex);
            Assert.EndsWith("sample1.txt", first);
            File.WriteAllText(first, "x");
            Assert.EndsWith("sample2.txt", GetFileName("sample.txt", FileExistsAction.AddIndex));
            // Delete gives back the original path and removes the existing file.
            Assert.Equal(path, GetFileName("sample.txt", FileExistsAction.Delete));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetFileNameInFolder_MakesTheMissingFolder()
        {
            // This folder does not exist yet, so writing the file proves that GetFileNameInFolder
            // created it.
            string folder = Path.Combine(DataHome, "made", "here");

            string path = GetFileNameInFolder("file.txt", folder, FileExistsAction.None);
            File.WriteAllText(path, "x");

            Assert.Equal("x", File.ReadAllText(Path.Combine(folder, "file.txt")));
        }

        /// <summary>
        /// XmlSerializer needs a public type with a parameterless constructor and public settable
        /// properties, which is why this class is public and nested here.
        /// </summary>
        public class Settings
        {
            public string Name { get; set; }
            public int Size { get; set; }
        }

        [Fact]
        public void SerializeXml_ThenDeserializeXml_GivesTheObjectBack()
        {
            // Only a file name is given, and reading by that same name finds the file, so both
            // calls resolve it to the same place.
            SerializeXml(new Settings { Name = "kept", Size = 3 }, "settings.xml");

            var back = (Settings)DeserializeXml(typeof(Settings), "settings.xml");

            Assert.Equal("kept", back.Name);
            Assert.Equal(3, back.Size);
            // A file that does not exist gives null rather than an exception.
            Assert.Null(DeserializeXml(typeof(Settings), "missing.xml"));
        }

        [Fact]
        public void LibraryPaths_SetThenRemove()
        {
            var application = new UIControlledApplication();
            // The starting paths hold one entry under a name the call below replaces and one
            // unrelated entry, which has to survive.
            application.ControlledApplication.SetLibraryPaths(new System.Collections.Generic.Dictionary<string, string> { { "T4R Lib", "/old" }, { "Other", "/other" } });

            // The call adds the path under "T4B Lib" and drops the "T4R Lib" entry.
            SetLibraryPaths(application, "Lib", "/lib");
            var paths = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal("/lib", paths["T4B Lib"]);
            Assert.False(paths.ContainsKey("T4R Lib"));

            // Removing "Lib" leaves only the unrelated "Other" entry.
            RemoveFromLibraryPath(application, "Lib");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }

        [Fact]
        public void CheckWritePermissions_OnAWritableFolder()
        {
            // The data home may not exist yet when this test runs first, so it is created before
            // the check.
            Directory.CreateDirectory(DataHome);

            Assert.True(CheckWritePermissionsInApplicationDataFolder(DataHome));
        }
    }
}
