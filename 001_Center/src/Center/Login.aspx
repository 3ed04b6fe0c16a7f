<%@ Page Language="C#" MasterPageFile="~/Simple.Master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Center.Login" %>
<%@ Register Src="~/UserControls/UserControlLangues.ascx" TagPrefix="uc" TagName="Langues" %>
<%@ Register Src="~/UserControls/UserControlApropos.ascx" TagPrefix="uc" TagName="APropos" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:UpdatePanel ID="upanLogin" runat="server">
        <ContentTemplate>
            <div id="divcheckeval" runat="server" class="evaluation" visible="false">
                <asp:Label ID="Label_CheckEval" runat="server" />
            </div>
            <div class="header">
                <asp:Image ID="imLogo" runat="server" ImageUrl="~/Repository/Images/logo.png" AlternateText="" />
                <uc:Langues ID="ucLangues" runat="server" />
            </div>
            <asp:Panel ID="Panel2" runat="server" CssClass="login">
                <asp:Label ID="lbSessionExpire" runat="server" />
                <asp:Login ID="LoginUser" runat="server" OnAuthenticate="LoginUser_Authenticate" RenderOuterTable="false" DestinationPageUrl="~/Default.aspx">
                    <LayoutTemplate>
                        <p class="failure"><asp:Literal ID="FailureText" runat="server" /></p>
                        <asp:Panel ID="divProjet" runat="server" OnLoad="AfficherListeProjet">
                            <asp:Label ID="LoginProjetLabel" runat="server" AssociatedControlID="LoginProjet" Text="<%$ Res: MyGlobal.Traduction.rs_Projet %>" />
                            <asp:DropDownList ID="LoginProjet" runat="server" DataSourceID="odsProjets" DataTextField="Nom" DataValueField="Nom" OnDataBound="ddlProjet_OnDataBound" />
                            <asp:ObjectDataSource ID="odsProjets" runat="server" TypeName="Center.Login" SelectMethod="GetNomProjetList" />
                        </asp:Panel>
                        <asp:Panel ID="divProjetNoSelection" runat="server" OnLoad="AfficherListeProjet">
                            <asp:Label ID="ProjetNoSelectLabel" runat="server" AssociatedControlID="ProjetNoSelect" Text="<%$ Res: MyGlobal.Traduction.rs_Projet %>" />
                            <asp:TextBox ID="ProjetNoSelect" runat="server" />
                        </asp:Panel>
                        <asp:Label ID="UserNameLabel" runat="server" AssociatedControlID="UserName" Text="<%$ Res: MyGlobal.Traduction.rs_Utilisateur %>" />
                        <asp:TextBox ID="UserName" runat="server" />
                        <asp:Label ID="PasswordLabel" runat="server" AssociatedControlID="Password" Text="<%$ Res: MyGlobal.Traduction.rs_Password %>" />
                        <asp:TextBox ID="Password" runat="server" TextMode="Password" />
                        <asp:CheckBox ID="RememberMe" runat="server" />
                        <asp:Button ID="LoginButton" runat="server" CommandName="Login" Text="<%$ Res: MyGlobal.Traduction.rs_SeConnecter %>" />
                    </LayoutTemplate>
                </asp:Login>
            </asp:Panel>
            <div class="footer">
                <asp:Label ID="LabelFooter" runat="server" />
                <asp:LinkButton ID="lkbAPropos" runat="server" CausesValidation="false" Text="?" OnClientClick="return false;" />
            </div>
            <uc:APropos ID="ucAPropos" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Panel ID="panelUpdateProgress" runat="server" CssClass="progress">
        <asp:UpdateProgress ID="UpdateProg1" runat="server" AssociatedUpdatePanelID="upanLogin" DisplayAfter="0">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="panelUpdateProgress" PopupControlID="panelUpdateProgress" />
</asp:Content>
