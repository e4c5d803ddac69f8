// One test per data-layer job of the PELBEZA site, through the BLL as the pages call it, on PostgreSQL.
using System;
using System.Data;
using System.Linq;
using PELBEZA.MemberBLL;
using Xunit;

namespace PELBEZAMember.Tests
{
	public class DataLayerTests
	{
		/// <summary>
		/// One shared instance serves every test in the class.
		/// </summary>
		static readonly MemberSystem member = new MemberSystem();

		static string Unique(string prefix)
		{
			// The prefix plus 10 hex digits keeps names and search keys apart between runs, so
			// counts by key see only this test's rows.
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		// Registers as Member.asmx Register does; gives the new MemberID.
		static int NewMember(string name, string password = "pw")
		{
			// "code1" is the e-mail check code that RegisterAndLogIn verifies.
			member.Add("", name, "测试", password, "1", name + "@localhost", "", null, "", new DateTime(1990, 5, 6), "", null, null, "", "0", "code1");
			// Exists_MemberName gives the member's ID.
			return Convert.ToInt32(member.Exists_MemberName(name));
		}

		static DataRow[] Rows(DataSet ds)
		{
			return ds.Tables[0].Rows.Cast<DataRow>().ToArray();
		}

		[Fact]
		public void RegisterAndLogIn()
		{
			string name = Unique("reg");
			int today = member.Count_Today();
			int id = NewMember(name, "c2VjcmV0");
			try
			{
				Assert.Equal(id, Convert.ToInt32(member.Login(name, "c2VjcmV0")));
				Assert.True(member.LoginOK(name, "c2VjcmV0"));
				DataRow r = member.Info(id);
				Assert.False(Convert.ToBoolean(r["IsDenied"]));
				Assert.False(Convert.ToBoolean(r["EmailHasValid"]));
				Assert.Equal("User", r["Roles"].ToString());
				Assert.Equal(Convert.ToInt32(Main.GetValue("RegPoint")), Convert.ToInt32(r["Point"]));
				Assert.False(member.MemberHasCompany(id));
				// The check uses > rather than an exact count, because other registrations may
				// happen at the same time.
				Assert.True(member.Count_Today() > today);
				Assert.True(member.Exists_Email(name + "@localhost"));
				Assert.Equal(name, member.Info_Struct(id).MemberName);
				Assert.True(member.EmailValidCode_Right(id, "code1"));
				member.ActiveEmail(id);
				Assert.True(Convert.ToBoolean(member.Info(id)["EmailHasValid"]));
			}
			finally { member.Delete(id); }
		}

		[Fact]
		public void WrongPasswordRefused()
		{
			string name = Unique("pw");
			int id = NewMember(name, "right");
			try
			{
				// A refused login gives DBNull.Value, not null.
				Assert.Equal(DBNull.Value, member.Login(name, "wrong"));
				Assert.False(member.LoginOK(name, "wrong"));
				Assert.False(member.LoginOK(Unique("nobody"), "right"));
			}
			finally { member.Delete(id); }
		}

		[Fact]
		public void SearchPagesAndCounts()
		{
			string key = Unique("srch");
			int[] ids = { NewMember(key + "a"), NewMember(key + "b"), NewMember(key + "c") };
			try
			{
				Assert.Equal(3, member.Search_Count(key));
				// Pages are numbered from 1. Three hits in pages of 2 give 2 rows, then 1.
				DataRow[] page1 = Rows(member.Search(key, 2, 1));
				DataRow[] page2 = Rows(member.Search(key, 2, 2));
				Assert.Equal(2, page1.Length);
				Assert.Single(page2);
				// The IDs are sorted before comparing, so the order across pages is not checked.
				Assert.Equal(ids.OrderBy(i => i), page1.Concat(page2).Select(r => Convert.ToInt32(r["MemberID"])).OrderBy(i => i));
			}
			finally { foreach (int id in ids) member.Delete(id); }
			// This runs only if the try block passed. It checks that Delete removes the members
			// from search.
			Assert.Equal(0, member.Search_Count(key));
		}

		[Fact]
		public void PrivateMessageSendListReadDelete()
		{
			string from = Unique("pmf"), to = Unique("pmt");
			int a = NewMember(from), b = NewMember(to);
			var pm = new MessageSystem();
			try
			{
				pm.Add("主题", "内容", a, b);
				Assert.Equal(1, pm.PM_NoRead_Count(b));
				Assert.Equal(1, pm.List_Count(b));
				DataRow m = Rows(pm.List(b, 10, 1)).Single();
				Assert.Equal("主题", m["Subject"].ToString());
				pm.Read(m["MessageID"]);
				Assert.Equal(0, pm.PM_NoRead_Count(b));
				Assert.Equal(from, pm.Info(m["MessageID"])["SendMemberName"].ToString());
				pm.Delete(m["MessageID"]);
				Assert.Equal(0, pm.List_Count(b));
				Assert.Null(pm.Info(m["MessageID"]));
			}
			finally { member.Delete(a); member.Delete(b); }
		}

		[Fact]
		public void PointsSetAndDeductedWithExpendRow()
		{
			int id = NewMember(Unique("pt"));
			try
			{
				member.UpdatePoint(id, "50");
				member.Deduct_Point(id, 20, "下载");
				Assert.Equal(30, Convert.ToInt32(member.Info(id)["Point"]));
				DataRow e = Rows(new ExpendSystem().List(id)).Single();
				// Assert.Equal compares boxed values here, so OutPoint and RemainPoint must come
				// back as Int32.
				Assert.Equal(20, e["OutPoint"]);
				Assert.Equal(DBNull.Value, e["InPoint"]);
				Assert.Equal(30, e["RemainPoint"]);
				Assert.Equal("下载", e["Remark"]);
			}
			finally { member.Delete(id); }
		}

		[Fact]
		public void ManualPaymentCreditsPointsAndExtendsMonthly()
		{
			int id = NewMember(Unique("pay"));
			var payment = new PaymentSystem();
			var monthly = new MonthlySystem();
			object product = new ProductSystem().ProductID("BBS");
			int before = payment.List_Count();
			try
			{
				// as Payment_Hand: points, then a monthly product twice
				payment.Add(id.ToString(), "3", null, null, null, null, null, null, null, 30, 0);
				Assert.Equal(30, Convert.ToInt32(member.Info(id)["Point"]));
				Assert.True(monthly.Expired(id, product));
				payment.Add(id.ToString(), "20", null, null, null, null, null, product, "2", null, 0);
				DateTime first = Convert.ToDateTime(monthly.Info_ProductID(id, product)["ExpiredTime"]);
				// A first purchase of 2 months runs from now, ±5 minutes.
				Assert.InRange(first, DateTime.Now.AddMonths(2).AddMinutes(-5), DateTime.Now.AddMonths(2).AddMinutes(5));
				payment.Add(id.ToString(), "10", null, null, null, null, null, product, "1", null, 0);
				// A further month extends the existing expiry rather than counting from now. The
				// same row is updated, so only one monthly row remains.
				Assert.Equal(first.AddMonths(1), Convert.ToDateTime(monthly.Info_ProductID(id, product)["ExpiredTime"]));
				Assert.False(monthly.Expired(id, product));
				Assert.Single(Rows(monthly.List_MemberID(id)));
				// The test uses >= because other payments may be added meanwhile.
				Assert.True(payment.List_Count() >= before + 3);
				// This member's three rows must fall within the first page of 50.
				DataRow[] mine = Rows(payment.List(50, 1)).Where(r => Convert.ToInt32(r["MemberID"]) == id).ToArray();
				Assert.Equal(3, mine.Length);
				Assert.Equal("论坛", mine[0]["ProductName"].ToString());
				Assert.False(Convert.ToBoolean(mine[0]["Operate"]));
				foreach (DataRow r in mine) payment.Delete(r["PaymentID"]);
			}
			finally { member.Delete(id); }
		}

		[Fact]
		public void SettingsReadAndUpdated()
		{
			var main = new MainSystem();
			object regex = Main.GetValue("Regex_MemberName");
			try
			{
				main.Update("Regex_MemberName", "^[a-z]+$");
				Assert.Equal("^[a-z]+$", Main.GetValue("Regex_MemberName"));
				// Mail_ServerEdit stores the check box as it is and reads it back with Convert.ToBoolean
				main.Update("SMTPServerAuthLogin", false);
				Assert.False(Convert.ToBoolean(Main.GetValue("SMTPServerAuthLogin")));
				Assert.Equal("Default", Main.GetValue("TemplateName"));
				// An unknown key gives null.
				Assert.Null(Main.GetValue(Unique("none")));
			}
			finally { main.Update("Regex_MemberName", regex); }
		}

		[Fact]
		public void CountryWithProvincesAddedAndDeleted()
		{
			var country = new CountrySystem();
			var province = new ProvinceSystem();
			string name = Unique("国");
			country.Add(name);
			object cid = Rows(country.List()).Single(r => r["CountryName"].ToString() == name)["CountryID"];
			province.Add(cid, "省一");
			province.Add(cid, "省二");
			Assert.Equal(2, Rows(province.List(cid)).Length);
			country.Delete(cid);
			Assert.Null(country.Info(cid));
			// Deleting a country also removes its provinces.
			Assert.Empty(Rows(province.List(cid)));
		}

		[Fact]
		public void GuestbookAddSearchPageDelete()
		{
			var word = new LeaveWordSystem();
			string key = Unique("lw");
			word.Add("张三", "0", "123", "a@localhost", "第一 " + key);
			word.Add("李四", "1", "456", "b@localhost", "第二 " + key);
			word.Add("王五", "1", "789", "c@localhost", "第三 " + key);
			Assert.Equal(3, word.List_Count(key));
			DataRow[] page1 = Rows(word.List(2, 1, key));
			DataRow[] page2 = Rows(word.List(2, 2, key));
			// The newest entry comes first, so page 1 holds the last two added.
			Assert.Equal(new[] { "王五", "李四" }, page1.Select(r => r["TrueName"].ToString()));
			Assert.Equal("张三", page2.Single()["TrueName"]);
			// Sex "0" is expected back as 男.
			Assert.Equal("男", page2.Single()["Sex"]);
			foreach (DataRow r in page1.Concat(page2)) word.Delete(r["LeaveWordID"]);
			Assert.Equal(0, word.List_Count(key));
		}

		[Fact]
		public void WebLogAddedAndListedByType()
		{
			var log = new WebLogSystem();
			string text = Unique("log");
			int all = log.List_Count(), updates = log.ListofType_Count(WebLogType.Update);
			log.Add(1, text, WebLogType.Config);
			Assert.True(log.List_Count() > all);
			// An entry added with WebLogType.Config is expected under Update and not under Add.
			Assert.True(log.ListofType_Count(WebLogType.Update) > updates);
			DataRow r = Rows(log.ListofType(WebLogType.Update, 20, 1)).Single(x => x["Content"].ToString() == text);
			// Member ID 1 is expected to have the name admin.
			Assert.Equal("admin", r["MemberName"]);
			Assert.Contains(Rows(log.List(20, 1)), x => x["Content"].ToString() == text);
			Assert.DoesNotContain(Rows(log.ListofType(WebLogType.Add, 50, 1)), x => x["Content"].ToString() == text);
			log.Delete(r["WebLogID"]);
			Assert.DoesNotContain(Rows(log.List(20, 1)), x => x["Content"].ToString() == text);
		}

		[Fact]
		public void RightGrantedAndChecked()
		{
			string name = Unique("adm");
			int id = NewMember(name);
			member.SetRoles(id, "Administrator,User");
			var rights = new RightMemberSystem();
			object rid = Rows(new RightSystem().List(0)).Single(r => r["PageName"].ToString() == "Mail")["RightID"];
			try
			{
				Assert.False(rights.Allow(0, "Mail", id));
				// With rights false, the list is expected to include administrators who do not
				// hold the right yet.
				Assert.Contains(Rows(rights.List(rid, false)), r => r["MemberName"].ToString() == name);
				rights.Add(rid, id.ToString());   // as RightEdit saves each holder
				Assert.True(rights.Allow(0, "Mail", id));
				Assert.False(rights.Allow(0, "Payment", id));
				Assert.Contains(Rows(rights.List(rid, true)), r => r["MemberName"].ToString() == name);
				// Member 1 is allowed Mail without being added here.
				Assert.True(rights.Allow(0, "Mail", 1));
			}
			finally { member.Delete(id); }
		}

		[Fact]
		public void CustomTextAddGivesNewId()
		{
			var txt = new CustomTextSystem();
			string name = Unique("ct");
			int id = Convert.ToInt32(txt.Add(name, "正文"));
			Assert.Equal(name, txt.Info(id)["CustomName"]);
			Assert.Equal("正文", txt.GetContent(name));
			txt.Delete(id);
			// A deleted or unknown name gives "" rather than null.
			Assert.Equal("", txt.GetContent(name));
		}
	}
}
