/*
 * Exposes member accounts as ASMX web methods, each passing its arguments to the business-layer
 * system classes and returning their results, sometimes as integer status codes. Account calls go
 * through one shared MemberSystem field, while private-message, monthly-subscription and product
 * calls create a new system object per request. Login takes one of two paths depending on whether
 * the member's stored Password column is null, and on the second path the password is rewritten
 * after a successful match. Register, Reg and Deduct_Point turn duplicate checks and exceptions
 * into numeric codes instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using PELBEZA.MemberBLL;
namespace PELBEZA.MemberWeb
{
	public class Member : System.Web.Services.WebService
	{
        /// <summary>
        /// One MemberSystem per service instance, shared by every account-related web method below.
        /// </summary>
        PELBEZA.MemberBLL.MemberSystem member = new PELBEZA.MemberBLL.MemberSystem();
        /// <summary>
        /// InitializeComponent assigns nothing, so this stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public Member()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{ 
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		[WebMethod]
        public PELBEZA.MemberBLL.MemberInfo Info(Object MemberID)
		{
            return member.Info_Struct(MemberID);
        }

        [WebMethod]
        public String MemberName(Object MemberID)
        {
            return member.MemberName(MemberID);
        }

        [WebMethod]
        public int Point(int MemberID)
        {
            // Info yields a DataRow or null for an unknown member, which reports zero points.
            DataRow dataRow = member.Info(MemberID);
            if (dataRow != null)
            {
                return Convert.ToInt32(member.Info(MemberID)["Point"]);
            }
            else
            {
                return 0;
            }
        }

        [WebMethod]
        public int Deduct_Point(int MemberID, int Point, string Remark)
        {
            // Result codes: 0 = balance too low, 1 = deducted, 2 = an exception occurred.
            int FunValue = 0;
            try
            {
                // With a balance of 50, a request for 80 returns 0, while a request for exactly 50
                // is allowed because the test is strictly less-than.
                if (Convert.ToInt32(member.Info(MemberID)["Point"]) < Point)
                {
                    FunValue = 0;
                }
                else
                {
                    member.Deduct_Point(MemberID, Point, Remark);
                    FunValue = 1;
                }

            }
            catch
            {
                // Any exception, including indexing a null row for an unknown member or a failure
                // inside Deduct_Point, is reported as 2.
                FunValue = 2;
            }
            return FunValue;
        }

        [WebMethod]
        public bool LoginOK(Object MemberName, Object Password)
        {
            return member.LoginOK(MemberName, Password);
        }

        [WebMethod]
        public Object Login(string MemberName, string Password)
        {
            // Exists_MemberName returns the member's ID or null, and null makes the login fail
            // with null.
            Object MemberID = member.Exists_MemberName(MemberName);
            if (MemberID != null)
            {
                DataRow dataRow = member.Info(MemberID);
                // A non-null Password column uses the standard Login check, whose DBNull result
                // means a wrong password.
                if (!dataRow.IsNull("Password"))
                {
                    MemberID = member.Login(MemberName, Password);
                    if (MemberID == System.DBNull.Value)
                    {
                        return null;
                    }
                    else
                    {
                        return MemberID;
                    }
                }
                else
                {
                    //旧系统登陆处理处理
                    BasePape DES = new BasePape();

                    // Members without a Password column value take this path: the supplied string
                    // is DES-decrypted with the configured DesKey before hashing.
                    DES.DecryptKey = System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
                    DES.InputString = Password.ToString();    //用户输入的密码
                    DES.DesDecrypt();
                    string myPassword = DES.OutString; //用户原密码
                    //转换为Md5加密
                    string hashPassword = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(myPassword, "md5");
                    //用Md5加密登陆
                    MemberID = member.Login_MD5(MemberName, hashPassword);
                    // A null result from Login_MD5 means no match; otherwise UpdatePassword_MD5
                    // stores the supplied string, so later logins take the standard path.
                    if (MemberID == null)
                    {
                        return null;
                    }
                    else
                    {
                        //更新密码为DES
                        member.UpdatePassword_MD5(MemberID, Password);
                        return MemberID;
                    }

                }
            }
            else
            {
                return null;
            }

        }

        [WebMethod]
        public bool MonthlyTime_Expired(Object MemberID,Object ProductNO)
        {
            PELBEZA.MemberBLL.MonthlySystem monthly = new PELBEZA.MemberBLL.MonthlySystem();
            PELBEZA.MemberBLL.ProductSystem product = new PELBEZA.MemberBLL.ProductSystem();
            // The caller passes a product number, which is resolved to a product ID before the
            // expiry check.
            Object ProductID = product.ProductID(ProductNO);
            return monthly.Expired(MemberID,ProductID);
        }
        
        /// <summary>
        /// Returns 0 if the name is taken, 2 if the email is taken, 3 if Add throws and 1 on
        /// success. The name is checked first, so when both are taken the result is 0.
        /// </summary>
        [WebMethod]
        public int Register(Object MemberNO ,Object MemberName , Object TrueName , Object Password , Object Sex , Object Email , Object Email2 , Object QuestionID , Object Answer , Object BirthDay , Object Zip , Object CountryID , Object ProvinceID , Object City , Object EmailHasValid , Object EmailValidCode) {
            //用户名是否重复
            if (member.Exists_MemberName(MemberName) != null)
            {
                return 0;
            }
            else if (member.Exists_Email(Email))
            {
                return 2;
            }
            else
            {
                try
                {
                    member.Add( MemberNO , MemberName , TrueName , Password , Sex , Email , Email2 , QuestionID , Answer , BirthDay , Zip , CountryID , ProvinceID , City , EmailHasValid , EmailValidCode );
                }
                catch 
                {
                    return 3;
                }
                return 1;
            }
        }

        #region PM

        [WebMethod]
        public int PM_NoRead_Count(Object ReceiveMemberID)
        {
            // Each PM method creates its own MessageSystem, so no message state carries over
            // between calls.
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            return message.PM_NoRead_Count(ReceiveMemberID);
        }

        [WebMethod]
        public DataSet PM_List(Object ReceiveMemberID , Object PageSize , Object PageIndex )
        {
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            return message.List(ReceiveMemberID,PageSize,PageIndex);
        }

        [WebMethod]
        public int PM_List_Count(Object ReceiveMemberID)
        {
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            return message.List_Count(ReceiveMemberID);
        }

        [WebMethod]
        public void PM_Send(Object Subject ,Object Body ,Object SendMemberID ,Object ReceiveMemberID )
        {
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            message.Add(Subject, Body, SendMemberID, ReceiveMemberID); 
        }

        [WebMethod]
        public void PM_Read(Object MessageID)
        {
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            message.Read(MessageID);
        }

        [WebMethod]
        public void PM_Delete(Object MessageID)
        {
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            message.Delete(MessageID);
        }

        [WebMethod]
        public DataSet PM_Info(Object MessageID)
        {
            PELBEZA.MemberBLL.MessageSystem message = new PELBEZA.MemberBLL.MessageSystem();
            return message.PM_Info(MessageID);
        }

		#endregion

        /// <summary>
        /// Returns the same ID-or-null value that Login relies on.
        /// </summary>
        [WebMethod]
        public Object Exists_MemberName(Object MemberName)
        {
            return member.Exists_MemberName(MemberName);
        }

        [WebMethod]
        public int Member_Count()
        {
            return member.Count();
        }
        
        [WebMethod]
        public int Member_Count_Today()
        {
            return member.Count_Today();
        }

        [WebMethod]
        public DataSet MemberList(Object MemberName)
        {
            return member.MemberList(MemberName);
        }

        [WebMethod]
        public DataSet MemberList_Company()
        {
            return member.MemberList_Company();
        }

        [WebMethod]
        public DataSet MemberList_Member()
        {
            return member.MemberList_Member();
        }

        [WebMethod]
        public DataSet CompanyHadMember(Object MemberID)
        {
            return member.CompanyHadMember(MemberID);
        }

        //获取用户Member，用于CMS系统自动注册用户
        [WebMethod]
        public int Reg(string MemberName)
        {
            // The password is a random 20-character string DES-encrypted with the configured
            // DesKey, so no caller ever knows it.
            BasePape DES = new BasePape();
            DES.EncryptKey = System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
            DES.InputString = Utils.CreateRndStr(20);
            DES.DesEncrypt();
            string Password = DES.OutString;

            try
            {
                // Fixed defaults: empty number, real name and email, sex "1", a birthday 30 years
                // before now, null location IDs, the email marked valid and a random validation
                // code. Returns 1 on success or 0 if Add throws.
                member.Add("", MemberName, "", Password, "1", "", "", null, "", DateTime.Now.AddYears(-30), "", null, null, null, 1, Utils.CreateRndStr(20));
                return 1;
            }
            catch
            {
                return 0;
            }
        }


	}
}
