/*
 * Prepares a process-wide EPiServer environment for tests that run without a web server. The steps
 * run in a fixed order: load settings from the test executable's configuration, map host settings,
 * set up the class factory and runtime cache, install the test hosting environment, point Global
 * at the test deployment directory, and open database access. It then writes the embedded language
 * and license files to disk and finally initializes the framework. Each step is wrapped so that a
 * failure surfaces as an Exception naming the stage. All of it sets static state, so it affects
 * every test in the process.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Configuration;
using EPiServer;
using EPiServer.DataAccess;
using EPiServer.Configuration;
using EPiServer.BaseLibrary;
using EPiServer.Implementation;
using EPiServer.SpecializedProperties;
using System.IO;
using System.Reflection;
using System.Web.Configuration;

namespace SearchAndReplaceUnitTests.Environment
{
    public static class EPiServerInitializer
    {
        /// <summary>
        /// Method which should be called from any test class that require EPiServer environment settings, but has not 
        /// derived from the EPiServerUnitTest class that does this automatically.
        /// </summary>
        public static void Initialize(TestContext context)
        {
            try
            {
                // Only ConfigurationErrorsException is translated here; any other exception from
                // loading settings propagates unchanged.
                Settings.InitializeAllSettings(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            }
            catch (ConfigurationErrorsException)
            {
                throw new Exception("The application configuration file does not seem to contain required EPiServer configuration");
            }

            try
            {
                EPiServer.Framework.Initialization.SiteMappingConfiguration.Instance = new EPiServer.Framework.Initialization.SiteMappingConfiguration();
                // Settings.Instance must be assigned here because the database step below reads
                // its ConnectionStringName.
                EPiServer.Configuration.Settings.Instance = EPiServer.Configuration.Settings.MapHostToSettings("*", true);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to map host settings", e);
            }

            try
            {
                ClassFactory.Instance = new DefaultBaseLibraryFactory(String.Empty);
                // Registers DefaultRuntimeCache as the type the factory just assigned supplies for
                // IRuntimeCache.
                ClassFactory.RegisterClass(typeof(IRuntimeCache), typeof(DefaultRuntimeCache));

            }
            catch (Exception e)
            {
                throw new Exception("Unable to initialize ClassFactory", e);
            }

            try
            {
                // EPiServerHostingEnvironment.MapPath reads Global.BaseDirectory on every call, so
                // the paths it maps are correct only after the base directory is assigned below.
                EPiServer.Web.Hosting.GenericHostingEnvironment.Instance = new EPiServerHostingEnvironment();
            }
            catch (Exception e)
            {
                throw new Exception("Could not initialize VPP", e);
            }

            // Setup our test environment by initializing
            // any settings we need to test the Global class.

            try
            {
                // The base directory and the deployment directory get the same value here. If
                // Global.BaseDirectory returns it unchanged, each pair of file copies below writes
                // the same file, and the second copy overwrites the first.
                Global.BaseDirectory = context.TestDeploymentDir;
                Global.InstanceName = "EPiServer Unit Test";
            }
            catch (Exception e)
            {
                throw new Exception("Unable to configure Global class", e);
            }

            try
            {
                // The connection string is looked up by the name in the mapped settings. If the
                // configuration has no entry of that name, the indexer yields null, which is
                // passed on unchecked.
                DataAccessBase.Initialize(ConfigurationManager.ConnectionStrings[EPiServer.Configuration.Settings.Instance.ConnectionStringName], new TimeSpan(), 0, new TimeSpan());
            }
            catch (Exception e)
            {
                throw new Exception("Unable to set up database access", e);
            }

            // Some initialization code in EPiServer fetches non-existent embedded language files (lang_EN.xml), but
            // it actually does not care if it fails - so we need to provide an empty file

            DirectoryInfo directory;

            try
            {
                // CreateDirectory returns the existing directory when it is already there, and
                // File.CreateText truncates any existing file. Rerunning the setup therefore
                // replaces the files rather than failing.
                directory = Directory.CreateDirectory(Global.BaseDirectory);
                directory = directory.CreateSubdirectory("lang");
                // The path is joined with a backslash, so it assumes Windows path separators.
                using (StreamWriter writer = File.CreateText(directory.FullName + "\\lang_EN.xml")) 
                {
                    String data = String.Empty;
                    // The resource name must match the manifest name exactly. A missing resource
                    // gives a null stream, the StreamReader constructor then throws, and the catch
                    // below reports it as a copy failure.
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SearchAndReplaceUnitTests.EmbeddedResources.lang_EN.xml"))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            data = reader.ReadToEnd();
                        }
                    }
                    writer.Write(data);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Unable to copy language file to test deployment directory", e);
            }

             
            try
            {
                // Repeats the copy into the deployment directory taken straight from the test
                // context, regardless of what Global.BaseDirectory reports.
                directory = Directory.CreateDirectory(context.TestDeploymentDir);
                directory = directory.CreateSubdirectory("lang");
                using (StreamWriter writer = File.CreateText(directory.FullName + "\\lang_EN.xml"))
                {
                    String data = String.Empty;
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SearchAndReplaceUnitTests.EmbeddedResources.lang_EN.xml"))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            data = reader.ReadToEnd();
                        }
                    }
                    writer.Write(data);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Unable to copy language file to test deployment directory", e);
            }

            // Some initialization code in EPiServer fetches a license.config, so one is provided
            // in both the base directory and the test deployment directory.

            try
            {
                directory = Directory.CreateDirectory(Global.BaseDirectory);
                // License.config goes in the directory root, not under lang.
                using (StreamWriter writer = File.CreateText(directory.FullName + "\\License.config"))
                {
                    String data = String.Empty;
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SearchAndReplaceUnitTests.EmbeddedResources.License.config"))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            data = reader.ReadToEnd();
                        }
                    }
                    writer.Write(data);
                    writer.Close();
                }                
            }
            catch (Exception e)
            {
                throw new Exception("Unable to copy the license.config to test deployment directory", e);
            }

            try
            {
                directory = Directory.CreateDirectory(context.TestDeploymentDir);
                using (StreamWriter writer = File.CreateText(directory.FullName + "\\License.config"))
                {
                    String data = String.Empty;
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SearchAndReplaceUnitTests.EmbeddedResources.License.config"))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            data = reader.ReadToEnd();
                        }
                    }
                    writer.Write(data);
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception("Unable to copy the license.config to test deployment directory", e);
            }
            
            // Initialize EPiServer framework. Some EPI code relies on initialization events 
            // that are only set up during framework initialization so we still have to do this even in unit tests

            try
            {
                // Runs after every other step, so the settings, hosting environment, database
                // access and files prepared above are already in place when it starts.
                EPiServer.Framework.Initialization.InitializationModule.FrameworkInitialization(EPiServer.Framework.Initialization.HostType.TestFramework);
            }
            catch (Exception e)
            {
                throw new Exception("EPiServer framework could not be initialized", e);
            }
        }
    }
}
