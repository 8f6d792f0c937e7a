// Stand-in for the EPiServer CMS (the host, not rebuilt): an in-memory page store in which every
// page language keeps its own versions, oldest first.
using System;
using System.Collections.Generic;
using System.Linq;
using EPiServer.Core;
using EPiServer.DataAccess;
using EPiServer.Filters;
using EPiServer.Security;

namespace EPiServer
{
    public class DataFactory
    {
        private static readonly DataFactory _instance = new DataFactory();

        private readonly object _sync = new object();
        private readonly Dictionary<int, Dictionary<string, List<PageData>>> _pages = new Dictionary<int, Dictionary<string, List<PageData>>>();
        private readonly Dictionary<string, PropertyData> _dynamicProperties = new Dictionary<string, PropertyData>();
        private int _lastPageId;
        private int _lastWorkId;

        public static DataFactory Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Makes a new, unsaved page under the parent in the given (master) language.
        /// </summary>
        public PageData GetDefaultPageData(PageReference parentLink, string pageTypeName, LanguageSelector languageSelector)
        {
            // This stub sets only the parent, the page type name and the languages, and gives the
            // page no properties, whereas EPiServer fills the new page with every property of its
            // page type and their default values.
            return new PageData
                       {
                           ParentLink = new PageReference(parentLink.ID),
                           PageTypeName = pageTypeName,
                           LanguageBranch = languageSelector.LanguageBranch,
                           MasterLanguageBranch = languageSelector.LanguageBranch
                       };
        }

        /// <summary>
        /// Makes a new, unsaved language version of a page from its master language.
        /// </summary>
        public PageData CreateLanguageBranch(PageReference pageLink, LanguageSelector languageSelector)
        {
            PageData page = GetPage(new PageReference(pageLink.ID)).CreateWritableClone();

            page.PageLink = new PageReference(pageLink.ID);
            page.LanguageBranch = languageSelector.LanguageBranch;

            return page;
        }

        public PageData GetPage(PageReference pageLink)
        {
            return GetPage(pageLink, null);
        }

        /// <summary>
        /// Gets the version that the work id names, else the published one, else the newest.
        /// </summary>
        public PageData GetPage(PageReference pageLink, LanguageSelector languageSelector)
        {
            lock (_sync)
            {
                Dictionary<string, List<PageData>> languages;
                List<PageData> versions;

                if (!_pages.TryGetValue(pageLink.ID, out languages)) throw new PageNotFoundException(pageLink);

                // Without a selector this stub takes the page's master language, whereas EPiServer
                // picks the language from the current request or culture before falling back.
                string languageBranch = languageSelector != null ? languageSelector.LanguageBranch : languages.Values.First()[0].MasterLanguageBranch;

                if (!languages.TryGetValue(languageBranch, out versions)) throw new PageNotFoundException(pageLink);

                PageData page = pageLink.WorkID > 0
                                    ? versions.Find(version => version.PageLink.WorkID == pageLink.WorkID)
                                    : versions.Find(version => version.Status == VersionStatus.Published) ?? versions[versions.Count - 1];

                if (page == null) throw new PageNotFoundException(pageLink);

                return page;
            }
        }

        /// <summary>
        /// Saves the page: a new version when asked, for a new page or language, or on top of a
        /// published one, else over the draft it was read from; publishing marks the version
        /// published and the one published before it previously published.
        /// </summary>
        public PageReference Save(PageData page, SaveAction action, AccessLevel access)
        {
            lock (_sync)
            {
                PageData version = page.CreateWritableClone();
                Dictionary<string, List<PageData>> languages;
                List<PageData> versions;
                int pageId = page.PageLink.ID;

                if (pageId == 0)
                {
                    pageId = ++_lastPageId;
                    _pages[pageId] = new Dictionary<string, List<PageData>>();
                }

                if (!_pages.TryGetValue(pageId, out languages)) throw new PageNotFoundException(page.PageLink);

                if (!languages.TryGetValue(version.LanguageBranch, out versions))
                {
                    languages[version.LanguageBranch] = versions = new List<PageData>();
                }

                int index = versions.FindIndex(current => current.PageLink.WorkID == page.PageLink.WorkID);
                bool newVersion = index < 0 || (action & SaveAction.ForceNewVersion) != 0 || versions[index].Status != VersionStatus.CheckedOut;

                version.PageLink = new PageReference(pageId, newVersion ? ++_lastWorkId : page.PageLink.WorkID);
                version.Status = VersionStatus.CheckedOut;

                if (newVersion) versions.Add(version);
                else versions[index] = version;

                if ((action & SaveAction.Publish) != 0)
                {
                    foreach (PageData published in versions.Where(current => current.Status == VersionStatus.Published))
                    {
                        published.Status = VersionStatus.PreviouslyPublished;
                    }

                    version.Status = VersionStatus.Published;
                }

                return version.PageLink;
            }
        }

