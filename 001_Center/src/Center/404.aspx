<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="404.aspx.cs" Inherits="Center._404" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>404</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>404</h1>
        <p>La page demandée est introuvable.</p>
        <p><a href="<%= ResolveUrl("~/Login.aspx") %>">Accueil</a></p>
    </form>
</body>
</html>
