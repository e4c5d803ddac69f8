/*
 * Maintains the site's general settings: the template folder, list page sizes, the email
 * validation flag, the member name pattern, payment account data and point settings. Page_Load
 * requires the "Main" right and fills the form only on the first request. BindData reads each
 * value through Main.GetValue and lists the subfolders of ../Templates as template choices.
 * btnSave_Click checks that the three page sizes are integers, writes every setting through
 * main.Update, records a Config entry in the web log and reloads the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.admin
{
	/// <summary>
	/// MainSet 的摘要说明。
	/// </summary>
	public class MainSet : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.TextBox FilePicture_MaxNum;
		protected System.Web.UI.WebControls.TextBox VoteChoice_MaxNum;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox PageSize_PaymentList;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox PageSize_WebLog;
		protected System.Web.UI.WebControls.CheckBox NeedValidEmail;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox PageSize_MemberList;
		protected System.Web.UI.WebControls.DropDownList dpTemplate;
		protected System.Web.UI.WebControls.TextBox txtPay_MD5;
		protected System.Web.UI.WebControls.TextBox txtPay_Url;
		protected System.Web.UI.WebControls.TextBox txtPay_Account;
		protected System.Web.UI.WebControls.TextBox Regex_MemberName;
		protected System.Web.UI.WebControls.TextBox PointName;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox RegPoint;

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

		MainSystem main=new MainSystem();
		WebLogSystem log=new WebLogSystem();
		RightMemberSystem rightmember=new RightMemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			txtPay_Url.Attributes["onkeypress"]=GetExecuteControlScript(btnSave);
			if(! rightmember.Allow(0,"Main",this.CurrentMemberID)) Response.Redirect("noright.aspx");
			if (! IsPostBack)
			{
				BindData();
			}
		}

		private void BindData()
		{
			#region dpTemplate
			// Each subfolder's name is both the text and the value of its list item, so the stored
			// TemplateName must equal a folder name to be selected.
			string[] templates=System.IO.Directory.GetDirectories(Server.MapPath("../Templates"));
			System.IO.DirectoryInfo dir;
			foreach(string dirname in templates)
			{
				dir=new System.IO.DirectoryInfo(dirname);
				dpTemplate.Items.Add(new ListItem(dir.Name,dir.Name));
			}
			// If the stored name matches no folder, SelectedValue throws and the empty catch
			// leaves the first folder shown; saving then stores that folder.
			try{dpTemplate.SelectedValue=Main.GetValue("TemplateName").ToString();}catch{}
			#endregion

			#region PageSize
			PageSize_PaymentList.Text=Main.GetValue("PageSize_PaymentList").ToString();
			PageSize_WebLog.Text=Main.GetValue("PageSize_WebLog").ToString();
			PageSize_MemberList.Text=Main.GetValue("PageSize_MemberList").ToString();
			#endregion

			#region Need_Valid_Email
			// The flag is stored as a number: converting to int first makes 0 false and any other
			// integer true, and btnSave_Click writes it back as 1 or 0.
			this.NeedValidEmail.Checked=Convert.ToBoolean(Convert.ToInt32(Main.GetValue("NeedValidEmail")));
			#endregion

			#region Regex
			Regex_MemberName.Text=Main.GetValue("Regex_MemberName").ToString();
			#endregion

            # region Pay
            txtPay_Account.Text = Main.GetValue("Pay_Account").ToString();
            txtPay_MD5.Text = Main.GetValue("Pay_MD5").ToString();
            txtPay_Url.Text = Main.GetValue("Pay_Url").ToString();
            #endregion

			#region Point
			PointName.Text=Main.GetValue("PointName").ToString();
			RegPoint.Text=Main.GetValue("RegPoint").ToString();
			#endregion
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			#region Check
			// Only the first failing check is reported, and nothing is saved unless all three page
			// sizes pass; RegPoint is not checked here.
			if (! Utils.IsValidInt(PageSize_PaymentList.Text)) DisplayAlert("后台公告列表页每页行数必须为整数");
			else if(! Utils.IsValidInt(PageSize_WebLog.Text)) 
				DisplayAlert("后台专题列表页每页行数必须为整数");
			else if(! Utils.IsValidInt(PageSize_MemberList.Text)) 
				DisplayAlert("前台专题列表页每页行数必须为整数");
			else 
			{
			#endregion
				// The values are saved only after every check has passed, so a failed check leaves
				// all stored settings unchanged.
				main.Update("TemplateName",dpTemplate.SelectedValue);
				main.Update("PageSize_PaymentList",PageSize_PaymentList.Text);
				main.Update("PageSize_WebLog",PageSize_WebLog.Text);
				main.Update("PageSize_MemberList",PageSize_MemberList.Text);
				main.Update("NeedValidEmail",(this.NeedValidEmail.Checked?1:0));
                main.Update("Pay_Account", txtPay_Account.Text);
                main.Update("Pay_MD5", txtPay_MD5.Text);
                main.Update("Pay_Url", txtPay_Url.Text);
				main.Update("Regex_MemberName",Regex_MemberName.Text);
				main.Update("PointName",PointName.Text);
				main.Update("RegPoint",RegPoint.Text);
				// The log entry is written only after all updates have run, and it is recorded
				// under the current administrator's member ID.
				log.Add(CurrentMemberID,"修改了系统基本参数",WebLogType.Config);
				AlertAndRedir("基本参数保存成功","MainSet.aspx");
			}
		}
	}
}
