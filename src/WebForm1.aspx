<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="NavisionWebApplication.WebForm1" %>
<html>
  <head>
    <title>Sales documents</title>
  </head>
  <body>
    <form id="Form1" method="post" runat="server">
      <asp:Label id="Label1" runat="server"></asp:Label>
      <asp:DataGrid id="DataGrid1" runat="server" DataSource="<%# SalesDocument %>" DataMember="SalesHeader" AutoGenerateColumns="False">
        <Columns>
          <asp:ButtonColumn Text="Post" CommandName="PostSalesDocument"></asp:ButtonColumn>
          <asp:TemplateColumn>
            <ItemTemplate>
              <asp:HyperLink runat="server" Text="Lines" NavigateUrl='<%# "WebForm2.aspx?documenttype=" + DataBinder.Eval(Container.DataItem, "DocumentType") + "&documentno=" + Server.UrlEncode((string)DataBinder.Eval(Container.DataItem, "No")) %>'></asp:HyperLink>
            </ItemTemplate>
          </asp:TemplateColumn>
          <asp:BoundColumn DataField="DocumentType" HeaderText="Type"></asp:BoundColumn>
          <asp:BoundColumn DataField="No" HeaderText="No."></asp:BoundColumn>
          <asp:BoundColumn DataField="SellToCustomerName" HeaderText="Customer"></asp:BoundColumn>
          <asp:TemplateColumn HeaderText="Result"></asp:TemplateColumn>
        </Columns>
      </asp:DataGrid>
    </form>
  </body>
</html>
