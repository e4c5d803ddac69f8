using System;
using System.Data;
using System.Web.UI.WebControls;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.Templates.Default
{
	/// <summary>
	/// cu_ProfileEdit: the logged-in member edits his own data (as admin/Member_Edit does for any member).
	/// </summary>
	public class cu_ProfileEdit : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected System.Web.UI.WebControls.TextBox txtTrueName;
		protected System.Web.UI.WebControls.DropDownList dpSex;
		protected System.Web.UI.WebControls.TextBox txtEmail2;
		protected System.Web.UI.WebControls.DropDownList dpQuestion;
		protected System.Web.UI.WebControls.TextBox txtAnswer;
		protected Dune5.WebControls.DateTimePicker cpBirthDay;
		protected System.Web.UI.WebControls.DropDownList dpCountry;
		protected System.Web.UI.WebControls.DropDownList dpProvince;
		protected System.Web.UI.WebControls.TextBox txtCity;
		protected System.Web.UI.WebControls.TextBox txtZip;
		protected System.Web.UI.WebControls.Button btnSave;

		MemberSystem member=new MemberSystem();
		QuestionSystem question=new QuestionSystem();
		CountrySystem country=new CountrySystem();
		ProvinceSystem province=new ProvinceSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Lists and values are filled only on the first request; on postback view state keeps
			// them together with the user's edits.
			if(!IsPostBack)
				BindData();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.btnSave.Click+=new EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void BindData()
		{
			// Value "0" stands for no question; btnSave_Click turns it into null.
			dpQuestion.Items.Add(new ListItem("[选择一个问题]","0"));
			using(DataSet ds=question.List())
				foreach(DataRow row in ds.Tables[0].Rows)
					dpQuestion.Items.Add(new ListItem(row["QuestionName"].ToString(),row["QuestionID"].ToString()));
			using(DataSet ds=country.List())
				foreach(DataRow row in ds.Tables[0].Rows)
					dpCountry.Items.Add(new ListItem(row["CountryName"].ToString(),row["CountryID"].ToString()));
			using(DataSet ds=province.List())
				foreach(DataRow row in ds.Tables[0].Rows)
					dpProvince.Items.Add(new ListItem(row["ProvinceName"].ToString(),row["ProvinceID"].ToString()));

			DataRow memberinfo=member.Info(CurrentMemberID);
			txtTrueName.Text=memberinfo["TrueName"].ToString();
			dpSex.SelectedValue=memberinfo["Sex"].ToString();
			txtEmail2.Text=memberinfo["Email2"].ToString();
			txtAnswer.Text=memberinfo["Answer"].ToString();
			cpBirthDay.Value=Convert.ToDateTime(memberinfo["BirthDay"]);
			// A stored id missing from the list makes setting SelectedValue throw; the empty catch
			// then leaves the first item selected.
			try
			{
				dpQuestion.SelectedValue=memberinfo["QuestionID"].ToString();
			}
			catch{}
			// Country and province share one try, so if the country cannot be selected the
			// province is not set either.
			try
			{
				dpCountry.SelectedValue=memberinfo["CountryID"].ToString();
				dpProvince.SelectedValue=memberinfo["ProvinceID"].ToString();
			}
			catch{}
			txtCity.Text=memberinfo["City"].ToString();
			txtZip.Text=memberinfo["Zip"].ToString();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The row is read again so that number, name, points, score and the denied flag are
			// written back unchanged; only the form fields are taken from the user.
			DataRow memberinfo=member.Info(CurrentMemberID);
			member.Update(CurrentMemberID,memberinfo["MemberNO"],memberinfo["MemberName"],txtTrueName.Text,dpSex.SelectedValue,txtEmail2.Text,dpQuestion.SelectedValue=="0"?null:dpQuestion.SelectedValue,txtAnswer.Text,cpBirthDay.Value,txtZip.Text,dpCountry.SelectedValue,dpProvince.SelectedValue,txtCity.Text,memberinfo["Point"],memberinfo["Score"],memberinfo["IsDenied"]);
			// Redirects to the same page, so the next GET binds the saved values afresh.
			AlertAndRedir("修改成功",Root + "Users/ProfileEdit.aspx");
		}
	}
}
