using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// ゼ呼ー
	/// </summary>
	 public class MonthlySystem
	{
		PELBEZA.MemberDAL.Monthly monthly=new PELBEZA.MemberDAL.Monthly();
		public MonthlySystem()
		{
		}
		/// <summary>
		/// Finds the subscription row of one member for one product.
		/// </summary>
		public DataRow Info_ProductID(object MemberID,object ProductID)
		{
			return monthly.Info_ProductID(MemberID, ProductID);
		}
		public void Update(object MemberID,object ProductID,object ExpiredTime)
		{
			monthly.Update(MemberID, ProductID, ExpiredTime);
		}
		public DataSet List_MemberID(object MemberID)
		{
			return monthly.List_MemberID(MemberID);
		}
		/// <summary>
		/// The data layer decides whether the member's subscription to this product has run out.
		/// </summary>
		public bool Expired(object MemberID,object ProductID)
		{
			return monthly.Expired(MemberID, ProductID);
		}
	}
}
