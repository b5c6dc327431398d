namespace ASP
{
	// Classe da aplicação: o tipo de ApplicationInstance nas páginas.
	public class global_asax : System.Web.HttpApplication
	{
	}
}
