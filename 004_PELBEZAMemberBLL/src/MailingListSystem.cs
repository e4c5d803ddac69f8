using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 砞﹍竒把计璶?
	/// </summary>
	public class MailingListSystem
	{
		PELBEZA.MemberDAL.MailingList maillist=new PELBEZA.MemberDAL.MailingList();
		public MailingListSystem()
		{
		}
		/// <summary>
		/// 穝糶砞﹍竒
		/// </summary>
		public void Add(object Name)
		{
			maillist.Add(Name);
		}
		public DataSet List()
		{
			return maillist.List();
		}
	}
}
