<%@ Page Language="C#" Inherits="PROJETO.DataPages.AlterarSenhaSecretariaPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Alterar senha</title>
  <telerik:RadStyleSheetManager ID="styleSheetManager" runat="server" />
  <telerik:RadCodeBlock ID="HeaderCodeBlock" runat="server">
    <script src="<%= ResolveUrl("~/js/Common.js") %>"></script>
    <script src="<%= ResolveUrl("~/node_modules/sweetalert/dist/sweetalert.min.js") %>"></script>
    <script>
      function sweetAlert_SweetAlert1() {
        swal("Senha alterada!", "Sua senha foi alterada com sucesso.", "success");
      }
    </script>
  </telerik:RadCodeBlock>
</head>
<body>
  <telerik:RadCodeBlock ID="BodyCodeBlock" runat="server" />
  <form id="Form1" runat="server">
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
      <div id="LayoutContainer1" runat="server">
        <uc:Header ID="gvLayoutHeader" runat="server" />
        <uc:Sidebar_Secretaria ID="gvLayoutSidebar" runat="server" />
        <h2><telerik:RadLabel ID="Label1" runat="server" Text="Alterar senha" /></h2>
        <p><telerik:RadLabel ID="Label2" runat="server" Text="Nova senha" AssociatedControlID="LOGIN_USER_PASSWORD" />
          <telerik:RadTextBox ID="LOGIN_USER_PASSWORD" runat="server" TextMode="Password" /></p>
        <p><telerik:RadLabel ID="Label3" runat="server" Text="Confirme a nova senha" AssociatedControlID="txtNewPasswordConfirm" />
          <telerik:RadTextBox ID="txtNewPasswordConfirm" runat="server" TextMode="Password" /></p>
        <telerik:RadButton ID="Button1" runat="server" Text="Salvar" CommandName="Save" />
      </div>
    </telerik:RadAjaxPanel>
  </form>
  <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
</body>
</html>
