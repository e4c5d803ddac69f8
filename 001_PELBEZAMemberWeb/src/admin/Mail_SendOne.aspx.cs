/*
 * Sends one message to the address in EmailAddress, as HTML or plain text depending on InHtml, for
 * members with the 'Mail' permission. The result or the exception message is shown in lblMsg.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		Mail_SendOne 的摘要说明。
	/// </summary>
	public class Mail_SendOne : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSend;
		protected System.Web.UI.WebControls.RadioButtonList InHtml;
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.TextBox Subject;
		protected System.Web.UI.WebControls.TextBox EmailAddress;
		private RightMemberSystem rightmember=new RightMemberSystem();
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Cleared on each request, so a result message shows only on the postback that
			// produced it.
			lblMsg.Text="";
			if (!rightmember.Allow(0,"Mail",CurrentMemberID))
				Response.Redirect("noright.aspx");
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
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// Parsed outside the try, so a non-numeric InHtml value throws past the handler
			// instead of showing in lblMsg.
			bool Html=Convert.ToBoolean(Convert.ToInt16(InHtml.SelectedValue));
			try
			{
				Utils.SendMail(EmailAddress.Text,EmailAddress.Text,Subject.Text,Content.Text,Html?MineLin.Mail.Message.Build.BodyPartFormat.HTML:MineLin.Mail.Message.Build.BodyPartFormat.Text);
				lblMsg.Text="发送成功";
			}
			catch (Exception ex)
			{
				// The label renders its text as HTML, so the <br> puts the exception message on
				// its own line.
				lblMsg.Text="失败，错误信息如下:<br>" + ex.Message;
			}
		}
	}
}
