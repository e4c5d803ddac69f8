using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 竒Τ癘
	/// </summary>
	public class RightSystem
	{
		PELBEZA.MemberDAL.Right right=new PELBEZA.MemberDAL.Right();
		public RightSystem()
		{
		}
		public DataSet List()
		{
			return right.List();
		}
		public DataSet List(object ProductTypeID)
		{
			return right.List(ProductTypeID);
		}
		public DataRow Info(object RightID)
		{
			return right.Info(RightID);
		}
		
	}
}
