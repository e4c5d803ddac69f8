/*
 * Lists the current member's expense records in a repeater, with an AspNetPager beside it. The
 * list is bound on first load, and each page change stores the new page index and binds the list
 * again. Both paths go through BindData, which asks ExpendSystem for the member's records.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PELBEZA.MemberWeb.Controls;
using Wuqi.Webdiyer;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_MemberExpend : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder4;
		protected System.Web.UI.WebControls.Repeater lstExpend;
		protected AspNetPager pager;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder6;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder5;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder7;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder2;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		private ExpendSystem expend = new ExpendSystem();
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding only on first load lets the repeater rebuild from view state on other
			// postbacks.
			if(!IsPostBack) BindData();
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
		///		设计器支持所需的方法 - 不要使用代码编辑器
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.pager.PageChanged+=new PageChangedEventHandler(pager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
		private void BindData()
		{
			// The list is fetched again from ExpendSystem on each bind, for CurrentMemberID alone.
			lstExpend.DataSource=expend.List(CurrentMemberID);
			lstExpend.DataBind();
		}
		private void pager_PageChanged(object  src,PageChangedEventArgs e)
		{
			// The pager doesn't move itself, so the new index has to be copied from the event
			// arguments before rebinding.
			pager.CurrentPageIndex =e.NewPageIndex;
			BindData();
		}
	}
}
