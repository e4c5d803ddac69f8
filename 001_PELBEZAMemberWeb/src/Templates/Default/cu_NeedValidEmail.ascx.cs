/*
 * Resends the activation email for a member name typed into the form. Page_Load does nothing, so
 * all the work happens in btnSend_Click, which InitializeComponent wires to the button. The
 * handler looks the member up by name and decrypts the stored password with the DesKey app
 * setting. It then fills the placeholders in the subject and body templates read through
 * Main.GetValue, mails the result to the member's Email and redirects to Msg.aspx. An unknown name
 * only shows an alert.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;
	using MineLin.Mail.Message;
	using Build = MineLin.Mail.Message.Build;

	/// <summary>
	///		cu_NeedValidEmail 的摘要说明。
	/// </summary>
	public class cu_NeedValidEmail : BaseControl
	{
		MemberSystem member = new MemberSystem();
		protected System.Web.UI.WebControls.TextBox txtMemberName;
		protected System.Web.UI.WebControls.Button btnSend;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		#region 发送按钮
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// 输入有效性验证
			DataRow dt = member.Info_Name(txtMemberName.Text);
			if(dt!=null)
			{
				BasePape pape = new BasePape();
				pape.DecryptKey = System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
				pape.InputString = dt["Password"].ToString();
				// DesDecrypt needs DecryptKey and InputString set first, and it leaves the result
				// in OutString.
				pape.DesDecrypt();
				string myPassword = pape.OutString;

				// Replace swaps every occurrence of a placeholder, and a placeholder missing from
				// the template changes nothing. The subject gets the same five substitutions.
				string Body    = Main.GetValue("ActiveEmailBody").ToString() ;
				Body = Body.Replace("[[MemberID]]",dt["MemberID"].ToString());
				Body = Body.Replace("[[MemberName]]",dt["MemberName"].ToString());
				Body = Body.Replace("[[Password]]",myPassword);
				Body = Body.Replace("[[Email]]",dt["Email"].ToString());
				Body = Body.Replace("[[EmailValidCode]]",dt["EmailValidCode"].ToString());

				string Subject = Main.GetValue("ActiveEmailSubject").ToString();
				Subject = Subject.Replace("[[MemberID]]",dt["MemberID"].ToString());
				Subject = Subject.Replace("[[MemberName]]",dt["MemberName"].ToString());
				Subject = Subject.Replace("[[Password]]",myPassword);
				Subject = Subject.Replace("[[Email]]",dt["Email"].ToString());
				Subject = Subject.Replace("[[EmailValidCode]]",dt["EmailValidCode"].ToString());

				// The setting is parsed as a number, so "0" gives false and plain format, while
				// "1" gives true and HTML. Text that is not a number makes Convert.ToInt16 throw.
				bool IsHtml = Convert.ToBoolean(Convert.ToInt16(Main.GetValue("ActiveEmailInHtml")));

				// The recipient display name is the typed text, not the stored MemberName.
				Utils.SendMail(dt["Email"].ToString(),txtMemberName.Text,Subject,Body,IsHtml?Build.BodyPartFormat.HTML:Build.BodyPartFormat.None);

				Response.Redirect("Msg.aspx?msg="+Server.UrlEncode("激活邮件已发送至您注册的Email"));
			}
			else
			{
				// No mail is sent and the page stays in place.
				DisplayAlert("此用户名不存在");
			}
		}
		

		#endregion

	}
}
