using System.Collections.Generic;

namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 繷才キボ‵
	/// </summary>
	public class PaymentSystem
	{
		PELBEZA.MemberDAL.Payment payment=new PELBEZA.MemberDAL.Payment();
		public PaymentSystem()
		{
		}
		/// <summary>
		/// Arguments are forwarded in this exact order; swapping two objects compiles but stores
		/// them in the wrong columns.
		/// </summary>
		public void Add(object MemberID,object v_amount,object v_oid,object v_pmode,object v_pstatus,object v_pstring,object v_moneytype,object ProductID,object PayMonth,object PayPoint,object Operate)
		{
			payment.Add(MemberID, v_amount, v_oid, v_pmode, v_pstatus, v_pstring, v_moneytype, ProductID, PayMonth, PayPoint, Operate);
		}
		/// <summary>
		/// 琌Τ玡黑畒
		/// </summary>
		public bool HasBillID(object v_oid)
		{
			return payment.HasBillID(v_oid);
		}
		public System.Data.DataSet List(object PageSize,object PageIndex)
		{
			return payment.List(PageSize, PageIndex);
		}
		/// <summary>
		/// Gives the total for paging through List.
		/// </summary>
		public int List_Count()
		{
			return payment.List_Count();
		}
		public void Delete(object PaymentID)
		{
			payment.Delete(PaymentID);
		}
		
	}
}
