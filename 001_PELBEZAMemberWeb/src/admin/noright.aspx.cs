/*
 * Wires an empty Page_Load handler during OnInit, so the page adds no server-side behavior of its
 * own to BasePage.
 */
using System;

namespace PELBEZA.MemberWeb.admin
{
	public class noright : BasePage
	{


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
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
