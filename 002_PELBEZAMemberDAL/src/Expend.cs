/*
 * Returns the Expend rows for one member, ordered by ExpendID, as a DataSet from a single
 * parameterised query.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class Expend
	{
		public Expend()
		{
		}


		public DataSet List(object MemberID)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@MemberID", MemberID)
				};
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from Expend where MemberID=@MemberID order by ExpendID",myparms);
		}
	}
}
