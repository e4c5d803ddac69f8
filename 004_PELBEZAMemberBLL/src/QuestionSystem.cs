using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// ヘΜ祸
	/// </summary>
	public class QuestionSystem
	{
		/// <summary>
		/// Questions are read-only through this class.
		/// </summary>
		PELBEZA.MemberDAL.Question question=new PELBEZA.MemberDAL.Question();
		public QuestionSystem()
		{
		}
		/// <summary>
		/// ㄧ
		/// </summary>
		public DataSet List()
		{
			return question.List();
		}
	}
}
