<%@ Page Language="C#" AutoEventWireup="false" LinePragmas="false" Inherits="TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePage, TalleNex.EPiServer.SearchAndReplace" %>
