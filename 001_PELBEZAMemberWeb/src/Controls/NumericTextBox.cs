using System.Web.UI;
using System.Web.UI.WebControls;

namespace PELBEZA.MemberWeb.Controls
{
	/// <summary>
	/// 只能输入数字的文本框
	/// </summary>
	[
	ToolboxData("<{0}:NumericTextBox runat=server></{0}:NumericTextBox>")
	]
	public class NumericTextBox : TextBox
	{
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// On each input the browser drops every character other than digits, '.' and '-'.
			writer.AddAttribute("oninput","this.value=this.value.replace(/[^0-9.\\-]/g,'');");
			base.AddAttributesToRender(writer);
		}
	}
}
