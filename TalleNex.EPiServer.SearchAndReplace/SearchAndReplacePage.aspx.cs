using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using log4net;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// SearchAndReplacePage code behild
    /// </summary>
    public class SearchAndReplacePage : System.Web.UI.Page
    {
        /// <summary>
        /// One logger per page instance, used only to record failures that are otherwise swallowed.
        /// </summary>
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchAndReplacePage));

        #region Properties

        /// <summary>
        /// Gets the type of the request.
        /// SearchAndReplace = 0, Publish = 1, Rollback = 2
        /// </summary>
        /// <value>
        /// The type of the request.
        /// </value>
        private string RequestType
        {
            // "0" renders search progress, "1" publish progress, "2" rollback progress; any other
            // value renders nothing.
            get { return Request.QueryString["rt"]; }
        }

        /// <summary>
        /// Gets the search and replace id.
        /// </summary>
        /// <value>
        /// The search and replace id.
        /// </value>
        private Guid SearchAndReplaceId
        {
            get
            {
                var idString = Request.QueryString["id"];

                // Throws if "id" is missing or not a GUID; the exception is caught and logged in
                // PageLoadController, so the client gets an empty response.
                return new Guid(idString);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.Load"/> event.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            PageLoadController();
        }        

        #endregion

        #region Helper methods

        /// <summary>
        /// Pages the load controller.
        /// </summary>
        private void PageLoadController()
        {
            try
            {
                Response.ContentType = "text/html";

                // Only the Id is set, which is all the cache lookup needs to find the status of a
                // running operation.
                var searchAndReplace = new SearchAndReplace { Id = SearchAndReplaceId };

                // get status
                var status = SearchAndReplaceHelper.GetFromCache<int[]>(searchAndReplace);
                // No cached status means nothing is running or it has already finished, so the
                // response stays empty rather than showing stale counts.
                if(null == status) return;

                string html;
                // The markup is built fully in memory and written only on success, so a failure
                // mid-render never sends half-written HTML.
                using (var stringWriter = new StringWriter())
                {
                    // open writer for the control
                    using(var htmlTextWriter = new HtmlTextWriter(stringWriter))
                    {
                        // figure out what to show
                        switch (RequestType)
                        {
                            case "0": SearchAndReplace(htmlTextWriter, status); break;
                            case "1": Publish(htmlTextWriter, status); break;
                            case "2": Rollback(htmlTextWriter, status); break;
                        }
                    }

                    // Read after the inner writer is disposed so everything it buffered has been
                    // flushed into the StringWriter.
                    html = stringWriter.ToString();
                }

                Response.Write(html);
            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown, so a failed poll returns an empty body
                // instead of an error page.
                _logger.Error("An exception occured in the SearchAndReplacePage :: PageLoadController", exception);
            }
        }

        /// <summary>
        /// Searches the and replaces the specified text writer.
        /// </summary>
        /// <param name="textWriter">The text writer.</param>
        /// <param name="status">The status.</param>
        private static void SearchAndReplace(HtmlTextWriter textWriter, int[] status)
        {
            // The status array is indexed as [0] pages searched, [1] pages updated, [2] dynamic
            // properties updated; it must hold at least three items.
            textWriter.AddAttribute(HtmlTextWriterAttribute.Class, "sarProgressItem");
            textWriter.RenderBeginTag(HtmlTextWriterTag.Div);
            textWriter.Write(LanguageHelper.Translate("/searchAndReplacePlugin/pagesSearched") + " : " + status[0]);
            textWriter.RenderEndTag();

            textWriter.AddAttribute(HtmlTextWriterAttribute.Class, "sarProgressItem");
            textWriter.RenderBeginTag(HtmlTextWriterTag.Div);
            textWriter.Write(LanguageHelper.Translate("/searchAndReplacePlugin/pagesUpdated") + " : " + status[1]);
            textWriter.RenderEndTag();

            textWriter.AddAttribute(HtmlTextWriterAttribute.Class, "sarProgressItem");
            textWriter.RenderBeginTag(HtmlTextWriterTag.Div);
            textWriter.Write(LanguageHelper.Translate("/searchAndReplacePlugin/dynamicPropertiesUpdated") + " : " + status[2]);
            textWriter.RenderEndTag();
        }

        /// <summary>
        /// Publishes the specified text writer.
        /// </summary>
        /// <param name="textWriter">The text writer.</param>
        /// <param name="status">The status.</param>
        private static void Publish(HtmlTextWriter textWriter, int[] status)
        {
            textWriter.AddAttribute(HtmlTextWriterAttribute.Class, "sarProgressItem");
            textWriter.RenderBeginTag(HtmlTextWriterTag.Div);
            // Publish reuses index 1 as its running count, so only the first two items need to
            // exist.
            textWriter.Write(LanguageHelper.Translate("/searchAndReplacePlugin/pagesPublished") + " : " + status[1]);
            textWriter.RenderEndTag();
        }

        /// <summary>
        /// Rollbacks the specified text writer.
        /// </summary>
        /// <param name="textWriter">The text writer.</param>
        /// <param name="status">The status.</param>
        private static void Rollback(HtmlTextWriter textWriter, int[] status)
        {
            textWriter.AddAttribute(HtmlTextWriterAttribute.Class, "sarProgressItem");
            textWriter.RenderBeginTag(HtmlTextWriterTag.Div);
            // Like Publish, the count comes from index 1.
            textWriter.Write(LanguageHelper.Translate("/searchAndReplacePlugin/pagesRolledBack") + " : " + status[1]);
            textWriter.RenderEndTag();
        }

        #endregion
    }
}
