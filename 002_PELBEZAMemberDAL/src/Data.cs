/*
 * Rereads the appSettings entry ConnString on every access to ConnString.
 */
using System.Configuration;

namespace PELBEZA.MemberDAL
{
	public class Data
	{
		public static string ConnString
		{
			get {return ConfigurationSettings.AppSettings["ConnString"].ToString();}
		}

		public Data()
		{
		}
	}
}
