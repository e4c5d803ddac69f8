/*
 * Adds email addresses to a mailing list through a stored procedure and lists one list's members
 * with a text query.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class MailingListMember
	{
		public MailingListMember()
		{
		}

		public void Add(object MailingListID,object EmailAddress)
		{
			string procname = "MailingListMember_Add";
			// Cached parameters are filled by position, so the procedure must take the list ID
			// first and the address second.
			SqlParameter[] myparms = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,procname);
			myparms[0].Value=MailingListID;
			myparms[1].Value=EmailAddress;
			SqlHelper.ExecuteNonQuery(Data.ConnString,procname,myparms);
		}

		public DataSet List(object MailingListID)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@MailingListID", MailingListID)
				};
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from MailingListMember where MailingListID=@MailingListID",myparms);
		}
	}
}
