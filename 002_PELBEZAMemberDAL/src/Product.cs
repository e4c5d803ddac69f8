/*
 * Reads and maintains rows of the Product table. The lists are joined to ProductType to get the
 * type name, inserts and updates are inline parameterised SQL, and lookups work either by
 * ProductID or by the ProductNO code. The one-argument ExistsProductNO counts every product with a
 * code, while the two-argument form leaves out the product with the given ID, which suits checks
 * before an update. Only Delete goes through a stored procedure, and its parameter array is filled
 * by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class Product
    {
        public Product() { }
        public DataSet List()
        {
            // LEFT JOIN keeps products whose ProductTypeID has no ProductType row; for those
            // products, ProductTypeName comes back as DBNull.
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select a.*,b.ProductTypeName from Product a LEFT JOIN ProductType b ON a.ProductTypeID=b.ProductTypeID");
        }

        public DataSet List_AllowMonthly()
        {
            // Uses the same join as List, limited to products whose AllowMonthly column equals 1.
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select a.*,b.ProductTypeName from Product a LEFT JOIN ProductType b ON a.ProductTypeID=b.ProductTypeID where a.AllowMonthly=1");
        }

        public void Add(object ProductName, object ProductTypeID, object HomePage, object ProductNO, object AllowMonthly, object MonthlyPayment)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductName",ProductName),				
					new SqlParameter("@ProductTypeID",ProductTypeID),
                    new SqlParameter("@HomePage",HomePage),
                    new SqlParameter("@ProductNO",ProductNO),
                    new SqlParameter("@AllowMonthly",AllowMonthly),
                    new SqlParameter("@MonthlyPayment",MonthlyPayment),
                                        };
            // ProductID is not in the column list, so the database supplies it.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "insert into Product(ProductName,ProductTypeID,HomePage,ProductNO,AllowMonthly,MonthlyPayment) values(@ProductName,@ProductTypeID,@HomePage,@ProductNO,@AllowMonthly,@MonthlyPayment)", parameters);
        }

        public void Update(object ProductID, object ProductName, object ProductTypeID, object HomePage, object ProductNO, object AllowMonthly, object MonthlyPayment)
        {
            SqlParameter[] parameters = new SqlParameter[] {
                    new SqlParameter("@ProductID",ProductID),               
					new SqlParameter("@ProductName",ProductName),				
					new SqlParameter("@ProductTypeID",ProductTypeID),
                    new SqlParameter("@HomePage",HomePage),
                    new SqlParameter("@ProductNO",ProductNO),
                   new SqlParameter("@AllowMonthly",AllowMonthly),
                    new SqlParameter("@MonthlyPayment",MonthlyPayment),
                                        };
            // Every listed column is overwritten, so callers must pass the current values for any
            // fields they are not changing; only the row with the matching ProductID is touched.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "update Product set ProductName=@ProductName,ProductTypeID=@ProductTypeID,HomePage=@HomePage,ProductNO=@ProductNO,AllowMonthly=@AllowMonthly,MonthlyPayment=@MonthlyPayment where ProductID=@ProductID", parameters);
        }

        public object ProductID(object ProductNO)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductNO",ProductNO)
                                        };
            using (DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from Product where ProductNO=@ProductNO", parameters))
            {
                // Returns the ProductID of the first matching row, or null when no product has the
                // code, so callers should test for null before converting.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0]["ProductID"];
                else
                    return null;
            }
        }

        public DataRow Info(object ProductID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductID",ProductID)
                                        };
            // Rows[0] is read without a count check, so an ID with no matching product throws an
            // exception instead of returning null as ProductID does.
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from Product where ProductID=@ProductID", parameters).Tables[0].Rows[0];
        }

        public bool ExistsProductNO(object ProductID, object ProductNO)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductID",ProductID),
                    new SqlParameter("@ProductNO",ProductNO)
                                        };

            // ProductID!=@ProductID leaves out the row being edited. Product 5 keeping its own
            // code "A1" counts 0 and returns false, while another product that already holds "A1"
            // counts 1 and returns true.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text, "select count(*) from Product where ProductNO=@ProductNO and ProductID!=@ProductID", parameters)) > 0;
        }

        public bool ExistsProductNO(object ProductNO)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProductNO",ProductNO)
                                        };

            // Counts every product with the code and excludes no row, so any existing match
            // returns true.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text, "select count(*) from Product where ProductNO=@ProductNO", parameters)) > 0;
        }

        public void Delete(object ProductID)
        {
            string cmdText = "Product_Delete";
            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            // The ID fills the first discovered parameter of Product_Delete by position.
            sp[0].Value = ProductID;
            SqlHelper.ExecuteNonQuery(Data.ConnString, cmdText, sp);
        }
    }
}
