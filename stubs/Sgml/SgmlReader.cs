// Stand-in for SgmlReader, which no registry serves: an XmlReader over HTML. The parsing is
// HtmlAgilityPack's (which closes unclosed tags); this reader writes its tree out as XML, names in
// their case as written, the HTML entities resolved and no declaration, and reads that.
using System.IO;
using System.Xml;
using HtmlAgilityPack;

namespace Sgml
{
    /// <summary>
    /// Only None is declared here, while the SgmlReader library's enum also offers ToUpper and
    /// ToLower.
    /// </summary>
    public enum CaseFolding
    {
        None
    }

    public class SgmlReader : XmlReader
    {
        private XmlReader _reader;

        /// <summary>
        /// Stored but never read in this stub, whereas the SgmlReader library uses it to pick the
        /// DTD, such as HTML, that guides its parsing.
        /// </summary>
        public string DocType { get; set; }

        public WhitespaceHandling WhitespaceHandling { get; set; }

        /// <summary>
        /// Never read here: element and attribute names always keep their written case, unlike the
        /// library, which folds them to upper or lower case when asked.
        /// </summary>
        public CaseFolding CaseFolding { get; set; }

        public TextReader InputStream { get; set; }

        private XmlReader Reader
        {
            get
            {
                if (_reader != null) return _reader;

                var html = new HtmlDocument();
                html.Load(InputStream);

                var xml = new StringWriter();

                using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment, OmitXmlDeclaration = true }))
                {
                    foreach (HtmlNode node in html.DocumentNode.ChildNodes) Write(node, writer);
                }

                return _reader = Create(new StringReader(xml.ToString()), new XmlReaderSettings
                                                                                {
                                                                                    ConformanceLevel = ConformanceLevel.Fragment,
                                                                                    IgnoreWhitespace = WhitespaceHandling == WhitespaceHandling.None
                                                                                });
            }
        }

        private void Write(HtmlNode node, XmlWriter writer)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Element:
                    writer.WriteStartElement(node.OriginalName);

                    foreach (HtmlAttribute attribute in node.Attributes)
                    {
                        writer.WriteAttributeString(attribute.OriginalName, HtmlEntity.DeEntitize(attribute.Value));
                    }

                    foreach (HtmlNode child in node.ChildNodes) Write(child, writer);

                    writer.WriteEndElement();
                    break;
                case HtmlNodeType.Text:
                    writer.WriteString(HtmlEntity.DeEntitize(((HtmlTextNode) node).Text));
                    break;
                case HtmlNodeType.Comment:
                    string comment = ((HtmlCommentNode) node).Comment;
                    if (comment.StartsWith("<!--") && comment.EndsWith("-->")) writer.WriteComment(comment.Substring(4, comment.Length - 7));
                    break;
            }
        }

        #region XmlReader members, read from the XML

        public override int AttributeCount { get { return Reader.AttributeCount; } }
        public override string BaseURI { get { return Reader.BaseURI; } }
        public override int Depth { get { return Reader.Depth; } }
        public override bool EOF { get { return Reader.EOF; } }
        public override bool IsEmptyElement { get { return Reader.IsEmptyElement; } }
        public override string LocalName { get { return Reader.LocalName; } }
        public override string NamespaceURI { get { return Reader.NamespaceURI; } }
        public override XmlNameTable NameTable { get { return Reader.NameTable; } }
        public override XmlNodeType NodeType { get { return Reader.NodeType; } }
        public override string Prefix { get { return Reader.Prefix; } }
        public override ReadState ReadState { get { return Reader.ReadState; } }
        public override string Value { get { return Reader.Value; } }
        public override void Close() { if (_reader != null) _reader.Close(); }
        public override string GetAttribute(int i) { return Reader.GetAttribute(i); }
        public override string GetAttribute(string name) { return Reader.GetAttribute(name); }
        public override string GetAttribute(string name, string namespaceURI) { return Reader.GetAttribute(name, namespaceURI); }
        public override string LookupNamespace(string prefix) { return Reader.LookupNamespace(prefix); }
        public override bool MoveToAttribute(string name) { return Reader.MoveToAttribute(name); }
        public override bool MoveToAttribute(string name, string ns) { return Reader.MoveToAttribute(name, ns); }
        public override bool MoveToElement() { return Reader.MoveToElement(); }
        public override bool MoveToFirstAttribute() { return Reader.MoveToFirstAttribute(); }
        public override bool MoveToNextAttribute() { return Reader.MoveToNextAttribute(); }
        public override bool Read() { return Reader.Read(); }
        public override bool ReadAttributeValue() { return Reader.ReadAttributeValue(); }
        public override void ResolveEntity() { Reader.ResolveEntity(); }

        #endregion
    }
}
