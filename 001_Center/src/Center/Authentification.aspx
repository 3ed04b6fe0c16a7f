<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Authentification.aspx.cs" Inherits="Center.Authentification" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
    <link id="Link1" runat="server" href="~/Styles/Site.css" rel="stylesheet" type="text/css" />
    <link id="Link2" runat="server" href="~/Styles/CustomColor.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="formAuthentification" runat="server">
        <asp:ScriptManager ID="smDefault" runat="server" />
        <div id="main" runat="server" class="main">
            <div id="divheader" runat="server" class="header">
                <asp:Image ID="imLogo" runat="server" ImageUrl="~/Repository/Images/logo.png" AlternateText="" />
                <h1><asp:Label ID="Titre" runat="server" /></h1>
            </div>
            <asp:UpdatePanel ID="upanLogin" runat="server">
                <ContentTemplate>
                    <asp:Panel ID="Panel2" runat="server" CssClass="login">
                        <asp:Label ID="lbSessionExpire" runat="server" />
                        <asp:Login ID="LoginUser" runat="server" OnAuthenticate="LoginUser_Authenticate" RenderOuterTable="false">
                            <LayoutTemplate>
                                <p class="failure"><asp:Literal ID="FailureText" runat="server" /></p>
                                <asp:ValidationSummary ID="VSum" runat="server" ValidationGroup="VSum" />
                                <asp:Panel ID="divProjet" runat="server" OnLoad="AfficherListeProjet">
                                    <asp:Label ID="LoginProjetLabel" runat="server" AssociatedControlID="LoginProjet" Text="<%$ Res: MyGlobal.Traduction.rs_Projet %>" />
                                    <asp:DropDownList ID="LoginProjet" runat="server" DataSourceID="odsProjets" DataTextField="Nom" DataValueField="Nom" OnDataBound="ddlProjet_OnDataBound" />
                                    <asp:ObjectDataSource ID="odsProjets" runat="server" TypeName="Center.Login" SelectMethod="GetNomProjetList" />
                                    <asp:CustomValidator ID="ControlProjet" runat="server" ControlToValidate="LoginProjet" ValidateEmptyText="true" ValidationGroup="VSum" OnServerValidate="ControlProjet_ServerValidate" ErrorMessage="<%$ Res: MyGlobal.Traduction.rs_SelectionnezUnProjet %>" Text="*" />
                                </asp:Panel>
                                <asp:Panel ID="divProjetNoSelection" runat="server" OnLoad="AfficherListeProjet">
                                    <asp:Label ID="ProjetNoSelectLabel" runat="server" AssociatedControlID="ProjetNoSelect" Text="<%$ Res: MyGlobal.Traduction.rs_Projet %>" />
                                    <asp:TextBox ID="ProjetNoSelect" runat="server" />
                                </asp:Panel>
                                <asp:Panel ID="divProjetUnique" runat="server" OnLoad="AfficherListeProjet">
                                    <asp:Label ID="LoginProjetHidden" runat="server" />
                                </asp:Panel>
                                <asp:Label ID="UserNameLabel" runat="server" AssociatedControlID="UserName" Text="<%$ Res: MyGlobal.Traduction.rs_Utilisateur %>" />
                                <asp:TextBox ID="UserName" runat="server" />
                                <asp:Label ID="PasswordLabel" runat="server" AssociatedControlID="Password" Text="<%$ Res: MyGlobal.Traduction.rs_Password %>" />
                                <asp:TextBox ID="Password" runat="server" TextMode="Password" />
                                <asp:Button ID="LoginButton" runat="server" CommandName="Login" Text="<%$ Res: MyGlobal.Traduction.rs_SeConnecter %>" />
                            </LayoutTemplate>
                        </asp:Login>
                    </asp:Panel>
                </ContentTemplate>
            </asp:UpdatePanel>
            <asp:Panel ID="panelUpdateProgress" runat="server" CssClass="progress">
                <asp:UpdateProgress ID="UpdateProg1" runat="server" AssociatedUpdatePanelID="upanLogin" DisplayAfter="0">
                    <ProgressTemplate>...</ProgressTemplate>
                </asp:UpdateProgress>
            </asp:Panel>
            <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="panelUpdateProgress" PopupControlID="panelUpdateProgress" />
            <asp:HyperLink ID="LienAnnuler" runat="server" Text="<%$ Res: MyGlobal.Traduction.rs_Annuler %>" />
        </div>
    </form>
</body>
</html>
