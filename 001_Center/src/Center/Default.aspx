<%@ Page Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Center._Default" %>
<asp:Content ContentPlaceHolderID="Menu" runat="server">
    <asp:UpdatePanel ID="UpdatePanel_Menu" runat="server">
        <ContentTemplate>
            <div class="menu">
                <asp:LinkButton ID="MajProjet" runat="server" OnClick="MajProjet_Click" Text="<%$ Res: MyGlobal.Traduction.rs_Actualiser %>" />
                <asp:LinkButton ID="MajProjetExtra" runat="server" OnClick="MajProjet_Click" Text="&#8635;" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="panMenuDocuments" runat="server" DefaultButton="SearchButton" CssClass="recherche">
        <asp:TextBox ID="tbRecherche" runat="server" />
        <asp:LinkButton ID="SearchButton" runat="server" Text="<%$ Res: MyGlobal.Traduction.rs_Rechercher %>" />
    </asp:Panel>
    <asp:UpdatePanel ID="upanTab" runat="server" UpdateMode="Conditional">
        <Triggers><asp:AsyncPostBackTrigger ControlID="SearchButton" /></Triggers>
        <ContentTemplate>
            <h2 id="headerTreeViewRapports" runat="server"><%= MyGlobal.Traduction.rs_Reportings %></h2>
            <div id="headerTileViewRapports" runat="server" class="tuiles"></div>
            <asp:Panel ID="panReporting" runat="server">
                <asp:ListView ID="lvDossierReportings" runat="server" DataKeyNames="Nom" DataSourceID="odsDossierReporting" OnDataBound="lvReportings_DataBound">
                    <LayoutTemplate><ul class="dossiers"><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                    <ItemTemplate>
                        <li>
                            <span class="dossier"><%# Eval("Nom") %> (<%# Eval("NombreReportings") %>)</span>
                            <asp:HiddenField ID="hfDossier" runat="server" Value='<%# Eval("Nom") %>' />
                            <asp:ListView ID="lvReportingsDossier" runat="server" DataKeyNames="Name" DataSourceID="odsReportingsDossier" OnItemCommand="lvReportings_ItemCommand">
                                <LayoutTemplate><ul><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                                <ItemTemplate><li><asp:LinkButton ID="lbOuvrir" runat="server" CommandName="OpenReporting" CommandArgument='<%# Eval("Name") %>' Text='<%# Eval("Libelle") %>' /></li></ItemTemplate>
                            </asp:ListView>
                            <asp:ObjectDataSource ID="odsReportingsDossier" runat="server" TypeName="Center.Sources" SelectMethod="GetReporting">
                                <SelectParameters>
                                    <asp:ControlParameter Name="dossier" ControlID="hfDossier" PropertyName="Value" />
                                    <asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" />
                                </SelectParameters>
                            </asp:ObjectDataSource>
                        </li>
                    </ItemTemplate>
                </asp:ListView>
                <asp:ObjectDataSource ID="odsDossierReporting" runat="server" TypeName="Center.Sources" SelectMethod="GetDossierReporting" UpdateMethod="ModifierDossier">
                    <SelectParameters><asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" /></SelectParameters>
                    <UpdateParameters><asp:Parameter Name="chemin" ConvertEmptyStringToNull="false" /></UpdateParameters>
                </asp:ObjectDataSource>
                <asp:ListView ID="lvReportingsSansDossier" runat="server" DataKeyNames="Name" DataSourceID="odsReportingSansDossier" OnDataBound="lvReportings_DataBound" OnItemCommand="lvReportings_ItemCommand">
                    <LayoutTemplate><ul class="reportings"><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                    <ItemTemplate><li><asp:LinkButton ID="lbOuvrir" runat="server" CommandName="OpenReporting" CommandArgument='<%# Eval("Name") %>' Text='<%# Eval("Libelle") %>' /></li></ItemTemplate>
                </asp:ListView>
                <asp:ObjectDataSource ID="odsReportingSansDossier" runat="server" TypeName="Center.Sources" SelectMethod="GetReporting" UpdateMethod="ModifierPublication">
                    <SelectParameters>
                        <asp:Parameter Name="dossier" DefaultValue="" ConvertEmptyStringToNull="false" />
                        <asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" />
                    </SelectParameters>
                </asp:ObjectDataSource>
            </asp:Panel>
            <h2 id="headerTreeViewDiffusions" runat="server"><%= MyGlobal.Traduction.rs_Diffusions %></h2>
            <div id="headerTileViewDiffusions" runat="server" class="tuiles"></div>
            <asp:Panel ID="panDiffusions" runat="server">
                <asp:ListView ID="lvDiffusionParents" runat="server" DataKeyNames="Nom" DataSourceID="odsDiffusionParent" OnDataBound="lvDiffusion_DataBound">
                    <LayoutTemplate><ul class="dossiers"><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                    <ItemTemplate>
                        <li>
                            <span class="dossier"><%# Eval("Nom") %></span>
                            <asp:HiddenField ID="hfParent" runat="server" Value='<%# Eval("Nom") + "\\" %>' />
                            <asp:ListView ID="lvDossiersParent" runat="server" DataSourceID="odsDossiersParent" DataKeyNames="Chemin" OnItemDataBound="lvDiffusion_OnItemDataBound">
                                <LayoutTemplate><ul><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                                <ItemTemplate>
                                    <li><%# Eval("Nom") %> <asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="&#10006;" /></li>
                                </ItemTemplate>
                            </asp:ListView>
                            <asp:ObjectDataSource ID="odsDossiersParent" runat="server" TypeName="Center.Sources" SelectMethod="GetDiffusions" DeleteMethod="SupprimerDossier">
                                <SelectParameters>
                                    <asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" />
                                    <asp:ControlParameter Name="chemin" ControlID="hfParent" PropertyName="Value" />
                                </SelectParameters>
                                <DeleteParameters><asp:Parameter Name="chemin" /></DeleteParameters>
                            </asp:ObjectDataSource>
                        </li>
                    </ItemTemplate>
                </asp:ListView>
                <asp:ObjectDataSource ID="odsDiffusionParent" runat="server" TypeName="Center.Sources" SelectMethod="GetDossiersParentDiffusion">
                    <SelectParameters><asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" /></SelectParameters>
                </asp:ObjectDataSource>
                <asp:ListView ID="lvDiffusionSansParent" runat="server" DataSourceID="odsDiffusionSansParent" DataKeyNames="Chemin" OnDataBound="lvDiffusion_DataBound" OnItemDataBound="lvDiffusion_OnItemDataBound">
                    <LayoutTemplate><ul class="dossiers"><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                    <ItemTemplate>
                        <li>
                            <span class="dossier"><%# Eval("Nom") %></span> <asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="&#10006;" />
                            <asp:HiddenField ID="hfChemin" runat="server" Value='<%# Eval("Chemin") %>' />
                            <asp:ListView ID="lvDocuments" runat="server" DataSourceID="odsDocuments" DataKeyNames="Lien" OnItemDataBound="ListViewDocuments_OnItemDataBound">
                                <LayoutTemplate><ul><li id="itemPlaceholder" runat="server" /></ul></LayoutTemplate>
                                <ItemTemplate>
                                    <li><a href='<%# ResolveUrl(Center.Classes.Parametrage.CheminRepository) + Eval("Lien") %>'><%# Eval("Nom") %></a> <%# Eval("Date", "{0:d}") %>
                                        <asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="&#10006;" /></li>
                                </ItemTemplate>
                            </asp:ListView>
                            <asp:ObjectDataSource ID="odsDocuments" runat="server" TypeName="Center.Sources" SelectMethod="GetDocuments" DeleteMethod="SupprimerDocument">
                                <SelectParameters>
                                    <asp:ControlParameter Name="chemin" ControlID="hfChemin" PropertyName="Value" />
                                    <asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" />
                                </SelectParameters>
                                <DeleteParameters><asp:Parameter Name="lien" /></DeleteParameters>
                            </asp:ObjectDataSource>
                        </li>
                    </ItemTemplate>
                </asp:ListView>
                <asp:ObjectDataSource ID="odsDiffusionSansParent" runat="server" TypeName="Center.Sources" SelectMethod="GetDiffusions" DeleteMethod="SupprimerDossier">
                    <SelectParameters>
                        <asp:ControlParameter Name="recherche" ControlID="tbRecherche" PropertyName="Text" ConvertEmptyStringToNull="false" />
                        <asp:Parameter Name="chemin" DefaultValue="" ConvertEmptyStringToNull="false" />
                    </SelectParameters>
                    <DeleteParameters><asp:Parameter Name="chemin" /></DeleteParameters>
                </asp:ObjectDataSource>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Panel ID="panelUpdateProgress" runat="server" CssClass="progress">
        <asp:UpdateProgress ID="UpdateProg1" runat="server" AssociatedUpdatePanelID="upanTab" DisplayAfter="0">
            <ProgressTemplate>...</ProgressTemplate>
        </asp:UpdateProgress>
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="panelUpdateProgress" PopupControlID="panelUpdateProgress" />
</asp:Content>
