/*
 * Publishes one web method that forwards a name to the static Main.GetValue in the business layer
 * and returns whatever object it yields, with no instance built and no state held here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using PELBEZA.MemberBLL; 
 
namespace PELBEZA.MemberWeb
{
	public class Main1 : System.Web.Services.WebService
	{
		private System.ComponentModel.IContainer components = null;
				
		public Main1()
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
		public object GetValue( Object Name )
		{
			return PELBEZA.MemberBLL.Main.GetValue( Name );
		}

	}
}
