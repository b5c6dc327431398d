/*
 * Gives each data page a shared lifecycle on top of the subclass's abstract members. OnInit has
 * the subclass create its provider, which fills DataProvider, then sets PageState, masks and
 * scripts. On the first request, OnLoad reads the row at PageNumber and shows it. A button's
 * CommandName bubbles up to ExecuteServerCommandRequest. The "Save" path in
 * ExecuteLocalCommandRequest reads the controls, updates the row when PageErrors is empty, and
 * then sends the errors to the browser through AjaxPanel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.ErrorHandling;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
	public enum FormStateEnum { PAGE_READ, PAGE_INSERT, PAGE_EDIT }

	// Ambos: o item na posição PageNumber.
	public enum FormPositioningEnum { None, ActualItem }

	// Base das páginas de dados: provedor, estado da página, comandos e erros.
	public abstract class GeneralDataPage : Page
	{
		public abstract string FormID { get; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string PageName { get; }
		public abstract string ProjectID { get; }
		public abstract string TableParameters { get; }
		public abstract bool PageInsert { get; }
		public abstract bool CanEdit { get; }
		public abstract bool CanInsert { get; }
		public abstract bool CanDelete { get; }
		public abstract bool CanView { get; }
		public abstract bool OpenInEditMode { get; }

		public abstract void CreateProvider();
		public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
		public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		public abstract void DefineMask();
		public abstract void DefineStartScripts();
		public abstract void DisableEnableContros(bool Action);
		public abstract void ClearFields(bool ShouldClearFields);
		public abstract void ShowInitialValues();
		public abstract void ShowFormulas();
		public abstract void InitializeAlias(GeneralDataProviderItem Item);
		public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);

		public RadAjaxPanel AjaxPanel;
		public FormStateEnum PageState;
		public GeneralDataProvider DataProvider;
		public int PageNumber;
		public ErrorList PageErrors = new ErrorList();

		protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
		protected HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }

		protected override void OnInit(EventArgs e)
		{
			// This must run first, because OnLoad's SelectItem and the Save path both use
			// DataProvider, which the GeneralProvider constructor sets.
			CreateProvider();
			SetStartFilter();
			// Edit mode goes through PageEdit, so a subclass that overrides PageEdit also runs its
			// override here.
			if (OpenInEditMode)
				PageEdit();
			else
				PageState = FormStateEnum.PAGE_READ;
			DefineMask();
			DefineStartScripts();
			base.OnInit(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The form is filled only on the first request; on postbacks the controls keep what
			// the user posted.
			if (!IsPostBack)
			{
				// With PageNumber 0 this is the first row matching the start filter (OFFSET 0). It
				// is null when no row matches, and that null is passed on as it is.
				GeneralDataProviderItem Item = DataProvider.SelectItem(PageNumber, FormPositioningEnum.ActualItem);
				ClearFields(true);
				ShowInitialValues();
				DefinePageContent(Item);
			}
		}

		public virtual void PageEdit()
		{
			PageState = FormStateEnum.PAGE_EDIT;
		}

		public virtual void SetStartFilter()
		{
		}

		public virtual void DefinePageContent(GeneralDataProviderItem Item)
		{
			InitializeAlias(Item);
			ShowFormulas();
		}

		public virtual void SaveSucceeded(GeneralDataProviderItem Item)
		{
		}

		// Nenhuma página daqui tem tabela auxiliar.
		public void FillAuxiliarTables()
		{
		}

		// O usuário logado pode alterar o formulário.
		public bool UpdateValidation()
		{
			// Any user who has logged in passes; LoginPage puts the login in the session.
			return EnvironmentVariable.LoggedLoginUser != null;
		}

		public bool InsertValidation()
		{
			return UpdateValidation();
		}

		public bool DeleteValidation()
		{
			return UpdateValidation();
		}

		// Aplica ao texto do campo a máscara guardada por Mask.SetMask ("@!": maiúsculas).
		public void ApplyMasks(TextBox Control)
		{
			// Only the "@!" mask changes the text; any other mask leaves it as typed.
			if (Control.Attributes["Mask"] == "@!")
				Control.Text = Control.Text.ToUpper();
		}

		// Mostra as mensagens de erro no navegador.
		public void ShowErrors()
		{
			foreach (KeyValuePair<string, string> Error in PageErrors)
				AjaxPanel.ResponseScripts.Add("alert('" + HttpUtility.JavaScriptStringEncode(Error.Key + ": " + Error.Value) + "');");
			// The list is cleared so the same errors are not shown again on the next call.
			PageErrors.Clear();
		}

		// O CommandName de um botão chega a ExecuteServerCommandRequest.
		protected override bool OnBubbleEvent(object Source, EventArgs Args)
		{
			CommandEventArgs Command = Args as CommandEventArgs;
			// Returning false lets events that are not commands keep bubbling.
			if (Command == null)
				return false;
			// CommandArgument becomes the only parameter, and TargetName is the ID of the clicked
			// control.
			ExecuteServerCommandRequest(Command.CommandName, ((Control)Source).ID, new string[] { Convert.ToString(Command.CommandArgument) });
			return true;
		}

		public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			if (CommandName != "Save")
				return;
			try
			{
				GeneralDataProviderItem Item = LoadItemFromControl(true);
				// Validation messages must reach PageErrors while the controls are read, or the
				// row is still written; a page with CanEdit false skips the write without any
				// message.
				if (PageErrors.Count == 0 && CanEdit)
				{
					DataProvider.UpdateItem(Item);
					SaveSucceeded(Item);
				}
			}
			catch (Exception Ex)
			{
				// A failure while reading or writing becomes a page error instead of an error
				// page.
				PageErrors.Add("Error", Ex.Message);
			}
			// This runs on every path, so errors from either the validation or the catch are
			// shown.
			ShowErrors();
		}
	}
}
