/*
 * Lets an administrator find a member by name, then edit that member's point balance and the
 * expiry date of each product subscription. btnSearch_Click stores the member's ID in ViewState
 * and binds the product grid. ItemDataBound fills each row's date picker. btnSave_Click writes the
 * points and every row's date back under the stored ID and logs the change. A search must succeed
 * before a save has an ID to work with.
 */
namespace PELBEZA.MemberWeb.admin
{
	using PELBEZA.MemberWeb.Controls;
	using PELBEZA.MemberBLL;
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class Payment_Member : BasePage
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.DataGrid lstProduct;

		protected System.Web.UI.WebControls.TextBox txtMemberName;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtPoint;
		protected System.Web.UI.HtmlControls.HtmlTable tbInfo;
		protected System.Web.UI.WebControls.Button btnSave;

		private MemberSystem member = new MemberSystem();
		private ProductSystem product = new ProductSystem();
		private MonthlySystem monthly = new MonthlySystem();
		private WebLogSystem log = new WebLogSystem();
		private RightMemberSystem rightmember = new RightMemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			txtMemberName.Attributes ["onkeypress"] = GetExecuteControlScript(btnSearch);
			btnSearch.Attributes ["onclick"] = "return CheckInput();";

			if(!rightmember.Allow(0,"Payment",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				// The edit area stays hidden until a search finds a member.
				tbInfo.Visible = false;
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
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.lstProduct.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.lstProduct_ItemDataBound);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void BindData()
		{
			lstProduct.DataSource = product.List();
			lstProduct.DataBind();
		}

		private void lstProduct_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
			{
				// This reads the MemberID that btnSearch_Click stores before it calls BindData. A
				// product with no subscription row for the member shows the current date.
				DataRow dr = monthly.Info_ProductID(ViewState["MemberID"],((DataRowView)e.Item.DataItem).Row["ProductID"]);
				if(dr!=null)
				{
					((Dune5.WebControls.DateTimePicker)e.Item.FindControl("cpExpiredTime")).Value = Convert.ToDateTime(dr["ExpiredTime"]);
				}
				else
					((Dune5.WebControls.DateTimePicker)e.Item.FindControl("cpExpiredTime")).Value = DateTime.Now;
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
				DataRow drMember = member.Info_Name(txtMemberName.Text);
				if(drMember==null)
				{
					tbInfo.Visible = false;
					DisplayAlert("此用户名不存在");
				}
				else
				{
					txtPoint.Text = drMember["Point"].ToString();
					// The ID is kept in ViewState so the later save postback targets the same
					// member. The points box is filled here, so an unedited value is written back
					// as it was.
					ViewState["MemberID"] = drMember["MemberID"];
					tbInfo.Visible = true;
					//绑定产品到下面的列表
					BindData();
				}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			//保存个人点数
			member.UpdatePoint(ViewState["MemberID"],txtPoint.Text);
			//保存会员产品包月
			for(int i=0;i<lstProduct.Items.Count;i++)
			{
				if(lstProduct.Items[i].ItemType == ListItemType.AlternatingItem || lstProduct.Items[i].ItemType == ListItemType.Item)
				{
					monthly.Update(ViewState["MemberID"],
						((Label)lstProduct.Items[i].FindControl("ProductID")).Text,
						((Dune5.WebControls.DateTimePicker)lstProduct.Items[i].FindControl("cpExpiredTime")).Value);
				}
			}
			// The log entry goes under the administrator's ID and names the edited member's ID.
			log.Add(CurrentMemberID, 
				string.Format("修改会员{0}的{1}和包月时间",ViewState["MemberID"].ToString(),Main.GetValue("PointName").ToString()), 
				WebLogType.OperateAdmin);
			DisplayAlert("保存成功");
		}
	}
}
