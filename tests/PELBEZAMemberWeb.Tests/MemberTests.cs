// One test per member-facing job of the PELBEZA site, each over HTTP against the hosted site.
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using PELBEZA.MemberBLL;
using Xunit;

namespace PELBEZAMemberWeb.Tests
{
	[Collection("site")]
	public class MemberTests
	{
		const string Auth = ".PELBEZAAUTH";

		static Client LoggedIn(DataRow m, string pwd = "secret1")
		{
			var c = new Client();
			Assert.Equal(302, c.LogIn(m.Name(), pwd).Status);
			return c;
		}

		static Dictionary<string, string> Query(string url)
		{
			return url.Substring(url.IndexOf('?') + 1).Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
		}

		static object NewProduct(string name, int type, bool monthly, int payment)
		{
			string no = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
			var product = new ProductSystem();
			product.Add(name, type, "http://" + no + ".local/", no, monthly, payment);
			return product.ProductID(no);
		}

		[Fact]
		public void LogsInFromLoginPage()
		{
			var m = Members.New(); var c = new Client();
			var r = c.LogIn(m.Name(), "secret1");
			Assert.Equal(302, r.Status);
			Assert.EndsWith("/Users/", r.Location);
			Assert.Contains(Auth, c.Cookies.Keys);
			Assert.Equal(302, c.Get("/Users/Default.aspx").Status);   // first entry: on to the member type
			Assert.Contains(m.Name(), c.Get("/Users/ChangeMemberType.aspx").Body);
		}

		[Fact]
		public void LoginRefusesWrongCheckCode()
		{
			var m = Members.New(); var c = new Client();
			var r = c.LogIn(m.Name(), "secret1", "WRONG");
			Assert.Contains("验证码错误", r.Body);
			Assert.DoesNotContain("CheckCode", c.Cookies.Keys);   // the code stays in the session, not in a cookie
			Assert.DoesNotContain(Auth, c.Cookies.Keys);
		}

		[Fact]
		public void LoginRefusesWrongPassword()
		{
			var m = Members.New(); var c = new Client();
			Assert.Contains("帐号或密码错误", c.LogIn(m.Name(), "other").Body);
			Assert.DoesNotContain(Auth, c.Cookies.Keys);
		}

		[Fact]
		public void LoginRefusesDeniedMember()
		{
			var m = Members.New();
			Members.Bll.Update(m["MemberID"], "", m.Name(), m["TrueName"], m["Sex"], m["Email2"], m["QuestionID"], m["Answer"], m["BirthDay"], m["Zip"], m["CountryID"], m["ProvinceID"], m["City"], m["Point"], 0, true);
			var c = new Client();
			Assert.Contains("此帐号现在被管理员禁止登录", c.LogIn(m.Name(), "secret1").Body);
			var page = c.Get("/Help.aspx"); string code = c.CheckCode();
			Assert.Contains("此帐号现在被管理员禁止登录", c.Post(page, "btnLogin.x", "txtMemberName=" + m.Name(), "txtPwd=secret1", "txtVerifyCode=" + code).Body);
			Assert.DoesNotContain(Auth, c.Cookies.Keys);
		}

		[Fact]
		public void LogsInFromSideBoxAndOut()
		{
			var m = Members.New(); var c = new Client();
			var page = c.Get("/Help.aspx"); string code = c.CheckCode();
			var r = c.Post(page, "btnLogin.x", "txtMemberName=" + m.Name(), "txtPwd=secret1", "txtVerifyCode=" + code, "currhref=" + Client.Base + "/Help.aspx");
			Assert.Equal(302, r.Status);
			Assert.EndsWith("/Help.aspx", r.Location);
			page = c.Get("/Help.aspx");
			Assert.Contains("欢迎您，" + m.Name(), page.Body);
			Assert.Equal(302, c.Post(page, "@lnkLogout").Status);
			Assert.Contains("Login.aspx", c.Get("/Users/ChangeMemberType.aspx").Location);
		}

		[Fact]
		public void LogsOutFromMemberMenu()
		{
			var c = LoggedIn(Members.New());
			var page = c.Get("/Users/ChangeMemberType.aspx");
			Assert.Equal(200, page.Status);
			Assert.Equal(302, c.Post(page, "@btnLogout").Status);
			Assert.Contains("Login.aspx", c.Get("/Users/ChangeMemberType.aspx").Location);
		}

		[Fact]
		public void ChoosesMemberTypeOnFirstEntry()
		{
			var m = Members.New(); var c = LoggedIn(m);
			var r = c.Get("/Users/");
			Assert.Equal(302, r.Status);
			Assert.EndsWith("/Users/ChangeMemberType.aspx", r.Location);
			var page = c.Get("/Users/ChangeMemberType.aspx");
			Assert.Contains("设置成功", c.Post(page, "btnSave", "MemberType=rbtnCompany").Body);
			Assert.True(Convert.ToBoolean(Members.Bll.Info(m["MemberID"])["IsCompany"]));
			r = c.Get("/Users/Default.aspx");
			Assert.Equal(200, r.Status);
			Assert.Equal(302, c.Get("/Users/ChangeMemberType.aspx").Status);
		}

