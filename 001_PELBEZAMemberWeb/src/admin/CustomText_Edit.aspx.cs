/*
 * Edits one custom text entry, guarded by the same 'CustomText' permission check as the add page.
 * On first load the id from the query string is kept in ViewState, and BindData fills the name and
 * editor content from that record. Saving updates the record, writes an update log entry and
 * returns to CustomTexts.aspx.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		CustomText_Edit 的摘要说明。
	/// </summary>
	public class CustomText_Edit : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSave;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			btnSave.Attributes["onclick"]="return Check_Input();";
			if (!rightmember.Allow(0,"CustomText",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if (!IsPostBack)
			{
				// The id must be in ViewState before BindData, which reads it from there.
				ViewState["CustomTextID"]=Request.QueryString["id"];
				BindData();
				// The editor is configured after its Text is filled, and both happen only on the
				// first request.
				Content.ConfigurationPath=Root + "admin/images/BackGround.config";
				Content.SetSecurityGalleryPath("~/upload");
				Content.SetSecurityReadWriteAll();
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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private CustomTextSystem txt=new CustomTextSystem();
		private WebLogSystem log=new WebLogSystem();
		private RightMemberSystem rightmember=new RightMemberSystem();
		private void BindData()
		{
			DataRow dr=txt.Info(ViewState["CustomTextID"]);
			txtName.Text=dr["CustomName"].ToString();
			Content.Text=dr["Content"].ToString();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The update and the log entry both use the id captured on first load.
			txt.Update(ViewState["CustomTextID"],txtName.Text,Content.Text);
			log.Add(CurrentMemberID,"编号[自定义文本]，编号为：" + ViewState["CustomTextID"],WebLogType.Update);
			AlertAndRedir("保存成功，确认后返回自定义文本列表","CustomTexts.aspx");
		}
		protected System.Web.UI.WebControls.TextBox txtName;
		protected CuteEditor.Editor Content;
	}
}
