using System;
using System.Collections.Generic;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// 支方ボ‵ー
	/// </summary>
	public class ExpendSystem
	{
		PELBEZA.MemberDAL.Expend expend=new PELBEZA.MemberDAL.Expend();
		public ExpendSystem()
		{
		}
		/// <summary>
		/// 才ā辅ㄧ计
		/// </summary>
		/// <param name="MemberID">メユ絪腹腹</param>
		public DataSet List(object MemberID)
		{
			// The table built here is discarded at once when the data layer's first table is
			// assigned below.
			DataTable Mysourcedt=new DataTable();
			DataTable Mydestdt=new DataTable();
			DataRow Mydr;
			Mysourcedt=expend.List(MemberID).Tables[0];
			// The destination columns are typed, so each value copied in must convert to that type
			// or Rows.Add fails.
			Mydestdt.Columns.Add("ExpendTime",System.Type.GetType("System.DateTime"));
			Mydestdt.Columns.Add("InPoint",System.Type.GetType("System.Int32"));
			Mydestdt.Columns.Add("OutPoint",System.Type.GetType("System.Int32"));
			Mydestdt.Columns.Add("RemainPoint",System.Type.GetType("System.Int32"));
			Mydestdt.Columns.Add("Remark",System.Type.GetType("System.String"));
			// An empty source table gives a DataSet with one empty table holding only the columns.
			foreach( DataRow dr in Mysourcedt.Rows)
			{
				Mydr=Mydestdt.NewRow();
				Mydr["ExpendTime"]=dr["ExpendTime"];
				Mydr["Remark"]=dr["Remark"];
				Mydr["RemainPoint"]=dr["RemainPoint"];
				// TypeID "0" marks points spent and goes to OutPoint; any other value, including
				// null, counts as incoming. The unused column stays DBNull, so a 50-point spend
				// shows OutPoint 50 and InPoint empty.
				if(dr["TypeID"].ToString()=="0")
					Mydr["OutPoint"]=dr["ExpendPoint"];
				else
					Mydr["InPoint"]=dr["ExpendPoint"];
				Mydestdt.Rows.Add(Mydr);
			}
			DataSet myds=new DataSet();
			myds.Tables.Add(Mydestdt);
			return myds;
		}
	}
}
