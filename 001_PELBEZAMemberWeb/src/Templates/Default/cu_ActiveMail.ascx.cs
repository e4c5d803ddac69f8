/*
 * Activates a member's email address from a link carrying a member id and a code. On first load
 * both values are copied into view state and checked through MemberSystem. A failed check
 * redirects to the message page, while a passing one reads the member's name and then marks the
 * email as active.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PELBEZA.MemberWeb.Controls;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_ActiveMail : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;

		private PELBEZA.MemberBLL.MemberSystem member = new PELBEZA.MemberBLL.MemberSystem();
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Either query value may be missing, so null can reach the check as it stands.
				ViewState["MemberID"] = Request.QueryString["id"];
				ViewState["Code"] = Request.QueryString["code"];
				if(!member.EmailValidCode_Right(ViewState["MemberID"],ViewState["Code"]))
				{
					// Redirect ends the request here, so none of the activation steps run for a
					// bad code.
					Response.Redirect("Msg.aspx?msg=" + Server.UrlEncode("激活码无效"));
				}
				else
				{
					DataRow drow=member.Info(ViewState["MemberID"]);
					// The name is set only on a first load that passes the check, and since the
					// field isn't kept in view state it is null on postbacks.
					_MemberName=drow["MemberName"].ToString();
					drow=null;
					member.ActiveEmail(ViewState["MemberID"]);
				}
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
		string _MemberName;

		public string MemberName
		{
			get{return _MemberName;}
			set{_MemberName=value;}
		}


	}
}
