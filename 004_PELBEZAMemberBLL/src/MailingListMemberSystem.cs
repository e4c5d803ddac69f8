using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 砞﹍耜逆癸矪筿ボ‵ー
	/// </summary>
	public class MailingListMemberSystem
	{
		PELBEZA.MemberDAL.MailingListMember maillistmember=new PELBEZA.MemberDAL.MailingListMember();
		public MailingListMemberSystem()
		{
		}
		/// <summary>
		/// 穝糶砞﹍
		/// </summary>
		/// <param name="MailingListID">腹腹</param>
		/// <param name="EmailAddress">Email耜</param>
		public void Add(object MailingListID,object EmailAddress)
		{
			maillistmember.Add(MailingListID,EmailAddress);
		}
		/// <summary>
		/// ㄧㄧ砞﹍竒Τ戈Τ
		/// </summary>
		/// <param name="MailingListID">砞﹍腹腹</param>
		public DataSet List(object MailingListID)
		{
			return maillistmember.List(MailingListID);
		}
	}
}
