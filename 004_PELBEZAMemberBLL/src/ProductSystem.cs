using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 超
	/// </summary>
	public class ProductSystem
	{
		PELBEZA.MemberDAL.Product product=new PELBEZA.MemberDAL.Product();
		public ProductSystem()
		{
		}
		public DataSet List()
		{
			return product.List();
		}
		public DataSet List_AllowMonthly()
		{
			return product.List_AllowMonthly();
		}
		public void Add(object ProductName,object ProductTypeID,object HomePage,object ProductNO,object AllowMonthly,object MonthlyPayment)
		{
			product.Add(ProductName, ProductTypeID, HomePage, ProductNO, AllowMonthly, MonthlyPayment);
		}
		public void Update(object ProductID,object ProductName,object ProductTypeID,object HomePage,object ProductNO,object AllowMonthly,object MonthlyPayment)
		{
			product.Update( ProductID,ProductName, ProductTypeID, HomePage, ProductNO, AllowMonthly, MonthlyPayment);
		}
		/// <summary>
		/// Maps a product number to its ID; Allow_ProductNO in RightMemberSystem depends on this.
		/// </summary>
		public object ProductID(object ProductNO)
		{
			return product.ProductID(ProductNO);
		}

		public DataRow Info(object ProductID)
		{
			return product.Info(ProductID);
		}

		/// <summary>
		/// This overload takes ProductID as well, so an update can check the number against
		/// products other than the one being edited.
		/// </summary>
		public bool ExistsProductNO(object ProductID,object ProductNO)
		{
			return product.ExistsProductNO(ProductID,ProductNO);
		}
		/// <summary>
		/// This overload checks the number against all products, as used when adding.
		/// </summary>
		public bool ExistsProductNO(object ProductNO)
		{
			return product.ExistsProductNO(ProductNO);
		}
		public void Delete(object ProductID)
		{
			product.Delete(ProductID);
		}

	}
}
