/*
 * Lists every product to users with the Payment right, showing each one's monthly price or a red
 * "monthly not allowed" label, and deletes a product through a row command. After a command the
 * page redirects to itself, so the list is rebuilt by a fresh request through the first-request
 * path instead of a rebind.
 */
namespace PELBEZA.MemberWeb.admin
{
	using PELBEZA.MemberBLL;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class Product_List : BasePage
	{
		private ProductSystem product = new ProductSystem();
		private RightMemberSystem rightmember = new RightMemberSystem();

		protected System.Web.UI.WebControls.Repeater lstProduct;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!rightmember.Allow(0,"Payment",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				BindData();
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
			this.lstProduct.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.lstProduct_ItemDataBound);
			this.lstProduct.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.lstProduct_ItemCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		//---绑定事件
		protected void Delete_Load(object sender,EventArgs e)
		{
			((LinkButton)sender).Attributes ["onclick"] = "return confirm('您确定要删除这个站点吗？');";

		}

		private void BindData()
		{
			lstProduct.DataSource = product.List();
			lstProduct.DataBind();
		}

		/// <summary>
		/// Alternating and normal rows use labels lblMonthly_A and lblMonthly_I. When AllowMonthly
		/// is true the label shows MonthlyPayment with the per-month suffix; otherwise it shows red
		/// text instead of a price.
		/// </summary>
		private void lstProduct_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.AlternatingItem)
			{
				Label lbl = (Label)e.Item.FindControl("lblMonthly_A");
				if(Convert.ToBoolean(((DataRowView)e.Item.DataItem).Row["AllowMonthly"]))
					lbl.Text = string.Format("{0}元/月",((DataRowView)e.Item.DataItem).Row["MonthlyPayment"].ToString());
				else
				{
					lbl.Text = "不允许包月";
					lbl.ForeColor = Color.Red;
				}
			}
			if(e.Item.ItemType == ListItemType.Item)
			{
				Label lbl = (Label)e.Item.FindControl("lblMonthly_I");
				if(Convert.ToBoolean(((DataRowView)e.Item.DataItem).Row["AllowMonthly"]))
					lbl.Text = string.Format("{0}元/月",((DataRowView)e.Item.DataItem).Row["MonthlyPayment"].ToString());
				else
				{
					lbl.Text = "不允许包月";
					lbl.ForeColor = Color.Red;
				}
			}
		}

		/// <summary>
		/// Only the "Delete" command changes data, with the row's CommandArgument as the product
		/// key. Any command ends in the redirect, so the page is reloaded as a new request.
		/// </summary>
		private void lstProduct_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
		{
			switch(e.CommandName)
			{
				case "Delete":
					product.Delete(e.CommandArgument);
					break;
			}
			Response.Redirect("Product_List.aspx");
		}
	}
}
