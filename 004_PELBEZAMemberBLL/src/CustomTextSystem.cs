using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 斋ッ祸
	/// </summary>
	public class CustomTextSystem
	{
		/// <summary>
		/// Each CustomTextSystem holds its own data-layer CustomText and adds no checks of its own.
		/// </summary>
		PELBEZA.MemberDAL.CustomText txt=new PELBEZA.MemberDAL.CustomText();
		public CustomTextSystem()
		{
		}
		/// <summary>
		/// Whatever the data layer gives back from the insert is passed to the caller unchanged.
		/// </summary>
		public object Add(object CustomName,object Content)
		{
			return txt.Add(CustomName,Content);
		}
		public void Update(object CustomTextID,object CustomName,object Content)
		{
			txt.Update(CustomTextID,CustomName,Content);
		}
		public void Delete(object CustomTextID)
		{
			txt.Delete(CustomTextID);
		}
		public DataRow Info(object CustomTextID)
		{
			return txt.Info(CustomTextID);
		}
		public DataSet List()
		{
			return txt.List();
		}
		/// <summary>
		/// Looks up text by its custom name rather than by ID.
		/// </summary>
		public string GetContent(object CustomName)
		{
			return txt.GetContent(CustomName);
		}
	}
}
