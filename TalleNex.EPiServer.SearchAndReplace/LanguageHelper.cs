using System;
using System.Xml;
using EPiServer.Core;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// The plug-in's texts: the host's translation, else the plug-in's own English language file.
    /// </summary>
    internal static class LanguageHelper
    {
        #region Private fields

        /// <summary>
        /// The embedded language file.
        /// </summary>
        private const string LanguageResourceName = "TalleNex.EPiServer.SearchAndReplace.Resources.lang_EN.xml";

        private static XmlDocument _document;

        #endregion

        #region Methods

        /// <summary>
        /// Translates the specified xpath, such as /searchAndReplacePlugin/pagesSearched.
        /// </summary>
        /// <param name="xpath">The xpath.</param>
        /// <returns></returns>
        public static string Translate(string xpath)
        {
            return LanguageManager.Instance.TranslateFallback(xpath, GetFallbackText(xpath));
        }

        /// <summary>
        /// Gets the text from the embedded language file.
        /// </summary>
        /// <param name="xpath">The xpath.</param>
        /// <returns></returns>
        private static string GetFallbackText(string xpath)
        {
            if (_document == null)
            {
                var document = new XmlDocument();

                using (var stream = typeof(LanguageHelper).Assembly.GetManifestResourceStream(LanguageResourceName))
                {
                    document.Load(stream);
                }

                _document = document;
            }

            XmlNode node = _document.SelectSingleNode("/languages/language" + xpath);

            return node != null ? node.InnerText : String.Empty;
        }

        #endregion
    }
}
