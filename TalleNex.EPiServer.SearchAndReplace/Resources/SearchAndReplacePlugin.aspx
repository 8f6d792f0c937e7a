<%@ Page Language="C#" AutoEventWireup="false" LinePragmas="false" ValidateRequest="false" Inherits="TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePlugin, TalleNex.EPiServer.SearchAndReplace" %>
<%@ Register TagPrefix="EPiServer" Namespace="EPiServer.Web.WebControls" Assembly="EPiServer" %>
<%@ Register TagPrefix="EPiServerUI" Namespace="EPiServer.UI.WebControls" Assembly="EPiServer" %>
<%@ Register TagPrefix="EPiServerCompare" Namespace="EPiServer.UI.Edit.PageCompare.Plugin" Assembly="EPiServer" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title><%= Translate("/searchAndReplacePlugin/title") %></title>
    <asp:Literal ID="StylesLiteral" runat="server" />
    <script type="text/javascript" src="SearchAndReplace.js"></script>
</head>
<body>
<form id="SearchAndReplaceForm" runat="server">
    <h1><%= Translate("/searchAndReplacePlugin/title") %></h1>
    <asp:HiddenField ID="Mode" runat="server" />
    <asp:HiddenField ID="FindAndReplaceId" runat="server" />
    <asp:Panel ID="panMessage" runat="server" CssClass="sarMessage"><asp:Literal ID="litMessage" runat="server" /></asp:Panel>
    <asp:ValidationSummary ID="ValidationSummary" runat="server" EnableClientScript="false" CssClass="sarMessage" />

    <asp:PlaceHolder ID="ProgressPlaceHolder" runat="server" Visible="false">
        <div id="sarProgress" class="sarProgress"><asp:Literal ID="ProgressImageLiteral" runat="server" /></div>
        <script type="text/javascript">sarProgress('SearchAndReplacePage.aspx?rt=<asp:Literal ID="ProgressTypeLiteral" runat="server" />&id=<%= FindAndReplaceId.Value %>', <%= ProgressRefreshRate %>, '<%= ViewButton.ClientID %>');</script>
    </asp:PlaceHolder>
    <asp:Button ID="ViewButton" runat="server" Text="view" CssClass="sarHidden" CausesValidation="false" OnClick="ViewButton_Click" />

    <asp:PlaceHolder ID="AddButtonPlaceHolder" runat="server">
        <p><asp:Button ID="AddButton" runat="server" CausesValidation="false" OnClick="AddButton_Click" /></p>
    </asp:PlaceHolder>

    <asp:Panel ID="DefaultPanel" runat="server">
        <table class="sarTable">
            <tr>
                <th><%= Translate("/searchAndReplacePlugin/startPage") %></th>
                <th><%= Translate("/searchAndReplacePlugin/find") %></th>
                <th><%= Translate("/searchAndReplacePlugin/replace") %></th>
                <th><%= Translate("/searchAndReplacePlugin/created") %></th>
                <th><%= Translate("/searchAndReplacePlugin/createdBy") %></th>
                <th><%= Translate("/searchAndReplacePlugin/completed") %></th>
                <th></th>
            </tr>
            <asp:Repeater ID="SummaryRepeater" runat="server" OnItemDataBound="SummaryRepeater_ItemDataBound">
                <ItemTemplate>
                    <tr>
                        <td><asp:Literal ID="StartPageLiteral" runat="server" /></td>
                        <td><asp:Literal ID="FindLiteral" runat="server" /></td>
                        <td><asp:Literal ID="ReplaceLiteral" runat="server" /></td>
                        <td><asp:Literal ID="CreatedLiteral" runat="server" /></td>
                        <td><asp:Literal ID="CreatedByLiteral" runat="server" /></td>
                        <td><asp:Literal ID="CompletedLiteral" runat="server" /></td>
                        <td>
                            <asp:Button ID="SelectButton" runat="server" Text='<%# Translate("/searchAndReplacePlugin/view") %>' CausesValidation="false" OnClick="SelectButton_Click" />
                            <asp:Button ID="DeleteButton2" runat="server" Text='<%# Translate("/searchAndReplacePlugin/delete") %>' CausesValidation="false" OnClick="DeleteButton2_Click" />
                        </td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
    </asp:Panel>

    <asp:Panel ID="CreatePanel" runat="server">
        <table class="sarForm">
            <tr>
                <td><%= Translate("/searchAndReplacePlugin/startPage") %></td>
                <td>
                    <EPiServer:InputPageReference ID="StartPageLinkUrl" runat="server" />
                    <asp:RequiredFieldValidator ID="StartPageRequiredFieldValidator" runat="server" ControlToValidate="StartPageLinkUrl" EnableClientScript="false" Text="*" />
                </td>
            </tr>
            <tr>
                <td><%= Translate("/searchAndReplacePlugin/startPageOnly") %></td>
                <td><asp:CheckBox ID="StartPageOnlyCheckBox" runat="server" /></td>
            </tr>
            <asp:PlaceHolder ID="GlobalizationPlaceHolder" runat="server">
                <tr>
                    <td><%= Translate("/searchAndReplacePlugin/language") %></td>
                    <td>
                        <EPiServer:LanguageDropDownList ID="LanguageDropDown" runat="server">
                            <asp:ListItem Value="" />
                        </EPiServer:LanguageDropDownList>
                    </td>
                </tr>
            </asp:PlaceHolder>
            <tr>
                <td><%= Translate("/searchAndReplacePlugin/find") %></td>
                <td>
                    <asp:TextBox ID="FindTextBox" runat="server" Columns="60" />
                    <asp:RequiredFieldValidator ID="FindRequiredFieldValidator" runat="server" ControlToValidate="FindTextBox" EnableClientScript="false" Text="*" />
                </td>
            </tr>
            <tr>
                <td><%= Translate("/searchAndReplacePlugin/replace") %></td>
                <td><asp:TextBox ID="ReplaceTextBox" runat="server" Columns="60" /></td>
            </tr>
            <tr>
                <td><%= Translate("/searchAndReplacePlugin/matchCase") %></td>
                <td><asp:CheckBox ID="MatchCaseCheckBox" runat="server" /></td>
            </tr>
            <tr>
                <td><%= Translate("/searchAndReplacePlugin/searchWithinWords") %></td>
                <td><asp:CheckBox ID="SearchWithinWordsCheckBox" runat="server" /></td>
            </tr>
            <asp:PlaceHolder ID="DynamicPropertiesPlaceHolder" runat="server">
                <tr>
                    <td><%= Translate("/searchAndReplacePlugin/updateDynamicProperties") %></td>
                    <td><asp:CheckBox ID="UpdateDynamicPropertiesCheckBox" runat="server" /></td>
                </tr>
            </asp:PlaceHolder>
        </table>
        <p>
            <asp:Button ID="PreGoButton" runat="server" OnClick="PreGoButton_Click" />
            <asp:Button ID="CancelButton" runat="server" CausesValidation="false" OnClick="CancelButton_Click" />
        </p>
        <asp:PlaceHolder ID="AreYouSurePlaceHolder" runat="server" Visible="false">
            <p class="sarMessage">
                <%= Translate("/searchAndReplacePlugin/areYouSure") %>
                <asp:Button ID="GoButton" runat="server" OnClick="GoButton_Click" />
            </p>
        </asp:PlaceHolder>
    </asp:Panel>

    <asp:Panel ID="ViewPanel" runat="server">
        <table class="sarForm">
            <tr><td><%= Translate("/searchAndReplacePlugin/startPage") %></td><td><asp:Literal ID="StartPageLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/startPageOnly") %></td><td><asp:Literal ID="StartPageOnlyLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/language") %></td><td><asp:Literal ID="LanguageBranchLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/find") %></td><td><asp:Literal ID="FindLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/replace") %></td><td><asp:Literal ID="ReplaceLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/matchCase") %></td><td><asp:Literal ID="MatchCaseLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/searchWithinWords") %></td><td><asp:Literal ID="SearchWithinWordsLiteral" runat="server" /></td></tr>
            <asp:PlaceHolder ID="DynamicPropertiesPlaceHolder2" runat="server">
                <tr><td><%= Translate("/searchAndReplacePlugin/updateDynamicProperties") %></td><td><asp:Literal ID="UpdateDynamicPropertiesLiteral" runat="server" /></td></tr>
            </asp:PlaceHolder>
            <tr><td><%= Translate("/searchAndReplacePlugin/completed") %></td><td><asp:Literal ID="CompletedLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/created") %></td><td><asp:Literal ID="CreatedLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/createdBy") %></td><td><asp:Literal ID="CreatedByLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/pagesAffected") %></td><td><asp:Literal ID="PagesAffectedLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/dynamicPropertiesAffected") %></td><td><asp:Literal ID="DynamicPropertiesAffectedLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/published") %></td><td><asp:Literal ID="PublishedLiteral" runat="server" /></td></tr>
            <tr><td><%= Translate("/searchAndReplacePlugin/rolledBack") %></td><td><asp:Literal ID="RolledbackLiteral" runat="server" /></td></tr>
        </table>

        <h2><%= Translate("/searchAndReplacePlugin/pages") %></h2>
        <p><asp:Literal ID="NoPagesFoundLiteral" runat="server" /></p>
        <table class="sarTable">
            <asp:PlaceHolder ID="SelectAllPlaceHolder" runat="server">
                <tr><td colspan="6"><label><input type="checkbox" onclick="sarSelectAll(this);" /> <%= Translate("/searchAndReplacePlugin/selectAll") %></label></td></tr>
            </asp:PlaceHolder>
            <asp:Repeater ID="PagesRepeater" runat="server" OnItemDataBound="PagesRepeater_ItemDataBound">
                <ItemTemplate>
                    <tr>
                        <td><asp:CheckBox ID="SelectCheckBox" runat="server" CssClass="sarSelect" /><asp:HiddenField ID="PageIdHiddenField" runat="server" /></td>
                        <td><asp:Literal ID="PageLiteral" runat="server" /></td>
                        <td><asp:Literal ID="LanguageLiteral" runat="server" /></td>
                        <td><%# Translate("/searchAndReplacePlugin/published") %>: <asp:Literal ID="PublishedLiteral" runat="server" /></td>
                        <td><%# Translate("/searchAndReplacePlugin/rolledBack") %>: <asp:Literal ID="RolledbackLiteral" runat="server" /></td>
                        <td><asp:Button ID="CompareButton" runat="server" Text='<%# Translate("/searchAndReplacePlugin/compare") %>' CausesValidation="false" OnClick="CompareButton_Click" /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>

        <h2><%= Translate("/searchAndReplacePlugin/dynamicProperties") %></h2>
        <p><asp:Literal ID="NoDynamicPropertiesFoundLiteral" runat="server" /></p>
        <table class="sarTable">
            <asp:Repeater ID="DynamicPropertiesRepeater" runat="server" OnItemDataBound="DynamicPropertiesRepeater_ItemDataBound">
                <ItemTemplate>
                    <tr>
                        <td><asp:Literal ID="PageLiteral" runat="server" /></td>
                        <td><asp:Literal ID="LanguageLiteral" runat="server" /></td>
                        <td><asp:Literal ID="PropertyNameLiteral" runat="server" /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>

        <h2><%= Translate("/searchAndReplacePlugin/errors") %></h2>
        <table class="sarTable">
            <asp:Repeater ID="ErrorsRepeater" runat="server" OnItemDataBound="ErrorsRepeater_ItemDataBound">
                <ItemTemplate>
                    <tr>
                        <td><asp:Literal ID="PageLiteral" runat="server" /></td>
                        <td><asp:Literal ID="LanguageLiteral" runat="server" /></td>
                        <td><asp:Literal ID="PropertyNameLiteral" runat="server" /></td>
                        <td><asp:Literal ID="PropertyTypeLiteral" runat="server" /></td>
                        <td><asp:Literal ID="ErrorMessageLiteral" runat="server" /></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>

        <p>
            <asp:PlaceHolder ID="ApproveButtonPlaceHolder" runat="server"><asp:Button ID="ApproveButton" runat="server" CausesValidation="false" OnClick="ApproveButton_Click" /></asp:PlaceHolder>
            <asp:PlaceHolder ID="RollbackButtonPlaceHolder" runat="server"><asp:Button ID="RollbackButton" runat="server" CausesValidation="false" OnClick="RollbackButton_Click" /></asp:PlaceHolder>
            <asp:PlaceHolder ID="DeleteButtonPlaceHolder" runat="server"><asp:Button ID="DeleteButton" runat="server" CausesValidation="false" OnClick="DeleteButton_Click" /></asp:PlaceHolder>
            <asp:Button ID="CancelButton2" runat="server" CausesValidation="false" OnClick="BackButton_Click" />
        </p>
    </asp:Panel>

    <asp:Panel ID="PreviewArea" runat="server">
        <EPiServerUI:TabStrip ID="ActionTab" runat="server" CssClass="sarTabs">
            <EPiServerUI:ToolButton ID="ShowVersionList" runat="server" CausesValidation="false" OnClick="ViewButton_Click" />
        </EPiServerUI:TabStrip>
        <EPiServerCompare:PageComparePlugin ID="epidiffcontrol" runat="server" CssClass="sarTable sarCompare" />
    </asp:Panel>
</form>
</body>
</html>
