/*
 * Writes, checks and pages payment records in the Payment table through SqlHelper, using the
 * connection string in Data.ConnString. Add and the paging pair call stored procedures whose
 * parameter arrays come from SqlHelperParameterCache and are filled by position. HasBillID and
 * Delete run inline parameterised SQL instead. List and List_Count call the same procedure and
 * differ only in the flag in its third slot, so a caller can page with List and size the pager
 * with List_Count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class Payment
    {
        public Payment() { }

        public void Add(object MemberID, object v_amount, object v_oid, object v_pmode, object v_pstatus, object v_pstring, object v_moneytype, object ProductID, object PayMonth, object PayPoint,object Operate)
        {
            string cmdText = "Payment_Add";

            // Values are assigned by index, so they must line up with the procedure's declared
            // parameter order; adding or reordering a procedure parameter shifts every value after
            // it.
            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = MemberID;
            sp[1].Value = v_amount;
            sp[2].Value = v_oid;
            sp[3].Value = v_pmode;
            sp[4].Value = v_pstatus;
            sp[5].Value = v_pstring;
            sp[6].Value = v_moneytype;
            sp[7].Value = ProductID;
            sp[8].Value = PayMonth;
            sp[9].Value = PayPoint;
            sp[10].Value = Operate;

            SqlHelper.ExecuteNonQuery(Data.ConnString, cmdText, sp);
        }

        public bool HasBillID(object v_oid)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@v_oid",v_oid)
                                        };

            // Counts the rows that share the bill identifier, so any count of 1 or more, for
            // example 2 duplicate rows, yields true.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text, "select count(PaymentID) from Payment where v_oid=@v_oid", parameters)) > 0;
        }

        public DataSet List(object PageSize, object PageIndex)
        {
            string cmdText = "Payment_List";

            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = PageSize;
            sp[1].Value = PageIndex;
            // The 0 in the third slot is what tells this call apart from List_Count, which passes
            // 1 and reads a scalar instead.
            sp[2].Value = 0;

            return SqlHelper.ExecuteDataset(Data.ConnString, cmdText, sp);
        }

        public int List_Count()
        {
            string cmdText = "Payment_List";

            SqlParameter[] sp = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString, cmdText);
            sp[0].Value = 0;
            sp[1].Value = 0;
            sp[2].Value = 1;

            // ExecuteScalar returns the first column of the first row, and Convert.ToInt32 turns
            // that value into the count.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, cmdText, sp));
        }

        public void Delete(object PaymentID)
        {
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@PaymentID",PaymentID)
                                        };

            SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text, "Delete Payment where PaymentID=@PaymentID", parameters);
        }
    }
}
