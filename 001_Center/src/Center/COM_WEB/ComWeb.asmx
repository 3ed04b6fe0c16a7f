<%@ WebService Language="C#" CodeBehind="ComWeb.asmx.cs" Class="Center.COM_WEB.ComWeb" %>
