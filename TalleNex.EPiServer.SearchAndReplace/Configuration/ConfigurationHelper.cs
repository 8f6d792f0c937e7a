using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;

namespace TalleNex.EPiServer.SearchAndReplace.Configuration
{
    /// <summary>
    /// Reads the searchAndReplace configuration section.
    /// </summary>
    internal static class ConfigurationHelper
    {
        #region Private fields

        /// <summary>
        /// The name of the configuration section.
        /// </summary>
        private const string SectionName = "searchAndReplace";

        private static SearchAndReplaceConfiguration _config;
        private static ReadOnlyCollection<string> _excludedPageTypesNames;
        private static ReadOnlyCollection<string> _excludedPropertyNames;
        private static ReadOnlyCollection<string> _allowedRoles;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        static ConfigurationHelper()
        {
            Initialise();
        }

        #region Properties

        /// <summary>
        /// Gets a value indicating whether the plug-in is enabled.
        /// </summary>
        public static bool Enabled
        {
            get { return _config.Enabled; }
        }

        /// <summary>
        /// Gets a value indicating whether search and replaces may be deleted.
        /// </summary>
        public static bool AllowDeletionOfSearchAndReplaces
        {
            get { return _config.AllowDeletionOfSearchAndReplaces; }
        }

        /// <summary>
        /// Gets a value indicating whether dynamic properties may be updated.
        /// </summary>
        public static bool AllowUpdatingOfDynamicProperties
        {
            get { return _config.AllowUpdatingOfDynamicProperties; }
        }

        /// <summary>
        /// Gets a value indicating whether approve and rollback buttons are disabled while the search and replace has not completed.
        /// </summary>
        public static bool DisableApproveAndRollbackButtonsIfSearchNotCompleted
        {
            get { return _config.DisableApproveAndRollbackButtonsIfSearchNotCompleted; }
        }

        /// <summary>
        /// Gets a value indicating whether markup may be replaced when the find text is markup.
        /// </summary>
        public static bool AllowMarkupToBeReplacedIfFindTextIsMarkup
        {
            get { return _config.AllowMarkupToBeReplacedIfFindTextIsMarkup; }
        }

        /// <summary>
        /// Gets the allowed roles; * for all.
        /// </summary>
        public static ReadOnlyCollection<string> AllowedRoles
        {
            get { return _allowedRoles; }
        }

        /// <summary>
        /// Gets the type of the XML file path.
        /// </summary>
        public static XmlFilePathType XmlFilePathType
        {
            get { return _config.XmlFilePathType; }
        }

        /// <summary>
        /// Gets the XML file path.
        /// </summary>
        public static string XmlFilePath
        {
            get { return _config.XmlFilePath; }
        }

        /// <summary>
        /// Gets the full name of the type of the data helper.
        /// </summary>
        public static string DataHelperFullTypeName
        {
            get { return _config.DataHelperFullTypeName; }
        }

        /// <summary>
        /// Gets the name of the connection string.
        /// </summary>
        public static string ConnectionStringName
        {
            get { return _config.ConnectionStringName; }
        }

        /// <summary>
        /// Gets a value indicating whether the tables and stored procedures are created at start-up.
        /// </summary>
        public static bool CreateTablesAndStoredProcedures
        {
            get { return _config.CreateTablesAndStoredProcedures; }
        }

        /// <summary>
        /// Gets the excluded page type names.
        /// </summary>
        public static ReadOnlyCollection<string> ExcludedPageTypeNames
        {
            get { return _excludedPageTypesNames; }
        }

        /// <summary>
        /// Gets the excluded property names.
        /// </summary>
        public static ReadOnlyCollection<string> ExcludedPropertyNames
        {
            get { return _excludedPropertyNames; }
        }

        /// <summary>
        /// Gets the progress refresh rate in milliseconds.
        /// </summary>
        public static int ProgressRefreshRate
        {
            get { return _config.ProgressRefreshRate; }
        }

        /// <summary>
        /// Gets the delay in milliseconds between pages.
        /// </summary>
        public static int SleepDelayBetweenPages
        {
            get { return _config.SleepDelayBetweenPages; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the configuration section, or its defaults where there is none.
        /// </summary>
        public static void Initialise()
        {
            _config = ConfigurationManager.GetSection(SectionName) as SearchAndReplaceConfiguration ?? new SearchAndReplaceConfiguration();

            _excludedPageTypesNames = Split(_config.ExcludedPageTypeNames);
            _excludedPropertyNames = Split(_config.ExcludedPropertyNames);
            _allowedRoles = Split(_config.AllowedRoles);
        }

        /// <summary>
        /// Splits a comma-separated setting.
        /// </summary>
        private static ReadOnlyCollection<string> Split(string value)
        {
            return (value ?? String.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(item => item.Trim()).ToList().AsReadOnly();
        }

        #endregion
    }
}
