// Stand-in for the EPiServer CMS (the host, not rebuilt): the user-interface controls that the
// plug-in page declares, plain.
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EPiServer.Core;
using EPiServer.DataAbstraction;

namespace EPiServer.Web.WebControls
{
    /// <summary>
    /// A page picker: a field for the page's id.
    /// </summary>
    public class InputPageReference : TextBox
    {
        public PageReference PageLink
        {
            get
            {
                int id;

                return int.TryParse(Text, out id) ? new PageReference(id) : PageReference.EmptyReference;
            }
            set { Text = PageReference.IsNullOrEmpty(value) ? string.Empty : value.ID.ToString(); }
        }
    }

    /// <summary>
    /// The enabled languages, after the items that the markup declares.
    /// </summary>
    public class LanguageDropDownList : DropDownList
    {
        protected override void OnInit(System.EventArgs e)
        {
            Items.AddRange(LanguageBranch.ListEnabled().Select(language => new ListItem(language.Name, language.LanguageID)).ToArray());

            base.OnInit(e);
        }
    }
}

namespace EPiServer.UI.WebControls
{
    public class ToolButton : Button
    {
    }

    public class TabStrip : Panel
    {
    }
}

namespace EPiServer.UI.Edit.PageCompare.Plugin
{
    /// <summary>
    /// Two versions of a page side by side, property by property, the changed ones marked.
    /// </summary>
    public class PageComparePlugin : WebControl
    {
        public PageReference LeftPageLink
        {
            get { return (PageReference) ViewState["LeftPageLink"]; }
            set { ViewState["LeftPageLink"] = value; }
        }

        public PageReference RightPageLink
        {
            get { return (PageReference) ViewState["RightPageLink"]; }
            set { ViewState["RightPageLink"] = value; }
        }

        public string LanguageBranch
        {
            get { return (string) ViewState["LanguageBranch"]; }
            set { ViewState["LanguageBranch"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (LeftPageLink == null || RightPageLink == null) return;

            var languageSelector = new LanguageSelector(LanguageBranch);
            PageData left = DataFactory.Instance.GetPage(LeftPageLink, languageSelector);
            PageData right = DataFactory.Instance.GetPage(RightPageLink, languageSelector);

            writer.Write("<tr><th></th><th>{0}</th><th>{1}</th></tr>", LeftPageLink, RightPageLink);

            foreach (PropertyData property in right.Property.Where(property => property.IsPropertyData))
            {
                string before = System.Convert.ToString(left[property.Name]);
                string after = System.Convert.ToString(property.Value);

                writer.Write("<tr{0}><td>{1}</td><td>{2}</td><td>{3}</td></tr>", before == after ? string.Empty : " class=\"changed\"",
                             HttpUtility.HtmlEncode(property.Name), HttpUtility.HtmlEncode(before), HttpUtility.HtmlEncode(after));
            }
        }
    }
}
