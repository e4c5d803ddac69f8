/*
 * Lists the current member's messages one page at a time with an AspNetPager and lets the member
 * delete a message after a browser confirmation. BindData is the single refresh path: first load,
 * page changes and every repeater command all reset the record count and rebind the page at the
 * pager's current index.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Wuqi.Webdiyer;
	using PELBEZA.MemberBLL;


	/// <summary>
	///		cu_Messages 的摘要说明。
	/// </summary>
	public class cu_Messages : BaseControl
	{
		MessageSystem msg = new MessageSystem();
	
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder7;
		protected Wuqi.Webdiyer.AspNetPager pager;
		protected System.Web.UI.WebControls.Repeater lstMsg;


		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Page size comes from the PageSize_MessageList setting; Convert.ToInt32 throws if
				// that value is not an integer.
				pager.PageSize=Convert.ToInt32(Main.GetValue("PageSize_MessageList"));
				BindData();
			}
		}
	
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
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
			this.lstMsg.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.lstMsg_ItemDataBound);
			this.lstMsg.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.lstMsg_ItemCommand);
			this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			// RecordCount is set before listing so the pager can work out the page count for the
			// current index.
			pager.RecordCount=msg.List_Count(CurrentMemberID);
			lstMsg.DataSource=msg.List(CurrentMemberID,pager.PageSize,pager.CurrentPageIndex);
			lstMsg.DataBind();
		}

		private void lstMsg_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
		{
			// Only Delete acts, passing the item's CommandArgument unchanged, but any command name
			// still ends in a rebind.
			switch(e.CommandName)
			{
				case "Delete":
					msg.Delete(e.CommandArgument);
					break;
			}
			BindData();
		}

		private void pager_PageChanged(object src, PageChangedEventArgs e)
		{
			// The new index must be stored before BindData, which reads CurrentPageIndex to fetch
			// that page.
			pager.CurrentPageIndex=e.NewPageIndex;
			BindData();
		}

		private void lstMsg_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			if(e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
			{
				LinkButton del=(LinkButton)e.Item.FindControl("del");
				// When the member cancels, confirm returns false, which stops the LinkButton's
				// postback, so no Delete command reaches lstMsg_ItemCommand.
				del.Attributes["onclick"]="return confirm('确认要删除这条消息吗？');";

			}		

		}
	}
}
