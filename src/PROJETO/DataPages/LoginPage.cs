/*
 * Checks credentials by comparing ciphertext: the typed login and password are each encrypted with
 * Crypt.Encripta and matched against the stored columns. When a row matches, the session gets the
 * plain login and the group name, and the browser is sent on.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	// Página inicial (Default.aspx): confere login e senha em TB_LOGIN_USER,
	// guarda o usuário e o grupo logados e segue para RedirecionamentoPage.
	public class LoginPage : Page
	{
		protected TextBox txtLogin;
		protected TextBox txtPassword;
		protected Label lblMessage;

		protected void btnLogin_Click(object sender, EventArgs e)
		{
			GeneralDataProvider Provider = new GeneralDataProvider("idpb_cafinpi", "TB_LOGIN_USER");
			Provider.StartFilter = Dao.PoeColAspas("LOGIN_USER_LOGIN") + " = " + Dao.ToSql(Crypt.Encripta(txtLogin.Text), FieldType.Char, true)
				+ " AND " + Dao.PoeColAspas("LOGIN_USER_PASSWORD") + " = " + Dao.ToSql(Crypt.Encripta(txtPassword.Text), FieldType.Char, true);
			// This is the first matching row; null means no login and password pair matched.
			GeneralDataProviderItem Item = Provider.SelectItem(0, FormPositioningEnum.None);
			if (Item == null)
			{
				lblMessage.Text = "Login ou senha inválidos.";
				return;
			}
			// The plain login is stored, and UpdateValidation only checks that it is not null.
			EnvironmentVariable.LoggedLoginUser = txtLogin.Text;
			EnvironmentVariable.LoggedNameGroup = Item["LOGIN_GROUP_NAME"].GetFormattedValue();
			Response.Redirect("RedirecionamentoPage.aspx");
		}
	}
}
