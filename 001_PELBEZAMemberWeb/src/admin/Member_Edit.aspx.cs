/*
 * Edits one member, chosen by the "id" query value: profile fields, points, the denied flag, the
 * administrator role and, for administrators, rights per product. On the first request the id is
 * kept in ViewState so postbacks act on the same member. BindData fills the lookup lists before
 * loading the member row so the stored selections can be applied. For administrators it binds a
 * product table to lstProduct, whose ItemDataBound handler fills and ticks each product's right
 * checkboxes. Button1_Click saves the profile and roles, and btnRight_Click replaces the member's
 * rights with the ticked ones.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.admin
{
	/// <summary>
	/// Member_Edit 的摘要说明。
	/// </summary>
	public class Member_Edit : BasePage
	{
		protected System.Web.UI.WebControls.TextBox txtZip;
		protected System.Web.UI.WebControls.TextBox txtCity;
		protected System.Web.UI.WebControls.TextBox txtTrueName;
		protected System.Web.UI.WebControls.TextBox txtEmail2;
		protected System.Web.UI.WebControls.TextBox txtAnswer;
		protected System.Web.UI.WebControls.DropDownList dpQuestion;
		protected System.Web.UI.WebControls.DropDownList dpSex;
		protected System.Web.UI.WebControls.Label lblEmail;
		protected Dune5.WebControls.DateTimePicker cpBirthDay;
		protected System.Web.UI.WebControls.Label lblMemberName;
		protected System.Web.UI.WebControls.CheckBox chkManager;
		protected System.Web.UI.WebControls.CheckBoxList chkRight;
		protected System.Web.UI.WebControls.DataList lstProduct;
		protected System.Web.UI.WebControls.DropDownList dpProvince;
		protected System.Web.UI.WebControls.DropDownList dpCountry;
		protected System.Web.UI.HtmlControls.HtmlTable tbAdmin;
		protected System.Web.UI.WebControls.Button btnRight;
		protected System.Web.UI.WebControls.CheckBox chkDenied;
		protected PELBEZA.MemberWeb.Controls.NumericTextBox txtPoint;
		protected System.Web.UI.WebControls.Button btnSave;

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit (e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSave.Click += new System.EventHandler(this.Button1_Click);
			this.lstProduct.ItemDataBound += new DataListItemEventHandler(this.lstProduct_ItemDataBound);
			this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		MemberSystem member=new MemberSystem();
		QuestionSystem question=new QuestionSystem();
		CountrySystem country=new CountrySystem();
		ProvinceSystem province=new ProvinceSystem();
		RightMemberSystem rightmember=new RightMemberSystem();
		RightSystem right=new RightSystem();
		ProductSystem product=new ProductSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			btnSave.Attributes["onclick"]="return Check_Input();";
			// The rights table is hidden on every request; BindData shows it only when the member
			// has the Administrator role.
			tbAdmin.Visible=false;

			if(! rightmember.Allow(0,"Member",this.CurrentMemberID)) Response.Redirect("noright.aspx");
			if (! IsPostBack)
			{
				// The id is stored only on the first request, so every later postback and redirect
				// refers to the member first opened.
				this.ViewState["MemberID"]=Request.QueryString["id"];
				BindData();
			}
		}

		private void BindData()
		{
			#region Question
			using(DataSet ds_question=question.List())
			{
				((ListControl)dpQuestion).Items.Add(new ListItem("[选择一个问题]","0"));
				foreach(DataRow row in ds_question.Tables[0].Rows)
				{
					((ListControl)dpQuestion).Items.Add(new ListItem(row["QuestionName"].ToString(),row["QuestionID"].ToString()));
				}
			}
			#endregion

			#region Country,Province
			DataSet ds_country=country.List();
			try
			{
				foreach(DataRow row in ds_country.Tables[0].Rows)
					dpCountry.Items.Add(new ListItem(row["CountryName"].ToString(),row["CountryID"].ToString()));
			}
			finally
			{
				// The finally block disposes the DataSet even when reading a row throws; the null
				// check only guards the Dispose call.
				if(ds_country != null) ds_country.Dispose();
			}
			

			DataSet ds_province=province.List();
			try
			{
                foreach (DataRow row in ds_province.Tables[0].Rows)
                    dpProvince.Items.Add(new ListItem(row["ProvinceName"].ToString(), row["ProvinceID"].ToString()));
			}
			finally
			{
				if(ds_province != null) ds_province.Dispose();
			}
			#endregion

			#region 基本信息
			// The lookup lists are filled before this point because setting SelectedValue to a
			// value a list lacks throws.
			DataRow memberinfo=member.Info(this.ViewState["MemberID"]);
			lblMemberName.Text=memberinfo["MemberName"].ToString();
			lblEmail.Text=memberinfo["Email"].ToString();
			dpSex.SelectedValue=memberinfo["Sex"].ToString();
			txtAnswer.Text=memberinfo["Answer"].ToString();
			cpBirthDay.Value=Convert.ToDateTime(memberinfo["BirthDay"]);
			txtEmail2.Text=memberinfo["Email2"].ToString();
			txtTrueName.Text=memberinfo["TrueName"].ToString();
			txtPoint.Text=memberinfo["Point"].ToString();

			try
			{
				// A stored question missing from the list makes SelectedValue throw; the empty
				// catch keeps the placeholder "0" selected.
				dpQuestion.SelectedValue=memberinfo["QuestionID"].ToString();
			}
			catch{}

			try
			{
				// Country and province share one try, so a country missing from its list also
				// skips setting the province and both keep their first entries.
				dpCountry.SelectedValue=memberinfo["CountryID"].ToString();
				dpProvince.SelectedValue=memberinfo["ProvinceID"].ToString();
			}
			catch{}
			
			txtCity.Text=memberinfo["City"].ToString();
			txtZip.Text=memberinfo["Zip"].ToString();
			chkDenied.Checked=Convert.ToBoolean(memberinfo["IsDenied"]);
			#endregion

			// Any Roles text containing "Administrator" counts as an administrator, for example
			// "Administrator,User" as written by Button1_Click.
			chkManager.Checked=memberinfo["Roles"].ToString().IndexOf("Administrator")>-1;
			if(chkManager.Checked)
			{
				#region 系统权限分配
				// Builds the DataList source: a first row with ProductID 0 for the member site
				// itself, then one row per product. ProductNO stays null in row 0.
				DataTable products=new DataTable();
				products.Columns.Add("ProductID",typeof(int));
				products.Columns.Add("ProductName",typeof(string));
				products.Columns.Add("ProductNO",typeof(string));
				DataRow _newproductRow=products.NewRow();
				_newproductRow["ProductID"]=0;
				_newproductRow["ProductName"]="会员管理站";
				products.Rows.Add(_newproductRow);

				DataSet ds_product=product.List();
				try
				{
					foreach(DataRow row in ds_product.Tables[0].Rows)
					{
						_newproductRow=products.NewRow();
						_newproductRow["ProductID"]=row["ProductID"];
						_newproductRow["ProductName"]=row["ProductName"];
						_newproductRow["ProductNO"]=row["ProductNO"];
						products.Rows.Add(_newproductRow);
					}
				}
				finally
				{
					if(ds_product != null) ds_product.Dispose();
				}
				lstProduct.DataSource=products;
				lstProduct.DataBind();
				#endregion

                tbAdmin.Visible = true;
			}
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Arguments are passed by position in MemberSystem.Update's order; the question
			// placeholder "0" is sent as null.
			member.Update(this.ViewState["MemberID"],"",lblMemberName.Text,txtTrueName.Text,dpSex.SelectedValue,txtEmail2.Text,((ListControl)dpQuestion).SelectedValue=="0"?null:((ListControl)dpQuestion).SelectedValue,txtAnswer.Text,cpBirthDay.Value,txtZip.Text,dpCountry.SelectedValue,dpProvince.SelectedValue,txtCity.Text,txtPoint.Text,0,chkDenied.Checked);
			// Roles are rewritten from the checkbox: checked gives "Administrator,User" and
			// unchecked gives "User", so unchecking removes administrator status. Stored rights
			// are left untouched here.
			member.SetRoles(this.ViewState["MemberID"],(chkManager.Checked?"Administrator,User":"User"));
			AlertAndRedir("修改成功","Member_Edit.aspx?id="+ this.ViewState["MemberID"]);
		}

		private void btnRight_Click(object sender, System.EventArgs e)
		{
			// Collects one row per ticked right: for example, two products with 3 and 1 ticked
			// rights give four rows, each carrying that product's ID.
			DataTable dt=new DataTable();
			dt.Columns.Add("ProductID",typeof(int));
			dt.Columns.Add("RightID",typeof(int));
			dt.Columns.Add("MemberID",typeof(int));

			DataRow row;
			foreach(DataListItem product in lstProduct.Items)
			{
				CheckBoxList chkRight=(CheckBoxList)product.FindControl("chkRight");
				foreach(ListItem item in chkRight.Items)
				{
					if(item.Selected)
					{
						row=dt.NewRow();
						// The text of the "ProductID" label goes into an int column, so it must be
						// numeric, or adding the row throws before anything is deleted.
						row["ProductID"]=((Label)product.FindControl("ProductID")).Text;
						row["RightID"]=item.Value;
						row["MemberID"]=this.ViewState["MemberID"];
						dt.Rows.Add(row);
					}
				}
			}
			// Every right the member holds is deleted first and then added again from the
			// collected rows, so the stored set ends up equal to the ticked set.
			rightmember.Delete_Member(this.ViewState["MemberID"]);
			foreach(DataRow drow in dt.Rows)
				rightmember.Add(drow["ProductID"],drow["RightID"],drow["MemberID"]);
			AlertAndRedir("权限设置成功","Member_Edit.aspx?id="+ this.ViewState["MemberID"]);
		}

		private void lstProduct_ItemDataBound(object sender,DataListItemEventArgs e)
		{
			// Header, footer and separator items carry no data row, so only Item and
			// AlternatingItem are filled.
			if(e.Item.ItemType==ListItemType.AlternatingItem||e.Item.ItemType==ListItemType.Item)
			{
				CheckBoxList chkRight=(CheckBoxList)e.Item.FindControl("chkRight");
				// Real products get the right list for their product type, found through
				// product.Info; the site row with ID 0 uses right.List(0).
				if(((System.Data.DataRowView)e.Item.DataItem).Row["ProductID"].ToString()!="0")
					chkRight.DataSource=right.List(product.Info(((System.Data.DataRowView)e.Item.DataItem).Row["ProductID"])["ProductTypeID"]);
				else
					chkRight.DataSource=right.List(0);
				chkRight.DataTextField="RightName";
                chkRight.DataValueField = "RightID";
				chkRight.DataBind();

                //选中权限
                using (DataSet ds = rightmember.List(((System.Data.DataRowView)e.Item.DataItem).Row["ProductID"], this.ViewState["MemberID"]))
                {
                    // Ticks each checkbox whose RightID matches a right stored for this member and
                    // product; stored rights with no matching checkbox are ignored.
                    foreach (DataRow memberright in ds.Tables[0].Rows)
                    {
                        foreach (ListItem item in chkRight.Items)
                            if (item.Value == memberright["RightID"].ToString())
                                item.Selected = true;
                    }
                }
			}
		}
	}
}
