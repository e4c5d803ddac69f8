/*
 * Lists countries in a repeater and lets an admin add one by name or delete one. Every change
 * redirects back to Countries.aspx, so the list is rebound by Page_Load's first-request branch,
 * not in the handlers.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		Countries 的摘要说明。
	/// </summary>
	public class Countries : BasePage
	{
		protected System.Web.UI.WebControls.Repeater lstCountry;
		protected System.Web.UI.WebControls.Button btnAdd;
		private CountrySystem country=new CountrySystem();
		protected System.Web.UI.WebControls.TextBox txtCountryName;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			txtCountryName.Attributes["onkeypress"]=GetExecuteControlScript(btnAdd);
			btnAdd.Attributes["onclick"]="return CheckInput();";
			GiveFocus(txtCountryName);
			// Binding only on the first request lets the repeater rebuild its items from view
			// state on postback, so their command events still fire.
			if (!IsPostBack)
				BindData();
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
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.lstCountry.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.lstCountry_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Wired from the markup to each delete link's Load. The confirm warns that deleting a
		/// country also deletes its provinces, and cancelling stops the postback.
		/// </summary>
		protected void Delete_Load(object sender, System.EventArgs e)
		{
			((LinkButton) sender).Attributes["onclick"]="return confirm('删除这个国家后其下的所有省份将被同时删除，\\n您确定要删除这个国家吗？');";
		}

		private void BindData()
		{
			lstCountry.DataSource=country.List();
			lstCountry.DataBind();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			country.Add(txtCountryName.Text);
			Response.Redirect("Countries.aspx");
		}

		private void lstCountry_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
		{
			// CommandArgument holds the country key set in the markup. Other commands do nothing
			// but still redirect.
			if (e.CommandName=="Delete")
				country.Delete(e.CommandArgument);
			Response.Redirect("Countries.aspx");
		}
	}
}
