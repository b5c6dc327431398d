<%@ Page Language="C#" Inherits="PROJETO.DataPages.HomeAdmPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Administração</title>
  <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
  <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server"><script src="<%= ResolveUrl("~/js/Common.js") %>"></script></telerik:RadCodeBlock>
</head>
<body>
  <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server" />
  <form id="Form1" runat="server">
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div id="LayoutContainer1" runat="server">
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <uc:Sidebar_Administrador ID="gvLayoutSidebar" runat="server" />
        <h2 id="nome"><%: nomeField %></h2>
        <dl>
          <dt>CNPJ</dt><dd id="cnpj"><%: cnpjField %></dd>
          <dt>Pastor presidente</dt><dd id="pastor"><%: pastor_presidenteField %></dd>
          <dt>Tesoureiro</dt><dd><%: tesoureiroField %></dd>
          <dt>Jurisdição</dt><dd><%: jurisdicaoField %></dd>
          <dt>Telefone da secretaria</dt><dd id="foneSecretaria"><%: foneSecretariaField %></dd>
          <dt>Telefone do financeiro</dt><dd id="foneFinanceiro"><%: foneFinanceiroField %></dd>
          <dt>WhatsApp</dt><dd><%: contatoWhatsAppField %></dd>
          <dt>Site</dt><dd id="website"><%: websiteField %></dd>
          <dt>Criado em</dt><dd id="criadoEm"><%: CriadoEmField %></dd>
        </dl>
      </div>
    </telerik:RadAjaxPanel>
  </form>
  <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
</body>
</html>
