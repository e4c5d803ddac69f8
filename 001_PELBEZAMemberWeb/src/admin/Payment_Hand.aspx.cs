/*
 * Records a payment that an administrator enters by hand for a named member, either a points
 * purchase or a monthly product subscription, and logs it. Page_Load checks the Payment right and
 * fills the product list on the first request. On every request it also shows the table that
 * matches the current choice. btnPay_Click looks up the member by name, adds one payment row whose
 * fields depend on that choice, then logs the action and redirects back to this page.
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

	public class Payment_Hand : BasePage
	{
		protected System.Web.UI.WebControls.Button btnPay;
		protected System.Web.UI.WebControls.DropDownList rbProduct;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtPoint;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtMonth;
		protected System.Web.UI.WebControls.TextBox txtMemberName;
		protected System.Web.UI.HtmlControls.HtmlTable tbMonthly;
		protected System.Web.UI.HtmlControls.HtmlTable tbPoint;

		private ProductSystem product = new ProductSystem();
		private PaymentSystem payment = new PaymentSystem();
		private MemberSystem member = new MemberSystem();
		private WebLogSystem log = new WebLogSystem();
		private RightMemberSystem rightmember = new RightMemberSystem();
		private void Page_Load(object sender, System.EventArgs e)
		{
			btnPay.Attributes ["onclick"] = "return pay_CheckInput();";

			rbProduct.Attributes ["onchange"] = "ChangeShow();";
			// This runs on postbacks as well, so a user without the Payment right is redirected
			// before anything is bound or handled.
			if(!rightmember.Allow(0,"Payment",CurrentMemberID))
				Response.Redirect("noright.aspx");
			if(!IsPostBack)
			{
				BindData();
			}
			//按钮显示
			if(rbProduct.SelectedValue.Equals("0"))
			{
				// Value "0" is the points option that BindData adds first. An empty display value
				// shows a table, so after each request exactly one of the two input tables is
				// visible.
				tbPoint.Attributes ["style"] = "display:";
				tbMonthly.Attributes ["style"] = "display:none";
			}
			else
			{
				tbPoint.Attributes ["style"] = "display:none";
				tbMonthly.Attributes ["style"] = "display:";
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
			this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// Item "0" is the points purchase, labelled with the PointName and MoneyPoint settings,
		/// and it is selected by default. Each product from List_AllowMonthly follows with its
		/// ProductID as the value, so any value other than "0" means a monthly purchase.
		/// </summary>
		private void BindData()
		{
			using(DataSet ds = product.List_AllowMonthly())
			{
				rbProduct.Items.Add(new ListItem(
					string.Format("购买{0}(每元{1}个)",Main.GetValue("PointName").ToString(),Main.GetValue("MoneyPoint").ToString()),
					"0"));
				rbProduct.SelectedIndex = 0; //默认积分
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					rbProduct.Items.Add(new ListItem(
						dr["ProductName"].ToString() + 
						string.Format("(包月{0}/月)",dr["MonthlyPayment"].ToString()),
						dr["ProductID"].ToString()));
				}
			}
		}

		private void btnPay_Click(object sender, System.EventArgs e)
		{
			DataRow drMember = member.Info_Name(txtMemberName.Text);
			if(drMember==null)
				DisplayAlert("此用户名不存在");
			else
			{
				string v_amount = null;
				object productid = null;
				if(rbProduct.SelectedValue.Equals("0"))
				{
					//新增一条记录到用户购买表中
					v_amount = txtPoint.Text;
					// For points, the price is the typed amount and the points credited are
					// MoneyPoint times that amount. For example, MoneyPoint 10 and 5 typed gives
					// 50 points. The product and month fields stay null.
					payment.Add(drMember["MemberID"].ToString(), //会员ID
						v_amount, //价格
						null, //积分
						null, //支付方式
						null, //订单
						null, //彩信
						null, //短信
						null, //产品ID
						null, //购买月份
						Convert.ToInt32(Main.GetValue("MoneyPoint")) * Convert.ToInt32(txtPoint.Text),//购买积分
						0 //支付时间
						);
				}
				else
				{
					// The selected ProductID is matched against the full product list to read its
					// MonthlyPayment. The price is that rate times the months, so a rate of 20 for
					// 3 months gives "60". If no row matches, no payment is added, but the log and
					// the success message still follow.
					foreach(DataRow dr in product.List().Tables[0].Rows)
					{
						if(rbProduct.SelectedValue.Equals(dr["ProductID"].ToString()))
						{
							productid = dr["ProductID"];
							v_amount = (Convert.ToInt32(dr["MonthlyPayment"])*Convert.ToInt32( txtMonth.Text)).ToString();
							payment.Add(drMember["MemberID"].ToString(), //会员ID
								v_amount, //价格
								null, //积分
								null, //支付方式
								null, //订单
								null, //彩信
								null, //短信
								productid, //产品ID
								txtMonth.Text, //购买月份
								null, //购买积分
								0 //支付时间
								);
							// Stops at the first matching row, so at most one payment is added per
							// click.
							break;
						}
					}
				}
				// The entry is written under the administrator's own ID and names the member ID
				// and amount.
				log.Add(CurrentMemberID, 
					string.Format("为会员编号{0}续费{1}元",drMember["MemberID"].ToString(),
					v_amount), 
					WebLogType.OperateAdmin);
				AlertAndRedir("续费成功", "Payment_Hand.aspx");
			}
		}
	}
}
