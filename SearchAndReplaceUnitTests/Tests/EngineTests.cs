/*
 * Builds small page trees with TestSite, runs a search and replace from the given start page, then
 * reads back the newest page versions, the record TestSite.Run returns and the helper's progress
 * cache. Together the tests pin down how the engine walks the tree, which properties and page
 * types it touches, how it edits markup, dynamic content, dynamic properties and link collections,
 * and what it records as pages and errors. Changes land in new drafts, never in the published
 * version, so each test reads drafts through TestSite.Newest.
 */
using System.Linq;
using System.Text.RegularExpressions;
using EPiServer;
using EPiServer.Core;
using EPiServer.DataAbstraction;
using DynamicProperty = EPiServer.DataAbstraction.DynamicProperty;
using EPiServer.DynamicContent;
using EPiServer.SpecializedProperties;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TalleNex.EPiServer.SearchAndReplace;

namespace SearchAndReplaceUnitTests
{
    /// <summary>
    /// The replace engine, run from SearchAndReplaceHelper.SearchAndReplace on pages built in
    /// the host stand-in.
    /// </summary>
    [TestClass]
    public class EngineTests
    {
        [TestMethod]
        public void RunSavesEachChangedPageAsANewDraftAndRecordsIt()
        {
            // Three levels where only the first two contain the whole word Hello, so exactly two
            // pages should be changed and recorded, start first and then child.
            PageData start = TestSite.CreatePage(null, "Hello start", TestSite.LongString("MainBody", "<p>Hello world</p>"));
            PageData child = TestSite.CreatePage(start.PageLink, "Child", TestSite.String("Heading", "Hello child"));
            PageData unchanged = TestSite.CreatePage(child.PageLink, "Grandchild", TestSite.String("Heading", "Nothing here"));

            SearchAndReplace stored = TestSite.Run(TestSite.NewSearchAndReplace(start, "Hello", "Goodbye"));

            Assert.IsTrue(stored.Completed);
            CollectionAssert.AreEqual(new[] { start.PageLink.ID, child.PageLink.ID }, stored.Pages.Select(page => page.PageId).ToArray());
            Assert.AreEqual("<p>Goodbye world</p>", TestSite.Newest(start.PageLink)["MainBody"]);
            Assert.AreEqual("Goodbye child", TestSite.Newest(child.PageLink)["Heading"]);
            // PageName also contains Hello, but it is a built-in field, so it keeps its text even
            // though MainBody on the same page changes.
            Assert.AreEqual("Hello start", TestSite.Newest(start.PageLink).PageName, "built-in fields stay");
            Assert.AreEqual("<p>Hello world</p>", DataFactory.Instance.GetPage(start.PageLink)["MainBody"], "the published version stays");
            // The grandchild had no match, so it keeps its single version: a page gets a new draft
            // only when something in it was replaced.
            Assert.AreEqual(1, PageVersion.List(unchanged.PageLink, "en").Count);

            Page recorded = stored.Pages[0];
            // PreviousWorkId is the work id the page had before the run (the published one created
            // above), and WorkId is the new draft's.
            Assert.AreEqual(start.PageLink.WorkID, recorded.PreviousWorkId);
            Assert.AreEqual(TestSite.Newest(start.PageLink).PageLink.WorkID, recorded.WorkId);
            Assert.AreEqual(VersionStatus.CheckedOut, TestSite.Newest(start.PageLink).Status);
            // The progress counts are cached only while the run lasts and are removed when it
            // ends.
            Assert.IsNull(GetProgress(stored), "the progress leaves the cache at the end");
        }

        [TestMethod]
        public void APageThatFailsIsLoggedAndTheRunGoesOn()
        {
            // The span is written by hand with no state or hash attributes, unlike the GetMarkup
            // output used further down; the assertions expect the start page to fail while its
            // child is still changed.
            PageData start = TestSite.CreatePage(null, "Start", TestSite.LongString("MainBody", "<p>Hello</p><span class=\"dynamiccontent\">[Quote]</span>"));
            PageData child = TestSite.CreatePage(start.PageLink, "Child", TestSite.String("Heading", "Hello child"));

            SearchAndReplace stored = TestSite.Run(TestSite.NewSearchAndReplace(start, "Hello", "Goodbye"));

            // Single: the start page contains Hello but is absent from the record, because its
            // failure was logged and the run went on to the child.
            Assert.AreEqual(child.PageLink.ID, stored.Pages.Single().PageId);
            Assert.AreEqual("Goodbye child", TestSite.Newest(child.PageLink)["Heading"]);
            Assert.IsNull(GetProgress(stored));
        }

