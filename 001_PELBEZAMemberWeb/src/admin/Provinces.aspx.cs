/*
 * Lists the provinces of one country and lets the user add or delete them. The country id arrives
 * in the query string, is kept in ViewState, and selects the entry in the country drop-down. The
 * drop-down's value then filters the province list. Every add or delete redirects back here with
 * the same id, so the list is rebuilt by a fresh first load rather than rebound in place.
 */
namespace PELBEZA.MemberWeb.admin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		Provinces 的摘要说明。
    /// </summary>
    public class Provinces : BasePage
    {
        protected System.Web.UI.WebControls.DropDownList dpCountry;
        PELBEZA.MemberBLL.CountrySystem country = new PELBEZA.MemberBLL.CountrySystem();
        protected System.Web.UI.WebControls.Repeater lstProvince;
        protected System.Web.UI.WebControls.TextBox txtProvinceName;
        protected System.Web.UI.WebControls.Button btnAdd;
        PELBEZA.MemberBLL.ProvinceSystem province = new PELBEZA.MemberBLL.ProvinceSystem();

        private void Page_Load(object sender, System.EventArgs e)
        {
            txtProvinceName.Attributes["onkeypress"] = GetExecuteControlScript(btnAdd);
            btnAdd.Attributes["onclick"] = "return CheckInput();";
            // Focus and the Enter handler are registered on every request, postbacks included,
            // because registered scripts do not persist between requests.
            GiveFocus(txtProvinceName);

            if (!IsPostBack)
            {
                ViewState["CountryID"] = Request.QueryString["id"];
                BindDrop();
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
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.lstProvince.ItemCommand += new RepeaterCommandEventHandler(lstProvince_ItemCommand);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        /// <summary>
        /// Casts the sender to LinkButton and gives it a confirm prompt; returning false cancels
        /// the delete postback.
        /// </summary>
        protected void Delete_Load(object sender, System.EventArgs e)
        {
            ((LinkButton)sender).Attributes["onclick"] = "return confirm('您确定要删除这个省份吗？');";
        }

        private void BindDrop()
        {
            dpCountry.DataSource = country.List();
            dpCountry.DataTextField = "CountryName";
            dpCountry.DataValueField = "CountryID";
            dpCountry.DataBind();
            // A missing id in the query string makes ToString fail on null, and an id that is not
            // among the bound countries is rejected by SelectedValue.
            dpCountry.SelectedValue = ViewState["CountryID"].ToString();
        }

        private void BindData()
        {
            // BindDrop must run before this, because the list is filtered by the drop-down's
            // selected value.
            lstProvince.DataSource = province.List(dpCountry.SelectedValue);
            lstProvince.DataBind();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // The province is added under the drop-down's current selection, while the redirect
            // uses the id in ViewState; the two match unless the selection changed before Add was
            // clicked.
            province.Add(dpCountry.SelectedValue, txtProvinceName.Text);
            Response.Redirect("Provinces.aspx?id=" + ViewState["CountryID"].ToString());
        }

        private void lstProvince_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
                province.Delete(e.CommandArgument);
            // Every command redirects, not just Delete, so the page always reloads with the
            // original country id.
            Response.Redirect("Provinces.aspx?id=" + ViewState["CountryID"].ToString());
        }

    }
}
