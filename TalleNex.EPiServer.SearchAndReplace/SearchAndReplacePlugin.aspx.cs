/*
 * Serves an admin page that keeps its current screen (list, create form, details or page
 * comparison) in the Mode hidden field, so the screen survives postbacks. On each request, OnLoad
 * translates the control texts and hides the message, confirmation and progress areas. Only the
 * first request sets list mode and binds the summary. The click handlers then change Mode and bind
 * data, and OnPreRender shows the panels that match the final Mode. A new search and replace takes
 * two postbacks: PreGoButton validates and shows the confirmation, then GoButton validates again,
 * stores the record and starts it. The details screen keeps the record id in FindAndReplaceId, and
 * deletion, approval and rollback read it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using EPiServer.Configuration;
using EPiServer.Core;
using EPiServer.PlugIn;
using EPiServer.Security;
using EPiServer.UI.Edit.PageCompare.Plugin;
using EPiServer.UI.WebControls;
using EPiServer.Web.WebControls;
using TalleNex.EPiServer.SearchAndReplace.Configuration;
using TalleNex.EPiServer.SearchAndReplace.Data;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// The admin plug-in page: lists the search and replaces, creates and runs one, and views,
    /// compares, approves, rolls back and deletes them.
    /// </summary>
    [GuiPlugIn(DisplayName = "Search and replace", Description = "Finds and replaces text across the site's pages", Area = PlugInArea.AdminMenu,
        Url = "SearchAndReplace/SearchAndReplacePlugin.aspx")]
    public class SearchAndReplacePlugin : System.Web.UI.Page, ICustomPlugInLoader
    {
        #region Modes

        /// <summary>
        /// Values written to the Mode hidden field. ShowHidePanels compares Mode.Value with these
        /// exact strings, so any other value leaves every mode panel hidden.
        /// </summary>
        private const string ListMode = "list";
        private const string CreateMode = "create";
        private const string ViewMode = "view";
        private const string CompareMode = "compare";

        #endregion

        #region Controls

        /// <summary>
        /// Controls bound by name from the markup. The repeaters' row controls, such as
        /// SelectButton or PageLiteral, are not fields here and are looked up in each item with
        /// FindControl.
        /// </summary>
        protected Literal StylesLiteral;
        protected Panel panMessage;
        protected Literal litMessage;
        protected PlaceHolder AreYouSurePlaceHolder;
        protected Button GoButton;
        protected PlaceHolder AddButtonPlaceHolder;
        protected Button AddButton;
        /// <summary>
        /// Carries the current screen between postbacks. It is set on the first request and by the
        /// handlers, and read only in ShowHidePanels.
        /// </summary>
        protected HiddenField Mode;
        protected Panel DefaultPanel;
        protected Repeater SummaryRepeater;
        protected Panel CreatePanel;
        /// <summary>
        /// Holds the id of the record shown in the view screen, or of the one just started by Go.
        /// DeleteButton, ViewButton and GetSelectedPages parse it as a Guid, so it must hold one
        /// before they run.
        /// </summary>
        protected HiddenField FindAndReplaceId;
        protected InputPageReference StartPageLinkUrl;
        protected RequiredFieldValidator StartPageRequiredFieldValidator;
        protected CheckBox StartPageOnlyCheckBox;
        protected PlaceHolder GlobalizationPlaceHolder;
        protected LanguageDropDownList LanguageDropDown;
        protected TextBox FindTextBox;
        protected RequiredFieldValidator FindRequiredFieldValidator;
        protected TextBox ReplaceTextBox;
        protected CheckBox MatchCaseCheckBox;
        protected CheckBox SearchWithinWordsCheckBox;
        protected PlaceHolder DynamicPropertiesPlaceHolder;
        protected PlaceHolder ProgressPlaceHolder;
        protected Literal ProgressTypeLiteral;
        protected Literal ProgressImageLiteral;
        protected PlaceHolder ApproveButtonPlaceHolder;
        protected PlaceHolder RollbackButtonPlaceHolder;
        protected CheckBox UpdateDynamicPropertiesCheckBox;
        protected Button PreGoButton;
        protected Button DeleteButton;
        protected Button ApproveButton;
        protected Button RollbackButton;
        protected Button CancelButton;
        protected Button CancelButton2;
        protected Button ViewButton;
        protected Panel ViewPanel;
        protected Literal StartPageLiteral;
        protected Literal StartPageOnlyLiteral;
        protected Literal LanguageBranchLiteral;
        protected Literal FindLiteral;
        protected Literal ReplaceLiteral;
        protected Literal MatchCaseLiteral;
        protected Literal SearchWithinWordsLiteral;
        protected Literal CompletedLiteral;
        protected Literal CreatedLiteral;
        protected Literal CreatedByLiteral;
        protected Literal PagesAffectedLiteral;
        protected Literal DynamicPropertiesAffectedLiteral;
        protected PlaceHolder DynamicPropertiesPlaceHolder2;
        protected Literal UpdateDynamicPropertiesLiteral;
        protected Repeater PagesRepeater;
        protected Repeater DynamicPropertiesRepeater;
        protected Repeater ErrorsRepeater;
        protected Panel PreviewArea;
        protected ToolButton ShowVersionList;
        protected TabStrip ActionTab;
        protected Literal PublishedLiteral;
        protected Literal RolledbackLiteral;
        protected PlaceHolder SelectAllPlaceHolder;
        protected Literal NoDynamicPropertiesFoundLiteral;
        protected Literal NoPagesFoundLiteral;
        protected PlaceHolder DeleteButtonPlaceHolder;
        /// <summary>
        /// Diff control fed with the two page versions by Compare, and shown through PreviewArea in
        /// compare mode.
        /// </summary>
        protected PageComparePlugin epidiffcontrol;

        #endregion

        #region Private fields

        /// <summary>
        /// Set while the pages are bound when any of them can still be published or rolled back.
        /// </summary>
        private bool _showSelectAllBox;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether dynamic properties may be updated.
        /// </summary>
        private bool AllowUpdatingOfDynamicProperties
        {
            get { return ConfigurationHelper.AllowUpdatingOfDynamicProperties; }
        }

        /// <summary>
        /// Gets a value indicating whether the site shows its languages.
        /// </summary>
        private bool GlobalizedSite
        {
            get { return Settings.Instance.UIShowGlobalizationUserInterface; }
        }

        /// <summary>
        /// Gets the progress refresh rate in milliseconds, for the progress script.
        /// </summary>
        protected int ProgressRefreshRate
        {
            get { return ConfigurationHelper.ProgressRefreshRate; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.Load"/> event.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs before any click handler, because Web Forms raises postback events after Load.
            // Handlers that turn on the confirmation or progress area therefore do so after the
            // reset made here.
            PageLoadController();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.PreRender"/> event.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Panels are chosen here, after every click handler has run, so they follow the Mode a
            // handler just set rather than the value that was posted back.
            ShowHidePanels();

            base.OnPreRender(e);
        }

        protected void AddButton_Click(object sender, EventArgs e)
        {
            Create();
        }

        protected void GoButton_Click(object sender, EventArgs e)
        {
            Go();
        }

        protected void PreGoButton_Click(object sender, EventArgs e)
        {
            VerifyGo();
        }

        protected void DeleteButton_Click(object sender, EventArgs e)
        {
            // Uses the id kept from the view screen. An empty or malformed value makes the Guid
            // constructor throw.
            Delete(new Guid(FindAndReplaceId.Value));
        }

        protected void DeleteButton2_Click(object sender, EventArgs e)
        {
            // The summary row's own delete button carries the record id as its CommandArgument,
            // set in SummaryRepeater_ItemDataBound.
            Delete(new Guid(((Button) sender).CommandArgument));
        }

        protected void CancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        protected void ApproveButton_Click(object sender, EventArgs e)
        {
            Approve();
        }

        protected void RollbackButton_Click(object sender, EventArgs e)
        {
            Rollback();
        }

        protected void ViewButton_Click(object sender, EventArgs e)
        {
            View(new Guid(FindAndReplaceId.Value));
        }

        protected void BackButton_Click(object sender, EventArgs e)
        {
            Back();
        }

        protected void SelectButton_Click(object sender, EventArgs e)
        {
            // The summary row's Select button opens the details of the record whose id it carries.
            View(new Guid(((Button) sender).CommandArgument));
        }

        protected void CompareButton_Click(object sender, EventArgs e)
        {
            // CommandArgument is the pipe-joined value built in PagesRepeater_ItemDataBound.
            Compare(((Button) sender).CommandArgument);
        }

        protected void SummaryRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var searchAndReplace = e.Item.DataItem as SearchAndReplace;

            // Header, footer and separator items carry no data item, so the cast gives null and
            // they are skipped.
            if (searchAndReplace == null) return;

            SetText(e.Item, "StartPageLiteral", SearchAndReplaceHelper.GetPageDisplayValue(searchAndReplace.StartPage, searchAndReplace.LanguageBranch));
            // Find, Replace and CreatedBy are HTML-encoded, since a literal writes its text into
            // the page as markup.
            SetText(e.Item, "FindLiteral", HttpUtility.HtmlEncode(searchAndReplace.Find));
            SetText(e.Item, "ReplaceLiteral", HttpUtility.HtmlEncode(searchAndReplace.Replace));
            // "g" is the current culture's short date plus short time.
            SetText(e.Item, "CreatedLiteral", searchAndReplace.Created.ToString("g"));
            SetText(e.Item, "CreatedByLiteral", HttpUtility.HtmlEncode(searchAndReplace.CreatedBy));
            SetText(e.Item, "CompletedLiteral", GetBooleanDisplayValue(searchAndReplace.Completed));

            ((Button) e.Item.FindControl("SelectButton")).CommandArgument = searchAndReplace.Id.ToString();
            ((Button) e.Item.FindControl("DeleteButton2")).CommandArgument = searchAndReplace.Id.ToString();

            // The row delete button is hidden when deletion is not allowed. Delete still checks
            // the setting on the server.
            e.Item.FindControl("DeleteButton2").Visible = ConfigurationHelper.AllowDeletionOfSearchAndReplaces;
        }

        protected void PagesRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var page = e.Item.DataItem as Page;

            if (page == null) return;

            bool rolledBack = SearchAndReplaceHelper.IsRolledBack(page);
            // A row is selectable while its page can still be published or rolled back. Only
            // selectable rows get a checkbox, so GetSelectedPages can only pick those.
            bool selectable = SearchAndReplaceHelper.CanPublish(page) || SearchAndReplaceHelper.CanRollback(page);

            // The display uses the CMS page id, while the hidden field below stores the entry's
            // own Id, which GetSelectedPages uses to find the entry again.
            SetText(e.Item, "PageLiteral", SearchAndReplaceHelper.GetPageDisplayValue(page.PageId.ToString(), page.LanguageBranch));
            SetText(e.Item, "LanguageLiteral", page.LanguageBranch);
            SetText(e.Item, "PublishedLiteral", GetBooleanDisplayValue(SearchAndReplaceHelper.IsPublished(page)));
            SetText(e.Item, "RolledbackLiteral", GetBooleanDisplayValue(rolledBack));

            ((HiddenField) e.Item.FindControl("PageIdHiddenField")).Value = page.Id.ToString();
            e.Item.FindControl("SelectCheckBox").Visible = selectable;

            var compareButton = (Button) e.Item.FindControl("CompareButton");

            // Packs page id, previous work id, work id and language by position. For example, page
            // 42, previous version 3, new version 7 and language en give 42|3|7|en, which
            // Compare(string) splits back.
            compareButton.CommandArgument = String.Join("|", page.PageId, page.PreviousWorkId, page.WorkId, page.LanguageBranch);
            compareButton.Visible = !rolledBack;

            // ORs each row's selectability into the field, so one selectable row is enough.
            // PopulateView resets the field before binding and reads it after.
            _showSelectAllBox |= selectable;
        }

        protected void DynamicPropertiesRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var dynamicProperty = e.Item.DataItem as DynamicProperty;

            if (dynamicProperty == null) return;

            SetText(e.Item, "PageLiteral", SearchAndReplaceHelper.GetPageDisplayValue(dynamicProperty.PageId.ToString(), dynamicProperty.LanguageBranch));
            SetText(e.Item, "LanguageLiteral", dynamicProperty.LanguageBranch);
            SetText(e.Item, "PropertyNameLiteral", HttpUtility.HtmlEncode(dynamicProperty.PropertyName));
        }

        protected void ErrorsRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var error = e.Item.DataItem as Error;

            if (error == null) return;

            SetText(e.Item, "PageLiteral", SearchAndReplaceHelper.GetPageDisplayValue(error.PageId.ToString(), error.LanguageBranch));
            SetText(e.Item, "LanguageLiteral", error.LanguageBranch);
            SetText(e.Item, "PropertyNameLiteral", HttpUtility.HtmlEncode(error.PropertyName));
            // Picks the translated label by whether the error came from a page property or a
            // dynamic property.
            SetText(e.Item, "PropertyTypeLiteral", Translate(error.PageProperty ? "/searchAndReplacePlugin/pageProperty" : "/searchAndReplacePlugin/dynamicProperty"));
            SetText(e.Item, "ErrorMessageLiteral", HttpUtility.HtmlEncode(error.ErrorMessage));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the texts, resets what shows for one request only, and lists the search and
        /// replaces on the first request.
        /// </summary>
        private void PageLoadController()
        {
            // The href is relative, so the stylesheet is fetched from the page's own folder.
            StylesLiteral.Text = "<link rel=\"stylesheet\" type=\"text/css\" href=\"SearchAndReplace.css\" />";

            // Visible set by a handler is kept in view state, so these areas are hidden again on
            // every request and shown only by the handler of this request.
            panMessage.Visible = false;
            AreYouSurePlaceHolder.Visible = false;
            ProgressPlaceHolder.Visible = false;

            AddButton.Text = Translate("/searchAndReplacePlugin/add");
            PreGoButton.Text = Translate("/searchAndReplacePlugin/go");
            GoButton.Text = Translate("/searchAndReplacePlugin/yes");
            CancelButton.Text = Translate("/searchAndReplacePlugin/cancel");
            CancelButton2.Text = Translate("/searchAndReplacePlugin/back");
            ApproveButton.Text = Translate("/searchAndReplacePlugin/approve");
            RollbackButton.Text = Translate("/searchAndReplacePlugin/rollback");
            DeleteButton.Text = Translate("/searchAndReplacePlugin/delete");
            ShowVersionList.Text = Translate("/searchAndReplacePlugin/back");
            NoPagesFoundLiteral.Text = Translate("/searchAndReplacePlugin/noPagesFound");
            NoDynamicPropertiesFoundLiteral.Text = Translate("/searchAndReplacePlugin/noDynamicPropertiesFound");
            StartPageRequiredFieldValidator.ErrorMessage = Translate("/searchAndReplacePlugin/startPageRequired");
            FindRequiredFieldValidator.ErrorMessage = Translate("/searchAndReplacePlugin/findRequired");

            // When the language list has items, its first item is relabelled with the
            // all-languages text.
            if (LanguageDropDown.Items.Count > 0) LanguageDropDown.Items[0].Text = Translate("/searchAndReplacePlugin/allLanguages");

            // On postback, Mode and the bound repeaters come back from posted and view state data,
            // so the summary is bound only on the first request.
            if (IsPostBack) return;

            Mode.Value = ListMode;

            PopulateSummaryTable();
        }

        /// <summary>
        /// Shows an empty form.
        /// </summary>
        private void Create()
        {
            // An empty record clears the form, so the create screen does not show values left from
            // an earlier run.
            PopulteControls(new SearchAndReplace());

            Mode.Value = CreateMode;
        }

        /// <summary>
        /// Shows the search and replace.
        /// </summary>
        /// <param name="id">The id.</param>
        private void View(Guid id)
        {
            SearchAndReplace searchAndReplace = DataHelperFactory.CreateDataHelper().GetById(id);

            // A record that no longer loads sends the user back to the list instead of an empty
            // details screen.
            if (searchAndReplace == null)
            {
                Back();

                return;
            }

            FindAndReplaceId.Value = id.ToString();

            PopulateView(searchAndReplace);

            Mode.Value = ViewMode;
        }

        /// <summary>
        /// Compares a changed page with its version before the change.
        /// </summary>
        /// <param name="commandArgument">The page id, previous work id, work id and language, separated by |.</param>
        private void Compare(string commandArgument)
        {
            string[] values = commandArgument.Split('|');
            int pageId = int.Parse(values[0]);

            // Both references share the page id. values[1] is the version before the change and
            // goes on the left, and values[2] is the version after it and goes on the right.
            Compare(new PageReference(pageId, int.Parse(values[1])), new PageReference(pageId, int.Parse(values[2])), values[3]);
        }

        /// <summary>
        /// Asks for confirmation once the form is valid.
        /// </summary>
        private void VerifyGo()
        {
            // Runs the page's validators, here the required start page and find text. The
            // confirmation appears only when both pass.
            Validate();

            if (!IsValid) return;

            AreYouSurePlaceHolder.Visible = true;
        }

        /// <summary>
        /// Stores the search and replace and runs it in the background, showing its progress.
        /// </summary>
        private void Go()
        {
            // Validation runs again because the confirming click is a separate postback.
            Validate();

            if (!IsValid) return;

            // Each run gets a new Guid and is stamped with the current local time and the
            // signed-in user's name.
            var searchAndReplace = new SearchAndReplace
                                       {
                                           Id = Guid.NewGuid(),
                                           Created = DateTime.Now,
                                           CreatedBy = PrincipalInfo.CurrentPrincipal.Identity.Name
                                       };

            CollectPageValues(searchAndReplace);

            // The record is stored before the run starts, and its id is kept in FindAndReplaceId
            // for the actions that follow.
            DataHelperFactory.CreateDataHelper().Update(searchAndReplace);

            FindAndReplaceId.Value = searchAndReplace.Id.ToString();

            SearchAndReplaceHelper.SearchAndReplace(searchAndReplace);

            // Mode is left unchanged, so the create panel stays visible with the progress area
            // shown and PreGoButton hidden.
            ShowProgress("0");
        }

        /// <summary>
        /// Reads the form into the search and replace.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        private void CollectPageValues(SearchAndReplace searchAndReplace)
        {
            // Only the page id is stored, as text. Any work id on the picked reference is dropped.
            searchAndReplace.StartPage = StartPageLinkUrl.PageLink.ID.ToString();
            searchAndReplace.StartPageOnly = StartPageOnlyCheckBox.Checked;
            // Without the globalization UI the language is stored empty, which PopulateView shows
            // as all languages.
            searchAndReplace.LanguageBranch = GlobalizedSite ? LanguageDropDown.SelectedValue : String.Empty;
            searchAndReplace.Find = FindTextBox.Text;
            searchAndReplace.Replace = ReplaceTextBox.Text;
            searchAndReplace.MatchCase = MatchCaseCheckBox.Checked;
            searchAndReplace.SearchWithinWords = SearchWithinWordsCheckBox.Checked;
            // The checkbox counts only when the configuration allows updating dynamic properties,
            // whatever value is posted for it.
            searchAndReplace.UpdateDynamicProperties = AllowUpdatingOfDynamicProperties && UpdateDynamicPropertiesCheckBox.Checked;
        }

        /// <summary>
        /// Empties the form and returns to the list.
        /// </summary>
        private void Cancel()
        {
            PopulteControls(new SearchAndReplace());

            Back();
        }

        /// <summary>
        /// Fills the form from the search and replace.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        private void PopulteControls(SearchAndReplace searchAndReplace)
        {
            // StartPage is text, so it is parsed back only when IsInt32 accepts it. Otherwise the
            // picker is set to the empty reference.
            StartPageLinkUrl.PageLink = SearchAndReplaceHelper.IsInt32(searchAndReplace.StartPage)
                                            ? new PageReference(int.Parse(searchAndReplace.StartPage))
                                            : PageReference.EmptyReference;
            StartPageOnlyCheckBox.Checked = searchAndReplace.StartPageOnly;
            LanguageDropDown.SelectedValue = searchAndReplace.LanguageBranch;
            FindTextBox.Text = searchAndReplace.Find;
            ReplaceTextBox.Text = searchAndReplace.Replace;
            MatchCaseCheckBox.Checked = searchAndReplace.MatchCase;
            SearchWithinWordsCheckBox.Checked = searchAndReplace.SearchWithinWords;
            UpdateDynamicPropertiesCheckBox.Checked = searchAndReplace.UpdateDynamicProperties;
        }

        /// <summary>
        /// Gets the text for yes or no.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private string GetBooleanDisplayValue(bool value)
        {
            return Translate(value ? "/searchAndReplacePlugin/yes" : "/searchAndReplacePlugin/no");
        }

        /// <summary>
        /// Shows the search and replace's details, pages, dynamic properties and errors.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        private void PopulateView(SearchAndReplace searchAndReplace)
        {
            StartPageLiteral.Text = SearchAndReplaceHelper.GetPageDisplayValue(searchAndReplace.StartPage, searchAndReplace.LanguageBranch);
            StartPageOnlyLiteral.Text = GetBooleanDisplayValue(searchAndReplace.StartPageOnly);
            LanguageBranchLiteral.Text = String.IsNullOrEmpty(searchAndReplace.LanguageBranch) ? Translate("/searchAndReplacePlugin/allLanguages") : searchAndReplace.LanguageBranch;
            FindLiteral.Text = HttpUtility.HtmlEncode(searchAndReplace.Find);
            ReplaceLiteral.Text = HttpUtility.HtmlEncode(searchAndReplace.Replace);
            MatchCaseLiteral.Text = GetBooleanDisplayValue(searchAndReplace.MatchCase);
            SearchWithinWordsLiteral.Text = GetBooleanDisplayValue(searchAndReplace.SearchWithinWords);
            UpdateDynamicPropertiesLiteral.Text = GetBooleanDisplayValue(searchAndReplace.UpdateDynamicProperties);
            CompletedLiteral.Text = GetBooleanDisplayValue(searchAndReplace.Completed);
            CreatedLiteral.Text = searchAndReplace.Created.ToString("g");
            CreatedByLiteral.Text = HttpUtility.HtmlEncode(searchAndReplace.CreatedBy);
            PagesAffectedLiteral.Text = searchAndReplace.Pages.Count.ToString();
            DynamicPropertiesAffectedLiteral.Text = searchAndReplace.DynamicProperties.Count.ToString();
            // The published and rolled-back totals use the same tests as the per-row columns.
            PublishedLiteral.Text = searchAndReplace.Pages.Count(SearchAndReplaceHelper.IsPublished).ToString();
            RolledbackLiteral.Text = searchAndReplace.Pages.Count(SearchAndReplaceHelper.IsRolledBack).ToString();

            // Reset before binding, because PagesRepeater_ItemDataBound only ever sets it to true
            // and the field is read right after the bind.
            _showSelectAllBox = false;

            PagesRepeater.DataSource = searchAndReplace.Pages;
            PagesRepeater.DataBind();

            DynamicPropertiesRepeater.DataSource = searchAndReplace.DynamicProperties;
            DynamicPropertiesRepeater.DataBind();

            ErrorsRepeater.DataSource = searchAndReplace.Errors;
            ErrorsRepeater.DataBind();

            NoPagesFoundLiteral.Visible = searchAndReplace.Pages.Count == 0;
            NoDynamicPropertiesFoundLiteral.Visible = searchAndReplace.DynamicProperties.Count == 0;
            SelectAllPlaceHolder.Visible = _showSelectAllBox;

            // Approve and rollback are offered when the run has completed, or at any time when the
            // configuration does not require completion. For example, an unfinished run with that
            // setting on hides both buttons.
            bool actionsEnabled = searchAndReplace.Completed || !ConfigurationHelper.DisableApproveAndRollbackButtonsIfSearchNotCompleted;

            ApproveButtonPlaceHolder.Visible = actionsEnabled;
            RollbackButtonPlaceHolder.Visible = actionsEnabled;
        }

        /// <summary>
        /// Lists the search and replaces, newest first.
        /// </summary>
        private void PopulateSummaryTable()
        {
            // Sorted newest first by Created, and materialised with ToList before binding.
            SummaryRepeater.DataSource = DataHelperFactory.CreateDataHelper().GetAll().OrderByDescending(current => current.Created).ToList();
            SummaryRepeater.DataBind();
        }

        /// <summary>
        /// Shows the panels of the current mode, and what the configuration allows.
        /// </summary>
        private void ShowHidePanels()
        {
            DefaultPanel.Visible = Mode.Value == ListMode;
            AddButtonPlaceHolder.Visible = Mode.Value == ListMode;
            CreatePanel.Visible = Mode.Value == CreateMode;
            ViewPanel.Visible = Mode.Value == ViewMode;
            PreviewArea.Visible = Mode.Value == CompareMode;
            // The go button is hidden while the confirmation or the progress area shows, so the
            // form offers one step at a time.
            PreGoButton.Visible = !AreYouSurePlaceHolder.Visible && !ProgressPlaceHolder.Visible;
            GlobalizationPlaceHolder.Visible = GlobalizedSite;
            DynamicPropertiesPlaceHolder.Visible = AllowUpdatingOfDynamicProperties;
            DynamicPropertiesPlaceHolder2.Visible = AllowUpdatingOfDynamicProperties;
            DeleteButtonPlaceHolder.Visible = ConfigurationHelper.AllowDeletionOfSearchAndReplaces;
        }

        /// <summary>
        /// Returns to the list.
        /// </summary>
        private void Back()
        {
            // Rebinding the summary makes the list include runs stored or deleted since it was
            // last bound.
            Mode.Value = ListMode;

            PopulateSummaryTable();
        }

        /// <summary>
        /// Publishes the selected pages in the background, showing the progress.
        /// </summary>
        private void Approve()
        {
            // Acts on the rows ticked in this postback. The page stays in view mode and only the
            // progress area is added.
            SearchAndReplaceHelper.Publish(GetSelectedPages());

            ShowProgress("1");
        }

        /// <summary>
        /// Rolls the selected pages back in the background, showing the progress.
        /// </summary>
        private void Rollback()
        {
            SearchAndReplaceHelper.Rollback(GetSelectedPages());

            ShowProgress("2");
        }

        /// <summary>
        /// Deletes the search and replace, when the configuration allows, and returns to the list.
        /// </summary>
        /// <param name="id">The id.</param>
        private void Delete(Guid id)
        {
            IDataHelper dataHelper = DataHelperFactory.CreateDataHelper();
            SearchAndReplace searchAndReplace = dataHelper.GetById(id);

            // The setting is checked again here, because hiding the button does not stop a posted
            // delete. An id that no longer loads simply returns to the list.
            if (ConfigurationHelper.AllowDeletionOfSearchAndReplaces && searchAndReplace != null)
            {
                dataHelper.Delete(searchAndReplace);
            }

            Back();
        }

        /// <summary>
        /// Gets the pages whose selection boxes are ticked.
        /// </summary>
        /// <returns></returns>
        private List<Page> GetSelectedPages()
        {
            // The record is reloaded by the kept id, and each ticked row's hidden entry id is
            // looked up in its Pages. A row whose id matches no entry adds null to the result.
            SearchAndReplace searchAndReplace = DataHelperFactory.CreateDataHelper().GetById(new Guid(FindAndReplaceId.Value));

            return (from RepeaterItem item in PagesRepeater.Items
                    where ((CheckBox) item.FindControl("SelectCheckBox")).Checked
                    let id = new Guid(((HiddenField) item.FindControl("PageIdHiddenField")).Value)
                    select searchAndReplace.Pages.Find(page => page.Id == id)).ToList();
        }

        /// <summary>
        /// Shows the two versions of a page side by side.
        /// </summary>
        private void Compare(PageReference page1, PageReference page2, string languageBranch)
        {
            // When called from Compare(string), the left side is the earlier version and the right
            // side the later one.
            epidiffcontrol.LeftPageLink = page1;
            epidiffcontrol.RightPageLink = page2;
            epidiffcontrol.LanguageBranch = languageBranch;

            Mode.Value = CompareMode;
        }

        /// <summary>
        /// Offers the plug-in in the admin menu when it is enabled and the user is in an allowed role.
        /// </summary>
        /// <returns></returns>
        public PlugInDescriptor[] List()
        {
            // A role of * in the configuration admits every user. Otherwise the current principal
            // must be in at least one listed role. A disabled plug-in or a user with no matching
            // role gets an empty array, which leaves the plug-in out of the admin menu.
            if (ConfigurationHelper.Enabled &&
                (ConfigurationHelper.AllowedRoles.Contains("*") || ConfigurationHelper.AllowedRoles.Any(PrincipalInfo.CurrentPrincipal.IsInRole)))
            {
                return new[] { PlugInDescriptor.Load(typeof(SearchAndReplacePlugin)) };
            }

            return new PlugInDescriptor[0];
        }

        /// <summary>
        /// Shows the progress of a background run: 0 search and replace, 1 publish, 2 rollback.
        /// </summary>
        private void ShowProgress(string requestType)
        {
            ProgressTypeLiteral.Text = requestType;
            // The image path is relative, so it resolves beside this page.
            ProgressImageLiteral.Text = "<img src=\"progress.gif\" alt=\"\" />";
            ProgressPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Translates the key, for the markup.
        /// </summary>
        protected string Translate(string xpath)
        {
            return LanguageHelper.Translate(xpath);
        }

        /// <summary>
        /// Sets the text of a literal in a repeater item.
        /// </summary>
        private static void SetText(RepeaterItem item, string literalId, string text)
        {
            ((Literal) item.FindControl(literalId)).Text = text;
        }

        #endregion
    }
}
