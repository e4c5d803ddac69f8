/*
 * Walks a member through password recovery in steps tracked in ViewState["curr"]: account name,
 * then the answer to a security question, then birthday. After the last step the stored password
 * is decrypted and mailed to the member's address. All four buttons post back to btnNext_Click,
 * which reloads the member row from the typed name and branches on the current step. Each step
 * shows one pair of panels, an input panel and its matching info panel, and hides the others.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Dune5.WebControls;
using PELBEZA.MemberBLL;
using PELBEZA.MemberWeb.Controls;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_ForgetPassword : BaseControl
	{
		protected System.Web.UI.WebControls.TextBox txtMemberName;
		protected System.Web.UI.WebControls.DropDownList dpQuestion;
		protected System.Web.UI.WebControls.TextBox txtAnswer;
		protected Dune5.WebControls.DateTimePicker cpBirthDay;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbMemberName;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbQuestion;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbBirthDay;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbOK;
		protected System.Web.UI.WebControls.Button btnMemberName;
		protected System.Web.UI.WebControls.Button btnQuestion;
		protected System.Web.UI.WebControls.Button btnBirthDay;
		protected System.Web.UI.WebControls.Button btnOK;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbMember_Info;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbQuestion_Info;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbBirthDay_Info;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbOK_Info;


		private PELBEZA.MemberBLL.QuestionSystem question   =  new PELBEZA.MemberBLL.QuestionSystem();
		private PELBEZA.MemberBLL.MemberSystem member     =  new PELBEZA.MemberBLL.MemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Each text box is bound through GetExecuteControlScript to the button of its own
			// step.
			txtMemberName.Attributes["onkeypress"]=GetExecuteControlScript(btnMemberName);
			txtAnswer.Attributes["onkeypress"]=GetExecuteControlScript(btnQuestion);
			if(!IsPostBack)
			{
				// Only the first request sets the starting step, hides the later panels and binds
				// the questions. After that, ViewState carries the step across postbacks.
				this.ViewState["curr"]="MemberName";
				tbQuestion.Visible=false;
				tbBirthDay.Visible=false;
				tbOK.Visible=false;
				
				tbQuestion_Info.Visible=false;
				tbBirthDay_Info.Visible=false;
				tbOK_Info.Visible=false;
				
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
		///		设计器支持所需的方法 - 不要使用代码编辑器
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnMemberName.Click+=new EventHandler(btnNext_Click);
			this.btnQuestion.Click+=new EventHandler(btnNext_Click);
			this.btnBirthDay.Click+=new EventHandler(btnNext_Click);
			this.btnOK.Click+=new EventHandler(btnNext_Click);
			
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		/// <summary>
		/// Fills the question list from the first table of QuestionSystem.List, using QuestionName
		/// as the text and QuestionID as the value. The DataSet is disposed when the loop ends.
		/// </summary>
		private void BindData()
		{
			using(DataSet myset=question.List())
			{
				foreach(DataRow row in myset.Tables[0].Rows)
					dpQuestion.Items.Add(new ListItem(row["QuestionName"].ToString(),row["QuestionID"].ToString()));
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// The row is looked up by the name box on every click, so later steps compare against
			// the account named in the first step. The row is null for an unknown name.
			DataRow drow=member.Info_Name(txtMemberName.Text);
			switch (this.ViewState["curr"].ToString())
			{
				case "MemberName":
					if(drow!=null)
					{
						ViewState["curr"]="Question";
						
						tbMemberName.Visible=false;
						tbQuestion.Visible=true;
						tbBirthDay.Visible=false;
						tbOK.Visible=false;
		
						tbMember_Info.Visible=false;
						tbQuestion_Info.Visible=true;
						tbBirthDay_Info.Visible=false;
						tbOK_Info.Visible=false;
					}
					else
					{
						DisplayAlert("帐号不存在");
					}
					break;
				case "Question":
					// The answer must equal the stored Answer exactly, including case.
					if(txtAnswer.Text==drow["Answer"].ToString())
					{
						ViewState["curr"]="BirthDay";
						
						tbMemberName.Visible=false;
						tbQuestion.Visible=false;
						tbBirthDay.Visible=true;
						tbOK.Visible=false;
						
						tbMember_Info.Visible=false;
						tbQuestion_Info.Visible=false;
						tbBirthDay_Info.Visible=true;
						tbOK_Info.Visible=false;
					}
					else
					{
						DisplayAlert("答案错误");
					}
					break;

				case "BirthDay":
	
				
					// The picked value is compared with the stored BirthDay converted to DateTime.
					if(cpBirthDay.Value==Convert.ToDateTime(drow["BirthDay"]))
					{
						// Setting the step to "Default" sends any further click to the default
						// branch, which redirects to the site root.
						this.ViewState["curr"]="Default";
						
						tbMemberName.Visible=false;
						tbQuestion.Visible=false;
						tbBirthDay.Visible=false;
						tbOK.Visible=true;
						
						tbMember_Info.Visible=false;
						tbQuestion_Info.Visible=false;
						tbBirthDay_Info.Visible=false;
						tbOK_Info.Visible=true;

						// The stored password is decrypted with the same DesKey setting that the
						// login and change-password controls use to encrypt.
						BasePape p=new BasePape();
						p.DecryptKey=System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
						p.InputString=drow["Password"].ToString();
						p.DesDecrypt();
						string pwd=p.OutString;
						// The body and subject templates come from Main.GetValue. Their
						// [[MemberID]], [[MemberName]], [[Password]] and [[Email]] placeholders
						// are replaced with values from the member row.
						string body=Main.GetValue("Mail_Template_ForgetPassword_Body").ToString();
						body = body.Replace("[[MemberID]]",drow["MemberID"].ToString()).Replace("[[MemberName]]",drow["MemberName"].ToString()).Replace("[[Password]]",pwd).Replace("[[Email]]",drow["Email"].ToString());
						string subject=Main.GetValue("Mail_Template_ForgetPassword_Subject").ToString();
						subject = subject.Replace("[[MemberID]]",drow["MemberID"].ToString()).Replace("[[MemberName]]",drow["MemberName"].ToString()).Replace("[[Password]]",pwd).Replace("[[Email]]",drow["Email"].ToString());
						// The setting is read as a number and then as a boolean, so "1" selects
						// HTML mail and "0" selects plain text.
						bool inHtml=Convert.ToBoolean(Convert.ToInt16(Main.GetValue("Mail_Template_ForgetPassword_InHtml")));
						try
						{
							Utils.SendMail(drow["Email"].ToString(),txtMemberName.Text,subject,body,inHtml?MineLin.Mail.Message.Build.BodyPartFormat.HTML:MineLin.Mail.Message.Build.BodyPartFormat.Text);
						}
						catch
						{
							// A send failure only shows an alert. The step has already moved to
							// "Default" and the final panels stay visible.
							DisplayAlert("邮件发送失败");
						}
					}
					else
					{
						DisplayAlert("生日错误");
					}
					break;
				default:
					Response.Redirect("~/");
					break;
			}
		
		}
	}
}
