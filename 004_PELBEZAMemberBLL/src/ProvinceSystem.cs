using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 玡
	/// </summary>
	public class ProvinceSystem
	{
		PELBEZA.MemberDAL.Province province=new PELBEZA.MemberDAL.Province();
		public ProvinceSystem()
		{
		}
		public DataSet List()
		{
			return province.List();
		}
		/// <summary>
		/// Lists only the provinces of one country.
		/// </summary>
		public DataSet List(object CountryID)
		{
			return province.List(CountryID);
		}
		public DataRow Info(object ProvinceID)
		{
			return province.Info(ProvinceID);
		}
		public void Add(object CountryID,object ProvinceName)
		{
			province.Add(CountryID,ProvinceName);
		}
		public void Delete(object ProvinceID)
		{
			province.Delete(ProvinceID);
		}
		/// <summary>
		/// The country cannot be changed through Update.
		/// </summary>
		public void Update(object ProvinceID,object ProvinceName)
		{
			province.Update(ProvinceID,ProvinceName);
		}
		
	}
}
