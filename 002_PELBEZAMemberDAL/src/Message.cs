/*
 * Stores and reads private messages between members in the Message table. Add creates an unread
 * message stamped with the server time, Read sets its flag, and PM_NoRead_Count counts what a
 * receiver still has unread. Paged listing goes through the Message_List procedure, whose last
 * parameter switches between a page of rows and a total count. Each call stands alone against
 * Data.ConnString, and the class holds no state.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
namespace PELBEZA.MemberDAL
{
	public class Message
	{
		public Message()
		{

		}

		public void Add(object Subject,object Body,object SendMemberID,object ReceiveMemberID){
			SqlParameter[] parameters = new SqlParameter[4];
			parameters[0] = new SqlParameter("@Subject",Subject);
			parameters[1] = new SqlParameter("@Body",Body);
			parameters[2] = new SqlParameter("@SendMemberID",SendMemberID);
			parameters[3] = new SqlParameter("@ReceiveMemberID",ReceiveMemberID);
			// SendTime comes from the server clock, ReadTime starts as NULL and Readed starts at
			// 0, so the new message counts as unread at once.
			string strSql = "insert into Message(Subject,Body,SendMemberID,ReceiveMemberID,SendTime,ReadTime,Readed) values(@Subject,@Body,@SendMemberID,@ReceiveMemberID,getdate(),null,0)";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		/// <summary>
		/// Sets only Readed; ReadTime stays NULL.
		/// </summary>
		public void Read(object MessageID){
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MessageID",MessageID);
			string strSql = "update Message set Readed=1 where MessageID=@MessageID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		public void Delete(object MessageID){
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MessageID",MessageID);
			string strSql = "delete Message where MessageID=@MessageID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		/// <summary>
		/// Returns one page of the receiver's messages with the last parameter set to 0; List_Count
		/// calls the same procedure with it set to 1.
		/// </summary>
		public DataSet List(
			object ReceiveMemberID,
			object PageSize,
			object PageIndex
			)
		{
            string spName = "Message_List";
            SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
            parameters[0].Value = ReceiveMemberID;
            parameters[1].Value = PageSize;
            parameters[2].Value = PageIndex;
            parameters[3].Value = 0;
            return SqlHelper.ExecuteDataset(Data.ConnString, spName, parameters);
		}
		/// <summary>
		/// Page size and index are sent as 0 because only the count is read, taken as the first
		/// value of the result.
		/// </summary>
		public int List_Count(
			object ReceiveMemberID
			)
		{
            string spName = "Message_List";
            SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
            parameters[0].Value = ReceiveMemberID;
            parameters[1].Value = 0;
            parameters[2].Value = 0;
            parameters[3].Value = 1;
            return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, spName, parameters));
		}
		public DataRow Info(object MessageID){
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MessageID",MessageID);
			// The LEFT JOIN keeps the message when no Member row matches its sender, in which case
			// SendMemberName is NULL.
			string strSql = "select a.*,b.MemberName as SendMemberName from Message a LEFT JOIN Member b ON a.SendMemberID=b.MemberID where MessageID=@MessageID";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0];
				else
					return null;
			}
		}
		/// <summary>
		/// Runs the same query as Info but returns the whole DataSet, so the caller handles the
		/// empty case.
		/// </summary>
		public DataSet PM_Info(object MessageID)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MessageID",MessageID);
			string strSql = "select a.*,b.MemberName as SendMemberName from Message a LEFT JOIN Member b ON a.SendMemberID=b.MemberID where MessageID=@MessageID";
			DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters);
			return ds;
		}

		/// <summary>
		/// Counts the receiver's messages whose Readed is still 0, which is the state Add leaves
		/// them in until Read runs.
		/// </summary>
		public int PM_NoRead_Count(object ReceiveMemberID){
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@ReceiveMemberID",ReceiveMemberID);
			string strSql = "select count(MessageID) from Message where ReceiveMemberID=@ReceiveMemberID and Readed=0";
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text,strSql,parameters));
		}
	}
}
