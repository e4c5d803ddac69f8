/*
 * Returns every row of the Question table as a DataSet, with no filter or ordering.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
    public class Question
    {
        public Question() { }

        public DataSet List()
        {
            return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text, "select * from Question");
        }
    }
}