        /// <summary>
        /// Deletes one version; the published version cannot be deleted.
        /// </summary>
        public void DeleteVersion(PageReference pageLink, AccessLevel access)
        {
            lock (_sync)
            {
                Dictionary<string, List<PageData>> languages;

                if (!_pages.TryGetValue(pageLink.ID, out languages)) throw new PageNotFoundException(pageLink);

                foreach (List<PageData> versions in languages.Values)
                {
                    PageData version = versions.Find(current => current.PageLink.WorkID == pageLink.WorkID);

                    if (version == null) continue;

                    if (version.Status == VersionStatus.Published) throw new InvalidOperationException("The published version cannot be deleted");

                    versions.Remove(version);

                    return;
                }

                throw new PageNotFoundException(pageLink);
            }
        }

        /// <summary>
        /// Finds the pages below the page, in the language, whose properties meet every criterion.
        /// </summary>
        public PageDataCollection FindAllPagesWithCriteria(PageReference pageLink, PropertyCriteriaCollection criterias, string languageBranch, LanguageSelector selector)
        {
            lock (_sync)
            {
                var pages = new PageDataCollection();

                foreach (int pageId in _pages.Keys.OrderBy(id => id))
                {
                    if (!_pages[pageId].ContainsKey(languageBranch) || !IsBelow(pageId, pageLink.ID)) continue;

                    PageData page = GetPage(new PageReference(pageId), new LanguageSelector(languageBranch));

                    // This stub ignores each criterion's Type and compares every value as its
                    // string, whereas EPiServer compares by the criterion's property type.
                    if (criterias.All(criteria => criteria.Condition == CompareCondition.Equal && Convert.ToString(page[criteria.Name]) == criteria.Value))
                    {
                        pages.Add(page);
                    }
                }

                return pages;
            }
        }

        private bool IsBelow(int pageId, int ancestorId)
        {
            for (PageReference parent = GetPage(new PageReference(pageId)).ParentLink; !PageReference.IsNullOrEmpty(parent); parent = GetPage(parent).ParentLink)
            {
                if (parent.ID == ancestorId) return true;
            }

            return false;
        }

        internal List<PageData> ListVersions(PageReference pageLink, string languageBranch)
        {
            lock (_sync)
            {
                Dictionary<string, List<PageData>> languages;
                List<PageData> versions;

                return _pages.TryGetValue(pageLink.ID, out languages) && languages.TryGetValue(languageBranch ?? string.Empty, out versions)
                           ? versions.ToList()
                           : new List<PageData>();
            }
        }

        internal PropertyData GetDynamicProperty(int pageId, string name, string languageBranch)
        {
            lock (_sync)
            {
                PropertyData property;

                return _dynamicProperties.TryGetValue(pageId + "|" + name + "|" + languageBranch, out property) ? property.CreateWritableClone() : null;
            }
        }

        internal void SaveDynamicProperty(int pageId, PropertyData property, string languageBranch)
        {
            lock (_sync)
            {
                _dynamicProperties[pageId + "|" + property.Name + "|" + languageBranch] = property.CreateWritableClone();
            }
        }
    }

    /// <summary>
    /// The host's install folder and name.
    /// </summary>
    public static class Global
    {
        public static string BaseDirectory { get; set; }

        public static string InstanceName { get; set; }
    }
}

namespace EPiServer.DataAccess
{
    using System.Configuration;

    [Flags]
    public enum SaveAction
    {
        Save = 1,
        Publish = 2,
        ForceNewVersion = 4
    }

    /// <summary>
    /// The host's database access: only its start-up call.
    /// </summary>
    public abstract class DataAccessBase
    {
        public static ConnectionStringSettings ConnectionSettings { get; private set; }

        public static void Initialize(ConnectionStringSettings connectionSettings, TimeSpan timeout, int retries, TimeSpan retryDelay)
        {
            // This stub keeps only the connection settings and ignores the timeout, retry count
            // and retry delay, which EPiServer applies to its database calls.
            ConnectionSettings = connectionSettings;
        }
    }
}

namespace EPiServer.Filters
{
    public enum CompareCondition
    {
        Equal
    }

    public class PropertyCriteria
    {
        public PropertyDataType Type { get; set; }

        public string Value { get; set; }

        public string Name { get; set; }

        public CompareCondition Condition { get; set; }
    }

    public class PropertyCriteriaCollection : List<PropertyCriteria>
    {
    }
}

namespace EPiServer.Security
{
    using System.Security.Principal;
    using System.Threading;
    using System.Web;

    public enum AccessLevel
    {
        NoAccess = 0
    }

    public static class PrincipalInfo
    {
        /// <summary>
        /// Gets the request's user, else the thread's.
        /// </summary>
        public static IPrincipal CurrentPrincipal
        {
            get { return (HttpContext.Current == null ? null : HttpContext.Current.User) ?? Thread.CurrentPrincipal; }
        }
    }
}
