/*
 * Edits one country's name. The id comes from the query string on first load and is kept in
 * ViewState, so the save postback uses the same id to update the record before returning to the
 * list.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		Country_Edit 的摘要说明。
	/// </summary>
	public class Country_Edit : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSave;
		private CountrySystem country=new CountrySystem();
		protected System.Web.UI.WebControls.TextBox txtName;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			btnSave.Attributes["onclick"]="return Check_Input();";
			txtName.Attributes["onkeypress"]=GetExecuteControlScript(btnSave);
			if (!IsPostBack)
			{
				// Stored before BindData, which reads the id back from ViewState.
				ViewState["CountryID"]=Request.QueryString["id"];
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			// Assumes Info returns a row with a CountryName column for this id.
			txtName.Text=country.Info(ViewState["CountryID"])["CountryName"].ToString();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			country.Update(ViewState["CountryID"],txtName.Text);
			Response.Redirect("Countries.aspx");
		}
	}
}
