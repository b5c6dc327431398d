/*
 * Backs a password-change form for the logged-in user over TB_LOGIN_USER, shown with the financial
 * sidebar and a label holding the user's name. SetStartFilter limits the main provider to the row
 * whose LOGIN_USER_LOGIN equals the Crypt.Encripta form of the logged login. OnInit sends requests
 * without a referrer back to the start page. On save, LoadItemFromControl or UpdateItemFromControl
 * writes the Crypt.Encripta form of the typed password into LOGIN_USER_PASSWORD. InitializeAlias
 * then copies item fields and the confirmation box into PageProvider.AliasVariables before
 * PageProvider.Validate runs, and a successful save queues a client alert script.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.Caching;
using COMPONENTS;
using COMPONENTS.Data;
using COMPONENTS.ErrorHandling;
using PROJETO.DataProviders;
using PROJETO;

namespace PROJETO.DataPages { 
public class AlterarSenhaFinanceiroPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
{
    
    protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
    
    protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
    
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
    
    protected global::System.Web.UI.ScriptManager MainScriptManager;
    
    protected global::Telerik.Web.UI.RadLabel Label4;
    
    protected global::Telerik.Web.UI.RadLabel Label1;
    
    protected global::Telerik.Web.UI.RadTextBox LOGIN_USER_PASSWORD;
    
    protected global::Telerik.Web.UI.RadLabel Label2;
    
    protected global::Telerik.Web.UI.RadTextBox txtNewPasswordConfirm;
    
    protected global::Telerik.Web.UI.RadLabel Label3;
    
    protected global::Telerik.Web.UI.RadButton Button1;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
    
    protected global::PROJETO.Header gvLayoutHeader;
    
    protected global::PROJETO.Sidebar_Financeiro gvLayoutSidebar;
    
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
    
    protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
    
    protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;
    
    /// <summary>
    /// Assigned only in CreateProvider; SetStartFilter, InitializeAlias and LoadItemFromControl all
    /// dereference it, so they must run after that call.
    /// </summary>
    protected global::PROJETO.DataProviders.PrvAlterarSenhaFinanceiroPageProvider PageProvider;
    
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return base.Profile;
        }
    }
    
    protected new ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(base.ApplicationInstance));
        }
    }

    public override string FormID
    {
        get {
            return "35624";
        }
    }

    public override string TableName
    {
        get {
            return "TB_LOGIN_USER";
        }
    }
    
    public override string DatabaseName
    {
        get {
            return "idpb_cafinpi";
        }
    }

    public override string PageName
    {
        get {
            return "AlterarSenhaFinanceiroPage.aspx";
        }
    }
    
    public override string ProjectID
    {
        get {
            return "25BD3B22";
        }
    }

    /// <summary>
    /// Returned as the string "false", not a bool, because the overridden property is typed string.
    /// </summary>
    public override string TableParameters
    {
        get {
            return "false";
        }
    }

    public override bool PageInsert
    {
        get {
            return true;
        }
    }

    /// <summary>
    /// Edit, insert and delete rights are recomputed by the base-class validations each time these
    /// properties are read, while viewing is always allowed.
    /// </summary>
    public override bool CanEdit
    {
        get {
            return UpdateValidation();
        }
    }

    public override bool CanInsert
    {
        get {
            return InsertValidation();
        }
    }

    public override bool CanDelete
    {
        get {
            return DeleteValidation();
        }
    }

    public override bool CanView
    {
        get {
            return true;
        }
    }

    public override bool OpenInEditMode
    {
        get {
            return true;
        }
    }

    public override void SetStartFilter()
    {
        try
        {
            // Logins are matched in their Crypt.Encripta form, so the column must hold the same
            // transformed value; the comparison value goes through Dao.ToSql as a Char field and
            // the column name through PoeColAspas.
            PageProvider.MainProvider.DataProvider.StartFilter = Dao.PoeColAspas("LOGIN_USER_LOGIN") + " = " + Dao.ToSql(Crypt.Encripta(PROJETO.EnvironmentVariable.LoggedLoginUser), FieldType.Char, true);
        }
        catch
        {
            // If building the filter throws, the condition 1 = 2 matches no row, so the page loads
            // nothing rather than an unfiltered table.
            PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
        }
    }
    
    public override void CreateProvider()
    {
        PageProvider = new PrvAlterarSenhaFinanceiroPageProvider(this);
    }

    private void InitializePageContent()
    {
    }
    
    protected override void OnInit(System.EventArgs e)
    {
        // AjaxPanel is set first because the script registrations below and
        // ___Form1_OnSaveSucceeded add to its ResponseScripts.
        AjaxPanel = this.MainAjaxPanel;

        // Chamar o cliente se PostBack
        if ( IsPostBack )
        {
            // InitializeClient is run on the client 100 ms after each postback response.
            AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
        }

        // Recarregar página inicial se for direto pela URL
        if ( System.Web.HttpContext.Current.Request.UrlReferrer == null )
        {
            // A request without a Referer header, such as a typed URL, is redirected to the start
            // page, and base.OnInit is not reached on this path.
            System.Web.HttpContext.Current.Response.Redirect(PROJETO.Utility.StartPageName);
        }
        else
        {
            AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");

            if ( ! PageInsert )
                DisableEnableContros(false);

            // Base initialization runs last, after the AJAX panel and client scripts are in place.
            base.OnInit(e);
        }
    }

    /// <summary>
    /// Writes the typed password only on a postback outside read state, so a first load leaves the
    /// item's stored value alone; InitializeAlias runs in every case so the alias fields follow
    /// Item.
    /// </summary>
    public override void UpdateItemFromControl(GeneralDataProviderItem Item)
    {
        if ( PageState != FormStateEnum.PAGE_READ && IsPostBack )
        {
            // The stored value is the Crypt.Encripta result of the text box, not the raw text.
            Item.SetFieldValue(Item[ "LOGIN_USER_PASSWORD" ], PROJETO.Crypt.Encripta(this.LOGIN_USER_PASSWORD.Text), false);
        }
        InitializeAlias(Item);
    }

    /// <summary>
    /// Outside read state a fresh provider item receives only the transformed password; in read
    /// state the record at PageNumber is selected instead. With EnableValidation, aliases are set
    /// before PageProvider.Validate so validation can read them, and auxiliary tables are filled
    /// only for inserts. Item errors are added to PageErrors, and a null item adds none.
    /// </summary>
    public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
    {
        GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);

        if ( PageState != FormStateEnum.PAGE_READ )
        {
            Item.SetFieldValue(Item[ "LOGIN_USER_PASSWORD" ], PROJETO.Crypt.Encripta(this.LOGIN_USER_PASSWORD.Text), false);
        }
        else
        {
            Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.None);
        }

        if ( EnableValidation )
        {
            InitializeAlias( Item );

            if (PageState == FormStateEnum.PAGE_INSERT)
            {
                FillAuxiliarTables();
            }

            PageProvider.Validate(Item);
        }

        if ( Item != null )
            PageErrors.Add(Item.Errors);

        return Item;
    }

    public override void DefineMask()
    {
        // The password box gets mask "@!" with 40 and false passed through to SetMask;
        // DefinePageContent later applies masks to both boxes.
        PROJETO.Mask.SetMask( this.LOGIN_USER_PASSWORD, "@!", 40, false );
    }

    public override void DefineStartScripts()
    {
        // The confirmation box gets the tab-on-Enter behaviour set up by SetControlTabOnEnter.
        PROJETO.Utility.SetControlTabOnEnter(this.txtNewPasswordConfirm);
    }
    public override void DisableEnableContros(bool Action)
    {
        
        // The password box is marked with EnableEdit True whatever Action holds.
        this.LOGIN_USER_PASSWORD.Attributes.Add( "EnableEdit", "True" );
    }

    /// <summary>
    /// Only the password box's Value attribute is cleared; controls are disabled only when the page
    /// is not insert-capable and in read state, and enabled otherwise.
    /// </summary>
    public override void ClearFields(bool ShouldClearFields)
	{
        //(Button) Run Script - Limpar Campos Text
        LOGIN_USER_PASSWORD.Attributes["Value"] = "";
        if (ShouldClearFields)
        {
        } // if( ShouldClearFields )
        if ( !PageInsert && PageState == FormStateEnum.PAGE_READ)
            DisableEnableContros(false);
        else
            DisableEnableContros(true);
    }

    public override void ShowInitialValues()
    {
        // Valores iniciais...
    }

    public override void PageEdit()
    {
        base.PageEdit();
    }

    public override void ShowFormulas()
    {
        try 
        {
            // Label4 shows the user name copied from the item by InitializeAlias; if reading it
            // throws, the label is emptied.
            this.Label4.Text = this.LOGIN_USER_NAMEField.ToString();
        }
        catch 
        {
            this.Label4.Text = "";
        }

        //Iniciar ShowFormulas - Replace dos Labels
        this.Label4.Text = this.Label4.Text.Replace(double.NaN.ToString(), "");
        // The NaN text was stripped above so a missing number shows blank, and angle brackets are
        // escaped so the name shows literally, e.g. a<b> becomes a&lt;b&gt;.
        this.Label4.Text = this.Label4.Text.Replace("<", "&lt;");
        this.Label4.Text = this.Label4.Text.Replace(">", "&gt;");
        // Labels 1 to 3 get the same escaping on their own text.
        this.Label1.Text = this.Label1.Text.Replace("<", "&lt;");
        this.Label1.Text = this.Label1.Text.Replace(">", "&gt;");
        this.Label2.Text = this.Label2.Text.Replace("<", "&lt;");
        this.Label2.Text = this.Label2.Text.Replace(">", "&gt;");
        this.Label3.Text = this.Label3.Text.Replace("<", "&lt;");
        this.Label3.Text = this.Label3.Text.Replace(">", "&gt;");
        
        //Finalizar ShowFormulas
    }

    public override void DefinePageContent(GeneralDataProviderItem Item)
    {
        // The password box's value attribute is emptied so no earlier value is rendered back into
        // the box.
        this.LOGIN_USER_PASSWORD.Attributes["value"] = "";
        ApplyMasks(this.LOGIN_USER_PASSWORD);
        ApplyMasks(this.txtNewPasswordConfirm);

        InitializePageContent();
        base.DefinePageContent(Item);
    }
    
    /// <summary>
    /// Alias fields hold item values as formatted text; they start empty and InitializeAlias
    /// refreshes them.
    /// </summary>
    public string LOGIN_USER_PASSWORDField = "";
    public string txtNewPasswordConfirmField = "";
    public string LOGIN_GROUP_NAMEField = "";
    public string LOGIN_USER_LOGINField = "";
    public string LOGIN_USER_NAMEField = "";
    public string LOGIN_USER_OBSField = "";
    
    public override void InitializeAlias(GeneralDataProviderItem Item)
    {
        // A new dictionary is made on each call, so the Add calls below never meet a key left from
        // an earlier call.
        PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
        PageProvider.AliasVariables.Clear();

        
        //Atribuição para alias - LOGIN_USER_PASSWORD
        try {
            // Each alias falls back to an empty string when Item is null or reading the field
            // throws.
            if ( Item != null )
                this.LOGIN_USER_PASSWORDField = Item[ "LOGIN_USER_PASSWORD" ].GetFormattedValue();
            else
                this.LOGIN_USER_PASSWORDField = "";
        } catch { this.LOGIN_USER_PASSWORDField = ""; }
        //Atribuição para alias - txtNewPasswordConfirm
        try {
            // The confirmation alias comes from the text box, not from Item, so it is filled even
            // when Item is null.
            this.txtNewPasswordConfirmField = this.txtNewPasswordConfirm.Text;
        } catch { this.txtNewPasswordConfirmField = ""; }
        //Atribuição para alias - LOGIN_GROUP_NAME
        try {
            if ( Item != null )
                this.LOGIN_GROUP_NAMEField = Item[ "LOGIN_GROUP_NAME" ].GetFormattedValue();
            else
                this.LOGIN_GROUP_NAMEField = "";
        } catch { this.LOGIN_GROUP_NAMEField = ""; }
        //Atribuição para alias - LOGIN_USER_LOGIN
        try {
            if ( Item != null )
                this.LOGIN_USER_LOGINField = Item[ "LOGIN_USER_LOGIN" ].GetFormattedValue();
            else
                this.LOGIN_USER_LOGINField = "";
        } catch { this.LOGIN_USER_LOGINField = ""; }
        //Atribuição para alias - LOGIN_USER_NAME
        try {
            if ( Item != null )
                this.LOGIN_USER_NAMEField = Item[ "LOGIN_USER_NAME" ].GetFormattedValue();
            else
                this.LOGIN_USER_NAMEField = "";
        } catch { this.LOGIN_USER_NAMEField = ""; }
        //Atribuição para alias - LOGIN_USER_OBS
        try {
            if ( Item != null )
                this.LOGIN_USER_OBSField = Item[ "LOGIN_USER_OBS" ].GetFormattedValue();
            else
                this.LOGIN_USER_OBSField = "";
        } catch { this.LOGIN_USER_OBSField = ""; }
        // Provider code can read these values by key, e.g. LOGIN_USER_NAMEField, during
        // PageProvider.Validate, which LoadItemFromControl calls after this method.
        PageProvider.AliasVariables.Add("LOGIN_USER_PASSWORDField", this.LOGIN_USER_PASSWORDField);
        PageProvider.AliasVariables.Add("txtNewPasswordConfirmField", this.txtNewPasswordConfirmField);
        PageProvider.AliasVariables.Add("LOGIN_GROUP_NAMEField", this.LOGIN_GROUP_NAMEField);
        PageProvider.AliasVariables.Add("LOGIN_USER_LOGINField", this.LOGIN_USER_LOGINField);
        PageProvider.AliasVariables.Add("LOGIN_USER_NAMEField", this.LOGIN_USER_NAMEField);
        PageProvider.AliasVariables.Add("LOGIN_USER_OBSField", this.LOGIN_USER_OBSField);

        
        // BasePage hands provider code a reference to this page itself.
        PageProvider.AliasVariables.Add("BasePage", this);
    }
    
    protected void ___Form1_OnSaveSucceeded(GeneralDataProviderItem Item) {
        try {
            // After a successful save the client runs sweetAlert_SweetAlert1 when the AJAX
            // response arrives; if queuing the script fails, the message goes to PageErrors and
            // ShowErrors displays it.
            this.AjaxPanel.ResponseScripts.Add("sweetAlert_SweetAlert1();");
        }
        catch(Exception ex)
        {
            PageErrors.Add("Error", ex.Message);
            ShowErrors();
        }
    }
    
    public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
    {
        // Every server command is passed on unchanged to ExecuteLocalCommandRequest.
        ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
    }
    
    public override void SaveSucceeded(GeneralDataProviderItem Item)
    {
        // The save hook forwards to the form handler above.
        ___Form1_OnSaveSucceeded(Item);
    }
}

}
