using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// メユΤ超淏ボ‵
	/// </summary>
	public class RightMemberSystem
	{
		PELBEZA.MemberDAL.RightMember member=new PELBEZA.MemberDAL.RightMember();
		public RightMemberSystem()
		{
		}
		/// <summary>
		/// 穝糶メユΤ
		/// </summary>
		/// <param name="RightID">竒Τ腹腹</param>
		/// <param name="PageName">弧</param>
		public void Add(object RightID,object PageName)
		{
			member.Add(0,RightID, PageName);
		}

		/// <summary>
		/// 穝糶メユΤ
		/// </summary>
		/// <param name="ProductID">超腹腹</param>
		/// <param name="RightID">竒Τ腹腹</param>
		/// <param name="MemberID">メユ腹腹</param>
		public void Add(object ProductID,object RightID,object MemberID)
		{
			member.Add(ProductID,RightID, MemberID);
		}
		public void Delete(object RightID)
		{
			member.Delete(RightID);
		}
		/// <summary>
		/// Deletes by member, unlike Delete, which deletes by RightID.
		/// </summary>
		public void Delete_Member(object MemberID)
		{
			member.Delete_Member(MemberID);
		}
		public DataSet List(object ProductID,object MemberID)
		{
			return member.List(ProductID,MemberID);
		}
		/// <summary>
		/// Members who hold the right (true) or administrators who do not (false).
		/// </summary>
		public DataSet List(object RightID,bool HasRight)
		{
			return member.List(RightID,HasRight);
		}
		/// <summary>
		/// The overload without ProductID checks the page for the member across products, as the
		/// data layer decides.
		/// </summary>
		public bool Allow(object PageName,object MemberID)
		{
			return member.Allow(PageName, MemberID);
		}
		public bool Allow(object ProductID,object PageName,object MemberID)
		{
			return member.Allow(ProductID,PageName, MemberID);
		}
		/// <summary>
		/// ㄧㄧ超腹腹琩硉眏碞
		/// </summary>
		/// <param name="ProductNO">超腹腹</param>
		/// <param name="PageName">弧腹腹</param>
		/// <param name="MemberID">メユ腹腹</param>
		public bool Allow_ProductNO(object ProductNO,object PageName,object MemberID)
		{
			PELBEZA.MemberBLL.ProductSystem ps=new PELBEZA.MemberBLL.ProductSystem();
			object ProductID;
			ProductID=ps.ProductID(ProductNO);
			return member.Allow(ProductID,PageName, MemberID);
		}
	}
}
