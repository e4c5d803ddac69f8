/*
 * Lets a signed-in member change their password. Page_Load attaches a browser-side check to the
 * save button. On postback, btnSave_Click re-verifies the current password and then stores the new
 * one. Both passwords go through BasePape.DesEncrypt with the DesKey app setting, so lookup and
 * update both use that encrypted form.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PELBEZA.MemberWeb.Controls;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_ChangePwd : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.TextBox renewPassword;
		protected System.Web.UI.WebControls.TextBox newPassword;
		protected System.Web.UI.WebControls.TextBox Password;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;


		private PELBEZA.MemberBLL.MemberSystem member = new PELBEZA.MemberBLL.MemberSystem();
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Returning the result of CheckInput lets the browser script cancel the postback when
			// the check returns false.
			btnSave.Attributes["onclick"]="return CheckInput();";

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
		///		设计器支持所需的方法 - 不要使用代码编辑器
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnSave.Click+=new EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public string MemberName
		{
			get{return this.CurrentMemberName.ToString();}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			BasePape p=new BasePape();
			p.EncryptKey=System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
			p.InputString=Password.Text;
			p.DesEncrypt();
			string pwd=p.OutString;
			// Login receives the encrypted form of the typed current password. Any result other
			// than DBNull.Value counts as a match, and only then is the new password encrypted
			// with the same key and written for CurrentMemberID.
			if ( member.Login(CurrentMemberName,pwd) != DBNull.Value)
			{
				p.EncryptKey=System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
				p.InputString=newPassword.Text;
				p.DesEncrypt();
				pwd=p.OutString;
				member.UpdatePassword(CurrentMemberID,pwd);
				AlertAndRedir("密码修改成功!","ChangePwd.aspx");
			}
			else
			{
				AlertAndRedir("密码错误!","ChangePwd.aspx");
			}
		}
	}
}
