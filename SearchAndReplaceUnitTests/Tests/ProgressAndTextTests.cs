/*
 * Calls the progress page's request handler directly with a hand-built HttpContext and reads what
 * it writes, with the counts coming from the helper's cache entry for a record; also checks texts
 * read through the plug-in's language helper. The rt value picks which counts are rendered, and
 * the id picks the record.
 */
using System;
using System.IO;
using System.Web;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TalleNex.EPiServer.SearchAndReplace;

namespace SearchAndReplaceUnitTests
{
    /// <summary>
    /// The progress page renders a running job's counts; the plug-in's texts.
    /// </summary>
    [TestClass]
    public class ProgressAndTextTests
    {
        [TestMethod]
        public void ProgressPageRendersTheRunningCountsAndNothingOnceDone()
        {
            var searchAndReplace = new SearchAndReplace { Id = Guid.NewGuid() };

            // Nothing is cached for this record yet, so the page writes nothing.
            Assert.AreEqual(string.Empty, Request("0", searchAndReplace.Id));

            // Two page-search counts and one page-update count are cached for the record.
            SearchAndReplaceHelper_Accessor.AddToCache(searchAndReplace, SearchAndReplaceHelper_Accessor.UpdateType.PageSearch);
            SearchAndReplaceHelper_Accessor.AddToCache(searchAndReplace, SearchAndReplaceHelper_Accessor.UpdateType.PageSearch);
            SearchAndReplaceHelper_Accessor.AddToCache(searchAndReplace, SearchAndReplaceHelper_Accessor.UpdateType.PageUpdate);

            StringAssert.Contains(Request("0", searchAndReplace.Id), "Pages searched : 2");
            StringAssert.Contains(Request("0", searchAndReplace.Id), "Dynamic properties updated : 0");
            // Types 1 and 2 both render the single page-update count, as pages published and as
            // pages rolled back.
            StringAssert.Contains(Request("1", searchAndReplace.Id), "Pages published : 1");
            StringAssert.Contains(Request("2", searchAndReplace.Id), "Pages rolled back : 1");
            // 3 is not a known request type, so nothing is written.
            Assert.AreEqual(string.Empty, Request("3", searchAndReplace.Id));

            // Once the record's entry leaves the cache, even a known type renders nothing.
            SearchAndReplaceHelper_Accessor.RemoveFromCache(searchAndReplace);

            Assert.AreEqual(string.Empty, Request("0", searchAndReplace.Id));
        }

        [TestMethod]
        public void TextsFallBackToThePluginsOwnLanguageFile()
        {
            Assert.AreEqual("Pages searched", LanguageHelper_Accessor.Translate("/searchAndReplacePlugin/pagesSearched"));
            // A key missing from every language file gives an empty string.
            Assert.AreEqual(string.Empty, LanguageHelper_Accessor.Translate("/searchAndReplacePlugin/missing"));
        }

        private static string Request(string requestType, Guid id)
        {
            var output = new StringWriter();
            // The query string carries the request type as rt and the record Guid as id, the two
            // values the page reads.
            var context = new HttpContext(new HttpRequest("SearchAndReplacePage.aspx", "http://localhost/cms/SearchAndReplace/SearchAndReplacePage.aspx",
                                                          "rt=" + requestType + "&id=" + id), new HttpResponse(output));

            new SearchAndReplacePage().ProcessRequest(context);
            // Flush pushes the buffered response into the StringWriter so it can be read.
            context.Response.Flush();

            return output.ToString().Trim();
        }
    }
}
