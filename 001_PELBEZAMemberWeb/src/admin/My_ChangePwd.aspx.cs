/*
 * Lets the signed-in member change their own password. The typed current password is passed
 * through BasePape with the DesKey app setting and checked against the member's name through
 * member.Login. Only when that check passes is the new password run through the same step and
 * stored under the member's ID.
 */
namespace PELBEZA.MemberWeb.admin
{
	using PELBEZA.MemberBLL;
	using System;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class My_ChangePwd : BasePage
	{
		protected System.Web.UI.WebControls.TextBox Password;
		protected System.Web.UI.WebControls.TextBox newPassword;
		protected System.Web.UI.WebControls.TextBox renewPassword;
		protected System.Web.UI.WebControls.Button btnSave;
		private MemberSystem member = new MemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Returning the script's result lets CheckInput cancel the postback when it returns
			// false, so btnSave_Click never runs for input it rejects.
			btnSave.Attributes ["onclick"] = "return CheckInput();";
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

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			BasePape basepage = new BasePape();
			basepage.EncryptKey = System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
			basepage.InputString = Password.Text;
			basepage.DesEncrypt();
			string password = basepage.OutString;

			// Login is given the transformed text, not the typed text, and any result other than
			// DBNull.Value counts as a match.
			if(member.Login(CurrentMemberName,password)!=DBNull.Value)
			{
				//密码修改
				basepage.EncryptKey = System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
				// The same BasePape object and DesKey value are reused, so the new password is
				// stored in the same form that Login is given on later checks.
				basepage.InputString = newPassword.Text;
				basepage.DesEncrypt();
				password = basepage.OutString;
				member.UpdatePassword(CurrentMemberID,password);

				AlertAndRedir("密码修改成功!", "My_ChangePwd.aspx");
			}
			else
			{
				AlertAndRedir("密码错误!", "My_ChangePwd.aspx");
			}
		}
	}
}
