/*
 * Shows the current member's monthly subscriptions by binding the lstMonthly repeater to the
 * records MonthlySystem returns for CurrentMemberID on the first request.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		cu_MemberMonthly 的摘要说明。
	/// </summary>
	public class cu_MemberMonthly : BaseControl
	{
		MonthlySystem monthly = new MonthlySystem();

		protected System.Web.UI.WebControls.DataGrid lstProduct;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected System.Web.UI.WebControls.Repeater lstMonthly;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The list is queried only on the first request; on postback the repeater relies on
			// its saved state instead of a new query.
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			// List_MemberID receives the member ID from the base control, and its result is used
			// directly as the data source.
			lstMonthly.DataSource = monthly.List_MemberID(CurrentMemberID);
			lstMonthly.DataBind();
		}
	}
}
