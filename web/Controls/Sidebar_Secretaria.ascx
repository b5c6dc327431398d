<%@ Control Language="C#" Inherits="PROJETO.Sidebar_Secretaria" %>
<nav><asp:HyperLink runat="server" NavigateUrl="~/AlterarSenhaSecretariaPage.aspx" Text="Alterar senha" /></nav>
