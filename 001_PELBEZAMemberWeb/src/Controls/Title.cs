/*
 * Defines a lightweight server control that shows one text value, stored in view state, inside a
 * tt element and refuses child controls.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace PELBEZA.MemberWeb.Controls
{
	[DefaultProperty("Content"),
		ToolboxData("<{0}:Title runat=server></{0}:Title>")]
	public class Title : System.Web.UI.Control
	{
		[Bindable(true), Category("Behavior"), DefaultValue("标题"), Description("Title值")]
		public string Value
		{
			get{
				// An unset value reads as an empty string rather than null, so Render always has
				// something to write.
				if(ViewState["Value"]==null)
					return string.Empty;
				return ViewState["Value"].ToString();
			}
			set{
				ViewState["Value"] = value;
			}
		}
		protected override void Render(HtmlTextWriter output)
		{
			output.RenderBeginTag(HtmlTextWriterTag.Tt);
			// The text goes straight to the underlying writer, with no encoding applied here.
			output.InnerWriter.Write(this.Value);
			output.RenderEndTag();
		}
		/// <summary>
		/// With this collection in place, any attempt to add a child control throws.
		/// </summary>
		protected override ControlCollection CreateControlCollection()
		{
			// for performance reasons, this control has no nested 
			// controls and therefore needs no ControlCollection.
			return new EmptyControlCollection(this);
		}
	}
}
