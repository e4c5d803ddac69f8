using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 翰け
	/// </summary>
	public class WebLogSystem
	{
		PELBEZA.MemberDAL.WebLog log=new PELBEZA.MemberDAL.WebLog();
		/// <summary>
		/// This field is never used in the shown members.
		/// </summary>
		MainSystem main=new MainSystem();
		public WebLogSystem()
		{
		}
		public void Add(object MemberID,object Content,WebLogType LogType)
		{
			// The enum is passed as its int value, so the numbers in WebLogType must match what is
			// stored.
			log.Add(MemberID,Content,(int)LogType);
		}
		public void Delete(object WebLogID)
		{
			log.Delete(WebLogID);
		}
		/// <summary>
		/// 柑埃┮砞﹃丁ノ凝
		/// </summary>
		public void DeleteAll()
		{
			log.DeleteAll();
		}
		public DataSet List(object PageSize,object PageIndex)
		{
			return log.List(PageSize, PageIndex);
		}
		public int List_Count()
		{
			return log.List_Count();
		}
		public DataSet ListofType(WebLogType WebType,object PageSize,object PageIndex)
		{
			return log.ListofType((int)WebType, PageSize, PageIndex);
		}

		/// <summary>
		/// ㄧㄧ摸篈
		/// </summary>
		public int ListofType_Count(WebLogType WebType)
		{
			return log.ListofType_Count((int)WebType);
		}
		
	}
}
