/*
 * Edits the name of one province. On the first load it reads the province whose id is in the query
 * string and shows its name. On save it updates that name and redirects to the province list of
 * the province's country.
 */
namespace PELBEZA.MemberWeb.admin
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///		Province_Edit 的摘要说明。
	/// </summary>
	public class Province_Edit : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSave;
        protected TextBox txtName;
        private int _CountryID;
	    PELBEZA.MemberBLL.ProvinceSystem province = new PELBEZA.MemberBLL.ProvinceSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Save posts back only when Check_Input() returns true, and Enter in the name box
            // clicks Save through the GetExecuteControlScript helper.
            btnSave.Attributes["onclick"] = "return Check_Input();";
            txtName.Attributes["onkeypress"] = GetExecuteControlScript(btnSave);

			if (!IsPostBack) 
			{
				// Both ids are kept in ViewState so they are still available on the Save postback,
				// when BindData does not run again.
				ViewState["ProvinceID"] = Request.QueryString["id"];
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
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
        public int CountryID
        {
            get { return _CountryID; }
            set { _CountryID = value; }
        }
		private void BindData()
		{
            DataRow info = province.Info(ViewState["ProvinceID"]);
            txtName.Text = info["ProvinceName"].ToString();
            ViewState["CountryID"] = info["CountryID"].ToString();
            // _CountryID is set only here on the first load, so on a postback CountryID returns 0
            // while ViewState still holds the id.
            _CountryID = Convert.ToInt32(info["CountryID"]);
		}

   
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            province.Update(ViewState["ProvinceID"],txtName.Text);
            // The redirect uses the country id saved at first load, showing the renamed province
            // among its siblings.
            Response.Redirect("Provinces.aspx?id=" + ViewState["CountryID"].ToString());
		}
	}
}
