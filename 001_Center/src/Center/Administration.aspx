<%@ Page Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Administration.aspx.cs" Inherits="Center.Administration" %>
<asp:Content ContentPlaceHolderID="Menu" runat="server">
    <div class="menu">
        <asp:HyperLink ID="MenuAccueil" runat="server" NavigateUrl="~/Administration.aspx" Text="<%$ Res: MyGlobal.Traduction.rs_Accueil %>" />
        <asp:HyperLink ID="MenuAccueilExtra" runat="server" NavigateUrl="~/Administration.aspx" Text="&#8962;" />
    </div>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1><asp:Literal ID="LiteralAdministrationTitre" runat="server" /></h1>
    <div id="divAdministrationMessage" runat="server" visible="false" class="message">
        <asp:Label ID="LiteralInformations" runat="server" Text="La documentation a été supprimée." />
    </div>
    <ul>
        <li>
            <asp:HyperLink ID="LinkButton_Parametrage" runat="server" NavigateUrl="~/Param.aspx" Text="<%$ Res: MyGlobal.Traduction.rs_Parametres %>" />
            <asp:Label ID="LabelParametrage" runat="server" Text="Affichage, couleurs et images du portail." />
            <asp:Label ID="LiteralMsgChangementCouleur" runat="server" Text="Les nouvelles couleurs s'appliquent au prochain chargement des pages." />
        </li>
        <li>
            <asp:HyperLink ID="LinkButton_Serialisation" runat="server" NavigateUrl="~/Serialisation.aspx" Text="<%$ Res: MyGlobal.Traduction.rs_Serialisation %>" />
            <asp:Label ID="LabelSerialisation" runat="server" Text="Activation et désactivation de la licence." />
        </li>
    </ul>
</asp:Content>
