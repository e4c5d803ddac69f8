/*
 * Shows a paged log list that a type dropdown filters, once Allow passes for "WebLog". First load
 * reads the page size through Main.GetValue, fills the dropdown and binds. Dropdown changes, page
 * changes and row commands all call BindData. BindData sets pager.RecordCount from a count query,
 * then fetches the current page. The delete-all button clears the log and reloads the page by
 * redirect.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		WebLogs 的摘要说明。
	/// </summary>
	public class WebLogs : BasePage
	{

		PELBEZA.MemberBLL.WebLogSystem log = new PELBEZA.MemberBLL.WebLogSystem();
		PELBEZA.MemberBLL.RightMemberSystem rightmember = new PELBEZA.MemberBLL.RightMemberSystem();
		protected System.Web.UI.WebControls.Repeater lstWeblog;
		protected Wuqi.Webdiyer.AspNetPager pager;
		protected System.Web.UI.WebControls.DropDownList dpWebLogType;
		protected System.Web.UI.WebControls.Button btnDelete;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!rightmember.Allow(0,"WebLog",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				pager.PageSize = Convert.ToInt32(Main.GetValue("PageSize_WebLog"));
				BindDrop();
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
			this.dpWebLogType.SelectedIndexChanged += new System.EventHandler(this.dpWebLogType_SelectedIndexChanged);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.lstWeblog.ItemCommand += new RepeaterCommandEventHandler(lstWeblog_ItemCommand);
			this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Expects its sender to be a LinkButton and adds a browser confirm to it; cancelling the
		/// dialog stops the postback.
		/// </summary>
		protected void Delete_Load(object sender, System.EventArgs e)
		{
			((LinkButton)sender).Attributes["onclick"] = "return confirm('您确定要删除这个日志吗？');";
		}

		public string ShowType(object LogType)
		{
			string strReturn = "";
			// Codes 0 to 4 match the dropdown values in BindDrop. Any other code returns an empty
			// string, and a null argument converts to 0.
			switch(Convert.ToInt32(LogType))
			{
				case 0 :
					strReturn = "添加记录";
					break;
				case 1 :
					strReturn = "删除记录";
					break;
				case 2 :
					strReturn = "修改记录";
					break;
				case 3 :
					strReturn = "安全问题";
					break;
				case 4 :
					strReturn = "帐务记录";
					break;
			}
			return strReturn;
		}
		
		private void BindDrop()
		{
			// "-1" means no type filter, and BindData checks for it.
			dpWebLogType.Items.Add(new ListItem("全部","-1"));
			dpWebLogType.Items.Add(new ListItem("添加记录","0"));
			dpWebLogType.Items.Add(new ListItem("删除记录","1"));
			dpWebLogType.Items.Add(new ListItem("修改记录","2"));
			dpWebLogType.Items.Add(new ListItem("安全问题","3"));
			dpWebLogType.Items.Add(new ListItem("帐务记录","4"));
		}
		
		private void BindData()
		{
			// Right after BindDrop the first item, "-1", is selected, so the first bind is
			// unfiltered. Other values are cast to WebLogType for both the count and the page
			// query.
			if(dpWebLogType.SelectedValue=="-1")
			{
				pager.RecordCount = log.List_Count();
				lstWeblog.DataSource=log.List(pager.PageSize,pager.CurrentPageIndex);
				lstWeblog.DataBind();
			}
			else
			{
				pager.RecordCount = log.ListofType_Count((PELBEZA.MemberBLL.WebLogType)Convert.ToInt32(dpWebLogType.SelectedValue));
				lstWeblog.DataSource=log.ListofType((PELBEZA.MemberBLL.WebLogType)Convert.ToInt32(dpWebLogType.SelectedValue),pager.PageSize,pager.CurrentPageIndex);
				lstWeblog.DataBind();
			}
		}

		private void dpWebLogType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BindData();
		}

		private void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// The new index must be set before BindData, because BindData reads CurrentPageIndex.
			pager.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			log.DeleteAll();
			Response.Redirect("WebLogs.aspx");
		}

		private void lstWeblog_ItemCommand(object source, RepeaterCommandEventArgs e)
		{
			// Only the "Delete" command removes a row, but the list is rebound for any command.
			if(e.CommandName=="Delete")
				log.Delete(e.CommandArgument);
			BindData();
		}
	}
}
