/*
 * Lists every right from RightSystem.List in a repeater. As each row binds, it fills two nested
 * repeaters in that row from rightmember.List for the row's RightID, once with true and once with
 * false. Allow for "Right" is checked before any binding, and a refused viewer is redirected.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		Rights 的摘要说明。
	/// </summary>
	public class Rights : BasePage
	{

		PELBEZA.MemberBLL.RightSystem right = new PELBEZA.MemberBLL.RightSystem();
		PELBEZA.MemberBLL.RightMemberSystem rightmember = new PELBEZA.MemberBLL.RightMemberSystem();
		protected System.Web.UI.WebControls.Repeater lstRight;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!rightmember.Allow(0,"Right",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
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
            this.lstRight.ItemDataBound += new RepeaterItemEventHandler(lstRight_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
        }
		#endregion

		private void BindData()
		{
			lstRight.DataSource = right.List();
			lstRight.DataBind();
		}

        private void lstRight_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			// Item rows and alternating rows hold different nested repeater ids (lstManager3/4
			// versus lstManager1/2), so each row type is handled in its own branch. Header, footer
			// and separator rows match neither branch and are skipped.
			if(e.Item.ItemType == ListItemType.AlternatingItem)
			{
				((Repeater)e.Item.FindControl("lstManager1")).DataSource = rightmember.List(((DataRowView)(e.Item.DataItem)).Row["RightID"],true);
				((Repeater)e.Item.FindControl("lstManager1")).DataBind();
                ((Repeater)e.Item.FindControl("lstManager2")).DataSource = rightmember.List(((DataRowView)(e.Item.DataItem)).Row["RightID"], false);
				((Repeater)e.Item.FindControl("lstManager2")).DataBind();
			}
			if(e.Item.ItemType == ListItemType.Item)
			{
				((Repeater)e.Item.FindControl("lstManager3")).DataSource = rightmember.List(((DataRowView)(e.Item.DataItem)).Row["RightID"],true);
				((Repeater)e.Item.FindControl("lstManager3")).DataBind();
                ((Repeater)e.Item.FindControl("lstManager4")).DataSource = rightmember.List(((DataRowView)(e.Item.DataItem)).Row["RightID"], false);
                ((Repeater)e.Item.FindControl("lstManager4")).DataBind();
			}
		}

	}
}
