/*
 * Exports the EmailAddress of every row from MailingListMemberSystem.List(1) to a text file under
 * ~/admin/emaillist. The file gets a random 5-character name, after which the export button is
 * hidden and a link to the file is shown. Each request needs the 'Mail' permission.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.IO;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		Mail_Export 的摘要说明。
	/// </summary>
	public class Mail_Export : BasePage
	{
		protected System.Web.UI.WebControls.Button btnExport;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private RightMemberSystem rightmember=new RightMemberSystem();
		private MailingListMemberSystem member=new MailingListMemberSystem();
	
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			using (DataSet ds=member.List(1))
			{
				string fileName=Utils.CreateRndStr(5);
				string path=Server.MapPath("~/admin/emaillist/" + fileName + ".txt");
				// If a file with this random name already exists it is not rewritten, but the link
				// still points to it.
				if (!File.Exists(path))
				{
					using (StreamWriter sw=File.CreateText(path))
					{
						foreach (DataRow dr in ds.Tables[0].Rows)
							sw.WriteLine(dr["EmailAddress"].ToString());
					}
				}
				// Hiding the button prevents a second export from the same page view.
				btnExport.Visible=false;
				lnkEmail.Text="右键另存邮件列表";
				lnkEmail.NavigateUrl="~/admin/emaillist/" + fileName + ".txt";
			}
		}
		protected System.Web.UI.WebControls.HyperLink lnkEmail;
	}
}
