/*
 * Applies the number entered in MemberPoint to members in one batch through MemberSystem.AddPoint,
 * then alerts and reloads the page.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		AddPoint 的摘要说明。
	/// </summary>
	public class AddPoint : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSave;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Pressing Enter in the points box clicks btnSave through the shared Enter-key helper.
			// The click first runs Check_Input from the page markup, and a false result cancels
			// the postback.
			MemberPoint.Attributes["onkeypress"]=GetExecuteControlScript(btnSave);
			btnSave.Attributes["onclick"]="return Check_Input();";
			GiveFocus(btnSave);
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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private MemberSystem member=new MemberSystem();
	
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			member.AddPoint(MemberPoint.Text);
			// Redirecting to the same page after the alert loads it again with a fresh GET.
			AlertAndRedir("批量更改成功","AddPoint.aspx");
		}
		protected PELBEZA.MemberWeb.Controls.NumericTextBox MemberPoint;
	}
}
