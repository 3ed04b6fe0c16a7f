<%@ Page Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Param.aspx.cs" Inherits="Center.Param" %>
<%@ Register TagPrefix="center" Namespace="Center.Controls" Assembly="Center" %>
<asp:Content ContentPlaceHolderID="Menu" runat="server">
    <div class="menu">
        <asp:HyperLink ID="MenuAccueil" runat="server" NavigateUrl="~/Administration.aspx" />
        <asp:HyperLink ID="MenuAccueilExtra" runat="server" NavigateUrl="~/Administration.aspx" Text="&#8962;" />
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <center:SiteParamsControl ID="SiteParamsControl" runat="server" />
</asp:Content>
