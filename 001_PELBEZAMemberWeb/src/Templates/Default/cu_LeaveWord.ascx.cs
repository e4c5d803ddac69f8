/*
 * Takes a visitor's message along with contact details. A client script runs before the submit,
 * and on the server the entered code is checked against the one held in session. On a match the
 * code is cleared, the message is stored through LeaveWordSystem and the visitor is redirected to
 * a confirmation message.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PELBEZA.MemberWeb.Controls;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_LeaveWord : BaseControl
	{
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.TextBox txtTrueName;
		protected System.Web.UI.WebControls.RadioButtonList rblSex;
		protected System.Web.UI.WebControls.TextBox txtEmail;
		protected System.Web.UI.WebControls.TextBox txtTel;
		protected System.Web.UI.WebControls.TextBox txtBody;
		protected System.Web.UI.WebControls.TextBox txtVerifyCode;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// If the script returns false, the browser cancels the postback, so btnSubmit_Click
			// runs only after the client check passes.
			btnSubmit.Attributes["onclick"]="return cu_LeaveWord_CheckInput();";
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
			this.btnSubmit.Click+=new EventHandler(btnSubmit_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		LeaveWordSystem  word          =  new LeaveWordSystem();
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			// A missing session value, as after a timeout, sends the visitor to reload the page
			// for a new code.
			if(Session["verifycode"]==null)
			{
				AlertAndRedir("超时，验证码丢失，将刷新本页","/LeaveWord.aspx");
			}
			else if(txtVerifyCode.Text.ToUpper()!= Session["verifycode"].ToString().ToUpper())
			{
				DisplayAlert("验证码错误");
			}
			else
			{
				// Removing the code first means the same code can't be used for a second message.
				Session.Remove("verifycode");
				word.Add(txtTrueName.Text,rblSex.SelectedValue,txtTel.Text,txtEmail.Text,txtBody.Text);
				Response.Redirect("Msg.aspx?msg=" + Server.UrlEncode("留言已成功提交"));
			}
	
		}


	}
}
