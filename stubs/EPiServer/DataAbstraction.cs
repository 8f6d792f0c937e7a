// Stand-in for the EPiServer CMS (the host, not rebuilt): versions, languages, dynamic property
// definitions and values, link collections and dynamic content, computed from the page store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using EPiServer.Core;

namespace EPiServer.DataAbstraction
{
    public class PageVersion
    {
        public PageReference ID { get; private set; }

        public VersionStatus Status { get; private set; }

        /// <summary>
        /// Lists the page's versions in the language, oldest first.
        /// </summary>
        public static PageVersionCollection List(PageReference pageLink, string languageBranch)
        {
            var versions = new PageVersionCollection();

            versions.AddRange(DataFactory.Instance.ListVersions(pageLink, languageBranch).Select(page => new PageVersion { ID = page.PageLink, Status = page.Status }));

            return versions;
        }
    }

    public class PageVersionCollection : List<PageVersion>
    {
    }

    public class LanguageBranch
    {
        private static readonly List<LanguageBranch> _enabled = new List<LanguageBranch>();

        public LanguageBranch(string languageId, string name)
        {
            LanguageID = languageId;
            Name = name;
        }

        public string LanguageID { get; private set; }

        public string Name { get; private set; }

        public static List<LanguageBranch> ListEnabled()
        {
            lock (_enabled) return _enabled.ToList();
        }

        /// <summary>
        /// Enables the language.
        /// </summary>
        public void Save()
        {
            lock (_enabled)
            {
                _enabled.RemoveAll(current => current.LanguageID == LanguageID);
                _enabled.Add(this);
            }
        }
    }

    /// <summary>
    /// A property definition; the stand-in keeps the dynamic ones.
    /// </summary>
    public class PageDefinition
    {
        private static readonly List<PageDefinition> _dynamic = new List<PageDefinition>();

        public string Name { get; set; }

        public string EditCaption { get; set; }

        public PropertyDataType Type { get; set; }

        public bool LanguageSpecific { get; set; }

        public static IList<PageDefinition> ListDynamic()
        {
            lock (_dynamic) return _dynamic.ToList();
        }

        /// <summary>
        /// Saves the definition as a dynamic property.
        /// </summary>
        public void Save()
        {
            lock (_dynamic)
            {
                _dynamic.RemoveAll(current => current.Name == Name);
                _dynamic.Add(this);
            }
        }
    }

    /// <summary>
    /// A dynamic property's value on one page (in one language when it is language specific).
    /// </summary>
    public class DynamicProperty
    {
        private PageReference _pageLink;

        public PropertyData PropertyValue { get; private set; }

        public string LanguageBranch { get; private set; }

        /// <summary>
        /// Lists every dynamic definition's value on the page; an unset value is null.
        /// </summary>
        public static DynamicPropertyCollection ListForPage(PageReference pageLink)
        {
            var properties = new DynamicPropertyCollection();

            foreach (PageDefinition definition in PageDefinition.ListDynamic())
            {
                IEnumerable<string> languages = definition.LanguageSpecific ? DataAbstraction.LanguageBranch.ListEnabled().Select(language => language.LanguageID) : new string[] { null };

                foreach (string language in languages)
                {
                    // This stub reads only the value saved on the page itself and creates an empty
                    // value when there is none, whereas in EPiServer a dynamic property's value is
                    // inherited from the page's ancestors when the page does not set it.
                    PropertyData value = DataFactory.Instance.GetDynamicProperty(pageLink.ID, definition.Name, language) ?? PropertyData.Create(definition.Type);

                    value.Name = definition.Name;
                    value.IsLanguageSpecific = definition.LanguageSpecific;

                    properties.Add(new DynamicProperty { _pageLink = pageLink, PropertyValue = value, LanguageBranch = language });
                }
            }

            return properties;
        }

        public void Save()
        {
            DataFactory.Instance.SaveDynamicProperty(_pageLink.ID, PropertyValue, LanguageBranch);
        }
    }

