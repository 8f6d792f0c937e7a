/*
 * Provides the helpers that the search-and-replace tests use. It sets up language branches and a
 * start page once, builds and translates published pages, and stores a search-and-replace record.
 * It then starts the run and polls the stored record until it is completed. It can also swap the
 * plug-in configuration for the length of an action and build the plug-in page with hand-made
 * controls and repeaters. `Run` and `WithConfiguration` depend on the configuration that
 * `ConfigurationHelper` holds in its static `_config` field, and `WithConfiguration` replaces that
 * field for a while.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using EPiServer;
using EPiServer.Core;
using EPiServer.DataAbstraction;
using EPiServer.DataAccess;
using EPiServer.Security;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TalleNex.EPiServer.SearchAndReplace;
using TalleNex.EPiServer.SearchAndReplace.Configuration;
using TalleNex.EPiServer.SearchAndReplace.Data;

namespace SearchAndReplaceUnitTests
{
    /// <summary>
    /// Builds pages in the host stand-in through its public calls, runs the engine from its start
    /// and waits for it, and makes the plug-in page with the controls its markup declares.
    /// </summary>
    internal static class TestSite
    {
        /// <summary>
        /// Runs once, before the first use of any member. Every test therefore finds the "en" and
        /// "sv" branches and a start page already in place.
        /// </summary>
        static TestSite()
        {
            new LanguageBranch("en", "English").Save();
            new LanguageBranch("sv", "Svenska").Save();

            // `EmptyReference` is not null, so `CreatePage` keeps it as the parent rather than
            // falling back to `PageReference.StartPage`, which has not been set yet at this point.
            PageReference.StartPage = CreatePage(PageReference.EmptyReference, "Start").PageLink;
        }

        public static PageData CreatePage(PageReference parent, string name, params PropertyData[] properties)
        {
            // Uses the "Standard" page type, so callers that don't care about the type only give a
            // parent, a name and properties.
            return CreatePage(parent, name, "Standard", properties);
        }

        public static PageData CreatePage(PageReference parent, string name, string pageType, params PropertyData[] properties)
        {
            // A null parent means the start page. New pages start in the "en" branch; other
            // languages are added later through `Translate`.
            PageData page = DataFactory.Instance.GetDefaultPageData(parent ?? PageReference.StartPage, pageType, new LanguageSelector("en"));

            page.PageName = name;
            page.Property.AddRange(properties);

            // Publishes with `AccessLevel.NoAccess` as the required level, so no access rights are
            // checked. The page is then read back through the returned reference, so the caller
            // gets the stored page with its new `PageLink` rather than the unsaved object.
            return DataFactory.Instance.GetPage(DataFactory.Instance.Save(page, SaveAction.Publish, AccessLevel.NoAccess));
        }

        public static PageData Translate(PageData page, string language, string name, string propertyName, string value)
        {
            PageData branch = DataFactory.Instance.CreateLanguageBranch(page.PageLink, new LanguageSelector(language));

            branch.PageName = name;
            // A null `propertyName` translates only the page name, and the branch keeps whatever
            // values `CreateLanguageBranch` gave it.
            if (propertyName != null) branch[propertyName] = value;

            // Reads the saved branch back in the same language, so the returned page shows the
            // translated values and not the "en" ones.
            return DataFactory.Instance.GetPage(DataFactory.Instance.Save(branch, SaveAction.Publish, AccessLevel.NoAccess), new LanguageSelector(language));
        }

        public static PropertyData LongString(string name, string value, bool languageSpecific = true)
        {
            // Language-specific by default. Passing false gives a property that is shared across
            // the language branches of the page.
            return new PropertyLongString(value) { Name = name, IsLanguageSpecific = languageSpecific };
        }

        public static PropertyData String(string name, string value)
        {
            return new PropertyString(value) { Name = name, IsLanguageSpecific = true };
        }

        /// <summary>
        /// Gives the last version in the list for that language. After a run has saved new
        /// versions, this is the one the test inspects.
        /// </summary>
        public static PageData Newest(PageReference pageLink, string language = "en")
        {
            PageVersionCollection versions = PageVersion.List(pageLink, language);

            return DataFactory.Instance.GetPage(versions[versions.Count - 1].ID, new LanguageSelector(language));
        }

        public static SearchAndReplace NewSearchAndReplace(PageData startPage, string find, string replace)
        {
            // Each call gets a fresh `Id`. `StartPage` holds the page id as text, for example "5"
            // for a page with ID 5. Match case, within-words and the other flags keep their
            // defaults.
            return new SearchAndReplace
                       {
                           Id = Guid.NewGuid(),
                           Created = DateTime.Now,
                           StartPage = startPage.PageLink.ID.ToString(),
                           Find = find,
                           Replace = replace
                       };
        }

        /// <summary>
        /// Runs the search and replace as the plug-in does, and returns its stored record once
        /// the run has completed.
        /// </summary>
        public static SearchAndReplace Run(SearchAndReplace searchAndReplace)
        {
            // Uses the same configured data helper as the plug-in, so the record is written to and
            // read from the same store.
            IDataHelper dataHelper = DataHelperFactory_Accessor.CreateDataHelper();

            // The record has to be stored before the run starts, because the run and the poll
            // below both look it up by `Id`.
            dataHelper.Update(searchAndReplace);
            SearchAndReplaceHelper_Accessor.SearchAndReplace(searchAndReplace);

            // Polls the stored copy rather than the object passed in. This works whether the run
            // finishes before `SearchAndReplace` returns or later on another thread.
            return WaitFor(() => dataHelper.GetById(searchAndReplace.Id), stored => stored.Completed);
        }

        public static T WaitFor<T>(Func<T> read, Func<T, bool> done)
        {
            var stopwatch = Stopwatch.StartNew();
            // Reads once before the first check, so a value that is already done returns at once
            // with no sleep.
            T value = read();

            while (!done(value))
            {
                // `Assert.Fail` throws, which ends the loop after about 30 seconds. For example, a
                // condition met on the third read returns after about 100 ms.
                if (stopwatch.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail("Timed out");

                Thread.Sleep(50);
                value = read();
            }

            return value;
        }

        /// <summary>
        /// Runs the action with the configuration changed as given, reading the same XML file.
        /// </summary>
        public static void WithConfiguration(Action<SearchAndReplaceConfiguration> change, Action action)
        {
            SearchAndReplaceConfiguration_Accessor configured = ConfigurationHelper_Accessor._config;
            // Only `XmlFilePath` is carried over. Every other setting starts at the defaults of a
            // new configuration unless `change` sets it.
            var configuration = new SearchAndReplaceConfiguration { XmlFilePath = configured.XmlFilePath };

            change(configuration);

            try
            {
                // Only `_config` is replaced. `ExcludedPageTypeNames`, `ExcludedPropertyNames` and
                // `AllowedRoles` keep the lists that `Initialise` split, so changing those strings
                // here does not affect them.
                ConfigurationHelper_Accessor._config = new SearchAndReplaceConfiguration_Accessor(new PrivateObject(configuration));

                action();
            }
            finally
            {
                // Restored in `finally`, so a failed assertion or an exception inside `action`
                // doesn't leak the changed settings into later tests.
                ConfigurationHelper_Accessor._config = configured;
            }
        }

        /// <summary>
        /// Makes the plug-in page with the controls and handlers that its markup declares.
        /// </summary>
        public static SearchAndReplacePlugin_Accessor CreatePlugin()
        {
            // Every control field that the page's markup would create is set by hand below. Code
            // in the plug-in that touches one of them therefore finds an object rather than null.
            var page = SearchAndReplacePlugin_Accessor.AttachShadow(new SearchAndReplacePlugin());

            page.StylesLiteral = new Literal();
            page.panMessage = new Panel();
            page.litMessage = new Literal();
            page.AreYouSurePlaceHolder = new PlaceHolder();
            page.GoButton = new Button();
            page.AddButtonPlaceHolder = new PlaceHolder();
            page.AddButton = new Button();
            page.Mode = new HiddenField();
            page.DefaultPanel = new Panel();
            // Each repeater gets the plug-in's own `ItemDataBound` handler and an item template
            // with the named child controls. Binding then runs the same per-item code as the real
            // page.
            page.SummaryRepeater = Repeater(page.SummaryRepeater_ItemDataBound, "StartPageLiteral", "FindLiteral", "ReplaceLiteral", "CreatedLiteral", "CreatedByLiteral",
                                            "CompletedLiteral", "SelectButton", "DeleteButton2");
            page.CreatePanel = new Panel();
            page.FindAndReplaceId = new HiddenField();
            page.StartPageLinkUrl = new EPiServer.Web.WebControls.InputPageReference();
            page.StartPageRequiredFieldValidator = new RequiredFieldValidator();
            page.StartPageOnlyCheckBox = new CheckBox();
            page.GlobalizationPlaceHolder = new PlaceHolder();
            page.LanguageDropDown = new EPiServer.Web.WebControls.LanguageDropDownList();
            page.FindTextBox = new TextBox();
            page.FindRequiredFieldValidator = new RequiredFieldValidator();
            page.ReplaceTextBox = new TextBox();
            page.MatchCaseCheckBox = new CheckBox();
            page.SearchWithinWordsCheckBox = new CheckBox();
            page.DynamicPropertiesPlaceHolder = new PlaceHolder();
            page.ProgressPlaceHolder = new PlaceHolder();
            page.ProgressTypeLiteral = new Literal();
            page.ProgressImageLiteral = new Literal();
            page.ApproveButtonPlaceHolder = new PlaceHolder();
            page.RollbackButtonPlaceHolder = new PlaceHolder();
            page.UpdateDynamicPropertiesCheckBox = new CheckBox();
            page.PreGoButton = new Button();
            page.DeleteButton = new Button();
            page.ApproveButton = new Button();
            page.RollbackButton = new Button();
            page.CancelButton = new Button();
            page.CancelButton2 = new Button();
            page.ViewButton = new Button();
            page.ViewPanel = new Panel();
            page.StartPageLiteral = new Literal();
            page.StartPageOnlyLiteral = new Literal();
            page.LanguageBranchLiteral = new Literal();
            page.FindLiteral = new Literal();
            page.ReplaceLiteral = new Literal();
            page.MatchCaseLiteral = new Literal();
            page.SearchWithinWordsLiteral = new Literal();
            page.CompletedLiteral = new Literal();
            page.CreatedLiteral = new Literal();
            page.CreatedByLiteral = new Literal();
            page.PagesAffectedLiteral = new Literal();
            page.DynamicPropertiesAffectedLiteral = new Literal();
            page.DynamicPropertiesPlaceHolder2 = new PlaceHolder();
            page.UpdateDynamicPropertiesLiteral = new Literal();
            page.PagesRepeater = Repeater(page.PagesRepeater_ItemDataBound, "SelectCheckBox", "PageIdHiddenField", "PageLiteral", "LanguageLiteral", "PublishedLiteral",
                                          "RolledbackLiteral", "CompareButton");
            page.DynamicPropertiesRepeater = Repeater(page.DynamicPropertiesRepeater_ItemDataBound, "PageLiteral", "LanguageLiteral", "PropertyNameLiteral");
            page.ErrorsRepeater = Repeater(page.ErrorsRepeater_ItemDataBound, "PageLiteral", "LanguageLiteral", "PropertyNameLiteral", "PropertyTypeLiteral",
                                           "ErrorMessageLiteral");
            page.PreviewArea = new Panel();
            page.ShowVersionList = new EPiServer.UI.WebControls.ToolButton();
            page.ActionTab = new EPiServer.UI.WebControls.TabStrip();
            page.PublishedLiteral = new Literal();
            page.RolledbackLiteral = new Literal();
            page.SelectAllPlaceHolder = new PlaceHolder();
            page.NoDynamicPropertiesFoundLiteral = new Literal();
            page.NoPagesFoundLiteral = new Literal();
            page.DeleteButtonPlaceHolder = new PlaceHolder();
            // The compare control is created directly as well, so the plug-in can reach
            // `epidiffcontrol` without markup.
            page.epidiffcontrol = new EPiServer.UI.Edit.PageCompare.Plugin.PageComparePlugin();

            return page;
        }

        /// <summary>
        /// The returned repeater has its template and handler set but no data source. The caller
        /// binds it.
        /// </summary>
        private static Repeater Repeater(Action<object, RepeaterItemEventArgs> itemDataBound, params string[] ids)
        {
            var repeater = new Repeater { ItemTemplate = new Template(ids) };

            // The lambda adapts the `Action` to the event's own delegate type, which a plain
            // `Action` cannot be subscribed as.
            repeater.ItemDataBound += (sender, e) => itemDataBound(sender, e);

            return repeater;
        }

        /// <summary>
        /// An item template with the controls of those ids.
        /// </summary>
        private class Template : ITemplate
        {
            /// <summary>
            /// One id per control, in the order they are added to each item.
            /// </summary>
            private readonly string[] _ids;

            public Template(string[] ids)
            {
                _ids = ids;
            }

            /// <summary>
            /// The repeater calls this once for each item it binds, so every item gets its own set
            /// of controls with these ids.
            /// </summary>
            public void InstantiateIn(Control container)
            {
                foreach (string id in _ids)
                {
                    // The type is chosen from the id. "DeleteButton2" contains "Button" without
                    // ending in it, so it becomes a `Button`. "SelectCheckBox" becomes a
                    // `CheckBox`, "PageIdHiddenField" a `HiddenField`, and "PageLiteral" falls
                    // through to `Literal`.
                    Control control = id.Contains("Button") ? new Button() : id.EndsWith("CheckBox") ? new CheckBox() : id.EndsWith("HiddenField") ? (Control) new HiddenField() : new Literal();

                    control.ID = id;
                    container.Controls.Add(control);
                }
            }
        }
    }
}
