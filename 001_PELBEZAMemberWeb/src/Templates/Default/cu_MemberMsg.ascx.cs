/*
 * Shows a message passed in the msg query string value. On the first request Page_Load decodes
 * that value into _Message, which the public Message property exposes and lets a caller replace.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		cu_MemberMsg 的摘要说明。
	/// </summary>
	public class cu_MemberMsg : BaseControl
	{
		private string _Message;

		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected PELBEZA.MemberWeb.Controls.ControlHolder CONTROLHOLDER2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// ASP.NET has already decoded QueryString values once, so this second decode turns
				// any remaining plus sign into a space. A missing msg leaves null, and any Message
				// value set before Load is overwritten.
				_Message = Server.UrlDecode(Request.QueryString["msg"]);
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

		public string Message
		{
			get{ return _Message;}
			set{ _Message=value;}
		}
	}
}
