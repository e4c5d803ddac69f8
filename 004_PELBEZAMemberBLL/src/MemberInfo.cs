using System;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// One member's data as returned by the Member web service (passwords and codes left out).
	/// Empty columns give 0, "" or DateTime.MinValue.
	/// </summary>
	public struct MemberInfo
	{
		public int MemberID;
		public string MemberNO;
		public string MemberName;
		public string TrueName;
		public string Sex;
		public string Email;
		public string Email2;
		public int QuestionID;
		public DateTime BirthDay;
		public string Zip;
		public int CountryID;
		public int ProvinceID;
		public string City;
		public string Tel;
		public bool EmailHasValid;
		public int Point;
		public int Score;
		public bool IsDenied;
		public string IsCompany;
		public int CompanyMemberID;
		public string Roles;
		public DateTime RegTime;

		/// <summary>
		/// A null row leaves every field at its default: strings null rather than "", numbers 0,
		/// dates DateTime.MinValue.
		/// </summary>
		public MemberInfo(DataRow dr)
		{
			this=new MemberInfo();
			if(dr==null)
				return;
			MemberID=Int(dr["MemberID"]);
			MemberNO=dr["MemberNO"].ToString();
			MemberName=dr["MemberName"].ToString();
			TrueName=dr["TrueName"].ToString();
			Sex=dr["Sex"].ToString();
			Email=dr["Email"].ToString();
			Email2=dr["Email2"].ToString();
			QuestionID=Int(dr["QuestionID"]);
			// Checked first because Convert.ToDateTime cannot take DBNull.
			BirthDay=dr.IsNull("BirthDay")?DateTime.MinValue:Convert.ToDateTime(dr["BirthDay"]);
			Zip=dr["Zip"].ToString();
			CountryID=Int(dr["CountryID"]);
			ProvinceID=Int(dr["ProvinceID"]);
			City=dr["City"].ToString();
			Tel=dr["Tel"].ToString();
			// Flags are stored as numbers; any non-zero value is true.
			EmailHasValid=Int(dr["EmailHasValid"])!=0;
			Point=Int(dr["Point"]);
			Score=Int(dr["Score"]);
			IsDenied=Int(dr["IsDenied"])!=0;
			IsCompany=dr["IsCompany"].ToString();
			CompanyMemberID=Int(dr["CompanyMemberID"]);
			Roles=dr["Roles"].ToString();
			RegTime=dr.IsNull("RegTime")?DateTime.MinValue:Convert.ToDateTime(dr["RegTime"]);
		}

		private static int Int(object o)
		{
			// DBNull gives 0; any other value must convert to Int32, or Convert throws.
			return o==DBNull.Value?0:Convert.ToInt32(o);
		}
	}
}
