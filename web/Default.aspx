<%@ Page Language="C#" Inherits="PROJETO.DataPages.LoginPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <meta charset="utf-8" />
  <title>Entrar</title>
</head>
<body>
  <form id="Form1" runat="server">
    <uc:Header ID="gvLayoutHeader" runat="server" />
    <p><asp:Label runat="server" Text="Login" AssociatedControlID="txtLogin" /> <asp:TextBox ID="txtLogin" runat="server" /></p>
    <p><asp:Label runat="server" Text="Senha" AssociatedControlID="txtPassword" /> <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
    <asp:Button ID="btnLogin" runat="server" Text="Entrar" OnClick="btnLogin_Click" />
    <p><asp:Label ID="lblMessage" runat="server" /></p>
  </form>
</body>
</html>
