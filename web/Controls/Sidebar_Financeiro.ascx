<%@ Control Language="C#" Inherits="PROJETO.Sidebar_Financeiro" %>
<nav><asp:HyperLink runat="server" NavigateUrl="~/AlterarSenhaFinanceiroPage.aspx" Text="Alterar senha" /></nav>