        [TestMethod]
        public void StartPageOnlyLeavesTheChildrenAlone()
        {
            PageData start = TestSite.CreatePage(null, "Start", TestSite.String("Heading", "Hello"));
            PageData child = TestSite.CreatePage(start.PageLink, "Child", TestSite.String("Heading", "Hello"));
            SearchAndReplace searchAndReplace = TestSite.NewSearchAndReplace(start, "Hello", "Bye");

            // Set before Run so the engine reads it when it walks from the start page; the child
            // below is then never visited.
            searchAndReplace.StartPageOnly = true;
            TestSite.Run(searchAndReplace);

            Assert.AreEqual("Bye", TestSite.Newest(start.PageLink)["Heading"]);
            Assert.AreEqual("Hello", TestSite.Newest(child.PageLink)["Heading"]);
        }

        [TestMethod]
        public void ExcludedPageTypesAndPropertiesAreSkipped()
        {
            // Secret stays Hello after the run, so it is one of the skipped properties.
            PageData start = TestSite.CreatePage(null, "Start", TestSite.String("Heading", "Hello"), TestSite.String("Secret", "Hello"));
            // The third argument is the page type, which the assertions below show is skipped even
            // though its Heading matches.
            PageData container = TestSite.CreatePage(start.PageLink, "Container", "Container", TestSite.String("Heading", "Hello"));
            PageData below = TestSite.CreatePage(container.PageLink, "Below", TestSite.String("Heading", "Hello"));

            TestSite.Run(TestSite.NewSearchAndReplace(start, "Hello", "Bye"));

            Assert.AreEqual("Bye", TestSite.Newest(start.PageLink)["Heading"]);
            Assert.AreEqual("Hello", TestSite.Newest(start.PageLink)["Secret"]);
            Assert.AreEqual("Hello", TestSite.Newest(container.PageLink)["Heading"]);
            Assert.AreEqual("Bye", TestSite.Newest(below.PageLink)["Heading"], "the pages below an excluded type are still searched");
        }

        [TestMethod]
        public void LanguagesAreSearchedOneByOneOrTheChosenOne()
        {
            // The third argument false is what separates Shared from Heading here; the assertion
            // at 99 treats it as not language specific, held by the master language.
            PageData start = TestSite.CreatePage(null, "Start", TestSite.String("Heading", "Hello"), TestSite.LongString("Shared", "Hello", false));
            // Adds an sv branch of the start page whose Heading is Hello sv, so the two languages
            // hold different text.
            TestSite.Translate(start, "sv", "Start", "Heading", "Hello sv");

            SearchAndReplace chosen = TestSite.NewSearchAndReplace(start, "Hello", "Hej");
            // Limits the run to the sv branch; the master language is left alone.
            chosen.LanguageBranch = "sv";
            SearchAndReplace stored = TestSite.Run(chosen);

            Assert.AreEqual("Hej sv", TestSite.Newest(start.PageLink, "sv")["Heading"]);
            Assert.AreEqual("Hello", TestSite.Newest(start.PageLink, "sv")["Shared"], "a shared property belongs to the master language");
            Assert.AreEqual("Hello", TestSite.Newest(start.PageLink)["Heading"]);
            Assert.AreEqual("sv", stored.Pages.Single().LanguageBranch);

            // No language is set now, so each branch is searched. The sv Heading already reads Hej
            // sv and has no Hello left, so only en is recorded, and the shared property changes
            // there.
            stored = TestSite.Run(TestSite.NewSearchAndReplace(start, "Hello", "Hi"));

            CollectionAssert.AreEquivalent(new[] { "en" }, stored.Pages.Select(page => page.LanguageBranch).ToArray());
            Assert.AreEqual("Hi", TestSite.Newest(start.PageLink)["Shared"]);
        }