    public class DynamicPropertyCollection : List<DynamicProperty>
    {
    }
}

namespace EPiServer.SpecializedProperties
{
    /// <summary>
    /// A list of links; its value is read as their markup and loaded from markup, never set from a
    /// string.
    /// </summary>
    public class PropertyLinkCollection : PropertyData
    {
        private static readonly Regex LinkPattern = new Regex("<a\\s+href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public override PropertyDataType Type
        {
            get { return PropertyDataType.LinkCollection; }
        }

        public override object Value
        {
            get { return base.Value; }
            set
            {
                if (value is string) throw new InvalidCastException("A link collection cannot be set from a string; use LoadData");

                base.Value = value;
            }
        }

        public void LoadData(string value)
        {
            var links = new LinkItemCollection();

            links.AddRange(LinkPattern.Matches(value ?? string.Empty).Cast<Match>().Select(match => new LinkItem
                                                                                                      {
                                                                                                          Href = HttpUtility.HtmlDecode(match.Groups[1].Value),
                                                                                                          Text = match.Groups[2].Value
                                                                                                      }));
            base.Value = links;
        }

        public override PropertyData CreateWritableClone()
        {
            var clone = (PropertyLinkCollection) base.CreateWritableClone();

            if (Value != null) clone.LoadData(Value.ToString());

            return clone;
        }
    }

    public class LinkItem
    {
        public string Href { get; set; }

        public string Text { get; set; }
    }

    public class LinkItemCollection : List<LinkItem>
    {
        public override string ToString()
        {
            return string.Concat(this.Select(link => string.Format("<a href=\"{0}\">{1}</a>", HttpUtility.HtmlAttributeEncode(link.Href), link.Text)));
        }
    }
}

namespace EPiServer.DynamicContent
{
    public interface IDynamicContent
    {
        PropertyDataCollection Properties { get; }
    }

    /// <summary>
    /// Rebuilds dynamic content from the state that its span in a page's markup carries, and writes
    /// the span back. The state is the properties as a base64 query string; the hash is its SHA-1.
    /// </summary>
    public class DynamicContentFactory
    {
        private static readonly DynamicContentFactory _instance = new DynamicContentFactory();

        public static DynamicContentFactory Instance
        {
            get { return _instance; }
        }

        public IDynamicContent CreateDynamicContent(string name, string state, string hash, bool validateHash)
        {
            if (validateHash && hash != GetHash(state)) throw new InvalidOperationException("The dynamic content's hash does not match its state");

            var content = new StateContent(name);
            var values = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(Convert.FromBase64String(state ?? string.Empty)));

            foreach (string key in values.AllKeys)
            {
                content.Properties.Add(new PropertyLongString(values[key]) { Name = key });
            }

            return content;
        }

        public string GetMarkup(IDynamicContent dynamicContent, bool includeHash)
        {
            var content = (StateContent) dynamicContent;
            string query = string.Join("&", content.Properties.Select(property => HttpUtility.UrlEncode(property.Name) + "=" + HttpUtility.UrlEncode(Convert.ToString(property.Value))));
            string state = Convert.ToBase64String(Encoding.UTF8.GetBytes(query));

            return string.Format("<span class=\"dynamiccontent\" dynamicclass=\"{0}\" state=\"{1}\"{2}>[{0}]</span>",
                                 HttpUtility.HtmlAttributeEncode(content.Name), state, includeHash ? " hash=\"" + GetHash(state) + "\"" : string.Empty);
        }

        private static string GetHash(string state)
        {
            using (var sha1 = SHA1.Create())
            {
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(state ?? string.Empty)));
            }
        }

        private class StateContent : IDynamicContent
        {
            public StateContent(string name)
            {
                Name = name;
                Properties = new PropertyDataCollection();
            }

            public string Name { get; private set; }

            public PropertyDataCollection Properties { get; private set; }
        }
    }
}
