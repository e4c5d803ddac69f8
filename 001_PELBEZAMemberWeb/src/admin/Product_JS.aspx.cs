/*
 * Rebuilds admin.js from a template when the update button is clicked. The template
 * AdminJS_Module.txt is read, and each product row from ProductSystem.List becomes a JavaScript
 * array entry of name, number and home page. That code replaces the {{JS}} placeholder, admin.js
 * is overwritten, and the user is alerted and sent back to this page.
 */
namespace PELBEZA.MemberWeb.admin
{
	using PELBEZA.MemberBLL;
	using System;
	using System.Data;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class Product_JS : BasePage
	{
		protected System.Web.UI.WebControls.Button btnUpdate;
		private ProductSystem product = new ProductSystem();

		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			//读出模板替换JS后，保存为admin.js
			string path = HttpContext.Current.Server.MapPath(Root+"js/AdminJS_Module.txt");
			StreamReader sr = new StreamReader(path,Encoding.UTF8);
			string jstr = sr.ReadToEnd();
			sr.Close();

			string jstrs = "var arr=new Array();\r\n";
			using(DataSet ds = product.List())
			{	
				// Running index, so entries are numbered 0, 1, 2 in row order.
				int i=0;
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					jstrs += string.Format("arr[{0}]=new Array('{1}','{2}','{3}');\r\n",i,
						JsEscape(dr["ProductName"].ToString()),
						JsEscape(dr["ProductNO"].ToString()),
						JsEscape(dr["HomePage"].ToString()));
					i++;
				}
			}
			jstr = jstr.Replace("{{JS}}",jstrs);

			// Passing false overwrites any earlier admin.js instead of appending.
			using(StreamWriter sw = new StreamWriter(HttpContext.Current.Server.MapPath(Root+"js/admin.js"),false,Encoding.UTF8))
			{
				sw.Write(jstr);
				sw.Close();
			}

			AlertAndRedir("成功生成"+Root+"js/admin.js文件","Product_JS.aspx");
		}

		private static string JsEscape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			foreach(char c in s)
			{
				if(c=='\\' || c=='\'' || c=='"' || c=='<' || c=='>' || c=='&' || c < ' ' || c=='\u2028' || c=='\u2029')
					sb.AppendFormat("\\u{0:x4}",(int)c);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
