using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// Private messages between members; every call goes to the data-layer Message object.
	/// </summary>
	public class MessageSystem
	{
		PELBEZA.MemberDAL.Message message=new PELBEZA.MemberDAL.Message();
		public MessageSystem()
		{
		}
		public void Add(object Subject,object Body,object SendMemberID,object ReceiveMemberID)
		{
			message.Add(Subject,Body,SendMemberID,ReceiveMemberID);
		}
		public void Read(object MessageID)
		{
			message.Read(MessageID);
		}
		public void Delete(object MessageID)
		{
			message.Delete(MessageID);
		}
		/// <summary>
		/// A page of one receiver's messages; List_Count gives the total for the same receiver.
		/// </summary>
		public DataSet List(object ReceiveMemberID,object PageSize,object PageIndex)
		{
			return message.List(ReceiveMemberID,PageSize,PageIndex);
		}
		public int List_Count(object ReceiveMemberID)
		{
			return message.List_Count(ReceiveMemberID);
		}
		public DataRow Info(object MessageID)
		{
			return message.Info(MessageID);
		}
		/// <summary>
		/// Returns a whole DataSet, unlike Info, which gives a single row.
		/// </summary>
		public DataSet PM_Info(object MessageID)
		{
			return message.PM_Info(MessageID);
		}
		public int PM_NoRead_Count(object ReceiveMemberID)
		{
			return message.PM_NoRead_Count(ReceiveMemberID);
		}
	}
}
