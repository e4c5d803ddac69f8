/*
 * Lists custom text entries for members with the 'CustomText' permission and lets them delete one.
 * Each repeater command redirects back to this page, so the list is rebound in Page_Load's
 * first-request branch.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		CustomTexts 的摘要说明。
	/// </summary>
	public class CustomTexts : BasePage
	{
		protected System.Web.UI.WebControls.Repeater lstCustomText;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!rightmember.Allow(0,"CustomText",CurrentMemberID))
				Response.Redirect("noright.aspx");
			// Binding only on the first request keeps the repeater items from view state, so
			// delete commands still fire on postback.
			if (!IsPostBack)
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.lstCustomText.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.lstCustomText_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion


		private CustomTextSystem txt=new CustomTextSystem();
		private RightMemberSystem rightmember=new RightMemberSystem();

		/// <summary>
		/// Wired from the markup to each delete link's Load. Cancelling the confirm stops the
		/// postback.
		/// </summary>
		protected void Delete_Load(object sender, System.EventArgs e)
		{
			((LinkButton) sender).Attributes["onclick"]="return confirm('您确定要删除这个自定义文本吗？');";
		}

		private void BindData()
		{
			lstCustomText.DataSource=txt.List();
			lstCustomText.DataBind();
		}

		private void lstCustomText_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
		{
			if (e.CommandName=="Delete")
				txt.Delete(e.CommandArgument);
			// The redirect follows any command, so the list always reloads from a fresh GET.
			Response.Redirect("CustomTexts.aspx");
		}
	}
}
