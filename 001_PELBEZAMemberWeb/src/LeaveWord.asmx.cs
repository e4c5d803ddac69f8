/*
 * Exposes leave-word operations as ASMX web methods, each of which builds a fresh LeaveWordSystem
 * from the business layer, hands it its arguments unchanged and returns its result as is. No state
 * is kept between calls, so the methods may be called in any order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using PELBEZA.MemberBLL; 
 
namespace PELBEZA.MemberWeb
{
	public class LeaveWord : System.Web.Services.WebService
	{

		private System.ComponentModel.IContainer components = null;
				
		public LeaveWord()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{ 
		}

		#region Component Designer generated code
				
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null because InitializeComponent adds nothing, so in practice only
			// the base cleanup runs.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion
		
		[WebMethod]
		public void Add( Object TrueName , Object Sex , Object Tel , Object Email , Object Body )
		{
			PELBEZA.MemberBLL.LeaveWordSystem dataRow = new PELBEZA.MemberBLL.LeaveWordSystem();
			dataRow.Add( TrueName, Sex, Tel, Email, Body );

		}

		[WebMethod]
		public int List_Count( String Keyword )
		{
			PELBEZA.MemberBLL.LeaveWordSystem dataRow = new PELBEZA.MemberBLL.LeaveWordSystem();
			return dataRow.List_Count( Keyword );
		}
				/// <summary>
				/// List_Count and List take the same Keyword, so a pager can pass one value to both
				/// and get matching results.
				/// </summary>
				[WebMethod]
		public System.Data.DataSet List( int PageSize , int PageIndex , string Keyword )
		{
			PELBEZA.MemberBLL.LeaveWordSystem dataRow = new PELBEZA.MemberBLL.LeaveWordSystem();
			return dataRow.List( PageSize, PageIndex, Keyword );
		}
		
		[WebMethod]
		public void Delete( Object LeaveWordID )
		{
			PELBEZA.MemberBLL.LeaveWordSystem dataRow = new PELBEZA.MemberBLL.LeaveWordSystem();
			dataRow.Delete( LeaveWordID );

		}

	}
}
