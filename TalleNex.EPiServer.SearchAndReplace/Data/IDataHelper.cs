using System;
using System.Collections.Generic;

namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    /// <summary>
    /// Common interface for data helper.
    /// </summary>
    public interface IDataHelper
    {
        #region Methods

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        List<SearchAndReplace> GetAll();

        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        SearchAndReplace GetById(Guid id);

        /// <summary>
        /// Updates the specified search and replace.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        void Update(SearchAndReplace searchAndReplace);

        /// <summary>
        /// Deletes the specified search and replace.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        void Delete(SearchAndReplace searchAndReplace);

        #endregion
    }
}
