/*
 * Shows managers in a Repeater, bound from MemberSystem.ManagerList on the first request only. A
 * Delete command removes the member named by the row's command argument, then redirects here so
 * the list is rebuilt. During binding, rows whose Roles text contains Administrator get a red name
 * label.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.admin
{
	/// <summary>
	/// Manager_List 的摘要说明。
	/// </summary>
	public class Manager_List : BasePage
	{
		MemberSystem member = new MemberSystem();
		protected System.Web.UI.WebControls.Repeater lstMember;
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
			this.lstMember.ItemDataBound += new RepeaterItemEventHandler(this.lstMember_ItemDataBound);
			this.lstMember.ItemCommand +=new RepeaterCommandEventHandler(lstMember_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				BindData();
			}
		}

		#region 用户属性方法
		/// <summary>
		/// Adds a client confirm to the delete link; cancelling returns false, so no postback is
		/// sent.
		/// </summary>
		protected void Delete_Load(object sender,EventArgs e)
		{
			((LinkButton)sender).Attributes["onclick"]="return confirm('您确定要删除这个会员吗？');";
		}

		public string ShowDenied(object IsDenied)
		{
			if(Convert.ToBoolean(IsDenied)) return "<font color='red'>禁用</font>";
			return "正常";
		}
		#endregion

		private void BindData()
		{
			lstMember.DataSource=member.ManagerList();
			lstMember.DataBind();
		}

		private void lstMember_ItemCommand(object source, RepeaterCommandEventArgs e)
		{
			if(e.CommandName=="Delete") member.Delete(e.CommandArgument);
			// Redirects after any command, Delete or not, so the list is rebound by a fresh
			// request.
			Response.Redirect("Manager_List.aspx");
		}

		private void lstMember_ItemDataBound(object sender,RepeaterItemEventArgs e)
		{
			// Item and alternating templates use different label IDs, so each row type is checked
			// on its own; IndexOf matches any substring.
			if(e.Item.ItemType==ListItemType.AlternatingItem && ((System.Data.DataRowView)e.Item.DataItem).Row["Roles"].ToString().IndexOf("Administrator")>-1)
				((Label)e.Item.FindControl("lblMemberName_A")).ForeColor=System.Drawing.Color.Red;
			if(e.Item.ItemType==ListItemType.Item && ((System.Data.DataRowView)e.Item.DataItem).Row["Roles"].ToString().IndexOf("Administrator")>-1)
				((Label)e.Item.FindControl("lblMemberName_I")).ForeColor=System.Drawing.Color.Red;
		}
	}
}
