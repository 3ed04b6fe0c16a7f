<%@ Page Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Serialisation.aspx.cs" Inherits="Center.Serialisation" %>
<%@ Register TagPrefix="center" Namespace="Center.Controls" Assembly="Center" %>
<asp:Content ContentPlaceHolderID="Menu" runat="server">
    <div class="menu">
        <asp:HyperLink ID="MenuAccueil" runat="server" NavigateUrl="~/Administration.aspx" Text="<%$ Res: MyGlobal.Traduction.rs_Accueil %>" />
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <center:SerialisationControl ID="SerialisationControl" runat="server" />
</asp:Content>
