/*
 * Records local payment entries in the PayLocal table and finds one again by its v_oid value. Add
 * stamps PayTime with the server clock. Info_v_oid returns the first matching row or null, so a
 * lookup before an insert can tell whether a v_oid is already recorded.
 */
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
namespace PELBEZA.MemberDAL
{
	public class PayLocal
	{
		public PayLocal()
		{

		}

		/// <summary>
		/// All six values are bound by name and inserted as given; this statement does not check
		/// whether the v_oid already exists.
		/// </summary>
		public void Add(object MemberID,object v_oid,object v_amount,object ProductID,object PayPoint,object PayMonth)
		{
			SqlParameter[] parameters = new SqlParameter[6];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@v_oid",v_oid);
			parameters[2] = new SqlParameter("@v_amount",v_amount);
			parameters[3] = new SqlParameter("@ProductID",ProductID);
			parameters[4] = new SqlParameter("@PayPoint",PayPoint);
			parameters[5] = new SqlParameter("@PayMonth",PayMonth);
			string strSql = "insert into PayLocal(MemberID,v_oid,v_amount,ProductID,PayPoint,PayMonth,PayTime) values(@MemberID,@v_oid,@v_amount,@ProductID,@PayPoint,@PayMonth,getdate())";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// If several rows share the v_oid, only the first one the server returns is given back.
		/// </summary>
		public DataRow Info_v_oid(object v_oid)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@v_oid",v_oid);
			string strSql = "select * from PayLocal where v_oid=@v_oid";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0];
				else
					return null;
			}
		}
	}
}
