// Stand-in for CuteEditor.Editor: a plain text area editing Text (HTML source) that posts back.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CuteEditor
{
	public class Editor : WebControl, IPostBackDataHandler
	{
		public Editor() : base(HtmlTextWriterTag.Textarea) { }

		public string Text
		{
			get { return (string)ViewState["Text"] ?? string.Empty; }
			set { ViewState["Text"] = value; }
		}

		public string ConfigurationPath { get; set; }

		// the plain text area has no image gallery to open up
		public void SetSecurityGalleryPath(string path) { }

		public void SetSecurityReadWriteAll() { }

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Rows, "15");
			writer.AddAttribute(HtmlTextWriterAttribute.Cols, "80");
			base.AddAttributesToRender(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(HttpUtility.HtmlEncode(Text));
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string v = postCollection[postDataKey];
			if (v != null) Text = v;
			return false;
		}

		public void RaisePostDataChangedEvent() { }
	}
}
