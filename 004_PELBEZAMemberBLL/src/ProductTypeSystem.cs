using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 挡
	/// </summary>
	public class ProductTypeSystem
	{
		/// <summary>
		/// Product types are read-only through this class.
		/// </summary>
		PELBEZA.MemberDAL.ProductType producttype=new PELBEZA.MemberDAL.ProductType();
		public ProductTypeSystem()
		{
		}
		public DataSet List()
		{
			return producttype.List();
		}
		public DataRow Info(object ProductTypeID)
		{
			return producttype.Info(ProductTypeID);
		}
	}
}
