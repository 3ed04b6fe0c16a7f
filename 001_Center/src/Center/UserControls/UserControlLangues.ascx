<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserControlLangues.ascx.cs" Inherits="Center.UserControls.UserControlLangues" %>
<asp:DropDownList ID="ddlChoixLangue" runat="server" AutoPostBack="true" DataSourceID="dsListeLangues" DataTextField="LabelLangue" DataValueField="CultureName"
    OnDataBound="ddlChoixLangue_OnDataBound" OnSelectedIndexChanged="ddlChoixLangue_OnSelectedIndexChanged" />
<asp:ObjectDataSource ID="dsListeLangues" runat="server" TypeName="Center.UserControls.UserControlLangues" SelectMethod="GetLangues" />
