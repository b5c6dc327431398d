/*
 * Defines a view-only page over the TB_LOGIN_USER table. When page load completes, it queues a
 * browser script whose destination depends on the logged-in user's group name. OnLoadComplete
 * calls ___Form1_LoadCompleted, which compares EnvironmentVariable.LoggedNameGroup with four group
 * names; on a match it emits a call to NavigateBrowser with that group's resolved URL. The
 * referrer check, item loading and alias publishing follow the same steps as HomeAdmPage, here
 * over five login columns. ShowFormulas escapes angle brackets in Label1's text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Collections.Generic;
using PROJETO;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
	public class RedirecionamentoPage : GeneralDataPage, IRequiresSessionState
	{
		//	Definição do provedor da página.
		protected PROJETO.DataProviders.PrvRedirecionamentoPageProvider PageProvider;

		// Variáveis do Layout.
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected System.Web.UI.WebControls.Image Image1;
		protected Telerik.Web.UI.RadLabel Label1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;

		// Sessão do Usuário.
		protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
		protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }


		// Informações da Página.
		public override string FormID{get{return "34967";}}
		/// <summary>
		/// Like HomeAdmPage, this page allows viewing only: the flags below turn off edit, insert
		/// and delete.
		/// </summary>
		public override string TableName{get{return "TB_LOGIN_USER";}}
		public override string DatabaseName{get{return "idpb_cafinpi";}}
		public override string PageName{get{return "RedirecionamentoPage.aspx";}}
		public override string ProjectID{get{return "25BD3B22";}}
		public override string TableParameters{get{return "false";}}

		/////////////////////////////////////////////////////////////////////////////

		public override bool PageInsert { get { return false; } }
		public override bool CanEdit { get { return false; } }
		public override bool CanInsert { get { return false; } }
		public override bool CanDelete { get { return false; } }
		public override bool CanView { get { return true; } }
		public override bool OpenInEditMode { get { return false; } }

		/////////////////////////////////////////////////////////////////////////////

		public override void CreateProvider()
		{
			// This must run before LoadItemFromControl or InitializeAlias, because both use
			// PageProvider.
			PageProvider = new PROJETO.DataProviders.PrvRedirecionamentoPageProvider(this);
		}
		private void InitializePageContent()
		{

		}

		/////////////////////////////////////////////////////////////////////////////

		protected override void OnInit(EventArgs e)
		{
			// Set first because the next step queues a script on AjaxPanel.
			AjaxPanel = MainAjaxPanel;

			if (Page.IsPostBack)
			{
				// On postbacks, the AJAX response schedules InitializeClient to run 100 ms later.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}

			// Requests with no Referer header go to Utility.StartPageName and skip base.OnInit.
			// Because the redirect ends the response, OnLoadComplete never picks a group
			// destination for them.
			if(HttpContext.Current.Request.UrlReferrer == null)
			{
				HttpContext.Current.Response.Redirect(Utility.StartPageName);
			}
			else
			{
				if(!PageInsert)
					DisableEnableContros(false);

				base.OnInit(e);
			}
		}		

		//  Atualiza o item do provedor com os dados exibidos na tela.
		public override void UpdateItemFromControl(GeneralDataProviderItem Item)
		{
			if(PageState != FormStateEnum.PAGE_READ && Page.IsPostBack)
			{
			}

			InitializeAlias(Item);
		}

		//  Carrega da base de dados e atualiza o item do provedor com os dados exibidos na tela.
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

			if(PageState == FormStateEnum.PAGE_READ)
			{
				// In read state the record at PageNumber replaces the provider's current item.
				Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.ActualItem);
			}

			if(EnableValidation) 
			{
				// Aliases are rebuilt from the item before the provider validates it; in insert
				// state the auxiliary tables are filled first as well.
				InitializeAlias(Item);

				if(PageState == FormStateEnum.PAGE_INSERT)
				{
					FillAuxiliarTables();
				}

				PageProvider.Validate(Item);
			}

			if (Item != null)
			PageErrors.Add(Item.Errors);
			return Item;
		}

		/////////////////////////////////////////////////////////////////////////////

		public override void DefineMask()
		{

		}

		public override void DefineStartScripts()
		{

		}

		public override void DisableEnableContros(bool Action)
		{
		}


		public override void ClearFields(bool ShouldClearFields)
		{
			if(ShouldClearFields)
			{    
			}    

			// Read state disables controls and every other state enables them, since PageInsert is
			// false.
			if (!PageInsert && PageState == FormStateEnum.PAGE_READ)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}

		public override void ShowInitialValues()
		{		
		}

		public override void PageEdit()
		{
			DisableEnableContros(true);
			base.PageEdit();
		}

		/////////////////////////////////////////////////////////////////////////////
		public override void ShowFormulas()
		{
			// Angle brackets are replaced with entities so markup in the label shows as text; for
			// example "<b>" becomes "&lt;b&gt;".
			Label1.Text = Label1.Text.Replace("<", "&lt;");
			Label1.Text = Label1.Text.Replace(">", "&gt;");    
		}

		/////////////////////////////////////////////////////////////////////////////

		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			InitializePageContent();
			base.DefinePageContent(Item);
		}

		//  Inicializa os alias com os dados contidos no item do provedor.
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Each call creates a new dictionary, so the Add calls below never meet a duplicate
			// key.
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();

		// Each login column is read on its own. If the item is null or reading throws any
		// exception, that field becomes an empty string.
		try
		{
			if (Item != null)
			{
				LOGIN_GROUP_NAMEField = Item["LOGIN_GROUP_NAME"].GetFormattedValue();
			}
			else
			{
				LOGIN_GROUP_NAMEField = "";	
			}
		}
		catch
		{
			LOGIN_GROUP_NAMEField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				LOGIN_USER_LOGINField = Item["LOGIN_USER_LOGIN"].GetFormattedValue();
			}
			else
			{
				LOGIN_USER_LOGINField = "";	
			}
		}
		catch
		{
			LOGIN_USER_LOGINField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				LOGIN_USER_PASSWORDField = Item["LOGIN_USER_PASSWORD"].GetFormattedValue();
			}
			else
			{
				LOGIN_USER_PASSWORDField = "";	
			}
		}
		catch
		{
			LOGIN_USER_PASSWORDField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				LOGIN_USER_NAMEField = Item["LOGIN_USER_NAME"].GetFormattedValue();
			}
			else
			{
				LOGIN_USER_NAMEField = "";	
			}
		}
		catch
		{
			LOGIN_USER_NAMEField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				LOGIN_USER_OBSField = Item["LOGIN_USER_OBS"].GetFormattedValue();
			}
			else
			{
				LOGIN_USER_OBSField = "";	
			}
		}
		catch
		{
			LOGIN_USER_OBSField = ""; 			
		}


			// Keys match the field names, and the page itself is added under "BasePage".
			PageProvider.AliasVariables.Add("LOGIN_GROUP_NAMEField", LOGIN_GROUP_NAMEField);
			PageProvider.AliasVariables.Add("LOGIN_USER_LOGINField", LOGIN_USER_LOGINField);
			PageProvider.AliasVariables.Add("LOGIN_USER_PASSWORDField", LOGIN_USER_PASSWORDField);
			PageProvider.AliasVariables.Add("LOGIN_USER_NAMEField", LOGIN_USER_NAMEField);
			PageProvider.AliasVariables.Add("LOGIN_USER_OBSField", LOGIN_USER_OBSField);


			PageProvider.AliasVariables.Add("BasePage", this);

		}

		/////////////////////////////////////////////////////////////////////////////

		public string LOGIN_GROUP_NAMEField = "";
		/// <summary>
		/// These fields, together with LOGIN_GROUP_NAMEField above, hold the values InitializeAlias
		/// last copied; all start as empty strings.
		/// </summary>
		public string LOGIN_USER_LOGINField = "";
		public string LOGIN_USER_PASSWORDField = "";
		public string LOGIN_USER_NAMEField = "";
		public string LOGIN_USER_OBSField = "";


		protected void ___Form1_LoadCompleted()
		{
			// Each of the four blocks below compares LoggedNameGroup to a literal with an exact,
			// case-sensitive string comparison. Since the literals differ, one value can match at
			// most one block. A group that matches none emits no script, and the page stays where
			// it is.
			string Local_NavigateURL;

			try
			{
				// Maneja a visibilidade condicional.
				if(EnvironmentVariable.LoggedNameGroup == "ADMINISTRAÇÃO")
				{
					// Navegar.
					Local_NavigateURL = ResolveUrl("~/Pages Administrativa/HomeAdmPage.aspx");
					// ResolveUrl has replaced the "~" prefix with the application root. On a first
					// request the call is registered as a startup script under the key
					// "OnLoadCompleted_Browser"; on postbacks it is appended to the AJAX panel's
					// response scripts. Any exception in this step is caught and ignored.
					try
					{
						if (!Page.IsPostBack)
						{
							Page.ClientScript.RegisterStartupScript(this.GetType(), "OnLoadCompleted_Browser", "<script>NavigateBrowser('" + Local_NavigateURL + "');</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + Local_NavigateURL + "');");
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception Local_Exception)
			{
				// An exception outside the inner block, for example from reading LoggedNameGroup
				// or from ResolveUrl, is added to PageErrors and shown, and the next group check
				// still runs.
				PageErrors.Add("Error", Local_Exception.Message);
				ShowErrors();
			}


			try
			{
				// Maneja a visibilidade condicional.
				if(EnvironmentVariable.LoggedNameGroup == "FINANCEIRO")
				{
					// Navegar.
					Local_NavigateURL = ResolveUrl("~/Finaneiro/PainelPage.aspx");
					try
					{
						if (!Page.IsPostBack)
						{
							// All four branches register with the same type and key, so if two
							// registrations happened in one request, ClientScript would keep only
							// the first.
							Page.ClientScript.RegisterStartupScript(this.GetType(), "OnLoadCompleted_Browser", "<script>NavigateBrowser('" + Local_NavigateURL + "');</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + Local_NavigateURL + "');");
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception Local_Exception)
			{
				PageErrors.Add("Error", Local_Exception.Message);
				ShowErrors();
			}


			try
			{
				// Maneja a visibilidade condicional.
				if(EnvironmentVariable.LoggedNameGroup == "SECRETARIA")
				{
					// Navegar.
					Local_NavigateURL = ResolveUrl("~/Secretaria/Paginas/HomeSecretaria.aspx");
					try
					{
						if (!Page.IsPostBack)
						{
							Page.ClientScript.RegisterStartupScript(this.GetType(), "OnLoadCompleted_Browser", "<script>NavigateBrowser('" + Local_NavigateURL + "');</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + Local_NavigateURL + "');");
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception Local_Exception)
			{
				PageErrors.Add("Error", Local_Exception.Message);
				ShowErrors();
			}


			try
			{
				// Maneja a visibilidade condicional.
				if(EnvironmentVariable.LoggedNameGroup == "CENTROCUSTO")
				{
					// Navegar.
					Local_NavigateURL = ResolveUrl("~/Finaneiro/CentroCusto/PainelCentroCusto.aspx");
					try
					{
						if (!Page.IsPostBack)
						{
							Page.ClientScript.RegisterStartupScript(this.GetType(), "OnLoadCompleted_Browser", "<script>NavigateBrowser('" + Local_NavigateURL + "');</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateBrowser('" + Local_NavigateURL + "');");
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception Local_Exception)
			{
				PageErrors.Add("Error", Local_Exception.Message);
				ShowErrors();
			}

		}
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			// Commands are passed unchanged to ExecuteLocalCommandRequest.
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
		protected override void OnLoadComplete(EventArgs e)
 		{
			// The group-based navigation script is queued before the base OnLoadComplete runs.
			___Form1_LoadCompleted();
			base.OnLoadComplete(e);
		}
	}
}
