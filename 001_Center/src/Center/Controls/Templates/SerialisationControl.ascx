<%@ Control Language="C#" %>
<div class="licence">
    <div id="hmsmeActive" runat="server">
        <asp:Label ID="lbQuitterMessageExpiration1" runat="server" />
        <asp:ListBox ID="lbLibellesProduits" runat="server" SelectionMode="Multiple" />
        <asp:Button ID="btnAccedeSuite" runat="server" Text="Activer" CausesValidation="false" />
        <asp:Button ID="btnAccepteFlottant" runat="server" Text="Désactiver" CausesValidation="false" />
        <asp:Button ID="btnAccepteNominatif" runat="server" Text="Accès nommés" CausesValidation="false" />
        <asp:Button ID="btnValider7" runat="server" Text="Prolonger l'évaluation" CausesValidation="false" />
    </div>
    <div id="hmsmeDesactive" runat="server" visible="false">
        <asp:ListBox ID="lbLibellesDesactives" runat="server" SelectionMode="Multiple" />
    </div>
    <div id="ucDateLimite" runat="server"></div>
    <asp:MultiView ID="mvEtapes" runat="server" ActiveViewIndex="-1">
        <asp:View ID="vActivation" runat="server">
            <asp:TextBox ID="txtCodeProrogation" runat="server" />
            <asp:Button ID="btnValider" runat="server" ValidationGroup="Prorogation" Text="<%$ Res: MyGlobal.Traduction.rs_OK %>" />
        </asp:View>
        <asp:View ID="vActiveLe" runat="server">
            <asp:TextBox ID="txtCode" runat="server" />
            <asp:RequiredFieldValidator ID="reqvalCode" runat="server" ControlToValidate="txtCode" ValidationGroup="Activation" Text="*" />
            <asp:CustomValidator ID="valiCode" runat="server" ControlToValidate="txtCode" ValidationGroup="Activation" Text="*" />
            <asp:TextBox ID="txtModifCleActi" runat="server" ReadOnly="true" />
            <asp:ListView ID="lvAScinder" runat="server">
                <LayoutTemplate><ul><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                <ItemTemplate>
                    <li>
                        <asp:HiddenField ID="hfIndex" runat="server" />
                        <asp:TextBox ID="txtKey" runat="server" AutoPostBack="true" />
                        <asp:RegularExpressionValidator ID="rev33" runat="server" ControlToValidate="txtKey" ValidationGroup="Activation" ValidationExpression="[0-9A-Za-z]{20}" Text="*" />
                        <asp:Panel ID="pnlViewCleEtat" runat="server">
                            <asp:RadioButton ID="rbCleCrypte" runat="server" />
                            <asp:CompareValidator ID="cmValidCrypte" runat="server" ControlToValidate="txtKey" ValidationGroup="Activation" Text="*" />
                        </asp:Panel>
                        <asp:LinkButton ID="btnSupprimer" runat="server" Text="&#10006;" CausesValidation="false" />
                    </li>
                </ItemTemplate>
            </asp:ListView>
            <asp:LinkButton ID="lbAjoutChampSaisie" runat="server" Text="+" CausesValidation="false" />
            <asp:Button ID="btnValider3" runat="server" ValidationGroup="Activation" Text="<%$ Res: MyGlobal.Traduction.rs_OK %>" />
            <asp:Button ID="btnValider6" runat="server" ValidationGroup="Activation" Text="En ligne" />
            <asp:LinkButton ID="lbRetourConfirmation" runat="server" CausesValidation="false" Text="<%$ Res: MyGlobal.Traduction.rs_Retour %>" />
        </asp:View>
        <asp:View ID="vActiveNominative" runat="server">
            <asp:ListView ID="lvADesactiver" runat="server">
                <LayoutTemplate><ul><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                <ItemTemplate><li></li></ItemTemplate>
            </asp:ListView>
            <asp:Button ID="btnValider4" runat="server" Text="<%$ Res: MyGlobal.Traduction.rs_OK %>" />
        </asp:View>
        <asp:View ID="vActive" runat="server">
            <asp:Label ID="lbTitreConf" runat="server" />
            <asp:Button ID="btnValider5" runat="server" Text="<%$ Res: MyGlobal.Traduction.rs_OK %>" />
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="lConsolidation" runat="server" />
    <asp:LinkButton ID="lbQuitterMessageExpiration" runat="server" CausesValidation="false" Text="<%$ Res: MyGlobal.Traduction.rs_Retour %>" />
</div>