        [TestMethod]
        public void MarkupIsReplacedInTextAndAttributesOnly()
        {
            PageData start = TestSite.CreatePage(null, "Start",
                                                 TestSite.LongString("MainBody", "<p title=\"Cat\">A cat and a <b>cat</b></p><catalog>x</catalog>"),
                                                 TestSite.LongString("Intro", "<p>Old world"),
                                                 TestSite.LongString("Tagged", "<p>a <b>bold</b> word</p>"),
                                                 TestSite.LongString("Escaped", "<p title=\"a &quot;cat&quot;\">1 &lt; 2 cat</p>"));

            // Case-insensitive whole words: Cat in the title attribute and both text cats become
            // dog, while the element name catalog is left untouched.
            TestSite.Run(TestSite.NewSearchAndReplace(start, "cat", "dog"));
            // The replacement holds a tag and comes back as markup; the unclosed paragraph in
            // Intro comes back closed.
            TestSite.Run(TestSite.NewSearchAndReplace(start, "world", "<em>earth</em>"));
            // A find text that itself holds tags still matches across the element boundaries in
            // Tagged.
            TestSite.Run(TestSite.NewSearchAndReplace(start, "<b>bold</b>", "<i>bold</i>"));

            PageData newest = TestSite.Newest(start.PageLink);
            Assert.AreEqual("<p title=\"dog\">A dog and a <b>dog</b></p><catalog>x</catalog>", newest["MainBody"]);
            Assert.AreEqual("<p>Old <em>earth</em></p>", newest["Intro"]);
            Assert.AreEqual("<p>a <i>bold</i> word</p>", newest["Tagged"]);
            // &quot; and &lt; stay entities after the cat beside them is replaced.
            Assert.AreEqual("<p title=\"a &quot;dog&quot;\">1 &lt; 2 dog</p>", newest["Escaped"], "escaped characters stay escaped");
        }

        [TestMethod]
        public void DynamicContentIsRebuiltFromItsChangedProperties()
        {
            // Builds a Quote with a Text property and embeds it through the factory's own markup,
            // so the span carries state and hash attributes.
            IDynamicContent quote = DynamicContentFactory.Instance.CreateDynamicContent("Quote", string.Empty, string.Empty, false);
            quote.Properties.Add(new PropertyLongString("Hello there") { Name = "Text" });
            PageData start = TestSite.CreatePage(null, "Start", TestSite.LongString("MainBody", "<p>Hi</p>" + DynamicContentFactory.Instance.GetMarkup(quote, true)));

            TestSite.Run(TestSite.NewSearchAndReplace(start, "Hello", "Goodbye"));

            // The changed content is read back by taking the state and hash out of the new markup
            // and recreating the Quote from them; only its Text property held Hello.
            Match span = Regex.Match((string) TestSite.Newest(start.PageLink)["MainBody"], "state=\"([^\"]*)\" hash=\"([^\"]*)\"");
            IDynamicContent changed = DynamicContentFactory.Instance.CreateDynamicContent("Quote", span.Groups[1].Value, span.Groups[2].Value, true);
            Assert.AreEqual("Goodbye there", changed.Properties["Text"].Value);
        }

        [TestMethod]
        public void DynamicPropertiesAreUpdatedAndRecordedWithTheirCaptions()
        {
            // A definition of type LongString named Footer with the caption Footer text; after
            // saving it, ListForPage lists it for the start page below.
            new PageDefinition { Name = "Footer", EditCaption = "Footer text", Type = PropertyDataType.LongString }.Save();
            PageData start = TestSite.CreatePage(null, "Start");
            DynamicProperty footer = DynamicProperty.ListForPage(start.PageLink).Single(property => property.PropertyValue.Name == "Footer");
            footer.PropertyValue.Value = "Hello footer";
            footer.Save();

            SearchAndReplace searchAndReplace = TestSite.NewSearchAndReplace(start, "Hello", "Goodbye");
            // Dynamic properties are searched only when this flag is on.
            searchAndReplace.UpdateDynamicProperties = true;
            SearchAndReplace stored = TestSite.Run(searchAndReplace);

            Assert.AreEqual("Goodbye footer", DynamicProperty.ListForPage(start.PageLink).Single(property => property.PropertyValue.Name == "Footer").PropertyValue.Value);
            // The record names the property as its name followed by its caption in parentheses:
            // Footer plus Footer text gives Footer (Footer text).
            Assert.AreEqual("Footer (Footer text)", stored.DynamicProperties.Single().PropertyName);
            Assert.AreEqual("en", stored.DynamicProperties.Single().LanguageBranch, "no language is recorded as the master language");
            // A changed dynamic property adds nothing to Pages; it is recorded only under
            // DynamicProperties.
            Assert.AreEqual(0, stored.Pages.Count);
        }

