/*
 * Shows one received message to the member who is logged in. On the first request, Page_Load saves
 * the query-string id in ViewState and calls BindData. BindData loads the message row and checks
 * that it belongs to CurrentMemberID. If it does, BindData marks the message read and fills the
 * four fields that the public properties expose to the markup. If not, it redirects to
 * MemberMsg.aspx with an error text.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		cu_MessageInfo 的摘要说明。
	/// </summary>
	public class cu_MessageInfo : BaseControl
	{
		MessageSystem msg = new MessageSystem();
		private string _MessageSubject;
		private string _MessageBody;
		private string _SendMemberName;
		private DateTime _SendTime;

		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// BindData reads the id from ViewState instead of the query string, and ViewState
				// carries the id along with the page's postbacks.
				ViewState["MessageID"]=Request.QueryString["id"];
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public string MessageSubject
		{
			get{ return _MessageSubject;}
			set{ _MessageSubject=value;}
		}

		public string MessageBody
		{
			get{ return _MessageBody;}
			set{ _MessageBody=value;}
		}

		public string SendMemberName
		{
			get{ return _SendMemberName;}
			set{ _SendMemberName=value;}
		}

		public DateTime SendTime
		{
			get{ return _SendTime;}
			set{ _SendTime=value;}
		}

		private void BindData()
		{
			DataRow dr;
			dr = msg.Info(ViewState["MessageID"]);
			// Both sides pass through Convert.ToInt32, so the check compares numbers whatever
			// types the row and CurrentMemberID hold. A missing message and another member's
			// message both take the redirect branch.
			if(dr!=null && Convert.ToInt32(dr["ReceiveMemberID"])==Convert.ToInt32(CurrentMemberID))
			{
				// The message is marked read only after the ownership check passes.
				msg.Read(ViewState["MessageID"]);
				_MessageSubject=dr["Subject"].ToString();
				_MessageBody=dr["Body"].ToString();
				_SendMemberName=dr["SendMemberName"].ToString();
				// Convert.ToDateTime throws if SendTime is DBNull.
				_SendTime=Convert.ToDateTime(dr["SendTime"]);
			}
			else
			{
				Response.Redirect("MemberMsg.aspx?msg="+Server.UrlEncode("请求的短信不存在"));
			}
		}
	}
}
