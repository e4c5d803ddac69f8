/*
 * Answers access checks over the web: Allow passes a product number, page name and member ID to a
 * RightMemberSystem held in a field and returns its answer unchanged.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using PELBEZA.MemberBLL;
 
namespace PELBEZA.MemberWeb
{
	public class Right : System.Web.Services.WebService
	{
		/// <summary>
		/// Created along with each service object, not per call; Allow relies on it being set.
		/// </summary>
		PELBEZA.MemberBLL.RightMemberSystem member = new PELBEZA.MemberBLL.RightMemberSystem();
		private System.ComponentModel.IContainer components = null;
				
		public Right()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{ 
		}
	
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		[WebMethod]
		public bool Allow( Object ProductNO ,Object PageName , Object MemberID )
		{
			return member.Allow_ProductNO( ProductNO , PageName , MemberID );
		}

	}
}
