/*
 * Reads and writes rows of the Country table through SqlHelper, using the connection string from
 * Data.ConnString on each call. Queries are parameterised text commands, except Delete, which
 * calls a stored procedure.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class Country
	{
		public Country()
		{
		}

		public DataSet List()
		{
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from Country");
		}

		public void Add(object CountryName)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CountryName", CountryName)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"insert into Country(CountryName) values(@CountryName)",myparms);
		}

		public DataRow Info(object CountryID)
		{
			DataRow r = null;
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CountryID", CountryID)
				};
			using (DataSet ds =SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from Country where CountryID=@CountryID",myparms))
			{
				// When no row matches the ID, r stays null, so callers get null rather than an
				// exception.
				if (ds.Tables[0].Rows.Count > 0 )
					r= ds.Tables[0].Rows[0];
				return r;
			}
		}

		public void Delete(object CountryID)
		{
			string procname = "Country_Delete";
			// The parameter set is looked up in the cache by procedure name and filled by
			// position, so the procedure's first parameter must be the country ID.
			SqlParameter[] myparms = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,procname);
			myparms[0].Value=CountryID;
			SqlHelper.ExecuteNonQuery(Data.ConnString,procname,myparms);
		}

		public void Update(object CountryID,object CountryName)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CountryID", CountryID),new SqlParameter("@CountryName", CountryName)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"update Country set CountryName=@CountryName where CountryID=@CountryID",myparms);
		}
	}
}
