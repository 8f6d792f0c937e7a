/*
 * Drives the admin plug-in page through its event handlers, called directly on an accessor-wrapped
 * instance, with OnLoad and OnPreRender called by hand where the page lifecycle would call them.
 * Each test signs in as a WebAdmins user first. Records are written through the data helper or
 * produced by TestSite.Run, and the background jobs started by Go, Approve and Rollback are
 * awaited by polling with TestSite.WaitFor. ProgressTypeLiteral carries 0, 1 or 2, the same
 * request types the progress page takes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using EPiServer;
using EPiServer.Core;
using EPiServer.DataAbstraction;
using EPiServer.PlugIn;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TalleNex.EPiServer.SearchAndReplace;
using TalleNex.EPiServer.SearchAndReplace.Data;

namespace SearchAndReplaceUnitTests
{
    /// <summary>
    /// The admin plug-in page, through its handlers as its markup wires them.
    /// </summary>
    [TestClass]
    public class PluginTests
    {
        /// <summary>
        /// Runs before each test. The name editor comes back as CreatedBy on records this user
        /// stores, and WebAdmins is a role the admin menu accepts.
        /// </summary>
        [TestInitialize]
        public void SignIn()
        {
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("editor"), new[] { "WebAdmins" });
        }

        [TestMethod]
        public void AdminMenuOffersThePluginToAllowedRolesWhenEnabled()
        {
            SearchAndReplacePlugin_Accessor page = TestSite.CreatePlugin();

            // List returns the descriptors this plug-in offers the current user; Single asserts
            // exactly one for WebAdmins.
            PlugInDescriptor descriptor = page.List().Single();
            var attribute = (GuiPlugInAttribute) descriptor.GetAttribute(typeof(GuiPlugInAttribute));
            Assert.AreEqual(PlugInArea.AdminMenu, attribute.Area);
            Assert.AreEqual("SearchAndReplace/SearchAndReplacePlugin.aspx", attribute.Url);

            // A user whose only role is Editors is not allowed, so nothing is listed.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("writer"), new[] { "Editors" });
            Assert.AreEqual(0, page.List().Length);

            // The allowed roles are static and shared by every test, so the old value is kept and
            // restored in finally whatever the asserts do.
            var allowedRoles = TalleNex.EPiServer.SearchAndReplace.Configuration.ConfigurationHelper_Accessor._allowedRoles;
            try
            {
                // A star lets any role in, so the Editors user sees the plug-in again.
                TalleNex.EPiServer.SearchAndReplace.Configuration.ConfigurationHelper_Accessor._allowedRoles = new[] { "*" }.ToList().AsReadOnly();
                Assert.AreEqual(1, page.List().Length);
                // Disabling the plug-in hides it even while every role is allowed.
                TestSite.WithConfiguration(configuration => configuration.Enabled = false, () => Assert.AreEqual(0, page.List().Length));
            }
            finally
            {
                TalleNex.EPiServer.SearchAndReplace.Configuration.ConfigurationHelper_Accessor._allowedRoles = allowedRoles;
            }
        }

        [TestMethod]
        public void DefaultViewListsTheStoredSearchAndReplaces()
        {
            // Stored without being run, so it appears in the list without any pages.
            SearchAndReplace stored = Store(TestSite.NewSearchAndReplace(TestSite.CreatePage(null, "Listed"), "listed", "shown"));
            SearchAndReplacePlugin_Accessor page = TestSite.CreatePlugin();

            page.OnLoad(EventArgs.Empty);
            page.OnPreRender(EventArgs.Empty);

            // The store can hold records from other tests too, so the row is picked by the record
            // Id its select button carries.
            RepeaterItem item = page.SummaryRepeater.Items.Cast<RepeaterItem>().Single(current => ((Button) current.FindControl("SelectButton")).CommandArgument == stored.Id.ToString());
            Assert.AreEqual("listed", ((Literal) item.FindControl("FindLiteral")).Text);
            Assert.IsTrue(item.FindControl("DeleteButton2").Visible);
            Assert.IsTrue(page.DefaultPanel.Visible && page.AddButtonPlaceHolder.Visible);
            Assert.IsFalse(page.CreatePanel.Visible || page.ViewPanel.Visible || page.PreviewArea.Visible);

            // Selecting switches to the view; panel visibility is applied in OnPreRender, hence
            // the second call.
            page.SelectButton_Click(item.FindControl("SelectButton"), EventArgs.Empty);
            page.OnPreRender(EventArgs.Empty);
            Assert.IsTrue(page.ViewPanel.Visible);
            Assert.AreEqual("listed", page.FindLiteral.Text);

            // Add swaps to the create form, with the language and dynamic property options shown.
            page.AddButton_Click(page.AddButton, EventArgs.Empty);
            page.OnPreRender(EventArgs.Empty);
            Assert.IsTrue(page.CreatePanel.Visible && page.GlobalizationPlaceHolder.Visible && page.DynamicPropertiesPlaceHolder.Visible);
            Assert.IsFalse(page.DefaultPanel.Visible);
        }

        [TestMethod]
        public void FormIsValidatedConfirmedStoredAndRunWithProgress()
        {
            PageData start = TestSite.CreatePage(null, "Form", TestSite.String("Heading", "Form text"));
            SearchAndReplacePlugin_Accessor page = TestSite.CreatePlugin();
            // The handlers call the page's validation, so both fields and their validators are
            // placed on the page first.
            Validate(page, page.StartPageLinkUrl, page.StartPageRequiredFieldValidator);
            Validate(page, page.FindTextBox, page.FindRequiredFieldValidator);

            page.OnLoad(EventArgs.Empty);
            page.AddButton_Click(page.AddButton, EventArgs.Empty);
            page.StartPageLinkUrl.Text = start.PageLink.ID.ToString();
            // The find text is still empty, so validation fails and the confirmation step is not
            // shown.
            page.PreGoButton_Click(page.PreGoButton, EventArgs.Empty);
            Assert.IsFalse(page.AreYouSurePlaceHolder.Visible, "the find text is required");

            page.FindTextBox.Text = "Form";
            page.ReplaceTextBox.Text = "Shape";
            page.MatchCaseCheckBox.Checked = true;
            page.PreGoButton_Click(page.PreGoButton, EventArgs.Empty);
            Assert.IsTrue(page.AreYouSurePlaceHolder.Visible);

            // Go stores the record and starts the run; the hidden FindAndReplaceId holds its Guid,
            // used below to poll the store until Completed.
            page.GoButton_Click(page.GoButton, EventArgs.Empty);

            Assert.IsTrue(page.ProgressPlaceHolder.Visible);
            // 0 is the search progress type.
            Assert.AreEqual("0", page.ProgressTypeLiteral.Text);
            IDataHelper dataHelper = DataHelperFactory_Accessor.CreateDataHelper();
            SearchAndReplace stored = TestSite.WaitFor(() => dataHelper.GetById(new Guid(page.FindAndReplaceId.Value)), current => current.Completed);
            Assert.AreEqual("editor", stored.CreatedBy);
            Assert.IsTrue(stored.MatchCase);
            Assert.AreEqual("Shape text", TestSite.Newest(start.PageLink)["Heading"]);

            page.ViewButton_Click(page.ViewButton, EventArgs.Empty);
            Assert.AreEqual("view", page.Mode.Value);
            // One page was changed by the run, the start page's Heading.
            Assert.AreEqual("1", page.PagesAffectedLiteral.Text);
        }

        [TestMethod]
        public void ViewShowsPagesDynamicPropertiesAndErrors()
        {
            // Heading is seen, a space and 250 y, 255 characters. Replacing seen with a longer
            // text gives 13 + 1 + 250 = 264, so Heading becomes an error while MainBody changes,
            // leaving one recorded page.
            PageData start = TestSite.CreatePage(null, "Viewed", TestSite.String("Heading", "seen " + new string('y', 250)), TestSite.LongString("MainBody", "seen"));
            SearchAndReplace stored = TestSite.Run(TestSite.NewSearchAndReplace(start, "seen", "a longer text"));
            SearchAndReplacePlugin_Accessor page = TestSite.CreatePlugin();

            page.View(stored.Id);

            RepeaterItem item = page.PagesRepeater.Items.Cast<RepeaterItem>().Single();
            // A page row shows the page name and its id in brackets.
            Assert.AreEqual("Viewed [" + start.PageLink.ID + "]", ((Literal) item.FindControl("PageLiteral")).Text);
            Assert.IsTrue(item.FindControl("SelectCheckBox").Visible);
            Assert.IsTrue(page.SelectAllPlaceHolder.Visible);
            Assert.IsFalse(page.NoPagesFoundLiteral.Visible);
            Assert.IsTrue(page.NoDynamicPropertiesFoundLiteral.Visible);
            Assert.AreEqual("Heading", ((Literal) page.ErrorsRepeater.Items[0].FindControl("PropertyNameLiteral")).Text);
            Assert.AreEqual("Page property", ((Literal) page.ErrorsRepeater.Items[0].FindControl("PropertyTypeLiteral")).Text);
            Assert.AreEqual("Yes", page.CompletedLiteral.Text);

            // Only the in-memory record is marked unfinished and passed straight to PopulateView,
            // so the stored record is untouched.
            stored.Completed = false;
            TestSite.WithConfiguration(configuration => configuration.DisableApproveAndRollbackButtonsIfSearchNotCompleted = true, () => page.PopulateView(stored));
            Assert.IsFalse(page.ApproveButtonPlaceHolder.Visible || page.RollbackButtonPlaceHolder.Visible);
        }

        [TestMethod]
        public void ApprovePublishesTheSelectedPages()
        {
            PageData start = TestSite.CreatePage(null, "Approved", TestSite.String("Heading", "draft"));
            // ViewRun leaves the single recorded page ticked, so Approve acts on it.
            SearchAndReplacePlugin_Accessor page = ViewRun(start, "draft", "final");

            page.ApproveButton_Click(page.ApproveButton, EventArgs.Empty);

            // 1 is the publish progress type.
            Assert.AreEqual("1", page.ProgressTypeLiteral.Text);
            // A reference without a work id resolves to the published version; the poll waits
            // until that is no longer the version the page was created with.
            PageData published = TestSite.WaitFor(() => DataFactory.Instance.GetPage(new PageReference(start.PageLink.ID)), current => current.PageLink.WorkID != start.PageLink.WorkID);
            Assert.AreEqual("final", published["Heading"]);
            // The first listed version, the one published before, is now PreviouslyPublished.
            Assert.AreEqual(VersionStatus.PreviouslyPublished, PageVersion.List(start.PageLink, "en")[0].Status);

            page.ViewButton_Click(page.ViewButton, EventArgs.Empty);
            Assert.IsFalse(page.PagesRepeater.Items[0].FindControl("SelectCheckBox").Visible, "a published change can neither be published nor rolled back");
            Assert.AreEqual("1", page.PublishedLiteral.Text);
        }

        [TestMethod]
        public void RollbackDeletesTheSelectedDraftVersions()
        {
            PageData start = TestSite.CreatePage(null, "Rolled back", TestSite.String("Heading", "before"));
            SearchAndReplacePlugin_Accessor page = ViewRun(start, "before", "after");

            page.RollbackButton_Click(page.RollbackButton, EventArgs.Empty);

            // 2 is the rollback progress type; the poll waits until the draft is deleted and only
            // the first version is left.
            Assert.AreEqual("2", page.ProgressTypeLiteral.Text);
            TestSite.WaitFor(() => PageVersion.List(start.PageLink, "en").Count, count => count == 1);
            Assert.AreEqual("before", TestSite.Newest(start.PageLink)["Heading"]);

            page.ViewButton_Click(page.ViewButton, EventArgs.Empty);
            Assert.AreEqual("1", page.RolledbackLiteral.Text);
            // After a rollback the row no longer offers a comparison.
            Assert.IsFalse(page.PagesRepeater.Items[0].FindControl("CompareButton").Visible);
        }

        [TestMethod]
        public void CompareShowsTheVersionsBeforeAndAfter()
        {
            PageData start = TestSite.CreatePage(null, "Compared", TestSite.String("Heading", "left side"), TestSite.String("Other", "same"));
            SearchAndReplacePlugin_Accessor page = ViewRun(start, "left", "right");

            // Compare reads the button's row, then OnPreRender shows the preview area holding the
            // diff control.
            page.CompareButton_Click(page.PagesRepeater.Items[0].FindControl("CompareButton"), EventArgs.Empty);
            page.OnPreRender(EventArgs.Empty);

            Assert.IsTrue(page.PreviewArea.Visible);
            var html = new StringWriter();
            page.epidiffcontrol.RenderControl(new HtmlTextWriter(html));
            // Only the row whose value differs between the versions gets the changed class; Other
            // keeps same on both sides.
            StringAssert.Contains(html.ToString(), "<tr class=\"changed\"><td>Heading</td><td>left side</td><td>right side</td></tr>");
            StringAssert.Contains(html.ToString(), "<tr><td>Other</td><td>same</td><td>same</td></tr>");

            // The ShowVersionList button leads to the same handler as ViewButton and returns to
            // the view.
            page.ViewButton_Click(page.ShowVersionList, EventArgs.Empty);
            Assert.AreEqual("view", page.Mode.Value);
        }

        [TestMethod]
        public void DeleteRemovesARecordOnlyWhenAllowed()
        {
            SearchAndReplace stored = Store(TestSite.NewSearchAndReplace(TestSite.CreatePage(null, "Deleted"), "a", "b"));
            SearchAndReplacePlugin_Accessor page = TestSite.CreatePlugin();
            IDataHelper dataHelper = DataHelperFactory_Accessor.CreateDataHelper();
            var button = new Button { CommandArgument = stored.Id.ToString() };

            // With deletion disallowed the click leaves the record in the store, and OnPreRender
            // hides the delete controls.
            TestSite.WithConfiguration(configuration => configuration.AllowDeletionOfSearchAndReplaces = false, () =>
                {
                    page.DeleteButton2_Click(button, EventArgs.Empty);
                    page.OnPreRender(EventArgs.Empty);
                });
            Assert.IsNotNull(dataHelper.GetById(stored.Id));
            Assert.IsFalse(page.DeleteButtonPlaceHolder.Visible);

            // Outside WithConfiguration the setting is back to the test site's own, under which
            // the deletion goes through and the page returns to the list.
            page.DeleteButton2_Click(button, EventArgs.Empty);

            Assert.IsNull(dataHelper.GetById(stored.Id));
            Assert.AreEqual("list", page.Mode.Value);
        }

        private static SearchAndReplace Store(SearchAndReplace searchAndReplace)
        {
            // Writes the record as it stands, without running it, and hands the same instance
            // back.
            DataHelperFactory_Accessor.CreateDataHelper().Update(searchAndReplace);

            return searchAndReplace;
        }

        /// <summary>
        /// Runs a search and replace on the page, views it and ticks its page.
        /// </summary>
        private static SearchAndReplacePlugin_Accessor ViewRun(PageData start, string find, string replace)
        {
            SearchAndReplace stored = TestSite.Run(TestSite.NewSearchAndReplace(start, find, replace));
            SearchAndReplacePlugin_Accessor page = TestSite.CreatePlugin();

            // View loads the stored record into the page's repeaters; the first row is the only
            // recorded page.
            page.View(stored.Id);
            ((CheckBox) page.PagesRepeater.Items[0].FindControl("SelectCheckBox")).Checked = true;

            return page;
        }

        /// <summary>
        /// Puts the field and its validator on the page, as the markup does.
        /// </summary>
        private static void Validate(SearchAndReplacePlugin_Accessor page, WebControl field, BaseValidator validator)
        {
            // Target is the page object the accessor wraps, whose control tree and validator list
            // are used below.
            var target = (System.Web.UI.Page) page.Target;

            // The id is built from the control's type name and the page's current control count,
            // so each added field gets a distinct id that ControlToValidate can name.
            field.ID = field.GetType().Name + target.Controls.Count;
            validator.ControlToValidate = field.ID;
            target.Controls.Add(field);
            target.Controls.Add(validator);
            // Registering in Validators is what makes the page's validation run this validator,
            // besides placing it in the tree.
            target.Validators.Add(validator);
        }
    }
}