		[Fact]
		public void EditsOwnProfileAfterChoosingMemberType()
		{
			var m = Members.New(); Members.Bll.UpdatePoint(m["MemberID"], 42); var c = LoggedIn(m);
			Assert.Contains("Users/ProfileEdit.aspx", c.Post(c.Get("/Users/ChangeMemberType.aspx"), "btnSave", "MemberType=rbtnMember").Body);
			var page = c.Get("/Users/ProfileEdit.aspx");
			Assert.Contains("value=\"blue\"", page.Body);
			Assert.Contains("修改成功", c.Post(page, "btnSave", "txtTrueName=张三", "dpSex=0", "txtCity=杭州", "txtZip=310000").Body);
			var row = Members.Bll.Info(m["MemberID"]);
			Assert.Equal(new object[] { "张三", 0, "杭州", "310000", "blue", 42, 0, m.Name(), Members.BirthDay },
				new[] { row["TrueName"], row["Sex"], row["City"], row["Zip"], row["Answer"], row["Point"], row["IsDenied"], row["MemberName"], row["BirthDay"] });
			string link = System.Text.RegularExpressions.Regex.Match(c.Get("/Users/Default.aspx").Body, "href=\"([^\"]*Users/ProfileEdit.aspx)\">修改资料<").Groups[1].Value;
			Assert.Contains("value=\"杭州\"", c.Get(link).Body);
		}

		[Fact]
		public void ChangesPassword()
		{
			var m = Members.New(); var c = LoggedIn(m);
			var page = c.Get("/Users/ChangePwd.aspx");
			Assert.Contains("密码错误", c.Post(page, "btnSave", "Password=wrong", "newPassword=x", "renewPassword=x").Body);
			page = c.Get("/Users/ChangePwd.aspx");
			Assert.Contains("密码修改成功", c.Post(page, "btnSave", "Password=secret1", "newPassword=secret2", "renewPassword=secret2").Body);
			Assert.Contains("帐号或密码错误", new Client().LogIn(m.Name(), "secret1").Body);
			LoggedIn(m, "secret2");
		}

		[Fact]
		public void MailsForgottenPasswordInThreeSteps()
		{
			string pwd = "forgot" + DateTime.Now.Ticks % 1000000; var m = Members.New(pwd); var c = new Client();
			var page = c.Get("/ForgetPassword.aspx");
			page = c.Post(page, "btnMemberName", "txtMemberName=" + m.Name());
			Assert.Contains("txtAnswer", page.Body);
			Assert.Contains("答案错误", c.Post(page, "btnQuestion", "txtAnswer=red").Body);
			page = c.Post(page, "btnQuestion", "txtAnswer=blue");
			Assert.Contains("cpBirthDay", page.Body);
			page = c.Post(page, "btnBirthDay", "cpBirthDay=" + Members.BirthDay.ToString("yyyy-MM-dd"));
			Assert.Contains("您的密码已发送", page.Body);
			Assert.DoesNotContain("邮件发送失败", page.Body);
			Pop3.WaitFor(pwd);
		}

		[Fact]
		public void ResendsActivationMailAndActivates()
		{
			var m = Members.New(valid: false); var c = new Client();
			var r = c.Post(c.Get("/NeedValidEmail.aspx"), "btnSend", "txtMemberName=" + m.Name());
			Assert.Equal(302, r.Status);
			Assert.Contains("Msg.aspx?msg=", r.Location);
			Assert.DoesNotContain("mailtest", Uri.UnescapeDataString(r.Location));   // the page does not show the member's address
			Assert.Equal(200, c.Get(r.Location).Status);
			string code = m["EmailValidCode"].ToString();
			Assert.Contains(code, Pop3.WaitFor(code));
			Assert.Contains("Msg.aspx", c.Get("/ActiveMail.aspx?id=" + m["MemberID"] + "&code=bad").Location);
			r = c.Get("/ActiveMail.aspx?id=" + m["MemberID"] + "&code=" + code);
			Assert.Contains(m.Name() + "，您的Email已激活", r.Body);
			Assert.True(Convert.ToBoolean(Members.Bll.Info(m["MemberID"])["EmailHasValid"]));
		}

		[Fact]
		public void LeavesGuestbookMessage()
		{
			var c = new Client(); string body = "guestbook " + Guid.NewGuid().ToString("N");
			var page = c.Get("/LeaveWord.aspx"); string code = c.CheckCode();
			var r = c.Post(page, "btnSubmit", "txtTrueName=Tester", "txtEmail=t@localhost", "txtTel=123", "txtBody=" + body, "txtVerifyCode=" + code);
			Assert.Equal(302, r.Status);
			Assert.Contains("Msg.aspx", r.Location);
			Assert.Equal(1, new LeaveWordSystem().List_Count(body));
		}

