// Stand-in for Wuqi.Webdiyer.AspNetPager: a pager rendering page links that post back and raise PageChanged.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class PageChangedEventArgs : EventArgs
	{
		private readonly int newPageIndex;
		public PageChangedEventArgs(int newPageIndex) { this.newPageIndex = newPageIndex; }
		public int NewPageIndex { get { return newPageIndex; } }
	}

	public class AspNetPager : WebControl, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;

		public AspNetPager() : base(HtmlTextWriterTag.Div) { }

		public int PageSize
		{
			get { object o = ViewState["PageSize"]; return o == null ? 10 : (int)o; }
			set { ViewState["PageSize"] = value; }
		}

		public int CurrentPageIndex
		{
			get { object o = ViewState["CurrentPageIndex"]; return o == null ? 1 : (int)o; }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int RecordCount
		{
			get { object o = ViewState["RecordCount"]; return o == null ? 0 : (int)o; }
			set { ViewState["RecordCount"] = value; }
		}

		private int PageCount
		{
			get { return PageSize <= 0 ? 1 : Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			if (PageChanged != null) PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			for (int i = 1; i <= PageCount; i++)
			{
				if (i == CurrentPageIndex)
				{
					writer.Write("<b>" + i + "</b> ");
					continue;
				}
				writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.Write(i);
				writer.RenderEndTag();
				writer.Write(" ");
			}
		}
	}
}
