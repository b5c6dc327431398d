<%@ Control Language="C#" Inherits="PROJETO.Sidebar_Administrador" %>
<nav><asp:HyperLink runat="server" NavigateUrl="~/Pages Administrativa/HomeAdmPage.aspx" Text="Início" /></nav>
