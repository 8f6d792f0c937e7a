// Stand-in for the EPiServer CMS (the host, not rebuilt): pages, properties and their references,
// only the members that the plug-in, its tests and the example host call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace EPiServer.Core
{
    /// <summary>
    /// Points at a page, and with a work id at one of its versions.
    /// </summary>
    [Serializable]
    public class PageReference
    {
        public static readonly PageReference EmptyReference = new PageReference(0);

        public PageReference(int id) : this(id, 0)
        {
        }

        public PageReference(int id, int workId)
        {
            ID = id;
            WorkID = workId;
        }

        /// <summary>
        /// Gets or sets the site's start page, set by the host once its pages exist.
        /// </summary>
        public static PageReference StartPage { get; set; } = EmptyReference;

        public int ID { get; private set; }

        public int WorkID { get; private set; }

        public static bool IsNullOrEmpty(PageReference pageLink)
        {
            return pageLink == null || pageLink.ID == 0;
        }

        public override string ToString()
        {
            return WorkID > 0 ? ID + "_" + WorkID : ID.ToString(CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            var other = obj as PageReference;

            return other != null && other.ID == ID && other.WorkID == WorkID;
        }

        public override int GetHashCode()
        {
            return ID * 397 ^ WorkID;
        }
    }

    public enum PropertyDataType
    {
        String,
        LongString,
        PageReference,
        LinkCollection
    }

    public enum VersionStatus
    {
        CheckedOut,
        Published,
        PreviouslyPublished
    }

    /// <summary>
    /// One property of a page, dynamic property or dynamic content.
    /// </summary>
    public abstract class PropertyData
    {
        public string Name { get; set; }

        public virtual object Value { get; set; }

        public abstract PropertyDataType Type { get; }

        /// <summary>
        /// Gets or sets whether this is one of the built-in page fields.
        /// </summary>
        public bool IsMetaData { get; set; }

        /// <summary>
        /// Gets whether this is a property defined for the page rather than a built-in field.
        /// </summary>
        public bool IsPropertyData
        {
            get { return !IsMetaData; }
        }

        public bool IsLanguageSpecific { get; set; }

        public virtual PropertyData CreateWritableClone()
        {
            return (PropertyData) MemberwiseClone();
        }

        /// <summary>
        /// Makes an empty property of the given type.
        /// </summary>
        public static PropertyData Create(PropertyDataType type)
        {
            switch (type)
            {
                case PropertyDataType.String: return new PropertyString();
                case PropertyDataType.LinkCollection: return new SpecializedProperties.PropertyLinkCollection();
                case PropertyDataType.PageReference: return new PropertyPageReference();
                default: return new PropertyLongString();
            }
        }
    }

    public class PropertyString : PropertyData
    {
        public PropertyString()
        {
        }

        public PropertyString(string value)
        {
            Value = value;
        }

        public override PropertyDataType Type
        {
            get { return PropertyDataType.String; }
        }
    }

    public class PropertyLongString : PropertyData
    {
        public PropertyLongString()
        {
        }

        public PropertyLongString(string value)
        {
            Value = value;
        }

        public override PropertyDataType Type
        {
            get { return PropertyDataType.LongString; }
        }
    }

    public class PropertyPageReference : PropertyData
    {
        public override PropertyDataType Type
        {
            get { return PropertyDataType.PageReference; }
        }
    }

    public class PropertyDataCollection : List<PropertyData>
    {
        /// <summary>
        /// Gets the property of that name, or null.
        /// </summary>
        public PropertyData this[string name]
        {
            get { return Find(property => property.Name == name); }
        }
    }

    public class PageDataCollection : List<PageData>
    {
    }

    /// <summary>
    /// One language version of a page: its built-in fields and its properties.
    /// </summary>
    public class PageData
    {
        public PageData()
        {
            Property = new PropertyDataCollection();

            foreach (string name in new[] { "PageLink", "PageParentLink" })
            {
                Property.Add(new PropertyPageReference { Name = name, IsMetaData = true, Value = PageReference.EmptyReference });
            }

            foreach (string name in new[] { "PageName", "PageTypeName", "PageLanguageBranch", "PageMasterLanguageBranch" })
            {
                Property.Add(new PropertyString { Name = name, IsMetaData = true });
            }
        }

        public PropertyDataCollection Property { get; private set; }

        public object this[string name]
        {
            get { return Property[name] == null ? null : Property[name].Value; }
            set { Property[name].Value = value; }
        }

        public PageReference PageLink
        {
            get { return (PageReference) this["PageLink"]; }
            set { this["PageLink"] = value; }
        }

        public PageReference ParentLink
        {
            get { return (PageReference) this["PageParentLink"]; }
            set { this["PageParentLink"] = value; }
        }

        public string PageName
        {
            get { return (string) this["PageName"]; }
            set { this["PageName"] = value; }
        }

        public string PageTypeName
        {
            get { return (string) this["PageTypeName"]; }
            set { this["PageTypeName"] = value; }
        }

        public string LanguageBranch
        {
            get { return (string) this["PageLanguageBranch"]; }
            set { this["PageLanguageBranch"] = value; }
        }

        public string MasterLanguageBranch
        {
            get { return (string) this["PageMasterLanguageBranch"]; }
            set { this["PageMasterLanguageBranch"] = value; }
        }

        public bool IsMasterLanguageBranch
        {
            get { return LanguageBranch == MasterLanguageBranch; }
        }

        public VersionStatus Status { get; internal set; }

        public PageData CreateWritableClone()
        {
            var clone = (PageData) MemberwiseClone();

            clone.Property = new PropertyDataCollection();
            clone.Property.AddRange(Property.Select(property => property.CreateWritableClone()));

            return clone;
        }
    }

    public class LanguageSelector
    {
        public LanguageSelector(string languageBranch)
        {
            LanguageBranch = languageBranch;
        }

        public string LanguageBranch { get; private set; }
    }

    public class PageNotFoundException : Exception
    {
        public PageNotFoundException(PageReference pageLink) : base("Page " + pageLink + " was not found")
        {
        }
    }

    /// <summary>
    /// The host's texts, from the language files in its lang folder.
    /// </summary>
    public class LanguageManager
    {
        private static readonly LanguageManager _instance = new LanguageManager();
        private List<XmlDocument> _documents;

        public static LanguageManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Gets the text at the key for the current UI language (else English), or the fallback.
        /// </summary>
        public string TranslateFallback(string key, string fallback)
        {
            if (_documents == null)
            {
                string folder = Path.Combine(Global.BaseDirectory ?? AppDomain.CurrentDomain.BaseDirectory, "lang");

                _documents = (Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml") : new string[0]).Select(file =>
                    {
                        var document = new XmlDocument();
                        document.Load(file);
                        return document;
                    }).ToList();
            }

            foreach (string language in new[] { Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, "en" })
            {
                foreach (XmlDocument document in _documents)
                {
                    XmlNode node = document.SelectSingleNode("/languages/language[@id='" + language + "']" + key);

                    if (node != null) return node.InnerText;
                }
            }

            return fallback;
        }
    }
}
