<%@ WebHandler Language="C#" CodeBehind="StyleHandler.ashx.cs" Class="Center.HttpHandler.StyleHandler" %>
