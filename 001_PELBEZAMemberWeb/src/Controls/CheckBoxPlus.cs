/*
 * Extends the standard checkbox with two extra strings kept in view state so they survive
 * postbacks. Both getters turn a missing entry into an empty string.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PELBEZA.MemberWeb.Controls
{
	[
	ToolboxData("<{0}:CheckBoxPlus runat=server></{0}:CheckBoxPlus>"),
	]
	public class CheckBoxPlus : CheckBox
	{
		[
		DefaultValue(""),
		]
		public string CommandArgument
		{
			get
			{
				// A null given to the setter is stored as null and also reads back as an empty
				// string.
				string s = (string)ViewState["CommandArgument"];
				if (s != null)
					return (s);
				else
					return string.Empty;
			}
			set
			{
				ViewState["CommandArgument"] = value;
			}
		}
		
		[
		DefaultValue(""),
		]
		public string CommandName
		{
			get
			{
				string s = (string)ViewState["CommandName"];
				if (s != null)
					return (s);
				else
					return string.Empty;
			}
			set
			{
				ViewState["CommandName"] = value;
			}
		}
	}
}
