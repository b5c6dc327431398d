using System.Collections.Generic;

namespace COMPONENTS.ErrorHandling
{
	// Lista de erros (título, mensagem) da página e dos itens.
	public class ErrorList : List<KeyValuePair<string, string>>
	{
		public void Add(string Title, string Message)
		{
			Add(new KeyValuePair<string, string>(Title, Message));
		}

		public void Add(ErrorList Errors)
		{
			AddRange(Errors);
		}
	}
}
