using System.Web;
using System.Web.UI.WebControls;

namespace PROJETO
{
	public static class Utility
	{
		// Página inicial: toda página aberta sem página de origem volta para ela.
		public const string StartPageName = "~/Default.aspx";

		public static bool StringConverterToBool(string Text)
		{
			Text = (Text ?? "").Trim().ToLower();
			return Text == "true" || Text == "1";
		}

		// Enter passa para o próximo campo do formulário.
		public static void SetControlTabOnEnter(WebControl Control)
		{
			Control.Attributes["onkeydown"] = "if(event.keyCode==13){var f=this.form.elements;f[Array.prototype.indexOf.call(f,this)+1].focus();return false;}";
		}
	}

	public static class Mask
	{
		// Dá ao campo o tamanho máximo e guarda a máscara para GeneralDataPage.ApplyMasks.
		public static void SetMask(TextBox Control, string MaskText, int Size, bool Flag)
		{
			Control.MaxLength = Size;
			Control.Attributes["Mask"] = MaskText;
		}
	}

	// Usuário e grupo logados, guardados na sessão.
	public static class EnvironmentVariable
	{
		public static string LoggedLoginUser
		{
			get { return (string)HttpContext.Current.Session["LoggedLoginUser"]; }
			set { HttpContext.Current.Session["LoggedLoginUser"] = value; }
		}

		public static string LoggedNameGroup
		{
			get { return (string)HttpContext.Current.Session["LoggedNameGroup"]; }
			set { HttpContext.Current.Session["LoggedNameGroup"] = value; }
		}
	}

	// Controles de usuário do layout (web/Controls/*.ascx).
	public class Header : System.Web.UI.UserControl { }
	public class Sidebar_Administrador : System.Web.UI.UserControl { }
	public class Sidebar_Secretaria : System.Web.UI.UserControl { }
	public class Sidebar_Financeiro : System.Web.UI.UserControl { }
}
