/*
 * Sends a message to every address in the mailing list chosen in dpMailingList, or sends one test
 * copy to EmailTest. InHtml selects an HTML or plain-text body. Access needs the 'Mail'
 * permission. The group send goes through addresses one by one and reports how many were sent, and
 * a test send reports success or the error in an alert.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		Mail_SendGroup 的摘要说明。
	/// </summary>
	public class Mail_SendGroup : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSend;
		protected System.Web.UI.WebControls.RadioButtonList InHtml;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.TextBox EmailTest;
		protected System.Web.UI.WebControls.TextBox Subject;
		protected System.Web.UI.WebControls.DropDownList dpMailingList;
		private MailingListSystem mailinglist=new MailingListSystem();
		private MailingListMemberSystem mailinglistmember=new MailingListMemberSystem();
		private RightMemberSystem rightmember=new RightMemberSystem();
		protected System.Web.UI.WebControls.DropDownList dpGroup;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!rightmember.Allow(0,"Mail",CurrentMemberID))
				Response.Redirect("noright.aspx");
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
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			this.btnSendTest.Click += new System.EventHandler(this.btnSendTest_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			// Each item shows the list's Name, and its MailingListID is the value btnSend_Click
			// later reads from SelectedValue.
			dpMailingList.DataSource=mailinglist.List();
			dpMailingList.DataTextField="Name";
			dpMailingList.DataValueField="MailingListID";
			dpMailingList.DataBind();
		}
		protected System.Web.UI.WebControls.Button btnSendTest;

		private void btnSendTest_Click(object sender, System.EventArgs e)
		{
			try
			{
				// InHtml's value is expected to be numeric, such as '0' or '1'. It is converted
				// through Int16 to a bool, so any non-zero value means HTML. A non-numeric value
				// throws and is reported by the catch below.
				bool Html=Convert.ToBoolean(Convert.ToInt16(InHtml.SelectedValue));
				// The test address is used as both arguments, so it receives the message exactly
				// as the group send would build it.
				Utils.SendMail(EmailTest.Text,EmailTest.Text,Subject.Text,Content.Text,Html?MineLin.Mail.Message.Build.BodyPartFormat.HTML:MineLin.Mail.Message.Build.BodyPartFormat.Text);
				DisplayAlert("测试邮件发送成功，请检查邮箱"+EmailTest.Text+"中是否已经收到!");
			}
			catch(Exception ex)
			{
				DisplayAlert("测试邮件发送失败!"+ex.Message);
			}
		}

		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// i counts recipients and c counts sends that didn't throw. Example: 10 rows with 2
			// failures reports 10 and 8.
			int i=0;
			int c=0;
			DataSet ds=mailinglistmember.List(dpMailingList.SelectedValue);
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				string SubjectCurrent=Subject.Text;
				string ContentCurrent=Content.Text;
				i++;
				try
				{
					// The format is parsed inside the try for each recipient, so an invalid InHtml
					// value makes every send count as failed instead of stopping the loop.
					bool Html=Convert.ToBoolean(Convert.ToInt16(InHtml.SelectedValue));
					Utils.SendMail(dr["EmailAddress"].ToString(),dr["EmailAddress"].ToString(),SubjectCurrent,ContentCurrent,Html?MineLin.Mail.Message.Build.BodyPartFormat.HTML:MineLin.Mail.Message.Build.BodyPartFormat.Text);
					// Reached only when SendMail did not throw. Any exception skips this line and
					// the loop goes on to the next address.
					c++;
				}
				catch
				{}
			}
			// After the alert the page reloads, clearing the form.
			AlertAndRedir(string.Format("共{0}个Email，成功发送{1}。",i,c),"Mail_SendGroup.aspx");
		}
	}
}
