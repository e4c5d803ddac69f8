using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 才筿ボ‵ー
	/// </summary>
	public class LeaveWordSystem
	{
		PELBEZA.MemberDAL.LeaveWord word=new PELBEZA.MemberDAL.LeaveWord();
		public LeaveWordSystem()
		{
		}
		public void Add(object TrueName,object Sex,object Tel,object Email,object Body)
		{
			word.Add(TrueName,Sex,Tel,Email,Body);
		}

		/// <summary>
		/// ㄒ璝秸璶
		/// </summary>
		public int List_Count(string Keyword)
		{
			return word.List_Count(Keyword);
		}

		/// <summary>
		/// 癶才筿
		/// </summary>
		/// <param name="PageSize">â凝计</param>
		/// <param name="PageIndex">ボ</param>
		/// <param name="Keyword">ㄧ禲才</param>
		public DataSet List(int PageSize,int PageIndex,string Keyword)
		{
			return word.List(PageSize,PageIndex,Keyword);
		}

		/// <summary>
		/// 埃ㄧㄢら呼
		/// </summary>
		public void Delete(object LeaveWordID)
		{
			word.Delete(LeaveWordID);
		}
		
			 
	}
}
