using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using EPiServer.Configuration;
using EPiServer.PlugIn;
using EPiServer.Web.Hosting;
using TalleNex.EPiServer.SearchAndReplace.Configuration;
using TalleNex.EPiServer.SearchAndReplace.Data;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// Started once by the host: serves the plug-in's embedded files and creates its database
    /// objects where configured.
    /// </summary>
    public class RegisterResources : PlugInAttribute
    {
        #region Private fields

        /// <summary>
        /// The prefix of the embedded files' names.
        /// </summary>
        internal const string ResourcePrefix = "TalleNex.EPiServer.SearchAndReplace.Resources.";

        private static bool _executed;

        #endregion

        #region Methods

        /// <summary>
        /// Called by the host at start-up.
        /// </summary>
        public static void Start()
        {
            if (_executed) return;

            _executed = true;

            RegisterVppResources();

            CreateDependentTables();
        }

        /// <summary>
        /// Serves the embedded files under the CMS path's SearchAndReplace folder.
        /// </summary>
        private static void RegisterVppResources()
        {
            GenericHostingEnvironment.Instance.RegisterVirtualPathProvider(new ResourceVirtualPathProvider(GetEPiServerCmsPath() + "SearchAndReplace/", ResourcePrefix));
        }

        /// <summary>
        /// Creates the tables and stored procedures when the SQL store and
        /// createTablesAndStoredProcedures are configured and the tables are missing.
        /// </summary>
        private static void CreateDependentTables()
        {
            if (!ConfigurationHelper.CreateTablesAndStoredProcedures || Type.GetType(ConfigurationHelper.DataHelperFullTypeName) != typeof(SqlDataHelper)) return;

            using (var dataHelper = new SqlDataHelper())
            {
                if (dataHelper.TablesExist()) return;

                foreach (string command in GetScriptCommands(ResourcePrefix + "CreateTablesAndStoredProcedures.sql"))
                {
                    dataHelper.CreateObjects(command);
                }
            }
        }

        /// <summary>
        /// Gets the absolute path of the CMS user interface, such as /cms/.
        /// </summary>
        /// <returns></returns>
        private static string GetEPiServerCmsPath()
        {
            return VirtualPathUtility.AppendTrailingSlash(VirtualPathUtility.ToAbsolute(Settings.Instance.UIUrl, HttpRuntime.AppDomainAppVirtualPath ?? "/"));
        }

        /// <summary>
        /// Gets the commands of the embedded script, split at its GO lines.
        /// </summary>
        /// <param name="manifestName">The name of the embedded script.</param>
        /// <returns></returns>
        private static List<string> GetScriptCommands(string manifestName)
        {
            string script;

            using (var reader = new StreamReader(typeof(RegisterResources).Assembly.GetManifestResourceStream(manifestName)))
            {
                script = reader.ReadToEnd();
            }

            return Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Select(command => command.Trim())
                .Where(command => command.Length > 0)
                .ToList();
        }

        #endregion
    }
}
