/*
 * Tracks per-member product subscriptions in the Monthly table, each with an ExpiredTime.
 * Monthly_Update writes an expiry, while Expired and List_MemberID compare stored times against
 * the server's getdate(), so a subscription counts as active only while its ExpiredTime is later
 * than now.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
namespace PELBEZA.MemberDAL
{
	public class Monthly
	{
		public Monthly()
		{

		}
		/// <summary>
		/// Returns the first row for this member and product pair, or null, whether or not it has
		/// expired.
		/// </summary>
		public DataRow Info_ProductID(object MemberID,object ProductID)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@ProductID",ProductID);
			string strSql = "select * from Monthly where MemberID=@MemberID and ProductID=@ProductID";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0];
				else
					return null;
			}
		}
		public void Update(object MemberID,object ProductID,object ExpiredTime)
		{
			string spName = "Monthly_Update";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberID;
			parameters[1].Value = ProductID;
			parameters[2].Value = ExpiredTime;
			// ExecuteScalar runs the procedure, and its result is discarded.
			SqlHelper.ExecuteScalar(Data.ConnString, spName, parameters);
		}
		public DataSet List_MemberID(object MemberID)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			// The LEFT JOIN keeps subscriptions whose product row is missing, with ProductName
			// NULL; only unexpired rows are returned.
			string strSql = "select a.*,b.ProductName from Monthly a LEFT JOIN Product b ON a.ProductID=b.ProductID where a.MemberID=@MemberID and ExpiredTime>getdate()";
			return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// True when no unexpired row exists, which includes a member who never subscribed. For
		/// example, an ExpiredTime one minute ago gives a count of 0 and so returns true.
		/// </summary>
		public bool Expired(object MemberID,object ProductID)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@ProductID",ProductID);
			string strSql = "select Count(*) from Monthly where ProductID=@ProductID and MemberID=@MemberID and ExpiredTime>getdate()";
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text,strSql,parameters))==0;
		}

	}
}
