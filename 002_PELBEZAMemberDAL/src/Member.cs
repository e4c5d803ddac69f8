/*
 * Reads and writes rows of the Member table for registration, login, profile edits, points, roles,
 * email confirmation and company links. Every method makes its own call through SqlHelper against
 * Data.ConnString, so the class holds no state and instances can be created freely. Stored
 * procedures are filled by position from the parameter set SqlHelperParameterCache discovers, so
 * the index order must match each procedure's declaration; plain SQL statements bind by @name
 * instead. Lookups that find nothing return null or an empty string, except MemberHasCompany,
 * which reads the first row unchecked.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
namespace PELBEZA.MemberDAL
{
	public class Member
	{
		public Member()
		{

		}

		/// <summary>
		/// Registers a member through the Member_Add procedure and returns nothing. The seventeen
		/// values are bound by position, so adding, removing or reordering a procedure parameter
		/// needs the same change in the index assignments below.
		/// </summary>
		public void Add(object MemberNO,
			object MemberName,
			object TrueName,
			object Password,
			object Sex,
			object Email,
			object Email2,
			object QuestionID,
			object Answer,
			object BirthDay,
			object Zip,
			object CountryID,
			object ProvinceID,
			object City,
			object EmailHasValid,
			object EmailValidCode,
			object Point)
		{
			string spName = "Member_Add";
			// GetSpParameterSet asks the server for the procedure's parameter list and caches it
			// by connection string and name, so only the first call per procedure costs an extra
			// round trip.
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberNO;
			parameters[1].Value = MemberName;
			parameters[2].Value = TrueName;
			parameters[3].Value = Password;
			parameters[4].Value = Sex;
			parameters[5].Value = Email;
			parameters[6].Value = Email2;
			parameters[7].Value = QuestionID;
			parameters[8].Value = Answer;
			parameters[9].Value = BirthDay;
			parameters[10].Value = Zip;
			parameters[11].Value = CountryID;
			parameters[12].Value = ProvinceID;
			parameters[13].Value = City;
			parameters[14].Value = EmailHasValid;
			parameters[15].Value = EmailValidCode;
			parameters[16].Value = Point;
			SqlHelper.ExecuteNonQuery(Data.ConnString, spName, parameters);
		}

		/// <summary>
		/// Counts every member row; count(MemberID) skips rows whose MemberID is NULL.
		/// </summary>
		public int Count()
		{
			string strSql = "select count(MemberID) from Member";
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text,strSql));
		}
		public int Count_Today()
		{
			// DATEDIFF with day compares calendar dates on the server clock, not elapsed hours. A
			// member registered at 23:59 yesterday gives 1 at 00:01 today and is left out, while
			// one registered at 00:00 today gives 0 and is counted.
			string strSql = "select count(MemberID) from Member where DATEDIFF (day,RegTime,getdate())=0";
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text,strSql));
		}
		/// <summary>
		/// Saves profile fields, Tel included, for the member with this MemberID. Password, Email,
		/// Point and Roles are not touched. Every listed column is overwritten, so callers must
		/// pass current values for fields they do not mean to change. Parameters bind by name, so
		/// their order in the array does not matter.
		/// </summary>
		public void Update(object MemberID,
			object MemberNO,
			object MemberName,
			object TrueName,
			object Sex,
			object Email2,
			object QuestionID,
			object Answer,
			object BirthDay,
			object Zip,
			object CountryID,
			object ProvinceID,
			object City,
			object Tel)
		{
			SqlParameter[] parameters = new SqlParameter[14];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@MemberNO",MemberNO);
			parameters[2] = new SqlParameter("@MemberName",MemberName);
			parameters[3] = new SqlParameter("@TrueName",TrueName);
			parameters[4] = new SqlParameter("@Sex",Sex);
			parameters[5] = new SqlParameter("@Email2",Email2);
			parameters[6] = new SqlParameter("@QuestionID",QuestionID);
			parameters[7] = new SqlParameter("@Answer",Answer);
			parameters[8] = new SqlParameter("@BirthDay",BirthDay);
			parameters[9] = new SqlParameter("@Zip",Zip);
			parameters[10] = new SqlParameter("@CountryID",CountryID);
			parameters[11] = new SqlParameter("@ProvinceID",ProvinceID);
			parameters[12] = new SqlParameter("@City",City);
			parameters[13] = new SqlParameter("@Tel",Tel);
			string strSql = "update Member set MemberNO=@MemberNO, MemberName=@MemberName, TrueName=@TrueName, Sex=@Sex, Email2=@Email2, QuestionID=@QuestionID, Answer=@Answer, BirthDay=@BirthDay, Zip=@Zip, CountryID=@CountryID, ProvinceID=@ProvinceID, City=@City,Tel=@Tel where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// Sets the IsCompany flag for one member; MemberList_Company and MemberList_Member filter
		/// on it being 1 or 0.
		/// </summary>
		public void UpdateCompany(object MemberID,object IsCompany)
		{
			SqlParameter[] parameters = new SqlParameter[16];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@IsCompany",IsCompany);
			string strSql = "update Member set IsCompany=@IsCompany where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		/// <summary>
		/// Returns false only when the IsCompany column is NULL, because DBNull converts to an
		/// empty string; any stored value gives true. A MemberID with no row makes Rows[0] throw
		/// rather than return false.
		/// </summary>
		public bool MemberHasCompany(object MemberID)
		{
			SqlParameter[] parameters = new SqlParameter[16];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			string strSql = "Select IsCompany from member where MemberID=@MemberID";
			DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters);
			DataRow dr = ds.Tables[0].Rows[0];
			if(dr[0].ToString() !="")
				return true;
			else
				return false;
		}
		/// <summary>
		/// Administrative variant of Update: besides the profile fields it overwrites Point, Score
		/// and IsDenied, but unlike the shorter overload it leaves Tel unchanged.
		/// </summary>
		public void Update(object MemberID,
			object MemberNO,
			object MemberName,
			object TrueName,
			object Sex,
			object Email2,
			object QuestionID,
			object Answer,
			object BirthDay,
			object Zip,
			object CountryID,
			object ProvinceID,
			object City,
			object Point,
			object Score,
			object IsDenied)
		{
			SqlParameter[] parameters = new SqlParameter[16];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@MemberNO",MemberNO);
			parameters[2] = new SqlParameter("@MemberName",MemberName);
			parameters[3] = new SqlParameter("@TrueName",TrueName);
			parameters[4] = new SqlParameter("@Sex",Sex);
			parameters[5] = new SqlParameter("@Email2",Email2);
			parameters[6] = new SqlParameter("@QuestionID",QuestionID);
			parameters[7] = new SqlParameter("@Answer",Answer);
			parameters[8] = new SqlParameter("@BirthDay",BirthDay);
			parameters[9] = new SqlParameter("@Zip",Zip);
			parameters[10] = new SqlParameter("@CountryID",CountryID);
			parameters[11] = new SqlParameter("@ProvinceID",ProvinceID);
			parameters[12] = new SqlParameter("@City",City);
			parameters[13] = new SqlParameter("@Point",Point);
			parameters[14] = new SqlParameter("@Score",Score);
			parameters[15] = new SqlParameter("@IsDenied",IsDenied);
			string strSql = "update Member set MemberNO=@MemberNO, MemberName=@MemberName, TrueName=@TrueName, Sex=@Sex, Email2=@Email2, QuestionID=@QuestionID, Answer=@Answer, BirthDay=@BirthDay, Zip=@Zip, CountryID=@CountryID, ProvinceID=@ProvinceID, City=@City,Point=@Point,Score=@Score,IsDenied=@IsDenied where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		/// <summary>
		/// Returns the whole Member row for this ID, or null when none matches; callers read
		/// columns by name from the returned row.
		/// </summary>
		public DataRow Info(object MemberID)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			string strSql = "select * from Member where MemberID=@MemberID";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0];
				else
					return null;
			}
		}
		/// <summary>
		/// Same as Info but keyed by MemberName; if several rows share the name, only the first one
		/// the server returns is given back.
		/// </summary>
		public DataRow Info_Name(object MemberName)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberName",MemberName);
			string strSql = "select * from Member where MemberName=@MemberName";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0];
				else
					return null;
			}
		}
		/// <summary>
		/// Passes name and password by position to Member_Login and returns the first column of its
		/// first row, or null when the procedure yields no rows; what that value holds is decided
		/// by the procedure.
		/// </summary>
		public object Login(object MemberName, object Password)
		{
			string spName = "Member_Login";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberName;
			parameters[1].Value = Password;
			return SqlHelper.ExecuteScalar(Data.ConnString, spName, parameters);
		}
		/// <summary>
		/// Matches against the MD5PWD column rather than Password, so the caller must pass the
		/// value in the same form that column stores. Returns the MemberID, or null when nothing
		/// matches.
		/// </summary>
		public object Login_MD5(object MemberName, object Password)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberName",MemberName);
			parameters[1] = new SqlParameter("@Password",Password);
			string strSql = "select MemberID from Member where MemberName=@MemberName and MD5PWD=@Password";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0]["MemberID"];
				else
					return null;
			}
		}

		/// <summary>
		/// Replaces Password only; MD5PWD keeps whatever it held before.
		/// </summary>
		public void UpdatePassword(object MemberID,object Password)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@Password",Password);
			string strSql ="update Member set Password=@Password where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		public void UpdatePassword_MD5(object MemberID,object Password)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@Password",Password);
			string strSql ="update Member set Password=@Password,MD5PWD=null where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// Writes Point as an absolute value, unlike AddPoint, which adds to the current balance.
		/// </summary>
		public void UpdatePoint(object MemberID,object Point)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@Point",Point);
			string strSql ="update Member set Point=@Point where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// Links members to a company by name: every row with this MemberName gets the
		/// CompanyMemberID that CompanyHadMember later searches on.
		/// </summary>
		public void UpdateCompanyID(object MemberName,object CompanyID)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberName",MemberName);
			parameters[1] = new SqlParameter("@CompanyID",CompanyID);
			string strSql ="update Member set CompanyMemberID=@CompanyID where MemberName=@MemberName";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// Fetches one page from Member_Search with the fourth parameter set to 0; Search_Count
		/// calls the same procedure with it set to 1. For example, Search("li", 20, 3) sends 20 as
		/// page size and 3 as page index, and the DataSet comes back as the procedure shapes it.
		/// </summary>
		public DataSet Search(
			object MemberName,
			object PageSize,
			object PageIndex
			)
		{
			string spName = "Member_Search";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberName;
			parameters[1].Value = PageSize;
			parameters[2].Value = PageIndex;
			parameters[3].Value = 0;
			return SqlHelper.ExecuteDataset(Data.ConnString, spName, parameters);
		}
		/// <summary>
		/// Page size and index are sent as 0 because only the first value of the result is read; a
		/// null scalar converts to 0.
		/// </summary>
		public int Search_Count(
			object MemberName
			)
		{
			string spName = "Member_Search";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberName;
			parameters[1].Value = 0;
			parameters[2].Value = 0;
			parameters[3].Value = 1;
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, spName, parameters));
		}
		/// <summary>
		/// Deletion by ID goes through the Member_Delete procedure, whereas Delete_MemberName runs
		/// a plain delete statement against Member.
		/// </summary>
		public void Delete(object MemberID)
		{
			string spName = "Member_Delete";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberID;
			SqlHelper.ExecuteNonQuery (Data.ConnString, spName, parameters);
		}

		/// <summary>
		/// Removes every row whose MemberName matches, so all duplicates of a name go at once.
		/// </summary>
		public void Delete_MemberName(object MemberName)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberName",MemberName);
			string strSql = "delete Member where MemberName=@MemberName";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		/// <summary>
		/// Forwards ID, amount and remark by position to the Member_Deduct_Point procedure.
		/// </summary>
		public void Deduct_Point(object MemberID,object Point,object Remark)
		{
			string spName = "Member_Deduct_Point";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberID;
			parameters[1].Value = Point;
			parameters[2].Value = Remark;
			SqlHelper.ExecuteNonQuery (Data.ConnString, spName, parameters);
		}
		/// <summary>
		/// Returns the matching MemberID, or null when the name is not taken, so callers test for
		/// null rather than for a bool.
		/// </summary>
		public object Exists_MemberName(object MemberName)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberName",MemberName);
			string strSql = "select MemberID from Member where MemberName=@MemberName";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0]["MemberID"];
				else
					return null;
			}
		}
		/// <summary>
		/// True when at least one member has this Email; the Email2 column is not checked.
		/// </summary>
		public bool Exists_Email(object Email)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@Email",Email);
			string strSql = "select count(*) from Member where Email=@Email";
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text,strSql,parameters))>0;
		}
		/// <summary>
		/// True only when the stored EmailValidCode for this member equals the given code; a NULL
		/// column never matches.
		/// </summary>
		public bool EmailValidCode_Right(object MemberID,object EmailValidCode)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@EmailValidCode",EmailValidCode);
			string strSql = "select count(*) from Member where MemberID=@MemberID and EmailValidCode=@EmailValidCode";
			return Convert.ToInt32(SqlHelper.ExecuteScalar(Data.ConnString, CommandType.Text,strSql,parameters))>0;
		}
		/// <summary>
		/// Sets EmailHasValid to 1 without checking any code; EmailValidCode_Right does that check
		/// separately.
		/// </summary>
		public void ActiveEmail(object MemberID)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			string strSql = "update Member set EmailHasValid=1 where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		/// <summary>
		/// Stores the whole Roles value, replacing any earlier one; ManagerList searches this text.
		/// </summary>
		public void SetRoles(object MemberID,object Roles)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			parameters[1] = new SqlParameter("@Roles",Roles);
			string strSql = "update Member set Roles=@Roles where MemberID=@MemberID";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}

		public DataSet ManagerList()
		{
			// Substring match: any Roles text containing Administrator anywhere qualifies, for
			// example "Editor,Administrator".
			string strSql = "select * from Member where Roles like '%Administrator%'";
			return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql);
		}
		/// <summary>
		/// Returns an empty string rather than null when no member has this ID.
		/// </summary>
		public string MemberName(object MemberID)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			string strSql = "select MemberName from Member where MemberID=@MemberID";
			using(DataSet ds = SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters))
			{
				if(ds.Tables[0].Rows.Count > 0)
					return ds.Tables[0].Rows[0]["MemberName"].ToString();
				else
					return "";
			}
		}

		/// <summary>
		/// No WHERE clause, so every member's Point grows by the amount; rows whose Point is NULL
		/// stay NULL, because NULL plus a number is NULL in SQL.
		/// </summary>
		public void AddPoint(object Point)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter("@Point",Point);
			string strSql = "update Member set Point=Point+@Point";
			SqlHelper.ExecuteNonQuery(Data.ConnString, CommandType.Text,strSql,parameters);
		}
		/// <summary>
		/// Forwards member, score and conversion value by position to the Score2Point procedure.
		/// </summary>
		public void Score2Point(object MemberID,object Score,object Score2Point)
		{
			string spName = "Score2Point";
			SqlParameter[] parameters = SqlHelperParameterCache.GetSpParameterSet(Data.ConnString,spName);
			parameters[0].Value = MemberID;
			parameters[1].Value = Score;
			parameters[2].Value = Score2Point;
			SqlHelper.ExecuteNonQuery (Data.ConnString, spName, parameters);
		}

		public DataSet MemberList(object MemberName)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberName",MemberName);
			// The input is wrapped in % on both sides, so "an" matches "Dan" and "Anna"; any % or
			// _ inside the input also acts as a wildcard.
			string strSql = "Select MemberName,MemberID from member where MemberName like '%'+@MemberName+'%'";
			return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters);
	}
		/// <summary>
		/// Only rows with IsCompany exactly 1; members whose flag is NULL appear neither here nor
		/// in MemberList_Member.
		/// </summary>
		public DataSet MemberList_Company()
		{
			string strSql = "Select MemberName,MemberID,TrueName from member where IsCompany=1";
			return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql);
		}
		public DataSet MemberList_Member()
		{
			string strSql = "Select MemberName,MemberID,TrueName from member where IsCompany=0";
			return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql);
		}
		/// <summary>
		/// Lists members whose CompanyMemberID equals the given ID, the link that UpdateCompanyID
		/// sets.
		/// </summary>
		public DataSet CompanyHadMember(object MemberID)
		{
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@MemberID",MemberID);
			string strSql = "Select MemberName,MemberID,TrueName from member where CompanyMemberID=@MemberID";
			return SqlHelper.ExecuteDataset(Data.ConnString, CommandType.Text,strSql,parameters);
		}

	}
}
