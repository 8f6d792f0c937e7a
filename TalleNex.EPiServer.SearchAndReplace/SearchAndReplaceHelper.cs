/*
 * Runs a find-and-replace over a tree of CMS pages on its own thread, and later publishes or rolls
 * back the page versions it created. SearchAndReplace starts the worker. The worker walks each
 * language branch from the start page, clones every page and rewrites its string properties.
 * Changed pages are saved as new versions and recorded in the job along with the dynamic
 * properties it changed. Text goes either through a literal regex replace or through an HTML-aware
 * pass that parses the value with SgmlReader and touches only text nodes, attributes and
 * regenerated dynamic content. Progress is kept in HttpRuntime.Cache under the job id as an int[3]
 * counter that the threads update and the UI reads through GetFromCache.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Caching;
using System.Xml;
using EPiServer;
using EPiServer.Core;
using EPiServer.DataAbstraction;
using EPiServer.DataAccess;
using EPiServer.DynamicContent;
using EPiServer.Filters;
using EPiServer.PlugIn;
using EPiServer.Security;
using EPiServer.SpecializedProperties;
using TalleNex.EPiServer.SearchAndReplace.Configuration;
using TalleNex.EPiServer.SearchAndReplace.Data;
using log4net;
using Sgml;

#endregion

namespace TalleNex.EPiServer.SearchAndReplace
{
    internal static class SearchAndReplaceHelper
    {
        /// <summary>
        /// Used only to log exceptions caught in the tree walk and in the publish and rollback
        /// loops, so those loops carry on after a failure.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (SearchAndReplaceHelper));

        /// <summary>
        /// Returns as soon as the worker thread starts; callers follow progress through
        /// GetFromCache, and through Completed once the job is persisted.
        /// </summary>
        public static void SearchAndReplace(SearchAndReplace searchAndReplace)
        {
            // A foreground thread (IsBackground false) keeps the process alive until the whole
            // tree has been processed.
            var thread = new Thread(FindAndReplaceThreaded)
                             {
                                 IsBackground = false,
                                 Priority = ThreadPriority.Normal
                             };

            thread.Start(searchAndReplace);
        }

        /// <summary>
        /// Worker body. It seeds the cache entry with zero counts, walks the requested language
        /// branches, then marks the job Completed, persists it and drops the cache entry.
        /// </summary>
        private static void FindAndReplaceThreaded(object o)
        {
            // The thread argument is always the SearchAndReplace passed to SearchAndReplace, so
            // the cast is expected to succeed.
            var searchAndReplace = o as SearchAndReplace;

            AddToCache(searchAndReplace, UpdateType.None);

            // With no language chosen and the globalization UI enabled, each enabled branch is
            // walked separately from the same start page id. Otherwise exactly one branch is
            // walked.
            if (string.IsNullOrEmpty(searchAndReplace.LanguageBranch) && global::EPiServer.Configuration.Settings.Instance.UIShowGlobalizationUserInterface)
            {
                List<LanguageBranch> languageBranches = LanguageBranch.ListEnabled();

                foreach (LanguageBranch languageBranch in languageBranches)
                {
                    string languageBranchString = languageBranch.LanguageID;

                    // StartPage must hold an integer page id; int.Parse throws otherwise.
                    PageData startPage = GetPage(int.Parse(searchAndReplace.StartPage), languageBranchString);

                    // GetPage returns null when the start page has no versions in this branch, so
                    // that branch is skipped.
                    if (startPage != null)
                    {
                        FindAndReplaceRecursive(startPage, searchAndReplace, languageBranchString, true);
                    }
                }
            }
            else
            {
                string languageBranchString = searchAndReplace.LanguageBranch;

                if (string.IsNullOrEmpty(languageBranchString))
                {
                    // An empty language with globalization off falls back to the master language
                    // of the site start page.
                    languageBranchString = DataFactory.Instance.GetPage(PageReference.StartPage).MasterLanguageBranch;
                }

                PageData startPage = GetPage(int.Parse(searchAndReplace.StartPage), languageBranchString);

                if (startPage != null)
                {
                    FindAndReplaceRecursive(startPage, searchAndReplace, languageBranchString, true);
                }
            }

            // Completed is set and saved only after every branch has been walked, and the counters
            // are removed only after that save.
            searchAndReplace.Completed = true;

            IDataHelper dataHelper = DataHelperFactory.CreateDataHelper();

            dataHelper.Update(searchAndReplace);

            RemoveFromCache(searchAndReplace);
        }

        /// <summary>
        /// Used for child pages: passing false means StartPageOnly can stop the walk only at the
        /// root.
        /// </summary>
        private static void FindAndReplaceRecursive(PageData page, SearchAndReplace searchAndReplace, string languageBranch)
        {
            FindAndReplaceRecursive(page, searchAndReplace, languageBranch, false);
        }

        /// <summary>
        /// Depth-first walk that processes a page, then its children in the same language. An
        /// exception from one page is logged and the walk still goes on into that page's children.
        /// </summary>
        private static void FindAndReplaceRecursive(PageData page, SearchAndReplace searchAndReplace, string languageBranch, bool startPage)
        {
            if (page == null) return;

            // Pages of an excluded type are not changed, but their children are still visited.
            if (!ConfigurationHelper.ExcludedPageTypeNames.Contains(page.PageTypeName))
            {
                try
                {
                    FindAndReplace(page, searchAndReplace, languageBranch);
                }
                catch (Exception exception)
                {
                    Logger.Error("An exception occured in the SearchAndReplaceHelper :: FindAndReplaceRecursive", exception);
                }
            }

            // With StartPageOnly set, only the root page is searched.
            if (startPage && searchAndReplace.StartPageOnly) return;

            foreach (PageData childPage in GetChildPages(page, languageBranch))
            {
                FindAndReplaceRecursive(childPage, searchAndReplace, languageBranch);
            }
        }

        /// <summary>
        /// Searches one page version. It works on a writable clone, counts the page as searched,
        /// and only when a property changed saves a new version and records it in the job. Dynamic
        /// properties are handled afterwards whether or not the page changed.
        /// </summary>
        private static void FindAndReplace(PageData pageData, SearchAndReplace searchAndReplace, string languageBranch)
        {
            if (ConfigurationHelper.ExcludedPageTypeNames.Contains(pageData.PageTypeName)) return;

            var stopWatch = new Stopwatch();

            stopWatch.Start();

            bool updated = false;

            // Make a writable copy so we can make any changes to it
            PageData currentPage = pageData.CreateWritableClone();

            // Update this page's properties
            UpdatePageProperties(currentPage, searchAndReplace, ref updated);

            stopWatch.Stop();

            // Every page reaching this point counts toward index 0 of the cache counter, changed
            // or not.
            AddToCache(searchAndReplace, UpdateType.PageSearch);

            // Create a new page and assign it based on if the page was updated or not
            var page = new Page
                           {
                               Id = Guid.NewGuid(),
                               LanguageBranch = currentPage.LanguageBranch,
                               PageId = currentPage.PageLink.ID,
                               PreviousWorkId = currentPage.PageLink.WorkID,
                               SearchAndReplaceId = searchAndReplace.Id,
                               SortIndex = searchAndReplace.Pages.Count
                           };

            // PreviousWorkId comes from the loaded version; it is what CanRollback later looks
            // for.
            if (updated)
            {
                AddToCache(searchAndReplace, UpdateType.PageUpdate);

                // Saves as a forced new version with SaveAction.Save rather than Publish, so the
                // change stays a draft until Publish runs.
                PageReference newPageReference = DataFactory.Instance.Save(currentPage, SaveAction.Save | SaveAction.ForceNewVersion, AccessLevel.NoAccess);

                page.WorkId = newPageReference.WorkID;

                // If the save reused the loaded WorkID, the previous id is taken from the
                // second-to-last listed version instead, so rollback has an earlier version to
                // fall back to when more than one exists.
                if (page.WorkId == page.PreviousWorkId)
                {
                    page.PreviousWorkId = GetPage(currentPage.PageLink.ID, languageBranch, true).PageLink.WorkID;
                }

                // Pages are recorded only when saved. SortIndex is the count before adding, so
                // records are numbered 0, 1, 2 in processing order, and the job is persisted after
                // each one.
                searchAndReplace.Pages.Add(page);

                IDataHelper dataHelper = DataHelperFactory.CreateDataHelper();

                dataHelper.Update(searchAndReplace);
            }

            // Update this page's dynamic properties (if any)
            UpdateDynamicProperties(pageData, searchAndReplace, page);
        }

        /// <summary>
        /// Handles updating pages properties (including modules that are parsed as string properties such as forms)
        /// </summary>
        private static void UpdatePageProperties(PageData currentPage, SearchAndReplace searchAndReplace, ref bool updated)
        {
            // Optional throttle, applied once per page before its properties are scanned.
            if (ConfigurationHelper.SleepDelayBetweenPages > 0)
            {
                Thread.Sleep(ConfigurationHelper.SleepDelayBetweenPages);
            }

            // Each property is handled on its own. Property flags are not reset between
            // iterations, and one failing property does not stop the others.
            foreach (PropertyData propertyData in currentPage.Property)
            {
                bool propertyUpdated = false;

                if (ConfigurationHelper.ExcludedPropertyNames.Contains(propertyData.Name)) continue;
                if (!propertyData.IsPropertyData) continue;
                if (!IsStringProperty(propertyData)) continue;
                if (propertyData.IsMetaData) continue;
                // On a non-master branch only language-specific properties are touched; shared
                // properties are left to the master branch pass.
                if (!currentPage.IsMasterLanguageBranch && !propertyData.IsLanguageSpecific) continue;

                var stopWatch = new Stopwatch();

                stopWatch.Start();

                // The HTML-aware path is used when the value contains tag-like text and either
                // Find has no markup or markup replacement is disabled in config. Otherwise the
                // raw string, markup included, is replaced. Example: value "<p>Foo</p>" with Find
                // "Foo" takes the HTML path; Find "<p>" with markup replacement allowed takes the
                // plain path.
                string newValue = IsHtmlString(propertyData) && (!IsHtmlString(searchAndReplace.Find) ||
                                                                 (IsHtmlString(searchAndReplace.Find) && !ConfigurationHelper.AllowMarkupToBeReplacedIfFindTextIsMarkup))
                                      ? FindAndReplaceInHtmlString(propertyData.Value.ToString(), searchAndReplace, ref propertyUpdated)
                                      : FindAndReplace(propertyData.Value.ToString(), searchAndReplace, ref propertyUpdated);

                stopWatch.Stop();

                if (!propertyUpdated) continue;

                // Short String properties are limited to 255 characters. An over-long result is
                // recorded as an error with pageProperty true, and the property keeps its old
                // value.
                if (propertyData.Type == PropertyDataType.String && newValue.Length > 255)
                {
                    AddError(string.Format("The page property '{0}' length cannot be greater than 255 characters.", propertyData.Name), currentPage,
                             propertyData, searchAndReplace, currentPage.LanguageBranch, true);
                }
                else
                {
                    try
                    {
                        // An exception from assigning the value is recorded as an error, and this
                        // property does not set updated.
                        UpdatePropertyValue(propertyData, newValue);
                    }
                    catch (Exception exception)
                    {
                        AddError(exception.Message, currentPage, propertyData, searchAndReplace, currentPage.LanguageBranch, true);

                        continue;
                    }

                    // Set when at least one property was assigned, which makes FindAndReplace save
                    // a new version.
                    updated = true;
                }
            }
        }

        /// <summary>
        /// Handles updating a properties value taking into account the fact that link collections
        /// have to have their LongString value handled different to a string
        /// </summary>
        private static void UpdatePropertyValue(PropertyData property, string value)
        {
            // Link collections are reloaded from their string form through LoadData rather than by
            // assigning Value. Only the three types accepted by IsStringProperty reach this
            // method.
            if (property.Type == PropertyDataType.LinkCollection)
            {
                var propertyLinkCollection = property as PropertyLinkCollection;

                propertyLinkCollection.LoadData(value);
            }
            else
            {
                property.Value = value;
            }
        }

        /// <summary>
        /// Dynamic properties are replaced on the page as listed by ListForPage, and each one is
        /// saved on its own with DynamicProperty.Save rather than as part of the new page version.
        /// Each change is recorded with the page id and WorkId from the page record.
        /// </summary>
        private static void UpdateDynamicProperties(PageData pageData, SearchAndReplace searchAndReplace, Page page)
        {
            if (!searchAndReplace.UpdateDynamicProperties) return;

            DynamicPropertyCollection dynamicProperties = global::EPiServer.DataAbstraction.DynamicProperty.ListForPage(pageData.PageLink);

            foreach (global::EPiServer.DataAbstraction.DynamicProperty dynamicProperty in dynamicProperties)
            {
                if (dynamicProperty.PropertyValue == null || dynamicProperty.PropertyValue.Value == null) continue;

                PropertyData propertyData = dynamicProperty.PropertyValue;

                if (ConfigurationHelper.ExcludedPropertyNames.Contains(propertyData.Name)) continue;
                if (!propertyData.IsPropertyData) continue;
                if (!IsStringProperty(propertyData)) continue;
                if (propertyData.IsMetaData) continue;
                // A language-specific dynamic property is skipped only when both the job language
                // and the property's language are set and differ. If either is empty, it is
                // processed.
                if (propertyData.IsLanguageSpecific && (!string.IsNullOrEmpty(searchAndReplace.LanguageBranch) && !string.IsNullOrEmpty(dynamicProperty.LanguageBranch)) &&
                    searchAndReplace.LanguageBranch != dynamicProperty.LanguageBranch)
                    continue;

                bool updated = false;

                var stopWatch = new Stopwatch();

                stopWatch.Start();

                string newValue = IsHtmlString(propertyData) && (!IsHtmlString(searchAndReplace.Find) ||
                                                                 (IsHtmlString(searchAndReplace.Find) && !ConfigurationHelper.AllowMarkupToBeReplacedIfFindTextIsMarkup))
                                      ? FindAndReplaceInHtmlString(propertyData.Value.ToString(), searchAndReplace, ref updated)
                                      : FindAndReplace(propertyData.Value.ToString(), searchAndReplace, ref updated);

                stopWatch.Stop();

                if (!updated) continue;

                if (propertyData.Type == PropertyDataType.String && newValue.Length > 255)
                {
                    AddError(string.Format("The dynamic property '{0}' length cannot be greater than 255 characters.", propertyData.Name), pageData,
                             propertyData, searchAndReplace, dynamicProperty.LanguageBranch, false);
                }
                else
                {
                    try
                    {
                        UpdatePropertyValue(dynamicProperty.PropertyValue, newValue);
                    }
                    catch (Exception exception)
                    {
                        AddError(exception.Message, pageData, propertyData, searchAndReplace, dynamicProperty.LanguageBranch, false);

                        continue;
                    }

                    // Saved at once, so this change is not undone by deleting the page version
                    // during rollback.
                    dynamicProperty.Save();

                    string languageBranch = dynamicProperty.LanguageBranch;

                    // Properties without a language are recorded under the page's master language.
                    if (string.IsNullOrEmpty(languageBranch)) languageBranch = pageData.MasterLanguageBranch;

                    string dynamicPropertyName = dynamicProperty.PropertyValue.Name;

                    // The display name gets the definition's edit caption appended when one is
                    // found, for example "Footer (Footer text)".
                    PageDefinition pageDefinition = PageDefinition.ListDynamic().Where(current => current.Name == dynamicPropertyName).FirstOrDefault();

                    if (pageDefinition != null)
                    {
                        dynamicPropertyName += string.Format(" ({0})", pageDefinition.EditCaption);
                    }

                    // Record of this change; SortIndex is the count before adding, matching how
                    // page and error records are numbered.
                    var dynamicPropertyItem = new DynamicProperty
                                                  {
                                                      Id = Guid.NewGuid(),
                                                      LanguageBranch = languageBranch,
                                                      PageId = page.PageId,
                                                      WorkId = page.WorkId,
                                                      SearchAndReplaceId = searchAndReplace.Id,
                                                      PropertyName = dynamicPropertyName,
                                                      SortIndex = searchAndReplace.DynamicProperties.Count
                                                  };

                    searchAndReplace.DynamicProperties.Add(dynamicPropertyItem);

                    IDataHelper dataHelper = DataHelperFactory.CreateDataHelper();

                    dataHelper.Update(searchAndReplace);

                    // Counts toward index 2 of the cache counter, and only after the record is
                    // persisted.
                    AddToCache(searchAndReplace, UpdateType.DynamicPropertyUpdate);
                }
            }
        }

        /// <summary>
        /// Appends an error to the job with the next SortIndex and persists the job immediately.
        /// pageProperty tells page properties (true) from dynamic properties (false), and WorkId is
        /// the link of the version that was being edited.
        /// </summary>
        private static void AddError(string message, PageData page, PropertyData property, SearchAndReplace searchAndReplace, string languageBranch, bool pageProperty)
        {
            var error = new Error
                            {
                                ErrorMessage = message,
                                LanguageBranch = languageBranch,
                                PageId = page.PageLink.ID,
                                WorkId = page.PageLink.WorkID,
                                PageProperty = pageProperty,
                                PropertyName = property.Name,
                                SearchAndReplaceId = searchAndReplace.Id,
                                SortIndex = searchAndReplace.Errors.Count
                            };

            searchAndReplace.Errors.Add(error);

            IDataHelper dataHelper = DataHelperFactory.CreateDataHelper();

            dataHelper.Update(searchAndReplace);
        }

        /// <summary>
        /// Literal replace over the whole string. Each "$" in Replace is doubled so Regex.Replace
        /// does not read it as a group reference: "$5" becomes "$$5" and is inserted as "$5". A
        /// null Replace deletes the matches. updated is an exact string comparison, so replacing
        /// text with identical text reports no change.
        /// </summary>
        private static string FindAndReplace(string value, SearchAndReplace searchAndReplace, ref bool updated)
        {
            var newValue = value;

            Regex rgx = GetRegularExpression(searchAndReplace);

            string replacement = (searchAndReplace.Replace ?? string.Empty).Replace("$", "$$");

            newValue = rgx.Replace(newValue, replacement);

            updated = !string.Equals(value, newValue);

            return newValue;
        }

        /// <summary>
        /// HTML-aware replace. The value is wrapped in &lt;root&gt; so fragments with several
        /// top-level nodes or bare text parse as one document, and SgmlReader accepts HTML that is
        /// not well-formed XML. Dynamic content is rewritten first, then the text nodes and
        /// attributes of every element; element names are never touched.
        /// </summary>
        private static string FindAndReplaceInHtmlString(string value, SearchAndReplace searchAndReplace, ref bool updated)
        {
            string htmlString = string.Format("<root>{0}</root>", value);

            var stringReader = new StringReader(htmlString);

            var sgmlReader = new SgmlReader
                                 {
                                     DocType = "HTML",
                                     WhitespaceHandling = WhitespaceHandling.All,
                                     CaseFolding = CaseFolding.None,
                                     InputStream = stringReader
                                 };

            var xmlDocument = new XmlDocument
                                  {
                                      PreserveWhitespace = true,
                                      XmlResolver = null
                                  };

            xmlDocument.Load(sgmlReader);

            XmlNodeList elements = xmlDocument.SelectNodes("//*");

            // Dynamic content spans are regenerated before the general pass.
            bool elementUpdated = HandleDynamicContent(xmlDocument, searchAndReplace);

            if (elementUpdated)
            {
                updated = true;
            }

            if (elements != null)
            {
                foreach (XmlNode node in elements)
                {
                    // This is dynamic content so skip this lot and move onto the next node
                    if (string.Equals(node.Name, "span", StringComparison.OrdinalIgnoreCase) && node.Attributes["class"] != null && node.Attributes["class"].Value == "dynamiccontent")
                    {
                        continue;
                    }

                    // Reset for each element; each text node and attribute then reports its own
                    // change into updated.
                    elementUpdated = false;

                    XmlNodeList textEntries = node.SelectNodes("text()");

                    if (textEntries != null)
                    {
                        foreach (XmlNode textEntry in textEntries)
                        {
                            // Text nodes hold decoded characters while the find text is compared
                            // in encoded form. Escaping here keeps matches in the same form as
                            // they appear in stored markup, for example "&amp;".
                            string escapedText = textEntry.InnerText.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");

                            string newValue = FindAndReplace(escapedText, searchAndReplace, ref elementUpdated);

                            try
                            {
                                // If the replacement produced tag-like text, for example a Replace
                                // of "<b>x</b>", it is parsed as XML inside <r> and its nodes are
                                // spliced in place of the text node. Plain results are decoded
                                // back to characters.
                                if (IsHtmlString(newValue))
                                {
                                    XmlReader reader = XmlReader.Create(new StringReader("<r>" + newValue + "</r>"));

                                    XmlNode xmlNode = xmlDocument.ReadNode(reader);

                                    reader.Close();

                                    if (xmlNode != null)
                                    {
                                        XmlNode previousNode = textEntry;

                                        // ToList takes a snapshot, because InsertAfter moves each
                                        // node out of xmlNode.ChildNodes. Enumerating the live
                                        // list would skip nodes. ReadNode already creates the
                                        // nodes in xmlDocument, so no ImportNode is needed.
                                        foreach (XmlNode newNode in xmlNode.ChildNodes.Cast<XmlNode>().ToList())
                                        {
                                            textEntry.ParentNode.InsertAfter(newNode, previousNode);

                                            previousNode = newNode;
                                        }

                                        textEntry.ParentNode.RemoveChild(textEntry);
                                    }
                                }
                                else
                                {
                                    // HtmlDecode undoes the escaping applied above and any
                                    // entities in the replacement; the XmlDocument escapes the
                                    // text again when serialized.
                                    textEntry.InnerText = HttpUtility.HtmlDecode(newValue);
                                }
                            }
                            catch (Exception)
                            {
                                // A replacement that is not well-formed XML falls back to plain
                                // text, so its markup ends up escaped in the output.
                                textEntry.InnerText = HttpUtility.HtmlDecode(newValue);
                            }

                            if (elementUpdated)
                            {
                                updated = true;
                            }
                        }
                    }

                    // Attribute values use the plain replace on their parsed value, so links and
                    // alt texts are also rewritten.
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        elementUpdated = false;

                        attribute.Value = FindAndReplace(attribute.Value, searchAndReplace, ref elementUpdated);

                        if (elementUpdated)
                        {
                            updated = true;
                        }
                    }
                }
            }

            // Strips the six-character "<root>" and then the seven-character "</root>" wrapper.
            // Example: "<root><p>x</p></root>" becomes "<p>x</p>".
            string outerXml = xmlDocument.OuterXml.Trim().Substring(6);

            outerXml = outerXml.Substring(0, outerXml.Length - 7);

            sgmlReader.Close();

            stringReader.Dispose();

            // When nothing changed, the original string is returned so that differences from
            // re-serializing the markup do not count as an edit.
            if (!updated)
            {
                return value;
            }

            return outerXml;
        }

        /// <summary>
        /// Rebuilds one dynamic content span. It recreates the content from its dynamicclass, state
        /// and optional hash attributes, replaces text in its string properties, regenerates the
        /// markup and swaps it in for the span. The swap happens even when no property changed; the
        /// return value reports whether one did.
        /// </summary>
        private static bool HandleDynamicContent(XmlNode dynamicContentNode, SearchAndReplace searchAndReplace)
        {
            if (dynamicContentNode == null)
            {
                return false;
            }

            bool updated = false;

            string name = dynamicContentNode.Attributes["dynamicclass"].Value;

            string state = dynamicContentNode.Attributes["state"].Value;

            string hash = string.Empty;

            bool hasHash = dynamicContentNode.Attributes["hash"] != null;

            if (hasHash)
            {
                hash = dynamicContentNode.Attributes["hash"].Value;
            }

            // The hash value and the boolean flag passed to the factory both follow whether the
            // span had a hash attribute.
            IDynamicContent dynamicContent = hasHash ? DynamicContentFactory.Instance.CreateDynamicContent(name, state, hash, true) : DynamicContentFactory.Instance.CreateDynamicContent(name, state, string.Empty, false);

            foreach (PropertyData propertyData in dynamicContent.Properties)
            {
                if (ConfigurationHelper.ExcludedPropertyNames.Contains(propertyData.Name)) continue;
                if (!IsStringProperty(propertyData)) continue;

                bool updatedValue = false;

                // The same path choice as for page properties, so HTML-valued properties recurse
                // into FindAndReplaceInHtmlString.
                string newValue = IsHtmlString(propertyData) && (!IsHtmlString(searchAndReplace.Find) ||
                                                                 (IsHtmlString(searchAndReplace.Find) && !ConfigurationHelper.AllowMarkupToBeReplacedIfFindTextIsMarkup))
                                      ? FindAndReplaceInHtmlString(propertyData.Value.ToString(), searchAndReplace, ref updatedValue)
                                      : FindAndReplace(propertyData.Value.ToString(), searchAndReplace, ref updatedValue);

                if (!updatedValue) continue;

                updated = true;

                propertyData.Value = newValue;
            }

            // Markup is generated after the new values are assigned, so the new state carries the
            // replacements.
            string html = DynamicContentFactory.Instance.GetMarkup(dynamicContent, hasHash);

            var stringReader = new StringReader(string.Format("<root>{0}</root>", html));

            var sgmlReader = new SgmlReader
            {
                DocType = "HTML",
                WhitespaceHandling = WhitespaceHandling.All,
                CaseFolding = CaseFolding.None,
                InputStream = stringReader
            };

            var xmlDocument = new XmlDocument
            {
                PreserveWhitespace = true,
                XmlResolver = null
            };

            xmlDocument.Load(sgmlReader);

            // Only the first node of the regenerated markup replaces the span. ImportNode is
            // required because that node belongs to a separate XmlDocument.
            dynamicContentNode.ParentNode.ReplaceChild(
                dynamicContentNode.OwnerDocument.ImportNode(xmlDocument.DocumentElement.FirstChild, true),
                dynamicContentNode);

            sgmlReader.Close();

            stringReader.Dispose();

            return updated;
        }

        /// <summary>
        /// Processes every span whose class attribute is exactly "dynamiccontent" and returns true
        /// if any of their properties changed.
        /// </summary>
        private static bool HandleDynamicContent(XmlDocument doc, SearchAndReplace searchAndReplace)
        {
            bool updated = false;

            XmlNodeList nodes = doc.SelectNodes("//span[@class='dynamiccontent']");

            if (nodes == null)
            {
                return false;
            }

            foreach (XmlNode dynamicContentNode in nodes)
            {
                bool doesUpdate = HandleDynamicContent(dynamicContentNode, searchAndReplace);

                if (doesUpdate)
                {
                    updated = true;
                }
            }

            return updated;
        }

        /// <summary>
        /// Only String, LongString and LinkCollection properties with a non-null value qualify.
        /// </summary>
        private static bool IsStringProperty(PropertyData property)
        {
            return property.Value != null &&
                   (
                       property.Type == PropertyDataType.String ||
                       property.Type == PropertyDataType.LongString ||
                       property.Type == PropertyDataType.LinkCollection);
        }

        /// <summary>
        /// Counts as HTML when a "&lt;" is followed somewhere later by "&gt;", across line breaks.
        /// For example, "a &lt; b &gt; c" counts, "a &lt; b" does not.
        /// </summary>
        private static bool IsHtmlString(PropertyData property)
        {
            return property.Value != null &&
                   (Regex.IsMatch(property.Value.ToString(), "<(.|\n)*?>"));
        }

        private static bool IsHtmlString(string value)
        {
            return (Regex.IsMatch(value, "<(.|\n)*?>"));
        }

        private static PageData GetPage(int pageId, string languageBranch)
        {
            return GetPage(pageId, languageBranch, false);
        }

        /// <summary>
        /// Picks the last listed version in the branch, or the one before it when previous is true
        /// and at least two exist. With 3 versions: index 2, or 1 when previous; with 1 version:
        /// index 0 either way. Returns null when the branch has no versions.
        /// </summary>
        private static PageData GetPage(int pageId, string languageBranch, bool previous)
        {
            var languageSelector = new LanguageSelector(languageBranch);

            var pageVersions = PageVersion.List(new PageReference(pageId), languageBranch);

            int versionIndex = pageVersions.Count - (previous && pageVersions.Count > 1 ? 2 : 1);

            return pageVersions.Count != 0 ? DataFactory.Instance.GetPage(pageVersions[versionIndex].ID, languageSelector) : null;
        }

        /// <summary>
        /// Finds the direct children by matching PageParentLink to this page's id in the given
        /// branch. Each child is then replaced by the last entry of its own version list, the same
        /// choice GetPage makes for the start page.
        /// </summary>
        private static IEnumerable<PageData> GetChildPages(PageData page, string languageBranch)
        {
            var currentPageCriteria = new PropertyCriteria
                                          {
                                              Type = PropertyDataType.PageReference,
                                              Value = page.PageLink.ID.ToString(),
                                              Name = "PageParentLink",
                                              Condition = CompareCondition.Equal
                                          };

            var criterias = new PropertyCriteriaCollection { currentPageCriteria };

            var languageSelector = new LanguageSelector(languageBranch);

            PageDataCollection children = DataFactory.Instance.FindAllPagesWithCriteria(
                page.PageLink,
                criterias,
                languageBranch,
                languageSelector);

            for (int i = 0; i < children.Count; i++)
            {
                PageVersionCollection pageVersions = PageVersion.List(children[i].PageLink, languageBranch);

                children[i] = DataFactory.Instance.GetPage(pageVersions[pageVersions.Count - 1].ID, languageSelector);
            }

            return children;
        }

        #region Publish / Rollback

        /// <summary>
        /// True only when the recorded version is found, is not itself Published, has a Published
        /// or PreviouslyPublished version listed before it, and has no Published version listed
        /// after it. Example: [Published, recorded] is true; [PreviouslyPublished, recorded,
        /// Published] is false; [recorded] alone is false.
        /// </summary>
        public static bool CanPublish(Page page)
        {
            PageVersionCollection pageVersions = PageVersion.List(new PageReference(page.PageId), page.LanguageBranch);

            int currentPageVersionIndex = -1;

            for (int i = 0; i < pageVersions.Count; i++)
            {
                if (pageVersions[i].ID.ID == page.PageId && pageVersions[i].ID.WorkID == page.WorkId)
                {
                    currentPageVersionIndex = i;

                    break;
                }
            }

            if (currentPageVersionIndex == -1)
            {
                return false;
            }

            if (pageVersions[currentPageVersionIndex].Status == VersionStatus.Published)
            {
                return false;
            }

            bool publishedVersionExists = false;

            for (int i = 0; i < currentPageVersionIndex; i++)
            {
                if (pageVersions[i].Status == VersionStatus.PreviouslyPublished || pageVersions[i].Status == VersionStatus.Published)
                {
                    publishedVersionExists = true;

                    break;
                }
            }

            if (!publishedVersionExists)
            {
                return false;
            }

            for (int i = currentPageVersionIndex + 1; i < pageVersions.Count; i++)
            {
                if (pageVersions[i].Status == VersionStatus.Published)
                {
                    publishedVersionExists = false;

                    break;
                }
            }

            return publishedVersionExists;
        }

        /// <summary>
        /// True when both the recorded version and its previous version are still listed, the
        /// recorded one is not Published, and the page has more than one version.
        /// </summary>
        public static bool CanRollback(Page page)
        {
            PageVersionCollection pageVersions = PageVersion.List(new PageReference(page.PageId), page.LanguageBranch);

            PageVersion currentPageVersion = pageVersions.Find(current => current.ID.WorkID == page.WorkId);

            PageVersion previousPageVersion = pageVersions.Find(current => current.ID.WorkID == page.PreviousWorkId);

            return (currentPageVersion != null && currentPageVersion.Status != VersionStatus.Published &&
                    pageVersions.Count > 1 && previousPageVersion != null);
        }

        /// <summary>
        /// Runs on a foreground thread like the search; the cache counter under the job id shows
        /// progress.
        /// </summary>
        public static void Publish(List<Page> pagesToPublish)
        {
            var thread = new Thread(PublishThreaded)
                             {
                                 IsBackground = false,
                                 Priority = ThreadPriority.Normal
                             };

            thread.Start(pagesToPublish);
        }

        /// <summary>
        /// All pages are counted under the first page's job id. An empty list returns before the
        /// cache is touched.
        /// </summary>
        private static void PublishThreaded(object o)
        {
            var pagesToPublish = o as List<Page>;

            if (pagesToPublish.Count == 0)
            {
                return;
            }

            var searchAndReplace = new SearchAndReplace
                                       {
                                           Id = pagesToPublish[0].SearchAndReplaceId
                                       };

            AddToCache(searchAndReplace, UpdateType.None);

            // Where is lazy, so CanPublish is checked for each page just before it is handled and
            // sees versions published earlier in the loop.
            IEnumerable<Page> filteredPages = pagesToPublish.Where(CanPublish);

            foreach (Page page in filteredPages)
            {
                if (ConfigurationHelper.SleepDelayBetweenPages > 0)
                {
                    Thread.Sleep(ConfigurationHelper.SleepDelayBetweenPages);
                }

                try
                {
                    var languageBranch = new LanguageSelector(page.LanguageBranch);

                    PageData updateCurrentVersion = DataFactory.Instance.GetPage(new PageReference(page.PageId, page.WorkId), languageBranch);

                    // Publishes the recorded version itself. A failure is logged and the loop
                    // moves on to the next page.
                    DataFactory.Instance.Save(updateCurrentVersion.CreateWritableClone(), SaveAction.Publish, AccessLevel.NoAccess);

                    // A new object with the same Id maps to the same cache key, since the key uses
                    // only Id.
                    AddToCache(new SearchAndReplace { Id = pagesToPublish[0].SearchAndReplaceId }, UpdateType.PageUpdate);
                }
                catch (Exception exception)
                {
                    Logger.Error("An exception occured in the SearchAndReplaceHelper :: PublishThreaded", exception);
                }
            }

            RemoveFromCache(searchAndReplace);
        }

        public static void Rollback(List<Page> pagesToRollback)
        {
            var thread = new Thread(RollbackThreaded)
                             {
                                 IsBackground = false,
                                 Priority = ThreadPriority.Normal
                             };

            thread.Start(pagesToRollback);
        }

        /// <summary>
        /// Rolls back by deleting the recorded version, which leaves the previous version in place.
        /// </summary>
        private static void RollbackThreaded(object o)
        {
            var pagesToRollback = o as List<Page>;

            if (pagesToRollback.Count == 0)
            {
                return;
            }

            var searchAndReplace = new SearchAndReplace
                                       {
                                           Id = pagesToRollback[0].SearchAndReplaceId
                                       };

            AddToCache(searchAndReplace, UpdateType.None);

            // Lazily filtered, so each page is checked just before its version is deleted.
            IEnumerable<Page> filteredPages = pagesToRollback.Where(CanRollback);

            foreach (Page page in filteredPages)
            {
                if (ConfigurationHelper.SleepDelayBetweenPages > 0)
                {
                    Thread.Sleep(ConfigurationHelper.SleepDelayBetweenPages);
                }

                try
                {
                    DataFactory.Instance.DeleteVersion(new PageReference(page.PageId, page.WorkId), AccessLevel.NoAccess);

                    AddToCache(new SearchAndReplace { Id = pagesToRollback[0].SearchAndReplaceId }, UpdateType.PageUpdate);
                }
                catch (Exception exception)
                {
                    Logger.Error("An exception occured in the SearchAndReplaceHelper :: RollbackThreaded", exception);
                }
            }

            RemoveFromCache(searchAndReplace);
        }

        /// <summary>
        /// True when the recorded version still loads with status Published or PreviouslyPublished.
        /// A missing version yields false.
        /// </summary>
        public static bool IsPublished(Page page)
        {
            var languageBranch = new LanguageSelector(page.LanguageBranch);

            PageData pageData = null;

            try
            {
                pageData = DataFactory.Instance.GetPage(new PageReference(page.PageId, page.WorkId), languageBranch);
            }
            catch (PageNotFoundException)
            {
            }

            if (pageData != null)
            {
                if (pageData.Status == VersionStatus.Published || pageData.Status == VersionStatus.PreviouslyPublished)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when the recorded version can no longer be loaded, as after a rollback deleted it.
        /// Exceptions other than PageNotFoundException are not caught.
        /// </summary>
        public static bool IsRolledBack(Page page)
        {
            var languageBranch = new LanguageSelector(page.LanguageBranch);

            PageData pageData = null;

            try
            {
                pageData = DataFactory.Instance.GetPage(new PageReference(page.PageId, page.WorkId), languageBranch);
            }
            catch (PageNotFoundException)
            {
            }

            return pageData == null;
        }

        #endregion

        /// <summary>
        /// Formats a page as "Name [id]", for example "About us [42]". Returns an empty string for
        /// an empty or non-integer id, and "Page does not exist" when the page cannot be loaded.
        /// </summary>
        public static string GetPageDisplayValue(string pageId, string languageBranch)
        {
            if (string.IsNullOrEmpty(pageId) || !IsInt32(pageId)) return string.Empty;

            if (string.IsNullOrEmpty(languageBranch))
            {
                languageBranch = DataFactory.Instance.GetPage(PageReference.StartPage).MasterLanguageBranch;
            }

            var languageSelector = new LanguageSelector(languageBranch);

            PageData pageData;

            try
            {
                pageData = DataFactory.Instance.GetPage(new PageReference(int.Parse(pageId)), languageSelector);
            }
            catch (PageNotFoundException)
            {
                return "Page does not exist";
            }

            if (pageData == null) return string.Empty;

            return string.Format("{0} [{1}]", pageData.PageName, pageData.PageLink.ID);
        }

        /// <summary>
        /// For example "42" is true, while "4.2", "" and values beyond Int32 are false.
        /// </summary>
        public static bool IsInt32(string value)
        {
            // make a stab at converting it
            int dummy;

            return Int32.TryParse(value, out dummy);
        }

        /// <summary>
        /// Builds the regular expression used to do a search and replace
        /// </summary>
        private static Regex GetRegularExpression(SearchAndReplace searchAndReplace)
        {
            // Find is escaped so it matches literally: "a.b" matches only "a.b", not "axb".
            string find = Regex.Escape(searchAndReplace.Find);

            // Word boundaries are added only on the sides where Find starts or ends with a word
            // character. "cat" becomes \bcat\b and no longer matches inside "concatenate"; "cat!"
            // gets only a leading \b.
            if (!searchAndReplace.SearchWithinWords)
            {
                if (Regex.IsMatch(searchAndReplace.Find, "^\\w")) find = "\\b" + find;
                if (Regex.IsMatch(searchAndReplace.Find, "\\w$")) find = find + "\\b";
            }

            // Case-insensitive unless MatchCase is set.
            if (!searchAndReplace.MatchCase)
            {
                return new Regex(find, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            }

            return new Regex(find, RegexOptions.Multiline);
        }

        /// <summary>
        /// Read-modify-write of the job's int[3] counter; None only creates or refreshes the entry.
        /// Each write resets an absolute two-minute expiry, so an entry with no writes for two
        /// minutes disappears and counting restarts from zero. Example: 5 pages searched, 2 saved,
        /// 0 dynamic properties gives [5, 2, 0].
        /// </summary>
        public static void AddToCache(SearchAndReplace searchAndReplace, UpdateType updateType)
        {
            int[] updateTypeList = GetFromCache<int[]>(searchAndReplace) ?? new int[3];

            switch (updateType)
            {
                case UpdateType.PageSearch:
                    updateTypeList[0] = updateTypeList[0] + 1;
                    break;
                case UpdateType.PageUpdate:
                    updateTypeList[1] = updateTypeList[1] + 1;
                    break;
                case UpdateType.DynamicPropertyUpdate:
                    updateTypeList[2] = updateTypeList[2] + 1;
                    break;
            }

            HttpRuntime.Cache.Insert(GetCacheKey(searchAndReplace), updateTypeList, null, DateTime.Now.AddMinutes(2), Cache.NoSlidingExpiration);
        }

        /// <summary>
        /// Returns whatever is cached under the job's key, or the cast of null when the entry is
        /// gone.
        /// </summary>
        public static T GetFromCache<T>(SearchAndReplace searchAndReplace)
        {
            return (T)HttpRuntime.Cache[GetCacheKey(searchAndReplace)];
        }

        private static void RemoveFromCache(SearchAndReplace searchAndReplace)
        {
            HttpRuntime.Cache.Remove(GetCacheKey(searchAndReplace));
        }

        /// <summary>
        /// The key depends only on Id, for example "SearchAndReplace_" followed by the job id.
        /// </summary>
        private static string GetCacheKey(SearchAndReplace searchAndReplace)
        {
            return string.Format("SearchAndReplace_{0}", searchAndReplace.Id);
        }

        /// <summary>
        /// PageSearch, PageUpdate and DynamicPropertyUpdate map to counter indexes 0, 1 and 2. None
        /// counts nothing.
        /// </summary>
        public enum UpdateType
        {
            None = 0,
            PageSearch = 1,
            PageUpdate = 2,
            DynamicPropertyUpdate = 3
        }
    }
}
