/*
 * Builds the member-area side menu. It checks that the request is authenticated, loads all
 * products, keeps those of product types 5, 13, 7 and 11, and binds them to the outer lstProduct
 * repeater. As each product row binds, lstProduct_ItemDataBound builds that product's links and
 * binds them to a nested lstHref repeater inside the item. Each link ID, such as BBS_9_2, follows
 * the same prefix, product ID and position pattern that BindData writes into ClickInfo, so the two
 * methods must change together. The logout button replaces the forms authentication cookie with
 * one holding an already expired ticket.
 */
namespace PELBEZA.MemberWeb.Templates.Default
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI.WebControls;
	using PELBEZA.MemberBLL;

	/// <summary>
	///		cu_MemberMenu 的摘要说明。
	/// </summary>
	public class cu_MemberMenu : BaseControl
	{
		ProductTypeSystem producttype = new ProductTypeSystem();
		ProductSystem product = new ProductSystem();
	
		protected System.Web.UI.WebControls.LinkButton btnLogout;
		protected System.Web.UI.WebControls.Repeater Repeater1;
		protected System.Web.UI.WebControls.Repeater lstProduct;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbLogon;


		/// <summary>
		/// Returns the base control's current member name as text; the ToString call throws if
		/// CurrentMemberName is null.
		/// </summary>
		public string  MemberName
		{
			get{return CurrentMemberName.ToString();}
		}
		//绑定产品列表
		private void BindData()
		{
			// In-memory table shaped for the lstProduct repeater, with one row per kept product.
			DataTable dt = new DataTable();
			dt.Columns.Add("ProductName",Type.GetType("System.String"));
			dt.Columns.Add("HomePage",Type.GetType("System.String"));
			dt.Columns.Add("ProductTypeID",Type.GetType("System.Int32"));
			dt.Columns.Add("ProductID",Type.GetType("System.Int32"));
			dt.Columns.Add("ClickInfo",Type.GetType("System.String"));


			using (DataSet ds = product.List())
			{
				foreach (DataRow item in ds.Tables[0].Rows)
				{
					// Only types 5, 13, 7 and 11 get a row and all other types are skipped. The
					// int casts require ProductTypeID to come back as an integer column, or they
					// throw.
					if((int)item["ProductTypeID"]==5 || (int)item["ProductTypeID"]==13 || (int)item["ProductTypeID"]==7 || (int)item["ProductTypeID"]==11)
					{
						DataRow dr = dt.NewRow();
						dr["ProductName"] = item["ProductName"];
						dr["HomePage"] = item["HomePage"];
						dr["ProductTypeID"] = item["ProductTypeID"];
						dr["ProductID"] = item["ProductID"];

						// ClickInfo joins with slashes the IDs of the links that
						// lstProduct_ItemDataBound creates for the same product. For ProductID 9
						// of type 5 it becomes BBS_9_1/BBS_9_2/BBS_9_3/BBS_9_4. The counts per
						// type (4, 6, 4 and 1) match the number of links built there.
						string myStr = "";
						switch((int)item["ProductTypeID"])
						{
								//论坛
							case 5:
								myStr = "BBS_"+item["ProductID"]+"_1/";
								myStr = myStr + "BBS_" + item["ProductID"]+"_2/";
								myStr = myStr + "BBS_" + item["ProductID"]+"_3/";
								myStr = myStr + "BBS_" + item["ProductID"]+"_4";
								dr["ClickInfo"] = myStr;
								break;
							case 13:				//销售
								myStr = "Sale_"+item["ProductID"]+"_1/";
								myStr = myStr + "Sale_" + item["ProductID"]+"_2/";
								myStr = myStr + "Sale_" + item["ProductID"]+"_3/";
								myStr = myStr + "Sale_" + item["ProductID"]+"_4/";
								myStr = myStr + "Sale_" + item["ProductID"]+"_5/";
								myStr = myStr + "Sale_" + item["ProductID"]+"_6";
								dr["ClickInfo"] = myStr;
								break;
							case 7:					//商城
								myStr = "Shop_"+item["ProductID"]+"_1/";
								myStr = myStr + "Shop_" + item["ProductID"]+"_2/";
								myStr = myStr + "Shop_" + item["ProductID"]+"_3/";
								myStr = myStr + "Shop_" + item["ProductID"]+"_4";
								dr["ClickInfo"] = myStr;
								break;
							case 11:				//人才库
								myStr = "Job_"+item["ProductID"]+"_1";
								dr["ClickInfo"] = myStr;
								break;
							case 6:					//新闻
								break;
							case 12:				//聊天室
								break;
						}
						dt.Rows.Add(dr);
					}
				}
			}
			// Binding raises lstProduct_ItemDataBound once for each row added above.
			lstProduct.DataSource = dt;
			lstProduct.DataBind();
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// An anonymous request hides the logon block and ends the response. Exceptions
				// from the check itself, such as a missing User, are discarded by the empty catch.
				if( System.Web.HttpContext.Current.User.Identity.IsAuthenticated )
					tbLogon.Visible = true;
				else
				{
					tbLogon.Visible = false;
					Response.End();
				}
			}
			catch{}
			// BindData runs on every request, postbacks included, so the menu is rebuilt from
			// product.List() each time.
			BindData();
		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Handlers are attached in InitializeComponent before base.OnInit, so Load and the
			// button and repeater events are wired before the lifecycle raises them.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
			this.lstProduct.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(this.lstProduct_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void btnLogout_Click(object sender, System.EventArgs e)
		{
			// The new ticket names the same member but expires 20 minutes before it is issued.
			// Forms authentication therefore treats the overwriting cookie as expired, which ends
			// the session.
			FormsAuthenticationTicket tkt = new FormsAuthenticationTicket(1,CurrentMemberID + ";" + CurrentMemberName,System.DateTime.Now,System.DateTime.Now.AddMinutes(-20),false,"", FormsAuthentication.FormsCookiePath);
			string cookiestr;
			cookiestr=FormsAuthentication.Encrypt(tkt);
			HttpCookie ck=new HttpCookie(FormsAuthentication.FormsCookieName,cookiestr);
			// A browser only replaces an existing cookie when name, path and domain match, so
			// Domain must equal the one used when the member's login cookie was set.
			ck.Domain=Domain;
			if(tkt.IsPersistent)ck.Expires=tkt.Expiration;
			HttpContext.Current.Response.Cookies.Add(ck);
			// Redirects to the application root once the replacement cookie is queued on the
			// response.
			Response.Redirect("~/");
		}

		private void lstProduct_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
			// Only data items are handled; header, footer and separator items have no DataItem to
			// read.
			if(e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
			{
				// Each link row carries a caption, a URL made of the product's HomePage with a
				// member page path appended with no separator added, and an ID equal to one
				// segment of that product's ClickInfo.
				DataTable dt = new DataTable();
				dt.Columns.Add("HrefName",Type.GetType("System.String"));
				dt.Columns.Add("Href",Type.GetType("System.String"));
				dt.Columns.Add("ID",Type.GetType("System.String"));
				dt.Columns.Add("ProductID",Type.GetType("System.String"));

				DataRow dr = null;
				string product_id = ((DataRowView)e.Item.DataItem).Row["ProductID"].ToString();
				// ProductTypeID selects the link set. The case labels, the ID prefixes BBS, Sale,
				// Shop and Job, and the link counts must stay in step with the switch in BindData.
				switch(Convert.ToInt32(((DataRowView)e.Item.DataItem).Row["ProductTypeID"]))
				{
					//论坛
					case 5:
						//我的帖子
						dr = dt.NewRow();
						dr["HrefName"]="我的帖子";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/MyTopic.aspx";
						dr["ID"]="BBS_" + product_id + "_1";
						dt.Rows.Add(dr);
						//我的收藏
						dr = dt.NewRow();
						dr["HrefName"]="我的收藏";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/FavList.aspx";
						dr["ID"]="BBS_" + product_id + "_2";
						dt.Rows.Add(dr);
						//个人配置
						dr = dt.NewRow();
						dr["HrefName"]="个人配置";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/EditProfile.aspx";
						dr["ID"]="BBS_" + product_id + "_3";
						dt.Rows.Add(dr);
						//个性签名
						dr = dt.NewRow();
						dr["HrefName"]="个性签名";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/Signature.aspx";
						dr["ID"]="BBS_" + product_id + "_4";
						dt.Rows.Add(dr);
						break;
					//销售
					case 13:
						//发布信息
						dr = dt.NewRow();
						dr["HrefName"]="发布信息";
						dr["Href"]= ((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/ProductAdd.aspx";
						dr["ID"]="Sale_" + product_id + "_1";
						dt.Rows.Add(dr);
						//信息管理
						dr = dt.NewRow();
						dr["HrefName"]="信息管理";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/Products.aspx";
						dr["ID"]="Sale_" + product_id + "_2";
						dt.Rows.Add(dr);
						//购买联系信息
						dr = dt.NewRow();
						dr["HrefName"]="购买联系信息";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/MemberInfo.aspx";
						dr["ID"]="Sale_" + product_id + "_3";
						dt.Rows.Add(dr);
						//推荐我的信息
						dr = dt.NewRow();
						dr["HrefName"]="推荐我的信息";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/ProductCommendList.aspx";
						dr["ID"]="Sale_" + product_id + "_4";
						dt.Rows.Add(dr);						
						//我收到的留言
						dr = dt.NewRow();
						dr["HrefName"]="我收到的留言";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/ReceivePM.aspx";
						dr["ID"]="Sale_" + product_id + "_5";
						dt.Rows.Add(dr);
						//我发出的留言
						dr = dt.NewRow();
						dr["HrefName"]="我发出的留言";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/SendPM.aspx";
						dr["ID"]="Sale_" + product_id + "_6";
						dt.Rows.Add(dr);
						break;
					//商城
					case 7:
						//订单维护
						dr = dt.NewRow();
						dr["HrefName"]="订单维护";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/MyAccount_Orders.aspx";
						dr["ID"]="Shop_" + product_id + "_1";
						dt.Rows.Add(dr);
						//收货地址维护
						dr = dt.NewRow();
						dr["HrefName"]="收货地址维护";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/MyAccount_Address.aspx";
						dr["ID"]="Shop_" + product_id + "_2";
						dt.Rows.Add(dr);
						//购物卡冲值
						dr = dt.NewRow();
						dr["HrefName"]="购物卡冲值";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/MyAccount_AddBalance.aspx";
						dr["ID"]="Shop_" + product_id + "_3";
						dt.Rows.Add(dr);						
						//余额
						dr = dt.NewRow();
						dr["HrefName"]="账户余额";
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"] + "Member/MyAccount_Balance.aspx";
						dr["ID"]="Shop_" + product_id + "_4";
						dt.Rows.Add(dr);
						break;
					//人才库
					case 11:
						//人才首页
						dr = dt.NewRow();
						dr["HrefName"]="人才首页";
						// The job product links straight to its HomePage, with no page path
						// appended.
						dr["Href"]=((DataRowView)e.Item.DataItem).Row["HomePage"];
						dr["ID"]="Job_" + product_id + "_1";
						dt.Rows.Add(dr);
						break;
					//新闻
					case 6:
						break;
					//聊天室
					case 12:
						break;
				}
				// The item template must contain a control with ID lstHref; otherwise Hr is null
				// and the DataSource assignment throws.
				Repeater Hr = (Repeater)e.Item.FindControl("lstHref");
				Hr.DataSource = dt;
				Hr.DataBind();
			}
		}
		
		private void lstProduct_ItemCreated(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
		{
		}
	}
}
