<%@ Application Language="C#" %>
<%@ Import Namespace="System.Security.Principal" %>
<%@ Import Namespace="System.Web.Configuration" %>
<%@ Import Namespace="EPiServer" %>
<%@ Import Namespace="EPiServer.Core" %>
<%@ Import Namespace="EPiServer.DataAbstraction" %>
<%@ Import Namespace="EPiServer.DataAccess" %>
<%@ Import Namespace="EPiServer.DynamicContent" %>
<%@ Import Namespace="EPiServer.Framework.Initialization" %>
<%@ Import Namespace="EPiServer.Security" %>
<%@ Import Namespace="EPiServer.SpecializedProperties" %>
<script runat="server">
    // The example host: starts the host (which starts the plug-in) and fills it with a small site.
    void Application_Start(object sender, EventArgs e)
    {
        InitializationModule.FrameworkInitialization(HostType.WebApplication);

        new LanguageBranch("en", "English").Save();
        new LanguageBranch("sv", "Svenska").Save();
        new PageDefinition { Name = "Footer", EditCaption = "Footer text", Type = PropertyDataType.LongString }.Save();

        IDynamicContent quote = DynamicContentFactory.Instance.CreateDynamicContent("Quote", string.Empty, string.Empty, false);
        quote.Properties.Add(new PropertyLongString("The news of the week") { Name = "Text" });

        var links = new PropertyLinkCollection { Name = "Links", IsLanguageSpecific = true };
        links.LoadData("<a href=\"/news/\">All the news</a><a href=\"/about/\">About us</a>");

        PageData start = CreatePage(PageReference.EmptyReference, "Start", "Welcome to the news site",
                                    "<p>The <b>news</b> of the site, every week.</p>" + DynamicContentFactory.Instance.GetMarkup(quote, true), links);
        PageReference.StartPage = start.PageLink;
        Translate(start, "Start", "Välkommen till nyhetssidan", "<p>Sidans news, varje vecka.</p>");

        DynamicProperty footer = DynamicProperty.ListForPage(start.PageLink)[0];
        footer.PropertyValue.Value = "<p>All the news, all the time</p>";
        footer.Save();

        PageData news = CreatePage(start.PageLink, "News", "Latest news", "<p>Read the news <a href=\"/news/old/\">from before</a>.</p>", null);
        Translate(news, "Nyheter", "Senaste news", "<p>Läs news.</p>");
        CreatePage(news.PageLink, "Old news", "Old news", "<p>These news are old.</p>", null);
        CreatePage(start.PageLink, "About", "About the site", "<p>Who writes the news.</p>", null);
    }

    void Application_BeginRequest(object sender, EventArgs e)
    {
        // Mono's FastCGI host names no charset, so browsers would post forms in their own default.
        Response.Charset = "utf-8";
    }

    void Application_AuthenticateRequest(object sender, EventArgs e)
    {
        Context.User = new GenericPrincipal(new GenericIdentity(WebConfigurationManager.AppSettings["exampleUser"]),
                                            WebConfigurationManager.AppSettings["exampleRoles"].Split(','));
    }

    static PageData CreatePage(PageReference parent, string name, string heading, string body, PropertyData extra)
    {
        PageData page = DataFactory.Instance.GetDefaultPageData(parent, "Standard page", new LanguageSelector("en"));

        page.PageName = name;
        page.Property.Add(new PropertyString(heading) { Name = "Heading", IsLanguageSpecific = true });
        page.Property.Add(new PropertyLongString(body) { Name = "MainBody", IsLanguageSpecific = true });
        if (extra != null) page.Property.Add(extra);

        return DataFactory.Instance.GetPage(DataFactory.Instance.Save(page, SaveAction.Publish, AccessLevel.NoAccess));
    }

    static void Translate(PageData page, string name, string heading, string body)
    {
        PageData branch = DataFactory.Instance.CreateLanguageBranch(page.PageLink, new LanguageSelector("sv"));

        branch.PageName = name;
        branch["Heading"] = heading;
        branch["MainBody"] = body;

        DataFactory.Instance.Save(branch, SaveAction.Publish, AccessLevel.NoAccess);
    }
</script>
