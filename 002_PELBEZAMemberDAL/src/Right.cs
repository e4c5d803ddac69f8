/*
 * Reads the [Right] table, whose rows carry a PageName and a ProductTypeID: all rows, the rows for
 * one ProductTypeID, or one row by RightID. The brackets around the table name are needed because
 * RIGHT is a reserved word in T-SQL.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class Right
    {
        public Right() { }
        public DataSet List()
        {
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from [Right]");
        }

        public DataSet List(object ProductTypeID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductTypeID",ProductTypeID)
					                        };
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from [Right] where ProductTypeID=@ProductTypeID", parameters);
        }

        public DataRow Info(object RightID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@RightID",RightID)
                                        };
            // Rows[0] is read without a count check, so an unknown RightID throws instead of
            // returning null.
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from [Right] where RightID=@RightID", parameters).Tables[0].Rows[0];
        }
    }
}
