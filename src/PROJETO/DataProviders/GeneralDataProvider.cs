using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using COMPONENTS.Data;
using COMPONENTS.ErrorHandling;
using MySqlConnector;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
	public class GeneralDataProviderField
	{
		public object Value;
		public bool IsKey;
		public bool Changed;

		// Datas e números na cultura atual, como as páginas os leem de volta.
		public string GetFormattedValue()
		{
			return Convert.ToString(Value, CultureInfo.CurrentCulture);
		}
	}

	public class GeneralDataProviderItem
	{
		/// <summary>
		/// Names match regardless of case, so "login_user_login" finds LOGIN_USER_LOGIN.
		/// </summary>
		public Dictionary<string, GeneralDataProviderField> Fields = new Dictionary<string, GeneralDataProviderField>(StringComparer.OrdinalIgnoreCase);
		public ErrorList Errors = new ErrorList();

		public GeneralDataProviderField this[string FieldName]
		{
			// An unknown name throws KeyNotFoundException. InitializeAlias on the pages catches it
			// per field.
			get { return Fields[FieldName]; }
		}

		public void SetFieldValue(GeneralDataProviderField Field, object Value, bool Formatted)
		{
			Field.Value = Value;
			// Marking Changed is what makes UpdateItem write this field.
			Field.Changed = true;
		}
	}

	// Lê e grava a tabela da página pela string de conexão com o nome do banco da página.
	public class GeneralDataProvider
	{
		public string StartFilter = "";
		private string ConnectionString;
		private string TableName;

		public GeneralDataProvider(string DatabaseName, string TableName)
		{
			// The connection string is looked up by the page's database name. An entry missing
			// from configuration fails here.
			ConnectionString = ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString;
			this.TableName = TableName;
		}

		// O registro na posição PageNumber entre os do filtro inicial; null quando não há.
		public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Positioning)
		{
			// PageNumber is a zero-based row offset: 0 reads the first matching row, 2 the third.
			string Sql = "SELECT * FROM " + Dao.PoeColAspas(TableName) + (StartFilter == "" ? "" : " WHERE " + StartFilter) + " LIMIT 1 OFFSET " + PageNumber;
			using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
			using (MySqlCommand Command = new MySqlCommand(Sql, Connection))
			{
				Connection.Open();
				using (MySqlDataReader Reader = Command.ExecuteReader())
				{
					if (!Reader.Read())
						return null;
					GeneralDataProviderItem Item = new GeneralDataProviderItem();
					System.Data.DataTable Schema = Reader.GetSchemaTable();
					for (int i = 0; i < Reader.FieldCount; i++)
						Item.Fields.Add(Reader.GetName(i), new GeneralDataProviderField { Value = Reader.GetValue(i), IsKey = true.Equals(Schema.Rows[i]["IsKey"]) });
					return Item;
				}
			}
		}

		// Grava os campos alterados do item no registro da sua chave.
		public void UpdateItem(GeneralDataProviderItem Item)
		{
			List<string> Set = new List<string>(), Where = new List<string>();
			using (MySqlConnection Connection = new MySqlConnection(ConnectionString))
			using (MySqlCommand Command = Connection.CreateCommand())
			{
				foreach (KeyValuePair<string, GeneralDataProviderField> Field in Item.Fields)
				{
					// Key fields always go to WHERE. Non-key fields go into SET only when changed.
					if (!Field.Value.IsKey && !Field.Value.Changed)
						continue;
					// Parameters are numbered in order of addition: a key and two changed fields
					// give @p0, @p1, @p2.
					string Parameter = "@p" + Command.Parameters.Count;
					Command.Parameters.AddWithValue(Parameter, Field.Value.Value);
					(Field.Value.IsKey ? Where : Set).Add(Dao.PoeColAspas(Field.Key) + " = " + Parameter);
				}
				// With no changed non-key field, no statement is sent.
				if (Set.Count == 0)
					return;
				Command.CommandText = "UPDATE " + Dao.PoeColAspas(TableName) + " SET " + string.Join(", ", Set) + " WHERE " + string.Join(" AND ", Where);
				Connection.Open();
				Command.ExecuteNonQuery();
			}
		}
	}

	// Base dos provedores das páginas.
	public class GeneralProvider
	{
		public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
		public GeneralDataProvider DataProvider;
		protected GeneralDataPage Page;

		public GeneralProvider(GeneralDataPage Page)
		{
			this.Page = Page;
			// Creating any page provider also gives the page its DataProvider.
			Page.DataProvider = DataProvider = new GeneralDataProvider(Page.DatabaseName, Page.TableName);
		}

		// O provedor principal da página é o próprio.
		public GeneralProvider MainProvider
		{
			get { return this; }
		}

		// O item do registro atual, a ser preenchido com os dados da tela.
		public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return Provider.SelectItem(Page.PageNumber, FormPositioningEnum.ActualItem);
		}

		public virtual void Validate(GeneralDataProviderItem Item)
		{
		}
	}

	public class PrvHomeAdmPageProvider : GeneralProvider
	{
		public PrvHomeAdmPageProvider(GeneralDataPage Page) : base(Page) { }
	}

	public class PrvRedirecionamentoPageProvider : GeneralProvider
	{
		public PrvRedirecionamentoPageProvider(GeneralDataPage Page) : base(Page) { }
	}

	public class PrvAlterarSenhaSecretariaPageProvider : GeneralProvider
	{
		public PrvAlterarSenhaSecretariaPageProvider(GeneralDataPage Page) : base(Page) { }

		// A nova senha não pode ser vazia e tem de ser igual à confirmação.
		public override void Validate(GeneralDataProviderItem Item)
		{
			// The stored password is encrypted, so it is decrypted before checking. AliasVariables
			// must hold "txtNewPasswordConfirmField", or the lookup throws.
			string Password = Crypt.Decripta(Item["LOGIN_USER_PASSWORD"].GetFormattedValue());
			if (Password == "")
				Item.Errors.Add("Senha", "Informe a nova senha.");
			else if (Password != (string)AliasVariables["txtNewPasswordConfirmField"])
				Item.Errors.Add("Senha", "A confirmação não é igual à nova senha.");
		}
	}

	/// <summary>
	/// Uses the same password checks as the Secretaria page.
	/// </summary>
	public class PrvAlterarSenhaFinanceiroPageProvider : PrvAlterarSenhaSecretariaPageProvider
	{
		public PrvAlterarSenhaFinanceiroPageProvider(GeneralDataPage Page) : base(Page) { }
	}
}
