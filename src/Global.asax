<%@ Application Codebehind="Global.asax.cs" Inherits="NavisionWebApplication.Global" %>
