using System;
using TalleNex.EPiServer.SearchAndReplace.Configuration;

namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    /// <summary>
    /// Creates the data helper that the configuration names.
    /// </summary>
    internal static class DataHelperFactory
    {
        #region Methods

        /// <summary>
        /// Creates the data helper named by dataHelperFullTypeName.
        /// </summary>
        /// <returns></returns>
        public static IDataHelper CreateDataHelper()
        {
            Type type = Type.GetType(ConfigurationHelper.DataHelperFullTypeName, true);

            return (IDataHelper) Activator.CreateInstance(type);
        }

        #endregion
    }
}
