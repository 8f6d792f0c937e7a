/*
 * Sets up the test assembly once, before any test runs: it keeps the configuration system this
 * assembly reads in place while System.Web loads, then initialises EPiServer. A test checks that
 * start-up ran and serves the embedded plug-in files under /cms/SearchAndReplace.
 */
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using EPiServer.Web.Hosting;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SearchAndReplaceUnitTests.Environment;
using TalleNex.EPiServer.SearchAndReplace;

namespace SearchAndReplaceUnitTests
{
    [TestClass]
    public class StartUpTests
    {
        [AssemblyInitialize]
        public static void AssemblyInitialize(TestContext context)
        {
            // Mono's System.Web puts its web configuration system in place when HttpRuntime first
            // loads; outside a web host that reads none of this assembly's configuration, so the
            // client configuration system is put back.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // Reading a section makes the client configuration system load, so the static field
            // holds it before HttpRuntime is touched.
            ConfigurationManager.GetSection("appSettings");
            object clientConfigSystem = configSystem.GetValue(null);
            // Touching HttpRuntime.Cache is what loads HttpRuntime and swaps the configuration
            // system; the progress cache used by the tests lives there.
            Assert.IsNotNull(HttpRuntime.Cache);
            configSystem.SetValue(null, clientConfigSystem);

            // Runs after the restore, so EPiServer reads this assembly's configuration.
            EPiServerInitializer.Initialize(context);
        }

        [TestMethod]
        public void HostStartServesTheEmbeddedFilesUnderTheCmsPath()
        {
            // Set when the start-up code has run during initialisation.
            Assert.IsTrue(RegisterResources_Accessor._executed);

            var provider = GenericHostingEnvironment.Instance.VirtualPathProvider;

            Assert.IsTrue(provider.FileExists("/cms/SearchAndReplace/SearchAndReplacePage.aspx"));
            Assert.IsFalse(provider.FileExists("/cms/SearchAndReplace/Missing.aspx"));

            // The served plug-in markup must inherit from the plug-in class, or the admin page
            // would not bind to its code.
            using (var reader = new StreamReader(provider.GetFile("/cms/SearchAndReplace/SearchAndReplacePlugin.aspx").Open()))
            {
                StringAssert.Contains(reader.ReadToEnd(), "Inherits=\"TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePlugin");
            }
        }
    }
}
