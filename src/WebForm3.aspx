<%@ Page language="c#" Codebehind="WebForm3.aspx.cs" AutoEventWireup="false" Inherits="NavisionWebApplication.WebForm3" %>
<html>
  <head>
    <title>Companies</title>
  </head>
  <body>
    <form id="Form1" method="post" runat="server">
      <asp:ListBox id="ListBox1" runat="server" DataSource="<%# Company %>" DataMember="Company" DataTextField="Name"></asp:ListBox>
      <asp:Button id="Button1" runat="server" Text="Open"></asp:Button>
      <asp:Button id="Button2" runat="server" Text="Synchronize"></asp:Button>
      <asp:Label id="Label1" runat="server"></asp:Label>
    </form>
  </body>
</html>
