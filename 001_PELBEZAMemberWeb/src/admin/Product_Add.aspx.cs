/*
 * Adds a product site for users with the Payment right. The product type drop-down is filled from
 * ProductTypeSystem on the first request. On save, the home page is checked and normalised, then
 * passed to product.Add with the name, type, product number, monthly flag and monthly price, and
 * the user is redirected to Product_List.aspx.
 */
namespace PELBEZA.MemberWeb.admin
{
	using PELBEZA.MemberWeb.Controls;
	using PELBEZA.MemberBLL;
	using System;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class Product_Add : BasePage
	{
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.TextBox txtProductNO;
		protected System.Web.UI.WebControls.DropDownList dpProductType;
		protected System.Web.UI.WebControls.TextBox txtProductName;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtMoney;
		protected System.Web.UI.WebControls.CheckBox chkAllow;
		protected System.Web.UI.WebControls.TextBox txtHomePage;

		private ProductTypeSystem producttype = new ProductTypeSystem();
		private ProductSystem product = new ProductSystem();
		private RightMemberSystem rightmember = new RightMemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// The key-press handler built by GetExecuteControlScript lets the product number box
			// trigger the save button, and CheckInput can still cancel that postback.
			txtProductNO.Attributes ["onkeypress"] = GetExecuteControlScript(btnSave);
			btnSave.Attributes ["onclick"] = "return CheckInput();";
			if(!rightmember.Allow(0,"Payment",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				ViewState["ProductID"] = Request.QueryString["id"];
				BindDrop();
			}
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET 表单设计器所必需的。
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
		
		private void BindDrop()
		{
			dpProductType.DataSource = producttype.List();
			dpProductType.DataTextField = "ProductTypeName";
			dpProductType.DataValueField = "ProductTypeID";
			dpProductType.DataBind();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The scheme check lower-cases only a copy of the text, so an upper-case scheme passes
			// and the stored URL keeps its original case.
			if(!txtHomePage.Text.ToLower().StartsWith("http://")&&!txtHomePage.Text.ToLower().StartsWith("https://"))
			{
				DisplayAlert("站点首页必须以http://或https://开始");
				return;
			}
			string surl = txtHomePage.Text;
			// The slash is added only when missing, so the saved URL always ends in exactly one
			// slash.
			if(!surl.EndsWith("/"))
				surl += "/";

			product.Add(txtProductName.Text, dpProductType.SelectedValue, surl, txtProductNO.Text,chkAllow.Checked, txtMoney.Text);
			AlertAndRedir("添加成功", "Product_List.aspx");
		}
	}
}
