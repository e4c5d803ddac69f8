/*
 * Keeps name/value pairs in the Main table. Add inserts a pair, Update goes through a stored
 * procedure, and GetValue reads one value by name.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class Main
	{
		public Main()
		{
		}

		public void Update(object Name,object Value)
		{
			string procname = "Main_Update";
			// Parameters are set by position, so the procedure must take the name first and the
			// value second.
			SqlParameter[] myparms = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,procname);
			myparms[0].Value=Name;
			myparms[1].Value=Value;
			SqlHelper.ExecuteNonQuery(Data.ConnString,procname,myparms);
		}

		public object GetValue(object Name)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@Name", Name)
				};
			// ExecuteScalar yields null when no row has this name.
			return SqlHelper.ExecuteScalar(Data.ConnString,CommandType.Text,"select [Value] from Main where [Name]=@Name",myparms);
		}

		public void Add(object Name,object Value)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@Name", Name),
				new SqlParameter("@Value", Value)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"insert into [Main]([Name],[Value]) values(@Name,@Value)",myparms);
		}

	}
}
