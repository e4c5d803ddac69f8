using System;
using System.Data;
namespace PELBEZA.MemberBLL
{
	/// <summary>
	/// Members: every call goes to the data-layer Member object created here.
	/// </summary>
	public class MemberSystem
	{
		PELBEZA.MemberDAL.Member member=new PELBEZA.MemberDAL.Member();
		public MemberSystem()
		{
		}
		/// <summary>
		/// A new member starts with the points of the RegPoint setting.
		/// </summary>
		public void Add(object MemberNO,object MemberName,object TrueName,object Password,object Sex,object Email,object Email2,object QuestionID,object Answer,object BirthDay,object Zip,object CountryID,object ProvinceID,object City,object EmailHasValid,object EmailValidCode)
		{
			// The RegPoint setting is read on every call and passed in as the new member's
			// starting points.
			member.Add(MemberNO,MemberName,TrueName,Password,Sex,Email,Email2,QuestionID,Answer,BirthDay,Zip,CountryID,ProvinceID,City,EmailHasValid,EmailValidCode,Main.GetValue("RegPoint"));
		}
		public int Count()
		{
			return member.Count();
		}
		public int Count_Today()
		{
			return member.Count_Today();
		}
		public void Update(object MemberID,object MemberNO,object MemberName,object TrueName,object Sex,object Email2,object QuestionID,object Answer,object BirthDay,object Zip,object CountryID,object ProvinceID,object City,object Point,object Score,object IsDenied)
		{
			// Points, score and the denied flag are part of every update. Callers that only edit
			// the profile must pass the current values to keep them, as cu_ProfileEdit does.
			member.Update(MemberID,MemberNO,MemberName,TrueName,Sex,Email2,QuestionID,Answer,BirthDay,Zip,CountryID,ProvinceID,City,Point,Score,IsDenied);
		}
		public void UpdateCompany(object MemberID,object IsCompany)
		{
			member.UpdateCompany(MemberID,IsCompany);
		}
		public bool MemberHasCompany(object MemberID)
		{
			return member.MemberHasCompany(MemberID);
		}
		public DataRow Info(object MemberID)
		{
			return member.Info(MemberID);
		}
		/// <summary>
		/// The member's row as a structure for the web service; an unknown id gives an empty one.
		/// </summary>
		public MemberInfo Info_Struct(object MemberID)
		{
			return new MemberInfo(member.Info(MemberID));
		}
		public DataRow Info_Name(object MemberName)
		{
			return member.Info_Name(MemberName);
		}
		/// <summary>
		/// Gives the member id on a match. LoginOK treats both null and DBNull as no match.
		/// </summary>
		public object Login(object MemberName,object Password)
		{
			return member.Login(MemberName,Password);
		}
		public object Login_MD5(object MemberName,object Password)
		{
			return member.Login_MD5(MemberName,Password);
		}
		/// <summary>
		/// True when the name and the stored password match a member.
		/// </summary>
		public bool LoginOK(object MemberName,object Password)
		{
			object MemberID=member.Login(MemberName,Password);
			// Both null and DBNull mean the name and password matched no member.
			return MemberID!=null && MemberID!=DBNull.Value;
		}
		public void UpdatePassword(object MemberID,object Password)
		{
			member.UpdatePassword(MemberID,Password);
		}
		public void UpdatePassword_MD5(object MemberID,object Password)
		{
			member.UpdatePassword_MD5(MemberID,Password);
		}
		public void UpdatePoint(object MemberID,object Point)
		{
			member.UpdatePoint(MemberID,Point);
		}
		/// <summary>
		/// Paging values are passed through unchanged; Search_Count gives the total for the same
		/// name, for the pager.
		/// </summary>
		public DataSet Search(object MemberName,object PageSize,object PageIndex)
		{
			return member.Search(MemberName,PageSize,PageIndex);
		}
		public int Search_Count(object MemberName)
		{
			return member.Search_Count(MemberName);
		}
		public void Delete(object MemberID)
		{
			member.Delete(MemberID);
		}
		public void Deduct_Point(object MemberID,object Point,object Remark)
		{
			member.Deduct_Point(MemberID,Point,Remark);
		}
		/// <summary>
		/// Returns the data layer's object as it is, not a bool like Exists_Email.
		/// </summary>
		public object Exists_MemberName(object MemberName)
		{
			return member.Exists_MemberName(MemberName);
		}
		public bool Exists_Email(object Email)
		{
			return member.Exists_Email(Email);
		}
		public bool EmailValidCode_Right(object MemberID,object EmailValidCode)
		{
			return member.EmailValidCode_Right(MemberID,EmailValidCode);
		}
		public void ActiveEmail(object MemberID)
		{
			member.ActiveEmail(MemberID);
		}
		public void SetRoles(object MemberID,object Roles)
		{
			member.SetRoles(MemberID,Roles);
		}
		public DataSet ManagerList()
		{
			return member.ManagerList();
		}
		public string MemberName(object MemberID)
		{
			return member.MemberName(MemberID);
		}
		/// <summary>
		/// Adds the points to every member.
		/// </summary>
		public void AddPoint(object Point)
		{
			member.AddPoint(Point);
		}
		public DataSet MemberList(object MemberName)
		{
			return member.MemberList(MemberName);
		}
		public DataSet MemberList_Company()
		{
			return member.MemberList_Company();
		}
		public DataSet MemberList_Member()
		{
			return member.MemberList_Member();
		}
		public DataSet CompanyHadMember(object MemberID)
		{
			return member.CompanyHadMember(MemberID);
		}
	}
}
