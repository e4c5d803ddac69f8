using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// ֧《商湖惑曲国画祸！
	/// </summary>
	public class CountrySystem
	{
		/// <summary>
		/// Every call on this class goes straight to the data-layer Country object created here,
		/// one per CountrySystem instance.
		/// </summary>
		PELBEZA.MemberDAL.Country country=new PELBEZA.MemberDAL.Country();
		public CountrySystem()
		{
		}
		public DataSet List()
		{
			return country.List();
		}

		public DataRow Info(object CountryID)
		{
			return country.Info(CountryID);
		}
		public void Add(object CountryName)
		{
			country.Add(CountryName);
		}
		public void Delete(object CountryID)
		{
			country.Delete(CountryID);
		}
		/// <summary>
		/// Only the name can change; the ID stays as the key.
		/// </summary>
		public void Update(object CountryID,object CountryName)
		{
			country.Update(CountryID,CountryName);
		}
		

	}
}
