<%@ Control Language="C#" %>
<fieldset>
    <legend><%= MyGlobal.Traduction.rs_Parametres %></legend>
    <asp:CheckBox ID="cbListeProjet" runat="server" Text="Liste des projets à la connexion" /><br />
    <asp:CheckBox ID="cbReportingVide" runat="server" Text="Afficher la rubrique des reportings vide" /><br />
    <asp:CheckBox ID="cbDiffusionVide" runat="server" Text="Afficher la rubrique des diffusions vide" /><br />
    <asp:CheckBox ID="cbLogo" runat="server" Text="Logo" /><br />
    <asp:CheckBox ID="cbXmlGraphique" runat="server" Text="XML des graphiques" /><br />
    <asp:CheckBox ID="cbModeDebug" runat="server" Text="Mode debug" /><br />
    <asp:Label ID="lblTitre" runat="server" AssociatedControlID="txtTitre" Text="Titre" /> <asp:TextBox ID="txtTitre" runat="server" />
</fieldset>
<fieldset>
    <legend>Couleurs</legend>
    <asp:TextBox ID="txtCouleurPrincipaleRemplissage" runat="server" /> <asp:TextBox ID="txtCouleurPrincipaleContenu" runat="server" />
    <asp:TextBox ID="txtCouleurSecondaireRemplissage" runat="server" /> <asp:TextBox ID="txtCouleurSecondaireContenu" runat="server" />
    <asp:Button ID="btnCouleursDefaut" runat="server" Text="Couleurs par défaut" />
</fieldset>
<fieldset>
    <legend>Images</legend>
    <asp:CheckBox ID="cbBanniere" runat="server" Text="Bannière" /> <asp:TextBox ID="txtImageBanniere" runat="server" />
    <asp:DropDownList ID="ddlRepetitionBanniere" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:DropDownList><br />
    <asp:CheckBox ID="cbImagePage" runat="server" Text="Page" /> <asp:TextBox ID="txtImagePage" runat="server" />
    <asp:DropDownList ID="ddlRepetitionPage" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:DropDownList><br />
    <asp:CheckBox ID="cbImageBody" runat="server" Text="Fond" /> <asp:TextBox ID="txtImageBody" runat="server" />
    <asp:DropDownList ID="ddlRepetitionBody" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:DropDownList>
</fieldset>
<asp:Button ID="btnEnregistrer" runat="server" Text="<%$ Res: MyGlobal.Traduction.rs_Enregistrer %>" />
<asp:Label ID="lblMessage" runat="server" />
