/*
 * Inserts mailing list names and returns every row of MailingList, each as one text command
 * through SqlHelper.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class MailingList
	{
		public MailingList()
		{
		}	

		public void Add(object Name)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@Name", Name)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"Insert into MailingList([Name]) values(@Name)",myparms);
		}

		public DataSet List()
		{
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from MailingList");
		}
	}
}
