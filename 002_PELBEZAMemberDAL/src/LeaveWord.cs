/*
 * Stores visitor messages and pages through them newest first, filtered by a substring of Body.
 * List_Count and List share the same filter, so the count matches the pages.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class LeaveWord
	{
		public LeaveWord()
		{
		}


		public void Add(object TrueName,object Sex,object Tel,object Email,object Body)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@TrueName", TrueName),
				new SqlParameter("@Sex", Sex),
				new SqlParameter("@Tel", Tel),
				new SqlParameter("@Email", Email),
				new SqlParameter("@Body", Body)
				};
			// SubmitTime is set by the server's getdate().
			SqlHelper.ExecuteScalar(Data.ConnString,CommandType.Text,"insert into LeaveWord(TrueName,Sex,Tel,Email,Body,SubmitTime) values(@TrueName,@Sex,@Tel,@Email,@Body,getdate())",myparms);
		}

		public int List_Count(object Keyword)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@Keyword", Keyword ?? "")
				};
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString,CommandType.Text,"select count(LeaveWordID) from LeaveWord where Body like '%'+@Keyword+'%'",myparms));
		}

		public DataSet List(int PageSize,int PageIndex,string Keyword)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@Keyword", Keyword ?? "")
				};
			// The query skips the newest (PageIndex - 1) * PageSize matching IDs and takes the
			// next PageSize. With size 10 and index 3, it skips 20 rows and returns rows 21–30.
			// Index 1 gives top 0, so nothing is skipped. Sex values other than 0 and 1 come back
			// null.
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select top " + PageSize + " LeaveWordID ,TrueName,Case Sex when 0 then '男' when 1 then '女' end as Sex,Tel,Email,Body,SubmitTime from LeaveWord where Body like '%'+@Keyword+'%' and LeaveWordID not in(select top "+(PageIndex - 1) * PageSize + " LeaveWordID from LeaveWord where Body like '%'+@Keyword+'%' order by SubmitTime desc) order by SubmitTime desc",myparms);
		}

		public void Delete(object LeaveWordID)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@LeaveWordID", LeaveWordID)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"delete LeaveWord where LeaveWordID=@LeaveWordID",myparms);
		}

	}
}
