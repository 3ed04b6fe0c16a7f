<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserControlApropos.ascx.cs" Inherits="Center.UserControls.UserControlAPropos" %>
<asp:Panel ID="pnAPropos" runat="server" CssClass="popup apropos">
    <p><asp:Label ID="lbProduit" runat="server" /></p>
    <p><asp:Label ID="lbVersion" runat="server" /></p>
    <p><asp:Label ID="lbCopyright" runat="server" /></p>
    <p><asp:Label ID="lbSociete" runat="server" /></p>
    <asp:Button ID="btFermer" runat="server" CausesValidation="false" UseSubmitBehavior="false" OnClientClick="return false;" Text="<%$ Res: MyGlobal.Traduction.rs_Fermer %>" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpeAPropos" runat="server" TargetControlID="pnAPropos" PopupControlID="pnAPropos" CancelControlID="btFermer" />
<ajaxToolkit:ModalPopupExtender ID="mpeAPropos2" runat="server" TargetControlID="pnAPropos" PopupControlID="pnAPropos" CancelControlID="btFermer" />
