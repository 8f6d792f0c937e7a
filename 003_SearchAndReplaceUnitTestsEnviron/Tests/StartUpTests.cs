using System.IO;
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
            EPiServerInitializer.Initialize(context);
        }

        [TestMethod]
        public void HostStartServesTheEmbeddedFilesUnderTheCmsPath()
        {
            Assert.IsTrue(RegisterResources_Accessor._executed);

            var provider = GenericHostingEnvironment.Instance.VirtualPathProvider;

            Assert.IsTrue(provider.FileExists("/cms/SearchAndReplace/SearchAndReplacePage.aspx"));
            Assert.IsFalse(provider.FileExists("/cms/SearchAndReplace/Missing.aspx"));

            using (var reader = new StreamReader(provider.GetFile("/cms/SearchAndReplace/SearchAndReplacePlugin.aspx").Open()))
            {
                StringAssert.Contains(reader.ReadToEnd(), "Inherits=\"TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePlugin");
            }
        }
    }
}
