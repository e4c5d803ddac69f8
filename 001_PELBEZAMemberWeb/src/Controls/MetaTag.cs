/*
 * A server control that writes one meta element whose name and content come from properties kept
 * in view state. It accepts no child controls and fails at render time when no name is set.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web;

namespace PELBEZA.MemberWeb.Controls
{
	[
	DefaultProperty("TagName"),
	ToolboxData("<{0}:MetaTag runat=server></{0}:MetaTag>")
	]
	public class MetaTag : Control
 	{
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue("Keywords"),
		Description("The name of the meta tag")
		]
		public string MetaTagName
		{
			get
			{
				// An unset name reads as empty, which makes Render throw. The DefaultValue
				// attribute is designer metadata only.
				if (ViewState["MetaTagName"]==null)
					return string.Empty;
				return ViewState["MetaTagName"].ToString();
			}
			set
			{
				ViewState["MetaTagName"]=value;
			}
		}
		
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(""),
		Description("The content of the meta tag")
		]
		public string Content
		{
			get
			{
				if (ViewState["Content"]==null)
					return string.Empty;
				return ViewState["Content"].ToString();
			}
			set
			{
				ViewState["Content"] = value;
			}
		}
		
		
		protected override void Render(HtmlTextWriter output)
		{
			string tag = MetaTagName;
			// The name is checked here rather than in the setter, so an empty name is only caught
			// when the page is written out.
			if (MetaTagName.Length == 0)
				throw new InvalidProgramException("The name property of the meta tag must be set.");

			output.AddAttribute(HtmlTextWriterAttribute.Name,tag);
			output.AddAttribute("content",Content);
			output.RenderBeginTag(HtmlTextWriterTag.Meta);
			output.RenderEndTag();
		}


		protected override ControlCollection CreateControlCollection()
		{
			// Any attempt to add a child control throws, because the element has no body.
			return new EmptyControlCollection(this);
		}
	}
}
