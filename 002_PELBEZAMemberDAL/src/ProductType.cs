/*
 * Reads the ProductType lookup table: List returns every row, and Info returns the row for one ID,
 * or null when none matches, so callers can test the result instead of catching an exception.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class ProductType
    {
        public ProductType() { }
        public DataSet List()
        {
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from ProductType");
        }

        public DataRow Info(object ProductTypeID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductTypeID",ProductTypeID)
                                        };
            using (DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from ProductType where ProductTypeID=@ProductTypeID", parameters))
            {
                // Only the first row is returned if several rows share the ID.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0];
                else
                    return null;
            }
        }
    }
}
