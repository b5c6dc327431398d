<%@ Page Language="C#" Inherits="PROJETO.DataPages.RedirecionamentoPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
  <meta charset="utf-8" />
  <title>Redirecionamento</title>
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
        <asp:Image ID="Image1" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
        <telerik:RadLabel ID="Label1" runat="server" Text="Redirecionando..." />
      </div>
    </telerik:RadAjaxPanel>
  </form>
  <telerik:RadCodeBlock ID="EndCodeBlock" runat="server" />
</body>
</html>
