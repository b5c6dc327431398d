/*
 * Defines a view-only page over the "igreja" table of the "idpb_cafinpi" database, with edit,
 * insert and delete turned off. OnInit sends any request without a referrer to the start page;
 * otherwise it hands the Telerik AJAX panel to the base page before the base initialises.
 * LoadItemFromControl gets the current record from the provider and, when validation is on,
 * refreshes the aliases before the provider validates it. InitializeAlias copies each column of
 * the record into a public field, with a default for each field, and publishes every field and the
 * page itself in the provider's AliasVariables dictionary.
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
	public class HomeAdmPage : GeneralDataPage, IRequiresSessionState
	{
		//	Definição do provedor da página.
		protected PROJETO.DataProviders.PrvHomeAdmPageProvider PageProvider;

		// Variáveis do Layout.
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
		protected PROJETO.Header gvLayoutHeader;
		protected PROJETO.Sidebar_Administrador gvLayoutSidebar;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		/// <summary>
		/// MainAjaxPanel is the panel OnInit assigns to the base page's AjaxPanel, so scripts
		/// queued on postback are sent through it.
		/// </summary>
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;

		// Sessão do Usuário.
		protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
		/// <summary>
		/// Both properties cast the current context's objects to specific types; if the object is
		/// of another type, the cast throws InvalidCastException.
		/// </summary>
		protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }


		// Informações da Página.
		public override string FormID{get{return "34966";}}
		/// <summary>
		/// Fixed identity values returned to the base page; the table and database names tie this
		/// page to a single table.
		/// </summary>
		public override string TableName{get{return "igreja";}}
		public override string DatabaseName{get{return "idpb_cafinpi";}}
		public override string PageName{get{return "HomeAdmPage.aspx";}}
		public override string ProjectID{get{return "25BD3B22";}}
		public override string TableParameters{get{return "false";}}

		/////////////////////////////////////////////////////////////////////////////

		public override bool PageInsert { get { return false; } }
		/// <summary>
		/// Only CanView is true, so the page is read-only; because PageInsert is false, OnInit and
		/// ClearFields follow their disable paths.
		/// </summary>
		public override bool CanEdit { get { return false; } }
		public override bool CanInsert { get { return false; } }
		public override bool CanDelete { get { return false; } }
		public override bool CanView { get { return true; } }
		public override bool OpenInEditMode { get { return false; } }

		/////////////////////////////////////////////////////////////////////////////

		public override void CreateProvider()
		{
			// This must run before LoadItemFromControl or InitializeAlias, because both
			// dereference PageProvider, which is null until it is assigned here.
			PageProvider = new PROJETO.DataProviders.PrvHomeAdmPageProvider(this);
		}
		private void InitializePageContent()
		{

		}

		/////////////////////////////////////////////////////////////////////////////

		protected override void OnInit(EventArgs e)
		{
			// Assigned first, because the postback branch below queues a script on AjaxPanel.
			AjaxPanel = MainAjaxPanel;

			if (Page.IsPostBack)
			{
				// On every postback the AJAX response schedules the client function
				// InitializeClient to run 100 ms later.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}

			// A request with no Referer header, such as an address typed straight into the
			// browser, is redirected to Utility.StartPageName. base.OnInit is then skipped,
			// because Response.Redirect with one argument ends the response.
			if(HttpContext.Current.Request.UrlReferrer == null)
			{
				HttpContext.Current.Response.Redirect(Utility.StartPageName);
			}
			else
			{
				// PageInsert is always false on this page, so DisableEnableContros(false) is
				// always called before base initialisation.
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

			// In every page state the alias dictionary is rebuilt from the given item, so the
			// public fields match it even on a first load.
			InitializeAlias(Item);
		}

		//  Carrega da base de dados e atualiza o item do provedor com os dados exibidos na tela.
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			// Starts from the provider's current item. In read state it is replaced by the record
			// at PageNumber, read at the actual position without moving.
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

			if(PageState == FormStateEnum.PAGE_READ)
			{
				Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.ActualItem);
			}

			if(EnableValidation) 
			{
				// Aliases are refreshed from the item before the provider's Validate call runs.
				InitializeAlias(Item);

				if(PageState == FormStateEnum.PAGE_INSERT)
				{
					// Auxiliary tables are filled before validation, and only in insert state.
					FillAuxiliarTables();
				}

				PageProvider.Validate(Item);
			}

			// A null item is returned as it is and adds nothing to PageErrors.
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

			// Controls are disabled only when a record is being read on a page without insert
			// mode; every other state enables them.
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
			// Controls are enabled before the base class switches to edit mode.
			DisableEnableContros(true);
			base.PageEdit();
		}

		/////////////////////////////////////////////////////////////////////////////
		public override void ShowFormulas()
		{
		}

		/////////////////////////////////////////////////////////////////////////////

		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			// InitializePageContent has an empty body, so only the base class defines the content.
			InitializePageContent();
			base.DefinePageContent(Item);
		}

		//  Inicializa os alias com os dados contidos no item do provedor.
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// Each call creates a new dictionary, so the Add calls below never meet a duplicate
			// key and no values remain from an earlier item.
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();

		// Each column is read in its own try block. If the item is null, or reading or parsing
		// throws any exception, that field gets its default (0, empty string, null or false) and
		// the other fields are not affected.
		try
		{
			if (Item != null)
			{
				// The formatted text is parsed with the current culture: "12" gives 12, while
				// empty or non-numeric text throws and the catch sets 0.
				idField = Int32.Parse(Item["id"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			}
			else
			{
				idField = 0;	
			}
		}
		catch
		{
			idField = 0; 			
		}

		try
		{
			if (Item != null)
			{
				codigoField = Item["codigo"].GetFormattedValue();
			}
			else
			{
				codigoField = "";	
			}
		}
		catch
		{
			codigoField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				nomeField = Item["nome"].GetFormattedValue();
			}
			else
			{
				nomeField = "";	
			}
		}
		catch
		{
			nomeField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				foneSecretariaField = Item["foneSecretaria"].GetFormattedValue();
			}
			else
			{
				foneSecretariaField = "";	
			}
		}
		catch
		{
			foneSecretariaField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				contatoWhatsAppField = Item["contatoWhatsApp"].GetFormattedValue();
			}
			else
			{
				contatoWhatsAppField = "";	
			}
		}
		catch
		{
			contatoWhatsAppField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				foneFinanceiroField = Item["foneFinanceiro"].GetFormattedValue();
			}
			else
			{
				foneFinanceiroField = "";	
			}
		}
		catch
		{
			foneFinanceiroField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				corPrimariaField = Item["corPrimaria"].GetFormattedValue();
			}
			else
			{
				corPrimariaField = "";	
			}
		}
		catch
		{
			corPrimariaField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				corSecundariaField = Item["corSecundaria"].GetFormattedValue();
			}
			else
			{
				corSecundariaField = "";	
			}
		}
		catch
		{
			corSecundariaField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				img01Field = Item["img01"].GetFormattedValue();
			}
			else
			{
				img01Field = "";	
			}
		}
		catch
		{
			img01Field = ""; 			
		}

		try
		{
			if (Item != null)
			{
				img02Field = Item["img02"].GetFormattedValue();
			}
			else
			{
				img02Field = "";	
			}
		}
		catch
		{
			img02Field = ""; 			
		}

		try
		{
			if (Item != null)
			{
				img03Field = Item["img03"].GetFormattedValue();
			}
			else
			{
				img03Field = "";	
			}
		}
		catch
		{
			img03Field = ""; 			
		}

		try
		{
			if (Item != null)
			{
				faceBookField = Item["faceBook"].GetFormattedValue();
			}
			else
			{
				faceBookField = "";	
			}
		}
		catch
		{
			faceBookField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				youTubeField = Item["youTube"].GetFormattedValue();
			}
			else
			{
				youTubeField = "";	
			}
		}
		catch
		{
			youTubeField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				instagramField = Item["instagram"].GetFormattedValue();
			}
			else
			{
				instagramField = "";	
			}
		}
		catch
		{
			instagramField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				googloMapField = Item["googloMap"].GetFormattedValue();
			}
			else
			{
				googloMapField = "";	
			}
		}
		catch
		{
			googloMapField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				cnpjField = Item["cnpj"].GetFormattedValue();
			}
			else
			{
				cnpjField = "";	
			}
		}
		catch
		{
			cnpjField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				// If DateTime.Parse cannot read the value in the current culture, or the value is
				// empty, it throws and CriadoEmField stays null rather than getting a default
				// date.
				CriadoEmField = DateTime.Parse(Item["CriadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			}
			else
			{
				CriadoEmField = null;	
			}
		}
		catch
		{
			CriadoEmField = null; 			
		}

		try
		{
			if (Item != null)
			{
				CriadoPorField = Item["CriadoPor"].GetFormattedValue();
			}
			else
			{
				CriadoPorField = "";	
			}
		}
		catch
		{
			CriadoPorField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			}
			else
			{
				AtualizadoEmField = null;	
			}
		}
		catch
		{
			AtualizadoEmField = null; 			
		}

		try
		{
			if (Item != null)
			{
				AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
			}
			else
			{
				AtualizadoPorField = "";	
			}
		}
		catch
		{
			AtualizadoPorField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				websiteField = Item["website"].GetFormattedValue();
			}
			else
			{
				websiteField = "";	
			}
		}
		catch
		{
			websiteField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				pastor_presidenteField = Item["pastor_presidente"].GetFormattedValue();
			}
			else
			{
				pastor_presidenteField = "";	
			}
		}
		catch
		{
			pastor_presidenteField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				tesoureiroField = Item["tesoureiro"].GetFormattedValue();
			}
			else
			{
				tesoureiroField = "";	
			}
		}
		catch
		{
			tesoureiroField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				jurisdicaoField = Item["jurisdicao"].GetFormattedValue();
			}
			else
			{
				jurisdicaoField = "";	
			}
		}
		catch
		{
			jurisdicaoField = ""; 			
		}

		try
		{
			if (Item != null)
			{
				// The text is converted by Utility.StringConverterToBool; any exception from the
				// lookup or the conversion sets false.
				contaibilidadeIDPBAMField = Utility.StringConverterToBool(Item["contaibilidadeIDPBAM"].GetFormattedValue());
			}
			else
			{
				contaibilidadeIDPBAMField = false;	
			}
		}
		catch
		{
			contaibilidadeIDPBAMField = false; 			
		}


			// Each key repeats its field's name. The two DateTime? fields are stored as null when
			// parsing failed and as boxed dates otherwise.
			PageProvider.AliasVariables.Add("idField", idField);
			PageProvider.AliasVariables.Add("codigoField", codigoField);
			PageProvider.AliasVariables.Add("nomeField", nomeField);
			PageProvider.AliasVariables.Add("foneSecretariaField", foneSecretariaField);
			PageProvider.AliasVariables.Add("contatoWhatsAppField", contatoWhatsAppField);
			PageProvider.AliasVariables.Add("foneFinanceiroField", foneFinanceiroField);
			PageProvider.AliasVariables.Add("corPrimariaField", corPrimariaField);
			PageProvider.AliasVariables.Add("corSecundariaField", corSecundariaField);
			PageProvider.AliasVariables.Add("img01Field", img01Field);
			PageProvider.AliasVariables.Add("img02Field", img02Field);
			PageProvider.AliasVariables.Add("img03Field", img03Field);
			PageProvider.AliasVariables.Add("faceBookField", faceBookField);
			PageProvider.AliasVariables.Add("youTubeField", youTubeField);
			PageProvider.AliasVariables.Add("instagramField", instagramField);
			PageProvider.AliasVariables.Add("googloMapField", googloMapField);
			PageProvider.AliasVariables.Add("cnpjField", cnpjField);
			PageProvider.AliasVariables.Add("CriadoEmField", CriadoEmField);
			PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
			PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
			PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
			PageProvider.AliasVariables.Add("websiteField", websiteField);
			PageProvider.AliasVariables.Add("pastor_presidenteField", pastor_presidenteField);
			PageProvider.AliasVariables.Add("tesoureiroField", tesoureiroField);
			PageProvider.AliasVariables.Add("jurisdicaoField", jurisdicaoField);
			PageProvider.AliasVariables.Add("contaibilidadeIDPBAMField", contaibilidadeIDPBAMField);


			// The page itself is published under "BasePage" alongside the column values.
			PageProvider.AliasVariables.Add("BasePage", this);

		}

		/////////////////////////////////////////////////////////////////////////////

		public int idField = 0;
		/// <summary>
		/// These public fields, starting with idField above, hold the values InitializeAlias last
		/// copied; their initial values are the same defaults used for a null item.
		/// </summary>
		public string codigoField = "";
		public string nomeField = "";
		public string foneSecretariaField = "";
		public string contatoWhatsAppField = "";
		public string foneFinanceiroField = "";
		public string corPrimariaField = "";
		public string corSecundariaField = "";
		public string img01Field = "";
		public string img02Field = "";
		public string img03Field = "";
		public string faceBookField = "";
		public string youTubeField = "";
		public string instagramField = "";
		public string googloMapField = "";
		public string cnpjField = "";
		public DateTime? CriadoEmField = null;
		public string CriadoPorField = "";
		public DateTime? AtualizadoEmField = null;
		public string AtualizadoPorField = "";
		public string websiteField = "";
		public string pastor_presidenteField = "";
		public string tesoureiroField = "";
		public string jurisdicaoField = "";
		public bool contaibilidadeIDPBAMField = false;
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			// Server commands are passed unchanged to ExecuteLocalCommandRequest.
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
	}
}
