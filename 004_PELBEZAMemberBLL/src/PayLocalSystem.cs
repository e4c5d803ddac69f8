using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 狡繷碞︽呼计琩琈
	/// </summary>
	public class PayLocalSystem
	{
		PELBEZA.MemberDAL.PayLocal paylocal=new PELBEZA.MemberDAL.PayLocal();
		public PayLocalSystem()
		{
		}
		/// <summary>
		/// Stores a local order record keyed by v_oid, with the points and months it grants.
		/// </summary>
		public void Add(object MemberID,object v_oid,object v_amount,object ProductID,object GetPoint,object GetMonth)
		{
			paylocal.Add(MemberID, v_oid, v_amount, ProductID, GetPoint, GetMonth);
		}
		/// <summary>
		/// 琩琈
		/// </summary>
		public DataRow Info_v_oid(object v_oid)
		{
			return paylocal.Info_v_oid(v_oid);
		}
	}
}
