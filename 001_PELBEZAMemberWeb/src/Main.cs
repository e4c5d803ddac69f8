/*
 * Static shortcuts that create a new business-layer object on each call to read a named setting
 * value or a named custom text.
 */
using PELBEZA.MemberBLL;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace PELBEZA.MemberWeb
{
	public class Main
	{
		public Main()
		{
		}


		public static object GetValue(object Name)
		{
			MainSystem bll = new MainSystem();
			object rtn = bll.GetValue(Name);
			return rtn;
		}


		public static string GetCustomText(object CustomName)
		{
			CustomTextSystem bll = new CustomTextSystem();
			return bll.GetContent(CustomName);
		}



	}
}
