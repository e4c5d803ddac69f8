/*
 * Stores named blocks of text in the CustomText table and reads them back either by numeric ID or
 * by name. Each method issues one parameterised SQL command through SqlHelper on Data.ConnString.
 * GetContent is the lookup by name, and it returns an empty string when nothing matches.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace PELBEZA.MemberDAL
{
	public class CustomText
	{
		public CustomText()
		{
		}

		public  object Add(object CustomName,object Content)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CustomName", CustomName),
				new SqlParameter("@Content", Content)
				};
			// The batch inserts a row and then selects @@IDENTITY, so ExecuteScalar returns the
			// identity value generated for the new row.
			return SqlHelper.ExecuteScalar(Data.ConnString,CommandType.Text,"insert into CustomText([CustomName],[Content]) values(@CustomName,@Content);select @@IDENTITY",myparms);
		}

		public void Update(object CustomTextID,object CustomName,object Content)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CustomTextID", CustomTextID),
				new SqlParameter("@CustomName", CustomName),
				new SqlParameter("@Content", Content)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"update CustomText set [CustomName]=@CustomName,[Content]=@Content where CustomTextID=@CustomTextID",myparms);
		}

		public void Delete(object CustomTextID)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CustomTextID", CustomTextID)
				};
			SqlHelper.ExecuteNonQuery(Data.ConnString,CommandType.Text,"delete CustomText where CustomTextID=@CustomTextID",myparms);
		}

		public DataRow Info(object CustomTextID)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CustomTextID", CustomTextID)
				};
			// Rows[0] is taken without checking the row count, so an ID with no matching row
			// raises an exception instead of returning null.
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from CustomText where CustomTextID=@CustomTextID",myparms).Tables[0].Rows[0];
		}

		public DataSet List()
		{
			return SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from CustomText");
		}

		public string GetContent(object CustomName)
		{
			SqlParameter[] myparms = new SqlParameter[] {
				new SqlParameter("@CustomName", CustomName)
				};
			DataSet ds= SqlHelper.ExecuteDataset(Data.ConnString,CommandType.Text,"select * from CustomText where CustomName=@CustomName",myparms);
			// When several rows share a name, the first row the server returns is used.
			if (ds.Tables[0].Rows.Count > 0 )
				return ds.Tables[0].Rows[0]["Content"].ToString();
			else
				return "";
		}

	}
}