        [TestMethod]
        public void ShortStringsOver255CharactersAreRecordedAsErrors()
        {
            // The Heading is x, a space and 250 y, 252 characters. Replacing x with a longer text
            // (13 characters) would make it 13 + 1 + 250 = 264, over 255, so Heading is recorded
            // as an error and keeps its text, while the long string MainBody still changes.
            PageData start = TestSite.CreatePage(null, "Start", TestSite.String("Heading", "x " + new string('y', 250)), TestSite.LongString("MainBody", "x"));

            SearchAndReplace stored = TestSite.Run(TestSite.NewSearchAndReplace(start, "x", "a longer text"));

            Error error = stored.Errors.Single();
            Assert.AreEqual("Heading", error.PropertyName);
            Assert.IsTrue(error.PageProperty);
            StringAssert.Contains(error.ErrorMessage, "cannot be greater than 255 characters");
            Assert.AreEqual("x " + new string('y', 250), TestSite.Newest(start.PageLink)["Heading"]);
            Assert.AreEqual("a longer text", TestSite.Newest(start.PageLink)["MainBody"]);
        }

        [TestMethod]
        public void LinkCollectionsAreLoadedFromTheChangedMarkup()
        {
            var links = new PropertyLinkCollection { Name = "Links", IsLanguageSpecific = true };
            // The collection is loaded from anchor markup, so old appears both in the href and, as
            // Old, in the link text.
            links.LoadData("<a href=\"/old/\">Old news</a>");
            PageData start = TestSite.CreatePage(null, "Start", links);

            TestSite.Run(TestSite.NewSearchAndReplace(start, "old", "new"));

            // Both occurrences become new: /old/ matches as a whole word between the slashes, and
            // Old matches case-insensitively.
            Assert.AreEqual("<a href=\"/new/\">new news</a>", TestSite.Newest(start.PageLink)["Links"].ToString());
        }

        [TestMethod]
        public void FindTextMatchesWholeWordsAndCaseAsAsked()
        {
            // With only Find set, the expression matches whole words and ignores case.
            var searchAndReplace = new SearchAndReplace { Find = "cat" };

            Assert.IsFalse(SearchAndReplaceHelper_Accessor.GetRegularExpression(searchAndReplace).IsMatch("concatenate"));
            Assert.IsTrue(SearchAndReplaceHelper_Accessor.GetRegularExpression(searchAndReplace).IsMatch("A CAT."));

            searchAndReplace.SearchWithinWords = true;
            searchAndReplace.MatchCase = true;
            Assert.IsTrue(SearchAndReplaceHelper_Accessor.GetRegularExpression(searchAndReplace).IsMatch("concatenate"));
            Assert.IsFalse(SearchAndReplaceHelper_Accessor.GetRegularExpression(searchAndReplace).IsMatch("CAT"));

            searchAndReplace = new SearchAndReplace { Find = "(a" };
            // With word boundaries around (a, the leading one would fail here, since the space and
            // ( are both non-word characters; the match shows no boundary is added beside
            // punctuation.
            Assert.IsTrue(SearchAndReplaceHelper_Accessor.GetRegularExpression(searchAndReplace).IsMatch("x (a"), "no word boundary beside punctuation");
        }

        private static int[] GetProgress(SearchAndReplace searchAndReplace)
        {
            // Returns the int[] of counts cached for this record, or null once the run has removed
            // it.
            return SearchAndReplaceHelper.GetFromCache<int[]>(searchAndReplace);
        }
    }
}
