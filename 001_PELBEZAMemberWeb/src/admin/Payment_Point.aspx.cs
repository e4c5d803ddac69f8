/*
 * Lets a user with the Payment right view and change the MoneyPoint setting, the points-per-money
 * rate that Payment_Hand uses for its option label and its points calculation.
 */
namespace PELBEZA.MemberWeb.admin
{
	using PELBEZA.MemberWeb.Controls;
	using PELBEZA.MemberBLL;
	using System;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class Payment_Point : BasePage
	{
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtPoint;
		protected System.Web.UI.WebControls.Button btnSave;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!rightmember.Allow(0,"Payment",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				Response.ContentEncoding = System.Text.Encoding.UTF8;
				// On the first request the box shows the stored rate, so saving without editing
				// keeps the same value.
				txtPoint.Text = Main.GetValue("MoneyPoint").ToString();
			}
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET 表单设计器所必需的。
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
		
		/// <summary>
		/// Field initialisers run when the page object is built, so rightmember is ready for
		/// Page_Load even though it is declared after it.
		/// </summary>
		private MainSystem main = new MainSystem();
		private RightMemberSystem rightmember = new RightMemberSystem();
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The typed text is stored under the MoneyPoint key. Points purchases recorded after
			// this use the new rate.
			main.Update("MoneyPoint", txtPoint.Text);
			AlertAndRedir("保存成功", "Payment_Point.aspx");
		}
	}
}
