<%@ Page language="c#" Codebehind="WebForm2.aspx.cs" AutoEventWireup="false" Inherits="NavisionWebApplication.WebForm2" %>
<html>
  <head>
    <title>Sales lines</title>
  </head>
  <body>
    <form id="Form1" method="post" runat="server">
      <asp:DataGrid id="DataGrid1" runat="server" DataSource="<%# SalesDocumentDetail %>" DataMember="SalesLine"></asp:DataGrid>
    </form>
  </body>
</html>
