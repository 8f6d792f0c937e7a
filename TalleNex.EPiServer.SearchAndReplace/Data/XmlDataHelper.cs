using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using global::EPiServer.Web.Hosting;
using TalleNex.EPiServer.SearchAndReplace.Configuration;

namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    /// <summary>
    /// Keeps every search and replace in one XML file, with the list cached in the web cache.
    /// </summary>
    public class XmlDataHelper : IDataHelper
    {
        #region Private fields

        /// <summary>
        /// The cache key of the list.
        /// </summary>
        private const string CACHE_KEY = "TalleNex.EPiServer.SearchAndReplace.Data.XmlDataHelper";

        /// <summary>
        /// Guards the file: the engine updates from a background thread while the page reads.
        /// </summary>
        private static readonly object Sync = new object();

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<SearchAndReplace>), new XmlRootAttribute("SearchAndReplaces"));

        #endregion

        #region Properties

        /// <summary>
        /// Gets the file path: xmlFilePath mapped when xmlFilePathType is Absolute, else as it is.
        /// </summary>
        private string FilePath
        {
            get
            {
                return ConfigurationHelper.XmlFilePathType == XmlFilePathType.Absolute
                           ? GenericHostingEnvironment.Instance.MapPath(ConfigurationHelper.XmlFilePath)
                           : ConfigurationHelper.XmlFilePath;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        public List<SearchAndReplace> GetAll()
        {
            lock (Sync)
            {
                List<SearchAndReplace> searchAndReplaces = GetFromCache();

                if (searchAndReplaces != null) return searchAndReplaces;

                string xml = GetSearchAndReplaceXml();

                searchAndReplaces = String.IsNullOrEmpty(xml)
                                        ? new List<SearchAndReplace>()
                                        : (List<SearchAndReplace>) Serializer.Deserialize(new StringReader(xml));

                foreach (SearchAndReplace searchAndReplace in searchAndReplaces)
                {
                    searchAndReplace.Existing = true;
                    searchAndReplace.HasChanges = false;
                }

                AddToCache(searchAndReplaces);

                return searchAndReplaces;
            }
        }

        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public SearchAndReplace GetById(Guid id)
        {
            return GetAll().Find(current => current.Id == id);
        }

        /// <summary>
        /// Adds or replaces the specified search and replace.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        public void Update(SearchAndReplace searchAndReplace)
        {
            lock (Sync)
            {
                var searchAndReplaces = new List<SearchAndReplace>(GetAll());

                int index = searchAndReplaces.FindIndex(current => current.Id == searchAndReplace.Id);

                if (index < 0) searchAndReplaces.Add(searchAndReplace);
                else searchAndReplaces[index] = searchAndReplace;

                WriteToDisk(searchAndReplaces);
            }
        }

        /// <summary>
        /// Deletes the specified search and replace.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        public void Delete(SearchAndReplace searchAndReplace)
        {
            lock (Sync)
            {
                var searchAndReplaces = new List<SearchAndReplace>(GetAll());

                searchAndReplaces.RemoveAll(current => current.Id == searchAndReplace.Id);

                WriteToDisk(searchAndReplaces);
            }
        }

        /// <summary>
        /// Writes the list to the file, and drops the cached list so the next read loads the file.
        /// </summary>
        /// <param name="searchAndReplaces">The search and replaces.</param>
        private void WriteToDisk(List<SearchAndReplace> searchAndReplaces)
        {
            string filePath = FilePath;

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));

            using (var writer = new StreamWriter(filePath))
            {
                Serializer.Serialize(writer, searchAndReplaces);
            }

            RemoveFromCache();
        }

        /// <summary>
        /// Gets the XML of the file, or an empty string where there is no file.
        /// </summary>
        /// <returns></returns>
        private string GetSearchAndReplaceXml()
        {
            return File.Exists(FilePath) ? File.ReadAllText(FilePath) : String.Empty;
        }

        /// <summary>
        /// Adds the list to the cache.
        /// </summary>
        /// <param name="searchAndReplaces">The search and replaces.</param>
        private void AddToCache(List<SearchAndReplace> searchAndReplaces)
        {
            HttpRuntime.Cache.Insert(CACHE_KEY, searchAndReplaces);
        }

        /// <summary>
        /// Gets the list from the cache.
        /// </summary>
        /// <returns></returns>
        private List<SearchAndReplace> GetFromCache()
        {
            return HttpRuntime.Cache[CACHE_KEY] as List<SearchAndReplace>;
        }

        /// <summary>
        /// Removes the list from the cache.
        /// </summary>
        private void RemoveFromCache()
        {
            HttpRuntime.Cache.Remove(CACHE_KEY);
        }

        #endregion
    }
}
