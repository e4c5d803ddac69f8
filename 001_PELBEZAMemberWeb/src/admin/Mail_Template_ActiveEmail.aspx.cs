/*
 * Edits the activation email template (its subject, body and HTML flag, stored under the
 * ActiveEmail* keys) for administrators with the "Mail" right. The stored values are loaded into
 * the form only on the first request. btnSave_Click writes all three back and then reloads the
 * page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.admin
{
	/// <summary>
	/// Mail_Template_ActiveEmail 的摘要说明。
	/// </summary>
	public class Mail_Template_ActiveEmail : BasePage
	{
		protected System.Web.UI.WebControls.Label lblMsg;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.TextBox Content;
		protected System.Web.UI.WebControls.TextBox Subject;
		protected System.Web.UI.WebControls.RadioButtonList InHtml;

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit (e);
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
		#endregion

		RightMemberSystem rightmember=new RightMemberSystem();
		MainSystem main =new MainSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(! rightmember.Allow(0,"Mail",this.CurrentMemberID)) Response.Redirect("noright.aspx");
			if (! IsPostBack)
			{
				BindData();
			}
		}

		private void BindData()
		{
			// SelectedValue throws if the stored flag matches none of the InHtml radio values, so
			// the stored value must equal one of them.
			InHtml.SelectedValue=Main.GetValue("ActiveEmailInHtml").ToString();
			Subject.Text=Main.GetValue("ActiveEmailSubject").ToString();
			Content.Text=Main.GetValue("ActiveEmailBody").ToString();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// These keys must match the ones read in BindData, or saved values will not show when
			// the page reloads.
			main.Update("ActiveEmailInHtml",InHtml.SelectedValue);
			main.Update("ActiveEmailSubject",Subject.Text);
			main.Update("ActiveEmailBody",Content.Text);
			AlertAndRedir("保存成功","Mail_Template_ActiveEmail.aspx");
		}
	}
}
