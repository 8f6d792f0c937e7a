namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// Enum used for the setting the XmlFilePath in config.
    /// </summary>
    public enum XmlFilePathType
    {
        /// <summary>
        /// Relative path
        /// </summary>
        FilePath = 0,

        /// <summary>
        /// Mapped absolute path
        /// </summary>
        Absolute = 1
    }
}
