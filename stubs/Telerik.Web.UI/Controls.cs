// Stand-in for the commercial Telerik.Web.UI controls (not served by any registry):
// only the controls and members the pages use, each on the nearest System.Web.UI control.
// Full postbacks stand in for AJAX.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadStyleSheetManager : Control { }

	// Holds <%= %> blocks.
	public class RadCodeBlock : Control { }

	public class RadAjaxLoadingPanel : Panel { }

	public class RadAjaxPanel : Panel
	{
		// Scripts added during a request run in the browser when the response arrives.
		public List<string> ResponseScripts = new List<string>();

		protected override void OnPreRender(System.EventArgs e)
		{
			base.OnPreRender(e);
			// Scripts run as a startup script of the whole page at pre-render. Telerik's
			// RadAjaxPanel sends them back with its partial AJAX response instead.
			Page.ClientScript.RegisterStartupScript(GetType(), ClientID, string.Join("\n", ResponseScripts), true);
		}
	}

	public class RadLabel : Label { }

	public class RadTextBox : TextBox { }

	public class RadButton : Button { }
}
