<%@ Application Codebehind="Global.asax.cs" Inherits="Center.Global" Language="C#" %>
