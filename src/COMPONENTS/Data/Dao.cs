namespace COMPONENTS.Data
{
	public enum FieldType { Char }

	public static class Dao
	{
		// Nome de coluna entre crases, como o MariaDB o lê.
		public static string PoeColAspas(string Column)
		{
			return "`" + Column.Replace("`", "``") + "`";
		}

		// Literal SQL seguro: aspas e barras invertidas escapadas.
		public static string ToSql(object Value, FieldType Type, bool Quote)
		{
			if (Value == null)
				return "NULL";
			string Text = Value.ToString().Replace("\\", "\\\\").Replace("'", "''");
			return Quote ? "'" + Text + "'" : Text;
		}
	}
}
