/*
 * Lets a member choose an account type. Members who already have a company are sent back to the
 * users home on first load. Saving stores whether the company option was picked and then alerts
 * and redirects to profile editing.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PELBEZA.MemberWeb.Controls;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_ChangeMemberType : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected System.Web.UI.WebControls.RadioButton rbtnCompany;
		protected System.Web.UI.WebControls.RadioButton rbtnMember;
		protected System.Web.UI.WebControls.Button btnSave;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;
		PELBEZA.MemberBLL.MemberSystem        member        =  new PELBEZA.MemberBLL.MemberSystem();
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// This is the reverse of the check in cu_Default, so a member passes through this
				// page only while no company is recorded.
				if(member.MemberHasCompany(CurrentMemberID))
                        Response.Redirect(Root +"Users/Default.aspx");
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
			this.btnSave.Click+=new EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnSave_Click(object sender,System.EventArgs e)
		{
			// Only rbtnCompany's state is sent: true when it is checked and false otherwise,
			// whatever rbtnMember shows.
			member.UpdateCompany(CurrentMemberID,rbtnCompany.Checked);
			// AlertAndRedir comes from BaseControl and takes a message and a target address.
			AlertAndRedir("设置成功！",Root + "Users/ProfileEdit.aspx");
		}
    

	}
}
