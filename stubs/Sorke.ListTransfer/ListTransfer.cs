// Stand-in for Sorke.ListTransfer: client scripts moving options between two list boxes; the moved items come back on postback.
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sorke
{
	public class ListTransfer : Control, IPostBackDataHandler
	{
		// IDs of the two list boxes (same naming container): items move from ListControlFrom to ListControlTo and back.
		public string ListControlFrom { get; set; }
		public string ListControlTo { get; set; }

		private ListBox From { get { return (ListBox)NamingContainer.FindControl(ListControlFrom); } }
		private ListBox To { get { return (ListBox)NamingContainer.FindControl(ListControlTo); } }

		private string Script(string from, string to, bool all)
		{
			return "ListTransfer_Move('" + from + "','" + to + "'," + (all ? "true" : "false") + ",'" + ClientID + "');return false;";
		}

		public string ClientMoveSelected { get { return Script(From.ClientID, To.ClientID, false); } }
		public string ClientMoveBackSelected { get { return Script(To.ClientID, From.ClientID, false); } }
		public string ClientMoveAll { get { return Script(From.ClientID, To.ClientID, true); } }
		public string ClientMoveBackAll { get { return Script(To.ClientID, From.ClientID, true); } }

		protected override void OnPreRender(System.EventArgs e)
		{
			base.OnPreRender(e);
			Page.ClientScript.RegisterClientScriptBlock(typeof(ListTransfer), "move",
				"function ListTransfer_Items(id){var l=document.getElementById(id),a=[];for(var i=0;i<l.options.length;i++)a.push(l.options[i].value+'\\u0002'+l.options[i].text);return a.join('\\u0001');}\n" +
				"function ListTransfer_Move(f,t,all,h){var a=document.getElementById(f),b=document.getElementById(t);" +
				"for(var i=0;i<a.options.length;){var o=a.options[i];if(all||o.selected){a.remove(i);b.add(new Option(o.text,o.value));}else i++;}" +
				"var s=document.getElementById(h);s.value=ListTransfer_Items(s.getAttribute('data-from'))+'\\u0003'+ListTransfer_Items(s.getAttribute('data-to'));}\n", true);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"hidden\" id=\"" + ClientID + "\" name=\"" + UniqueID + "\" data-from=\"" + From.ClientID + "\" data-to=\"" + To.ClientID + "\" value=\"\" />");
		}

		// the posted value holds both lists as value\u0002text items joined by \u0001, From and To parted by \u0003
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string v = postCollection[postDataKey];
			if (string.IsNullOrEmpty(v)) return false;
			string[] lists = v.Split('\u0003');
			Fill(From, lists[0]);
			Fill(To, lists[1]);
			return false;
		}

		private static void Fill(ListBox list, string items)
		{
			list.Items.Clear();
			if (items.Length == 0) return;
			foreach (string item in items.Split('\u0001'))
			{
				string[] p = item.Split('\u0002');
				list.Items.Add(new ListItem(p[1], p[0]));
			}
		}

		public void RaisePostDataChangedEvent() { }
	}
}
