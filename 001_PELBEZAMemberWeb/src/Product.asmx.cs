/*
 * Offers one web method that creates a ProductSystem and returns the DataSet its parameterless
 * List gives back, with no filtering or paging applied in this class.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb
{
	/// <summary>
	///Product 的摘要说明
	/// </summary>
	public class Product : System.Web.Services.WebService
	{

		private System.ComponentModel.IContainer components = null;
				
		public Product()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{ 
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		[WebMethod]
		public DataSet List()
		{
            // A new business object is made on each call, so nothing is reused between requests.
            PELBEZA.MemberBLL.ProductSystem dataRow = new PELBEZA.MemberBLL.ProductSystem();
			return dataRow.List();
		}
		
	}
}
