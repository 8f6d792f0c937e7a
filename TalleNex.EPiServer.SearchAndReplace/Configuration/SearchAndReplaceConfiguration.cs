using System.Configuration;

namespace TalleNex.EPiServer.SearchAndReplace.Configuration
{
    /// <summary>
    /// SearchAndReplace configuration.
    /// </summary>
    internal sealed class SearchAndReplaceConfiguration : ConfigurationSection
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TalleNex.EPiServer.SearchAndReplace.Configuration.SearchAndReplaceConfiguration"/> is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        [ConfigurationProperty("enabled", DefaultValue = "true", IsRequired = true)]
        public bool Enabled
        {
            // The cast only succeeds because the attribute declares a bool property, so the
            // configuration system converts the string default "true" to bool before it is stored.
            get { return (bool) this["enabled"]; }
            set { this["enabled"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether dynamic properties may be updated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if dynamic properties may be updated; otherwise, <c>false</c>.
        /// </value>
        [ConfigurationProperty("allowUpdatingOfDynamicProperties", DefaultValue = "true", IsRequired = true)]
        public bool AllowUpdatingOfDynamicProperties
        {
            get { return (bool)this["allowUpdatingOfDynamicProperties"]; }
            set { this["allowUpdatingOfDynamicProperties"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow deletion of search and replaces].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [allow deletion of search and replaces]; otherwise, <c>false</c>.
        /// </value>
        [ConfigurationProperty("allowDeletionOfSearchAndReplaces", DefaultValue = "true", IsRequired = true)]
        public bool AllowDeletionOfSearchAndReplaces
        {
            get { return (bool)this["allowDeletionOfSearchAndReplaces"]; }
            set { this["allowDeletionOfSearchAndReplaces"] = value; }
        }

        /// <summary>
        /// Gets or sets allowed roles. Use * for all.
        /// </summary>
        /// <value>
        /// The allowed roles.
        /// </value>
        [ConfigurationProperty("allowedRoles", DefaultValue = "*", IsRequired = true)]
        public string AllowedRoles
        {
            get { return this["allowedRoles"] as string; }
            set { this["allowedRoles"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether markup is allowed to be replaced when the find text is markup.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [allow markup to be replace if find text is markup]; otherwise, <c>false</c>.
        /// </value>
        [ConfigurationProperty("allowMarkupToBeReplacedIfFindTextIsMarkup", DefaultValue = "true", IsRequired = true)]
        public bool AllowMarkupToBeReplacedIfFindTextIsMarkup
        {
            get { return (bool)this["allowMarkupToBeReplacedIfFindTextIsMarkup"]; }
            set { this["allowMarkupToBeReplacedIfFindTextIsMarkup"] = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether approve and rollback buttons are disabled if when the search &amp; replace has not completed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if approve and rollback buttons are disabled when the search &amp; replace is not complete; otherwise, <c>false</c>.
        /// </value>
        [ConfigurationProperty("disableApproveAndRollbackButtonsIfSearchNotCompleted", DefaultValue = "false", IsRequired = true)]
        public bool DisableApproveAndRollbackButtonsIfSearchNotCompleted
        {
            get { return (bool)this["disableApproveAndRollbackButtonsIfSearchNotCompleted"]; }
            set { this["disableApproveAndRollbackButtonsIfSearchNotCompleted"] = value; }
        }

        /// <summary>
        /// Gets or sets the type of the XML file path (ENUM: FilePath and Absolute).
        /// </summary>
        /// <value>
        /// The type of the XML file path.
        /// </value>
        [ConfigurationProperty("xmlFilePathType", DefaultValue = XmlFilePathType.Absolute, IsRequired = true)]
        public XmlFilePathType XmlFilePathType
        {
            // The string value from config is converted to the enum by name, so only "FilePath" or
            // "Absolute" are accepted; any other value fails when the section is loaded.
            get { return (XmlFilePathType) this["xmlFilePathType"]; }
            set { this["xmlFilePathType"] = value; }
        }

        /// <summary>
        /// Gets or sets the XML file path.
        /// </summary>
        /// <value>
        /// The XML file path.
        /// </value>
        [ConfigurationProperty("xmlFilePath", DefaultValue = "~/Xml/GlobalFindAndReplace.xml", IsRequired = true)]
        public string XmlFilePath
        {
            // With the default Absolute type, this app-relative "~/" path is the one that gets
            // mapped; a plain file path only makes sense with FilePath.
            get { return this["xmlFilePath"] as string; }
            set { this["xmlFilePath"] = value; }
        }

        /// <summary>
        /// Gets or sets the full name of the type of the data helper. Use this to implement a custom data layer.
        /// </summary>
        /// <value>
        /// The full name of the type of the data helper.
        /// </value>
        [ConfigurationProperty("dataHelperFullTypeName", DefaultValue = "TalleNex.EPiServer.SearchAndReplace.Data.XmlDataHelper, TalleNex.EPiServer.SearchAndReplace", IsRequired = true)]
        public string DataHelperFullTypeName
        {
            // Assembly-qualified name in "Type, Assembly" form, so a custom IDataHelper from
            // another assembly can be named here without the core code referencing it.
            get { return this["dataHelperFullTypeName"] as string; }
            set { this["dataHelperFullTypeName"] = value; }
        }

        /// <summary>
        /// Gets or sets name of the connection string in the web.config if using data helper that is database driven.
        /// </summary>
        /// <value>
        /// The name of the connection string.
        /// </value>
        [ConfigurationProperty("connectionStringName", DefaultValue = "EPiServerDB", IsRequired = true)]
        public string ConnectionStringName
        {
            // Only read by database-backed data helpers; the default XML helper has no use for it.
            get { return this["connectionStringName"] as string; }
            set { this["connectionStringName"] = value; }
        }

        /// <summary>
        /// Gets or sets the excluded page type names.
        /// </summary>
        /// <value>
        /// The excluded page type names.
        /// </value>
        [ConfigurationProperty("excludedPageTypeNames", DefaultValue = "", IsRequired = true)]
        public string ExcludedPageTypeNames
        {
            // Empty by default, meaning no page types are excluded; the string is stored raw and
            // any splitting happens where it is read.
            get { return this["excludedPageTypeNames"] as string; }
            set { this["excludedPageTypeNames"] = value; }
        }
        
        /// <summary>
        /// Gets or sets the excluded property names.
        /// </summary>
        /// <value>
        /// The excluded property names.
        /// </value>
        [ConfigurationProperty("excludedPropertyNames", DefaultValue = "", IsRequired= true)]
        public string ExcludedPropertyNames
        {
            get { return this["excludedPropertyNames"] as string; }
            set { this["excludedPropertyNames"] = value; }
        }

        /// <summary>
        /// Gets or sets the progress refresh rate in milliseconds.
        /// </summary>
        /// <value>
        /// The progress refresh rate.
        /// </value>
        [ConfigurationProperty("progressRefreshRate", DefaultValue = "500", IsRequired = true)]
        public int ProgressRefreshRate
        {
            // Milliseconds between browser progress polls; the string default "500" is converted
            // to int by the configuration system, so a non-numeric value fails at load.
            get { return (int)this["progressRefreshRate"]; }
            set { this["progressRefreshRate"] = value; }
        }

        /// <summary>
        /// Off by default, so database objects are only created when this is switched on
        /// explicitly.
        /// </summary>
        [ConfigurationProperty("createTablesAndStoredProcedures", DefaultValue = "false", IsRequired = true)]
        public bool CreateTablesAndStoredProcedures
        {
            get { return (bool)this["createTablesAndStoredProcedures"]; }
            set { this["createTablesAndStoredProcedures"] = value; }
        }

        /// <summary>
        /// The only optional setting here; when absent it reads as 0.
        /// </summary>
        [ConfigurationProperty("sleepDelayBetweenPages", DefaultValue = "0", IsRequired = false)]
        public int SleepDelayBetweenPages
        {
            get { return (int)this["sleepDelayBetweenPages"]; }
            set { this["sleepDelayBetweenPages"] = value; }
        }

        #endregion
    }
}
