/*
 * Lists members that match a keyword page by page, shows administrators in red and lets an
 * administrator delete members. The keyword travels in the "k" query value: a search redirects to
 * a URL carrying it, and on the first request Page_Load copies it back into the text box.
 * Page_Load then reads the page size setting and binds. BindData sets the pager's record count and
 * fetches the current page through member.Search, and changing pages rebinds in place.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Wuqi.Webdiyer;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.admin
{
	/// <summary>
	/// Member_List 的摘要说明。
	/// </summary>
	public class Member_List : BasePage
	{
		protected System.Web.UI.WebControls.Repeater lstMember;
		protected AspNetPager pager;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.TextBox txtKeyword;
		protected System.Web.UI.WebControls.Button btnDelete;
		MemberSystem member=new MemberSystem();
		RightMemberSystem rightmember=new RightMemberSystem();

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.lstMember.ItemDataBound += new RepeaterItemEventHandler(this.lstMember_ItemDataBound);
			this.lstMember.ItemCommand +=new RepeaterCommandEventHandler(lstMember_ItemCommand);
			this.pager.PageChanged += new PageChangedEventHandler(pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			txtKeyword.Attributes["onkeypress"]=GetExecuteControlScript(btnSearch);
			if(! rightmember.Allow(0,"Member",this.CurrentMemberID)) Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				if(Request.QueryString["k"]!=null) txtKeyword.Text=Request.QueryString["k"];
				// The page size is set before BindData because the search call passes
				// pager.PageSize.
				pager.PageSize=Convert.ToInt32(Main.GetValue("PageSize_MemberList"));
				BindData();
			}
		}

		#region 用户属性方法
		protected void Delete_Load(object sender,EventArgs e)
		{
			((LinkButton)sender).Attributes["onclick"]="return confirm('您确定要删除这个会员吗？');";
		}

		public string ShowDenied(object IsDenied)
		{
			// Any value Convert.ToBoolean reads as true shows the red "禁用" label; everything else
			// shows "正常".
			if(Convert.ToBoolean(IsDenied)) return "<font color='red'>禁用</font>";
			return "正常";
		}
		#endregion

		private void BindData()
		{
			// Rows are counted with the same keyword before they are fetched, so the pager's page
			// count matches the search; for example, 45 matches at 20 per page give 3 pages.
			pager.RecordCount=member.Search_Count(txtKeyword.Text);
			lstMember.DataSource=member.Search(txtKeyword.Text,pager.PageSize,pager.CurrentPageIndex);
			lstMember.DataBind();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Redirecting instead of rebinding puts the keyword in the URL, where Page_Load picks
			// it up; UrlEncode keeps spaces or ampersands from breaking the query string.
			Response.Redirect(string.Format("Member_List.aspx?k={0}",Server.UrlEncode(txtKeyword.Text)));
		}

		private void lstMember_ItemCommand(object source, RepeaterCommandEventArgs e)
		{
			// Only "Delete" changes data, but every command redirects back with the keyword and
			// current page index, which reloads the list.
			if(e.CommandName=="Delete") member.Delete(e.CommandArgument);
            Response.Redirect(string.Format("Member_List.aspx?k={0}&page={1}", Server.UrlEncode(txtKeyword.Text), pager.CurrentPageIndex));
		}

		private void pager_PageChanged(object src,PageChangedEventArgs e)
		{
			pager.CurrentPageIndex=e.NewPageIndex;
			BindData();
		}

		private void lstMember_ItemDataBound(object sender,RepeaterItemEventArgs e)
		{
			// Item and alternating rows use differently named labels (lblMemberName_A and
			// lblMemberName_I), so each row type looks up its own label.
			if(e.Item.ItemType==ListItemType.AlternatingItem && ((DataRowView)e.Item.DataItem).Row["Roles"].ToString().IndexOf("Administrator")>-1)
				((Label)e.Item.FindControl("lblMemberName_A")).ForeColor=System.Drawing.Color.Red;
			if(e.Item.ItemType==ListItemType.Item && ((DataRowView)e.Item.DataItem).Row["Roles"].ToString().IndexOf("Administrator")>-1)
				((Label)e.Item.FindControl("lblMemberName_I")).ForeColor=System.Drawing.Color.Red;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
		}
	}
}
