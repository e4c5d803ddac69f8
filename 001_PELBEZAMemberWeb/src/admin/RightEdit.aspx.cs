/*
 * Edits which members hold one right, picked by the id query value. Page_Load wires four links to
 * client scripts from ListTransfer1 and checks the viewer with Allow. On first load it saves the
 * id in ViewState and fills two list boxes from rightmember.List, once with true and once with
 * false. Saving calls Delete for that id, calls Add once for each item in lstHasRight, then
 * redirects to Rights.aspx.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		RightEdit 的摘要说明。
	/// </summary>
	public class RightEdit : BasePage
	{
		protected System.Web.UI.WebControls.Label lblRightName;
		protected System.Web.UI.WebControls.ListBox lstHasRight;
		protected System.Web.UI.WebControls.HyperLink lnkLeftAll;
		protected System.Web.UI.WebControls.HyperLink lnkRightAll;
		protected System.Web.UI.WebControls.HyperLink lnkLeft;
		protected System.Web.UI.WebControls.HyperLink lnkRight;
		protected System.Web.UI.WebControls.ListBox lstNoRight;
		protected Sorke.ListTransfer ListTransfer1;
		protected System.Web.UI.WebControls.Button btnSave;
		PELBEZA.MemberBLL.RightSystem right = new PELBEZA.MemberBLL.RightSystem();
		PELBEZA.MemberBLL.RightMemberSystem rightmember = new PELBEZA.MemberBLL.RightMemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			lnkRight.Attributes["onclick"] = ListTransfer1.ClientMoveSelected;
			lnkLeft.Attributes["onclick"] = ListTransfer1.ClientMoveBackSelected;
			lnkRightAll.Attributes["onclick"] = ListTransfer1.ClientMoveAll;
			lnkLeftAll.Attributes["onclick"] = ListTransfer1.ClientMoveBackAll;

			// The check runs before any binding, so a refused viewer never triggers the data
			// queries; Response.Redirect ends the response at this point.
			if(!rightmember.Allow(0,"Right",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				// Kept in ViewState so postbacks reuse the id without the query string; a missing
				// id stores null, and that null is what BindData and the save pass on.
				ViewState["RightID"] = Request.QueryString["id"];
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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			DataRow info = right.Info(ViewState["RightID"]);
			lblRightName.Text = info["RightName"].ToString();
			lstHasRight.DataSource = rightmember.List(ViewState["RightID"],true);
			lstHasRight.DataTextField = "MemberName";
			lstHasRight.DataValueField = "MemberID";
			lstHasRight.DataBind();
			lstNoRight.DataSource = rightmember.List(ViewState["RightID"],false);
			lstNoRight.DataTextField = "MemberName";
			lstNoRight.DataValueField = "MemberID";
			lstNoRight.DataBind();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Delete runs first and Add then runs once per list item in list order, so an empty
			// lstHasRight leaves only the Delete.
			rightmember.Delete(ViewState["RightID"]);
			foreach(System.Web.UI.WebControls.ListItem item in lstHasRight.Items)
				rightmember.Add(ViewState["RightID"],item.Value);
			Response.Redirect("Rights.aspx");
		}
	}
}
