/*
 * Shows payment records one page at a time to users with the Payment right and deletes the ones
 * that are ticked. The pager holds the page size and current index. BindData reads the total count
 * and that page's rows from PaymentSystem. ItemDataBound turns each row into a purchase summary
 * and an origin label. Deleting walks every repeater row and rebinds once at the end.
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
	using Wuqi.Webdiyer;

	public class Payment_List : BasePage
	{
		protected System.Web.UI.WebControls.Repeater lstPayment;
		protected Wuqi.Webdiyer.AspNetPager pager;
		protected System.Web.UI.WebControls.Button btnDelete;

		private PaymentSystem payment = new PaymentSystem();
		private RightMemberSystem rightmember = new RightMemberSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			btnDelete.Attributes ["onclick"] = "return confirm('确认要删除选中的记录吗？');";
			if(!rightmember.Allow(0,"Payment",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				// The page size is set before the first BindData, so the first page query already
				// uses the configured size.
				pager.PageSize = Convert.ToInt32(Main.GetValue("PageSize_PaymentList"));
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
			this.lstPayment.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.lstPayment_ItemDataBound);
			this.pager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.pager_PageChanged);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void BindData()
		{
			// RecordCount gives the pager its page count. List then takes the size and the current
			// index, so both must be set before this call.
			pager.RecordCount = payment.List_Count();
			lstPayment.DataSource = payment.List(pager.PageSize,pager.CurrentPageIndex);
			lstPayment.DataBind();
		}

		/// <summary>
		/// Item and AlternatingItem rows do the same work but write to labels with different IDs
		/// (_I and _A suffixes), so any template change has to be made in both branches. Header,
		/// footer and separator rows are skipped.
		/// </summary>
		private void lstPayment_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			if(e.Item.ItemType == ListItemType.AlternatingItem)
			{
				string usermsg = string.Empty;
				DataRow dr = ((DataRowView)e.Item.DataItem).Row;
				// A null ProductID marks a points purchase, shown as the amount plus PayPoint and
				// the PointName setting. Any other row is a monthly purchase, shown as product
				// name, amount and PayMonth. Operate true is shown in blue as automatic online
				// banking, false in red as a manual renewal.
				if(dr["ProductID"]==DBNull.Value)
				{
					usermsg += "购买积分<br>";
					usermsg += string.Format("{0}元，{1}个{2}",dr["v_amount"].ToString(),dr["PayPoint"].ToString(),Main.GetValue("PointName").ToString());
					((Label)e.Item.FindControl("lblAmountType_A")).Text = usermsg;
				}
				else
				{
					usermsg += dr["ProductName"].ToString() + "包月<br>";
					usermsg += string.Format("{0}元，{1}个月",dr["v_amount"].ToString(),dr["PayMonth"].ToString());
					((Label)e.Item.FindControl("lblAmountType_A")).Text = usermsg;
				}			
				((Label)e.Item.FindControl("lblOperate_A")).Text = Convert.ToBoolean(dr["Operate"])?"<font color=blue>网银自动</font>":"<font color=red>手动续费</font>";
			}

			if(e.Item.ItemType == ListItemType.Item)
			{
				string usermsg = string.Empty;
				DataRow dr = ((DataRowView)e.Item.DataItem).Row;
				if(dr["ProductID"]==DBNull.Value)
				{
					usermsg += "购买积分<br>";
					usermsg += string.Format("{0}元，{1}个{2}",dr["v_amount"].ToString(),dr["PayPoint"].ToString(),Main.GetValue("PointName").ToString());
					((Label)e.Item.FindControl("lblAmountType_I")).Text = usermsg;
				}
				else
				{
					usermsg += dr["ProductName"].ToString() + "包月<br>";
					usermsg += string.Format("{0}元，{1}个月",dr["v_amount"].ToString(),dr["PayMonth"].ToString());
					((Label)e.Item.FindControl("lblAmountType_I")).Text = usermsg;
				}			
				((Label)e.Item.FindControl("lblOperate_I")).Text = Convert.ToBoolean(dr["Operate"])?"<font color=blue>网银自动</font>":"<font color=red>手动续费</font>";
			}
		}

		/// <summary>
		/// Checkbox IDs differ by row type (del_a and del_i). Each ticked box's CommandArgument is
		/// passed to Delete, and a single rebind after the loop refreshes both the count and the
		/// current page.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			foreach(RepeaterItem ri in lstPayment.Items)
			{
				if(ri.ItemType == ListItemType.AlternatingItem)
				{
					CheckBoxPlus ckb = (CheckBoxPlus)ri.FindControl("del_a");
					if(ckb.Checked)
						payment.Delete(ckb.CommandArgument);
				}
				if(ri.ItemType == ListItemType.Item)
				{
					CheckBoxPlus ckb = (CheckBoxPlus)ri.FindControl("del_i");
					if(ckb.Checked)
						payment.Delete(ckb.CommandArgument);
				}
			}
			BindData();
		}

		private void pager_PageChanged(object src, PageChangedEventArgs e)
		{
			// The new index must be stored before BindData, because List reads
			// pager.CurrentPageIndex.
			pager.CurrentPageIndex = e.NewPageIndex;
			BindData();
		}
	}
}
