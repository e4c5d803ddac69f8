/*
 * Sends members who have no company recorded to the account type page on first load, and leaves
 * everyone else on this page.
 */
using System;
using PELBEZA.MemberWeb.Controls;
using PELBEZA.MemberBLL ;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_Default : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;
		private MemberSystem member=new MemberSystem();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(! IsPostBack)
			{
				// Postbacks skip this check, so it runs once per visit to the page.
				if(!member.MemberHasCompany(CurrentMemberID))
                    Response.Redirect(Root +"Users/ChangeMemberType.aspx");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
