/*
 * Maintains the Province table, whose rows belong to a country through CountryID. Reads and edits
 * use inline parameterised SQL. Delete calls the Province_Delete stored procedure, with its
 * parameter array filled by position. Info returns null for an unknown ID rather than throwing.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class Province
    {
        public Province() { }

        public DataSet List()
        {
            // Returns the provinces of every country; the overload below narrows the list to one
            // CountryID.
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from Province");
        }

        public DataSet List(object CountryID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@CountryID",CountryID)
					                        };
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from Province where CountryID=@CountryID", parameters);
        }

        public DataRow Info(object ProvinceID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProvinceID",ProvinceID)
                                        };

            using (DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from Province where ProvinceID=@ProvinceID",parameters))
            {
                // A row count of zero becomes null, and only the first row is used if several rows
                // match.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0];
                else
                    return null;
            }
        }

        public void Add(object CountryID, object ProvinceName)
        {
            SqlParameter[] parameters ={
				    new SqlParameter("@CountryID",CountryID),				
					new SqlParameter("@ProvinceName",ProvinceName)
                                      };
            // ProvinceID is not in the column list, so the database supplies it.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "insert into Province(CountryID,ProvinceName) values(@CountryID,@ProvinceName)", parameters);

        }

        public void Delete(object ProvinceID)
        {
            string cmdText = "Province_Delete";
            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            // The ID goes into the first discovered parameter of the procedure, by position.
            sp[0].Value = ProvinceID;
            SqlHelper.ExecuteNonQuery(Data.ConnString, cmdText, sp);
        }

        public void Update(object ProvinceID, object ProvinceName)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ProvinceID",ProvinceID),
					new SqlParameter("@ProvinceName",ProvinceName)
                                        };

            // Only ProvinceName changes and CountryID stays as it was, so moving a province to
            // another country would need a different statement.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "update Province set ProvinceName=@ProvinceName where  ProvinceID=@ProvinceID", parameters);

        }
    }
}
