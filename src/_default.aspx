<%@ Page language="c#" Codebehind="_default.aspx.cs" AutoEventWireup="false" Inherits="NavisionWebApplication._default" %>