		[Fact]
		public void ListsReadsAndDeletesMessages()
		{
			var m = Members.New(); var msg = new MessageSystem(); string subject = "subj" + Guid.NewGuid().ToString("N").Substring(0, 8);
			msg.Add(subject, "hello-body", m["MemberID"], m["MemberID"]);
			object id = msg.List(m["MemberID"], 10, 1).Tables[0].Rows[0]["MessageID"];
			Assert.Contains("MemberMsg.aspx", LoggedIn(Members.New()).Get("/Users/MessageInfo.aspx?id=" + id).Location);   // not another member's
			Assert.False(Convert.ToBoolean(msg.Info(id)["Readed"]));
			var c = LoggedIn(m);
			var list = c.Get("/Users/Messages.aspx");
			Assert.Contains(subject, list.Body);
			Assert.Contains("hello-body", c.Get("/Users/MessageInfo.aspx?id=" + id).Body);
			Assert.True(Convert.ToBoolean(msg.Info(id)["Readed"]));
			Assert.DoesNotContain(subject, c.Post(list, "@del").Body);
			Assert.Null(msg.Info(id));
		}

		[Fact]
		public void PagesMessages()
		{
			var m = Members.New(); var msg = new MessageSystem(); string oldest = "old" + Guid.NewGuid().ToString("N").Substring(0, 8);
			msg.Add(oldest, "b", m["MemberID"], m["MemberID"]);
			for (int i = Convert.ToInt32(new MainSystem().GetValue("PageSize_MessageList")); i > 0; i--) msg.Add("newer", "b", m["MemberID"], m["MemberID"]);
			var c = LoggedIn(m); var list = c.Get("/Users/Messages.aspx");
			Assert.DoesNotContain(oldest, list.Body);
			Assert.Contains(oldest, c.Post(list, "@pager", "__EVENTARGUMENT=2").Body);
		}

		[Fact]
		public void ShowsPointHistory()
		{
			var m = Members.New(); string remark = "spent" + Guid.NewGuid().ToString("N").Substring(0, 8);
			Members.Bll.UpdatePoint(m["MemberID"], 100);
			Members.Bll.Deduct_Point(m["MemberID"], 30, remark);
			var body = LoggedIn(m).Get("/Users/MemberExpend.aspx").Body;
			Assert.Contains(remark, body);
			Assert.Contains(">70<", body);
		}

		[Fact]
		public void ShowsRunningMonthlyProducts()
		{
			var m = Members.New(); string name = "Monthly" + Guid.NewGuid().ToString("N").Substring(0, 8);
			object pid = NewProduct(name, 6, true, 10);
			new MonthlySystem().Update(m["MemberID"], pid, DateTime.Now.AddDays(30));
			try { Assert.Contains(name, LoggedIn(m).Get("/Users/MemberMonthly.aspx").Body); }
			finally { new ProductSystem().Delete(pid); }
		}

		[Fact]
		public void BuysPointsOrMonthlyProduct()
		{
			var m = Members.New(); object pid = NewProduct("Pay" + Guid.NewGuid().ToString("N").Substring(0, 8), 6, true, 10);
			try
			{
				var c = LoggedIn(m); var main = new MainSystem();
				var r = c.Post(c.Get("/Users/Pay.aspx"), "btnPay", "rbProduct=0", "txtPoint=5");
				Assert.Equal(302, r.Status);
				Assert.Contains("paybank.aspx?", r.Location);
				var q = Query(r.Location);
				Assert.Equal("5", q["v_amount"]);
				string sign = "0" + q["v_ymd"] + "5" + q["v_oid"] + main.GetValue("Pay_Account") + main.GetValue("Pay_Url") + main.GetValue("Pay_MD5");
				Assert.Equal(string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sign)).Select(b => b.ToString("X2"))), q["v_md5info"]);
				Assert.Equal(5 * Convert.ToInt32(main.GetValue("MoneyPoint")), Convert.ToInt32(new PayLocalSystem().Info_v_oid(q["v_oid"])["PayPoint"]));
				var bank = c.Get("/Users/" + r.Location);
				Assert.Equal(200, bank.Status);
				Assert.Contains(q["v_oid"], bank.Body); Assert.Contains("金额：5 元", bank.Body); Assert.Contains("unpaid", bank.Body);
				r = c.Post(c.Get("/Users/Pay.aspx"), "btnPay", "rbProduct=" + pid, "txtMonth=2");
				q = Query(r.Location);
				Assert.Equal("20", q["v_amount"]);
				Assert.Equal(pid.ToString(), new PayLocalSystem().Info_v_oid(q["v_oid"])["ProductID"].ToString());
			}
			finally { new ProductSystem().Delete(pid); }
		}

		[Fact]
		public void MemberMenuLinksProducts()
		{
			object pid = NewProduct("BBS" + Guid.NewGuid().ToString("N").Substring(0, 8), 5, false, 0);
			try
			{
				string home = new ProductSystem().Info(pid)["HomePage"].ToString();
				var body = LoggedIn(Members.New()).Get("/Users/ChangeMemberType.aspx").Body;
				Assert.Contains(home + "Member/MyTopic.aspx", body);
				Assert.Contains(home + "Member/Signature.aspx", body);
			}
			finally { new ProductSystem().Delete(pid); }
		}
	}
}
