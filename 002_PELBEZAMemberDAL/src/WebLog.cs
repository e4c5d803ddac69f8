/*
 * Records and reads site log entries in the WebLog table. Add and the deletes run inline SQL, with
 * the creation time taken from the database server's clock. Listing goes through two stored
 * procedures: WebLog_List for all entries and WebLogofType_List for one log type. Each procedure
 * serves a page method and a count method, which differ only in the flag in the last parameter
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class WebLog
    {
        public WebLog() { }

        public void Add(object MemberID, object Content, object LogType)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@MemberID",MemberID),		
					new SqlParameter("@Content",Content),	
					new SqlParameter("@LogType",LogType)
                                        };
            // getdate() stamps CreateTime on the server, so entry times follow the database clock
            // rather than the web server's.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "insert into WebLog(MemberID,Content,LogType,CreateTime) values(@MemberID,@Content,@LogType,getdate())", parameters);
        }

        public void Delete(object WebLogID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@WebLogID",WebLogID)
                                        };

            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "delete WebLog where WebLogID=@WebLogID", parameters);
        }

        public void DeleteAll()
        {
            // There is no WHERE clause, so every log entry of every member and type is removed.
            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "delete WebLog");
        }

        public DataSet List(object PageSize, object PageIndex)
        {
            string cmdText = "WebLog_List";

            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = PageSize;
            sp[1].Value = PageIndex;
            // The 0 in the flag slot tells this page call apart from List_Count, which passes 1.
            sp[2].Value = 0;

            return SqlHelper.ExecuteDataset(Data.ConnString, cmdText, sp);
        }

        public int List_Count()
        {
            string cmdText = "WebLog_List";

            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = 0;
            sp[1].Value = 0;
            sp[2].Value = 1;

            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, cmdText, sp));
        }

        public DataSet ListofType(object WebType, object PageSize, object PageIndex)
        {
            string cmdText = "WebLogofType_List";

            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = WebType;
            sp[1].Value = PageSize;
            sp[2].Value = PageIndex;
            // The type filter takes the first slot here, which moves page size, page index and the
            // flag one position later than in WebLog_List.
            sp[3].Value = 0;

            return SqlHelper.ExecuteDataset(Data.ConnString, cmdText, sp);
        }

        public int ListofType_Count(object WebType)
        {
            string cmdText = "WebLogofType_List";

            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = WebType;
            sp[1].Value = 0;
            sp[2].Value = 0;
            // Page size and index are sent as 0 and the flag as 1, and the scalar result is
            // converted to the count for that log type.
            sp[3].Value = 1;

            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, cmdText, sp));
        }
    }
}
