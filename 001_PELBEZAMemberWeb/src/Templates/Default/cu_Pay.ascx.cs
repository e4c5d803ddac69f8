/*
 * Starts a payment. The member picks either a points purchase (value "0") or a monthly
 * subscription for one product, then enters an amount or a month count. The click handler records
 * a pending local payment and redirects to paybank.aspx with the order fields and an MD5 signature
 * in the query string. Page_Load shows the points block or the monthly block from the current
 * selection on every request. The dropdown is filled only on first load.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Data;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		cu_Pay 的摘要说明。
	/// </summary>
	public class cu_Pay : BaseControl
	{
		ProductSystem product = new ProductSystem();
		PayLocalSystem paylocal = new PayLocalSystem();
		MemberSystem member = new MemberSystem();
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder7;
		protected System.Web.UI.WebControls.Button btnPay;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtMonth;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtPoint;
		protected System.Web.UI.WebControls.DropDownList rbProduct;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbPoint;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbMonthly;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// A false result from pay_CheckInput cancels the button's submit on the client.
			btnPay.Attributes["onclick"]="return pay_CheckInput();";
			rbProduct.Attributes["onchange"]="ChangeShow();";
			if(!IsPostBack)
			{
				BindData();
			}
			// "0" is the points item that BindData always adds first; any other value is a product
			// ID.
			if(rbProduct.SelectedValue=="0")
			{
				tbPoint.Attributes["style"]="display:";
				tbMonthly.Attributes["style"]="display:none";
			}
			else
			{
				tbPoint.Attributes["style"]="display:none";
				tbMonthly.Attributes["style"]="display:";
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
			this.rbProduct.SelectedIndexChanged += new System.EventHandler(this.rbProduct_SelectedIndexChanged);
			this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			using(DataSet ds=product.List_AllowMonthly())
			{
				// The first item, value "0", offers points at the configured MoneyPoint rate and
				// is selected by default.
				rbProduct.Items.Add(new ListItem(string.Format("购买{0}(每元{1}个)",Main.GetValue("PointName").ToString(),Main.GetValue("MoneyPoint").ToString()),"0"));
				rbProduct.SelectedIndex=0;

				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// One item per product from List_AllowMonthly, with ProductID as the value and
					// the monthly fee in the caption.
					rbProduct.Items.Add( new ListItem(dr["ProductName"].ToString() + string.Format("(包月{0}/月)",dr["MonthlyPayment"].ToString()),dr["ProductID"].ToString()));
				}
			}
		}

		private void rbProduct_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void btnPay_Click(object sender, System.EventArgs e)
		{
			string year  = "";
			string month = "";
			string day   = "";
			string time  = "";
			string msg   = "";


			year  = System.DateTime.Now.Year.ToString();
			month = System.DateTime.Now.Month.ToString();
			// Pads to two digits by prefixing zeros and keeping the last two characters: 3 becomes
			// 003, then 03.
			month = ("00" + month);
			month = month.Substring(month.Length-2);
			day   = System.DateTime.Now.Day.ToString();
			day   = ("00" + day);
			day = day.Substring(day.Length-2);
			// ToShortTimeString follows the server culture; removing spaces and colons turns 9:05
			// PM into 905PM.
			time  = System.DateTime.Now.ToShortTimeString().Replace(" ","").Replace(":","");
			System.Random R = new System.Random();
			// A random number from 0 to 99999, not zero-padded, so the order number's length
			// varies.
			msg = R.Next(100000).ToString();
			// Order number layout: date digits, the fixed text -2010-, time digits, then the
			// random suffix.
			string OrderNumber = year + month + day + "-2010-" + time + msg;
			string ShopNumber = Main.GetValue("Pay_Account").ToString();
			string SEmail = "";
			string STel = "";
			string RcvAddr = "";
			string RcvPost = "";
			System.Data.DataRow memberInfo;
			string money=string.Empty;
			object productID=null;

			if(rbProduct.SelectedValue=="0")
			{
				money=txtPoint.Text;
				// For points, the typed amount is the money, and the points granted are MoneyPoint
				// times that amount: a rate of 10 and an amount of 5 give 50. Convert.ToInt32
				// throws on non-integer input.
				paylocal.Add(CurrentMemberID,OrderNumber,money,null,Convert.ToInt32(Main.GetValue("MoneyPoint"))*Convert.ToInt32(txtPoint.Text),null);
			}
			else
			{
				// The selected product is looked up again to read its fee. The price is
				// MonthlyPayment times months, so 30 and 3 give 90. If no row matches, nothing is
				// recorded and money stays empty.
				foreach (DataRow dr in product.List().Tables[0].Rows)
				{
					if(rbProduct.SelectedValue==dr["ProductID"].ToString())
					{
						productID=dr["ProductID"];
						money=(Convert.ToInt32(dr["MonthlyPayment"])*Convert.ToInt32(txtMonth.Text)).ToString();
						paylocal.Add(CurrentMemberID,OrderNumber,money,productID,null,txtMonth.Text);
						break;
					}
				}
			}

			memberInfo=member.Info(CurrentMemberID);
			
			string OrderDate = year +  month + day;		//订单日期 = YYYYMMDD
			string OrderStatus = "0";					//订单状态 = 0
			string OrderName = CurrentMemberName.ToString();
			string MemberID = CurrentMemberID.ToString();
			string Email=memberInfo["Email"].ToString();
			string Single = "0";
			string URL = Main.GetValue("Pay_Url").ToString();
			

			// The signature input joins these fields in a fixed order, followed by the configured
			// Pay_MD5 value. Changing any field or the order changes the hash. STel is empty here.
			string MD5String = Single + OrderDate + money + STel + OrderNumber + ShopNumber + URL + Main.GetValue("Pay_MD5").ToString();
			// HashPasswordForStoringInConfigFile with "md5" returns the hex MD5 digest, which is
			// then upper-cased.
			string MD5Info = FormsAuthentication.HashPasswordForStoringInConfigFile(MD5String,"md5").ToUpper();

			// Only the member ID and the member name are URL-encoded. v_ordername carries the
			// member ID, v_rcvname carries the member name, and v_rcvtel and v_moneytype reuse
			// STel and Single.
			string UrlParam =string.Format("paybank.aspx?productname={0}&v_mid={1}&v_oid={2}&v_url={3}&v_md5info={4}&v_ordername={5}&v_amount={6}&SEmail={7}&STel={8}&v_rcvaddr={9}&v_rcvname={10}&v_rcvpost={11}&v_orderemail={12}&v_orderstatus={13}&v_ymd={14}&v_rcvtel={15}&v_moneytype={16}",
				"缴费",ShopNumber, OrderNumber, URL, MD5Info, Server.UrlEncode(MemberID) , money , SEmail , STel , RcvAddr , Server.UrlEncode(OrderName), RcvPost , Email , OrderStatus , OrderDate, STel,Single);

			// Relative redirect to paybank.aspx, made after the local payment record has already
			// been added.
			Response.Redirect(UrlParam);
		}
	}
}
