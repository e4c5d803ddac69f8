// One test per job of the PELBEZA admin area (admin/*.aspx) and of the web services (*.asmx), over HTTP against the hosted site.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using PELBEZA.MemberBLL;
using Xunit;

namespace PELBEZAMemberWeb.Tests
{
	/// <summary>
	/// xUnit runs tests in the same collection one after another, so these tests never share the
	/// site and its settings in parallel.
	/// </summary>
	[Collection("site")]
	public class AdminTests
	{
		/// <summary>
		/// Reads settings directly through the business layer, which lets tests check what a page
		/// saved without going through HTTP.
		/// </summary>
		static readonly MainSystem main = new MainSystem();

		/// <summary>
		/// A 302 after LogIn means the login succeeded and was redirected; the returned client
		/// keeps the admin session.
		/// </summary>
		static Client Admin()
		{
			var c = new Client();
			Assert.Equal(302, c.LogIn("admin", "admin").Status);
			return c;
		}

		// The admin pages hold their controls straight in the form, so names carry no "$" before the id, which Client.Post
		// looks for: the clicked button is posted as a plain field, check boxes are set in the page, and Post's own button
		// is a name the page does not know.
		static Resp Click(Client c, Resp page, string button, params string[] fields)
		{
			Assert.Equal(200, page.Status);
			// The appended dummy submit gives Post a button name containing "$" that it can find.
			string body = page.Body + "<input type=\"submit\" name=\"none$none\" />";
			// Turning the clicked submit into a hidden input makes its name and value go with the
			// form, which is how the page recognises which button was pressed.
			if (button != null) body = body.Replace("type=\"submit\" name=\"" + button + "\"", "type=\"hidden\" name=\"" + button + "\"");
			var rest = new List<string>();
			foreach (string f in fields)
			{
				// Each field has the form "name=value", and k is the part before the first "="; a
				// field without "=" throws.
				string k = f.Substring(0, f.IndexOf('='));
				var m = Regex.Match(body, "<input[^>]*type=\"checkbox\" name=\"" + Regex.Escape(k) + "\"[^>]*>");
				// Names that are not check boxes in the page are passed on to Post as extra
				// fields.
				if (!m.Success) { rest.Add(f); continue; }
				string tag = m.Value.Replace(" checked=\"checked\"", "");
				// Any existing checked mark is removed, then added back only when a value follows
				// the "=". For example, "chkAuthLogin=on" ticks the box and "chkAuthLogin=" leaves
				// it clear.
				body = body.Replace(m.Value, f.Length > k.Length + 1 ? tag.Replace("<input", "<input checked=\"checked\"") : tag);
			}
			// The rewritten body is handed to Post as if the server had sent it, and the status
			// and path of the original response are kept.
			return c.Post(new Resp { Status = page.Status, Path = page.Path, Body = body }, "none", rest.ToArray());
		}

		// the link button "id" in the row that shows "text"
		static Resp RowCommand(Client c, Resp page, string text, string id = "del")
		{
			// The search starts at the first occurrence of the text and takes the first postback
			// link after it whose target ends in "$" plus id. That target is posted as
			// __EVENTTARGET, just as clicking the link button would post it.
			int i = page.Body.IndexOf(text, StringComparison.Ordinal);
			Assert.True(i >= 0, text + " not in " + page.Path);
			var m = Regex.Match(page.Body.Substring(i), @"__doPostBack\(&#39;([^&]*\$" + id + ")&#39;");
			return Click(c, page, null, "__EVENTTARGET=" + m.Groups[1].Value);
		}

		/// <summary>
		/// Returns the message of the first alert('...') that is followed by "window" or the end of
		/// the script, or an empty string when there is none.
		/// </summary>
		static string Alert(Resp r) { return Regex.Match(r.Body, @"alert\('([^']*)'\);(window|</script>)").Groups[1].Value; }

		/// <summary>
		/// Setting values come back as objects and are compared as strings.
		/// </summary>
		static string Value(string name) { return main.GetValue(name).ToString(); }

		/// <summary>
		/// Eight hex digits of a new GUID keep names and rows from repeated runs apart.
		/// </summary>
		static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

		static string Soap(string service, string method, params object[] args)
		{
			var sb = new StringBuilder();
			// Arguments alternate between name and value. An int value is typed xsd:int and any
			// other value xsd:string, and values are XML-escaped.
			for (int i = 0; i < args.Length; i += 2)
				sb.AppendFormat("<{0} xsi:type=\"xsd:{2}\">{1}</{0}>", args[i], System.Security.SecurityElement.Escape(Convert.ToString(args[i + 1])), args[i + 1] is int ? "int" : "string");
			using (var w = new WebClient { Encoding = Encoding.UTF8 })
			{
				w.Headers["Content-Type"] = "text/xml; charset=utf-8";
				// The SOAPAction header and the namespace of the body element are both built from
				// the method name.
				w.Headers["SOAPAction"] = "\"http://tempuri.org/" + method + "\"";
				string x = w.UploadString(Client.Base + "/" + service + ".asmx", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body><" + method + " xmlns=\"http://tempuri.org/\">" + sb + "</" + method + "></soap:Body></soap:Envelope>");
				// Returns the inner text of the method's Result element, or the whole response
				// when that element is absent.
				var m = Regex.Match(x, "<" + method + "Result[^>]*>(.*)</" + method + "Result>", RegexOptions.Singleline);
				return m.Success ? m.Groups[1].Value : x;
			}
		}

		[Fact]
		public void AddsPointsToEveryMember()
		{
			var c = Admin(); var m = Members.New(); int before = Convert.ToInt32(m["Point"]);
			var r = Click(c, c.Get("/admin/AddPoint.aspx"), "btnSave", "MemberPoint=3");
			Assert.Equal("批量更改成功", Alert(r));
			// The +3 posted on the bulk page has to reach this one member as well.
			Assert.Equal(before + 3, Convert.ToInt32(Members.Bll.Info(m["MemberID"])["Point"]));
			// Posting -3 takes back the points just added, so the member's points end up where
			// they started.
			Click(c, c.Get("/admin/AddPoint.aspx"), "btnSave", "MemberPoint=-3");
		}

		[Fact]
		public void EditsCountries()
		{
			var c = Admin(); string name = Unique("国");
			Assert.Equal(302, Click(c, c.Get("/admin/Countries.aspx"), "btnAdd", "txtCountryName=" + name).Status);
			// Single fails unless exactly one country has the new name.
			var row = new CountrySystem().List().Tables[0].Select("CountryName='" + name + "'").Single(); object id = row["CountryID"];
			Assert.Equal(302, Click(c, c.Get("/admin/Country_Edit.aspx?id=" + id), "btnSave", "txtName=" + name + "X").Status);
			Assert.Equal(name + "X", new CountrySystem().Info(id)["CountryName"]);
			// A province is added so the delete below also checks that the country's provinces are
			// removed with it.
			new ProvinceSystem().Add(id, "省" + name);
			Assert.Equal(302, RowCommand(c, c.Get("/admin/Countries.aspx"), name + "X").Status);
			Assert.Empty(new CountrySystem().List().Tables[0].Select("CountryID=" + id));
			Assert.Equal(0, new ProvinceSystem().List(id).Tables[0].Rows.Count);
		}

		[Fact]
		public void EditsProvincesOfACountry()
		{
			var c = Admin(); var countries = new CountrySystem(); var provinces = new ProvinceSystem(); string name = Unique("国");
			countries.Add(name); object cid = countries.List().Tables[0].Select("CountryName='" + name + "'").Single()["CountryID"];
			var r = Click(c, c.Get("/admin/Provinces.aspx?id=" + cid), "btnAdd", "txtProvinceName=甲省");
			// After an add, the page redirects back to the same country's province list.
			Assert.Equal("/admin/Provinces.aspx?id=" + cid, r.Location);
			object pid = provinces.List(cid).Tables[0].Rows.Cast<DataRow>().Single()["ProvinceID"];
			var edit = c.Get("/admin/Province_Edit.aspx?id=" + pid);
			// The edit page links back to the province list of its own country.
			Assert.Contains("Provinces.aspx?id=" + cid, edit.Body);
			Assert.Equal(302, Click(c, edit, "btnSave", "txtName=乙省").Status);
			Assert.Equal("乙省", provinces.Info(pid)["ProvinceName"]);
			Assert.Equal(302, RowCommand(c, c.Get("/admin/Provinces.aspx?id=" + cid), "乙省").Status);
			Assert.Equal(0, provinces.List(cid).Tables[0].Rows.Count);
			countries.Delete(cid);
		}

		[Fact]
		public void EditsCustomTexts()
		{
			var c = Admin(); var texts = new CustomTextSystem(); string name = Unique("ct");
			// The content is posted as raw HTML and has to be stored unchanged.
			Assert.Equal("添加成功，确认后继续添加", Alert(Click(c, c.Get("/admin/CustomText_Add.aspx"), "btnSave", "txtName=" + name, "Content=<b>一</b>")));
			Assert.Equal("<b>一</b>", texts.GetContent(name));
			object id = texts.List().Tables[0].Select("CustomName='" + name + "'").Single()["CustomTextID"];
			var edit = c.Get("/admin/CustomText_Edit.aspx?id=" + id);
			// The edit form shows the stored HTML encoded.
			Assert.Contains("&lt;b&gt;一&lt;/b&gt;", edit.Body);
			Assert.Equal("保存成功，确认后返回自定义文本列表", Alert(Click(c, edit, "btnSave", "Content=<i>二</i>")));
			Assert.Equal("<i>二</i>", texts.GetContent(name));
			// The angle brackets make RowCommand match the cell that holds exactly the name.
			Assert.Equal(302, RowCommand(c, c.Get("/admin/CustomTexts.aspx"), ">" + name + "<").Status);
			Assert.Empty(texts.List().Tables[0].Select("CustomName='" + name + "'"));
		}

		[Fact]
		public void SearchesAndDeletesGuestbookMessages()
		{
			var c = Admin(); var words = new LeaveWordSystem(); string body = Unique("留言");
			words.Add("访客", 1, "123", "a@b.c", body);
			var r = Click(c, c.Get("/admin/LeaveWordList.aspx"), "btnSearch", "txtKeyword=" + body);
			Assert.Contains(body, r.Body);
			// Exactly one delete link shows that the search narrowed the list to this message.
			Assert.Equal(1, Regex.Matches(r.Body, @"\$del&#39;").Count);
			// The message was added with sex 1, which the list shows as 女.
			Assert.Contains("女", r.Body);
			r = RowCommand(c, r, body);
			Assert.DoesNotMatch(@"\$del&#39;", r.Body);
			Assert.Equal(0, words.List_Count(body));
		}

		[Fact]
		public void ExportsTheMailingList()
		{
			var c = Admin(); var list = new MailingListMemberSystem();
			// The address is added to mailing list 1 only when it is missing, so it never appears
			// twice.
			if (list.List(1).Tables[0].Select("EmailAddress='mailtest@localhost'").Length == 0) list.Add(1, "mailtest@localhost");
			var r = Click(c, c.Get("/admin/Mail_Export.aspx"), "btnExport");
			string href = Regex.Match(r.Body, "<a id=\"lnkEmail\" href=\"([^\"]+)\"").Groups[1].Value;
			// The link is relative to the admin folder: five word characters followed by .txt.
			Assert.Matches(@"^emaillist/\w{5}\.txt$", href);
			var file = c.Get("/admin/" + href);
			Assert.Contains("mailtest@localhost", file.Body);
			// Removes the exported file from the site's admin folder, found through a path
			// relative to the test output folder.
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../001_PELBEZAMemberWeb/src/admin/" + href));
		}

		[Fact]
		public void SendsGroupMailToAMailingList()
		{
			var c = Admin(); var list = new MailingListMemberSystem(); string subject = Unique("group");
			if (list.List(1).Tables[0].Select("EmailAddress='mailtest@localhost'").Length == 0) list.Add(1, "mailtest@localhost");
			// The alert has to report n addresses found and n sent.
			int n = list.List(1).Tables[0].Rows.Count;
			var r = Click(c, c.Get("/admin/Mail_SendGroup.aspx"), "btnSend", "dpMailingList=1", "Subject=" + subject, "Content=群发的正文内容", "InHtml=0");
			Assert.Equal(string.Format("共{0}个Email，成功发送{0}。", n), Alert(r));
			// WaitFor returns the text of the fetched mail with that subject.
			Assert.Contains("群发的正文内容", Pop3.WaitFor(subject));
		}

		[Fact]
		public void SendsGroupTestMail()
		{
			var c = Admin(); string subject = Unique("test");
			var r = Click(c, c.Get("/admin/Mail_SendGroup.aspx"), "btnSendTest", "EmailTest=mailtest@localhost", "Subject=" + subject, "Content=<b>测试正文</b>", "InHtml=1");
			Assert.StartsWith("测试邮件发送成功", Alert(r));
			// After a test send the page does not redirect and keeps the subject and the encoded
			// content in its form.
			Assert.DoesNotContain("window.location", r.Body); Assert.Contains("value=\"" + subject + "\"", r.Body); Assert.Contains("&lt;b&gt;测试正文&lt;/b&gt;</textarea>", r.Body);
			string mail = Pop3.WaitFor(subject);
			Assert.Contains("text/html", mail); Assert.Contains("<b>测试正文</b>", mail);
			// An empty test address makes the send fail and gives the failure alert.
			Assert.StartsWith("测试邮件发送失败", Alert(Click(c, c.Get("/admin/Mail_SendGroup.aspx"), "btnSendTest", "EmailTest=", "Subject=x", "Content=x")));
		}

		[Fact]
		public void SendsOneMail()
		{
			var c = Admin(); string subject = Unique("one");
			var r = Click(c, c.Get("/admin/Mail_SendOne.aspx"), "btnSend", "EmailAddress=mailtest@localhost", "Subject=" + subject, "Content=<p>HTML正文</p>", "InHtml=1");
			Assert.Contains("发送成功", r.Body);
			Assert.Contains("<p>HTML正文</p>", Pop3.WaitFor(subject));
		}

		[Fact]
		public void SavesMailServerAndSendsTestMail()
		{
			var c = Admin(); var page = c.Get("/admin/Mail_ServerEdit.aspx");
			Assert.Contains("value=\"" + Value("SmtpServer") + "\"", page.Body);
			// The check box is ticked through Click's rewrite, and the setting becomes true.
			Assert.Equal("邮件服务配置保存成功", Alert(Click(c, page, "btnSave", "SmtpServer=127.0.0.1", "chkAuthLogin=on")));
			Assert.True(Convert.ToBoolean(Value("SMTPServerAuthLogin")));
			// An empty value unticks the box, which turns the setting back to false.
			Click(c, c.Get("/admin/Mail_ServerEdit.aspx"), "btnSave", "chkAuthLogin=");
			Assert.False(Convert.ToBoolean(Value("SMTPServerAuthLogin")));
			// The test mail is sent with the SMTP server just saved.
			Assert.StartsWith("邮件发送成功", Alert(Click(c, c.Get("/admin/Mail_ServerEdit.aspx"), "btnSendTest")));
			Pop3.WaitFor("如果您收到了这封信");
		}

		[Fact]
		public void EditsMailTemplates()
		{
			var c = Admin();
			foreach (string page in new[] { "ActiveEmail", "ForgetPassword" })
			{
				// The two template pages keep their settings under different key prefixes.
				string key = page == "ActiveEmail" ? "ActiveEmail" : "Mail_Template_ForgetPassword_";
				string subject = Value(key + "Subject"), html = Value(key + "InHtml");
				var edit = c.Get("/admin/Mail_Template_" + page + ".aspx");
				// The radio button for the stored InHtml value must be the checked one.
				Assert.Matches("value=\"" + html + "\" checked", edit.Body);
				// Saves a new subject and the opposite InHtml value.
				Assert.Equal("保存成功", Alert(Click(c, edit, "btnSave", "Subject=新主题", "InHtml=" + (html == "1" ? "0" : "1"))));
				Assert.Equal("新主题", Value(key + "Subject"));
				Assert.NotEqual(html, Value(key + "InHtml"));
				// Puts back the original subject and format.
				Click(c, c.Get("/admin/Mail_Template_" + page + ".aspx"), "btnSave", "Subject=" + subject, "InHtml=" + html);
				Assert.Equal(subject, Value(key + "Subject"));
			}
		}

		[Fact]
		public void SavesSiteSettingsAndRefusesNonNumbers()
		{
			var c = Admin(); string name = Value("PointName");
			// A value that is not an integer is refused with an alert.
			Assert.Equal("后台专题列表页每页行数必须为整数", Alert(Click(c, c.Get("/admin/MainSet.aspx"), "btnSave", "PageSize_WebLog=x")));
			var page = c.Get("/admin/MainSet.aspx");
			// The template drop-down shows Default as selected, and saving other fields must leave
			// it as it is.
			Assert.Contains("<option selected=\"selected\" value=\"Default\">", page.Body);
			Assert.Equal("基本参数保存成功", Alert(Click(c, page, "btnSave", "PointName=金币")));
			Assert.Equal("金币", Value("PointName"));
			Assert.Equal("Default", Value("TemplateName"));
			Click(c, c.Get("/admin/MainSet.aspx"), "btnSave", "PointName=" + name);
			// The saved change appears as an entry on the web log page.
			Assert.Contains("修改了系统基本参数", c.Get("/admin/WebLogs.aspx").Body);
		}

		[Fact]
		public void ListsAndDeletesAdministrators()
		{
			var c = Admin(); var m = Members.New();
			// With these roles the member appears in the administrator list, shown in red.
			Members.Bll.SetRoles(m["MemberID"], "Administrator,User");
			var r = c.Get("/admin/Manager_List.aspx");
			Assert.Matches("style=\"color:Red;\">" + m.Name(), r.Body);
			Assert.Equal(302, RowCommand(c, r, m.Name()).Status);
			Assert.Null(Members.Bll.Info(m["MemberID"]));
		}

		[Fact]
		public void SearchesAndDeletesMembers()
		{
			var c = Admin(); var m = Members.New();
			var r = Click(c, c.Get("/admin/Member_List.aspx"), "btnSearch", "txtKeyword=" + m.Name());
			// Searching redirects to the list page with the keyword in the k query string.
			Assert.Equal("Member_List.aspx?k=" + m.Name(), r.Location.Substring(r.Location.LastIndexOf('/') + 1));
			r = c.Get("/admin/Member_List.aspx?k=" + m.Name());
			Assert.Contains("Member_Edit.aspx?id=" + m["MemberID"], r.Body);
			Assert.Equal(302, RowCommand(c, r, m.Name()).Status);
			Assert.Null(Members.Bll.Info(m["MemberID"]));
		}

		[Fact]
		public void ComparesNamesAndEmailsWithoutCase()
		{
			var m = Members.New();
			Func<string, string, string> register = (n, e) => Soap("Member", "Register", "MemberNO", "", "MemberName", n, "TrueName", "T", "Password", "p", "Sex", "1",
				"Email", e, "Email2", "", "QuestionID", "1", "Answer", "a", "BirthDay", "1980-01-01", "Zip", "", "CountryID", "1", "ProvinceID", "1", "City", "", "EmailHasValid", "1", "EmailValidCode", "x");
			// Register answers "0" for a name that is already taken, even when the case differs.
			Assert.Equal("0", register(m.Name().ToUpper(), Unique("o") + "@localhost"));
			// Register answers "2" for an e-mail address that is already taken, again ignoring
			// case.
			Assert.Equal("2", register(Unique("ws"), "MailTest@LOCALHOST"));
			// Searching for the first five characters in upper case still finds the member.
			Assert.Contains("Member_Edit.aspx?id=" + m["MemberID"], Admin().Get("/admin/Member_List.aspx?k=" + m.Name().Substring(0, 5).ToUpper()).Body);
		}

		[Fact]
		public void EditsAMemberAndGivesAdminRights()
		{
			var c = Admin(); var m = Members.New(); object id = m["MemberID"];
			var page = c.Get("/admin/Member_Edit.aspx?id=" + id);
			Assert.Contains("value=\"1980-05-17\"", page.Body);
			// The rights button is absent as long as the member is not a manager.
			Assert.DoesNotContain("btnRight", page.Body);
			Assert.Equal("修改成功", Alert(Click(c, page, "btnSave", "txtTrueName=新名", "txtCity=上海", "txtPoint=42", "chkManager=on", "cpBirthDay=1990-01-02")));
			var info = Members.Bll.Info(id);
			Assert.Equal("新名", info["TrueName"]); Assert.Equal(42, Convert.ToInt32(info["Point"])); Assert.Equal(new DateTime(1990, 1, 2), info["BirthDay"]);
			// Ticking chkManager sets the member's roles.
			Assert.Equal("Administrator,User", info["Roles"]);
			page = c.Get("/admin/Member_Edit.aspx?id=" + id);
			// Finds the name of the first product's right check box whose value is 2.
			string mail = Regex.Match(page.Body, "name=\"(lstProduct\\$ctl00\\$chkRight\\$\\d+)\" value=\"2\"").Groups[1].Value;
			Assert.Equal("权限设置成功", Alert(Click(c, page, "btnRight", mail + "=2")));
			// Granting only that right allows Mail and leaves Member denied.
			Assert.True(new RightMemberSystem().Allow(0, "Mail", id));
			Assert.False(new RightMemberSystem().Allow(0, "Member", id));
			Members.Bll.Delete(id);
		}

		[Fact]
		public void ChangesOwnPasswordAndLogsOut()
		{
			var m = Members.New(); var c = new Client();
			Assert.Equal(302, c.LogIn(m.Name(), "secret1").Status);
			// A wrong current password is refused; the correct one changes the password.
			Assert.Equal("密码错误!", Alert(Click(c, c.Get("/admin/My_ChangePwd.aspx"), "btnSave", "Password=wrong", "newPassword=neu2", "renewPassword=neu2")));
			Assert.Equal("密码修改成功!", Alert(Click(c, c.Get("/admin/My_ChangePwd.aspx"), "btnSave", "Password=secret1", "newPassword=neu2", "renewPassword=neu2")));
			// A fresh client can log in with the new password.
			Assert.Equal(302, new Client().LogIn(m.Name(), "neu2").Status);
			Assert.Equal(200, c.Get("/Users/ChangePwd.aspx").Status);
			Assert.EndsWith("/admin", c.Get("/admin/My_Logout.aspx").Location);
			// After logging out on the admin side, the user pages redirect to the login page too.
			Assert.Contains("/Login.aspx", c.Get("/Users/ChangePwd.aspx").Location);
		}

		[Fact]
		public void MemberWithoutRightsIsSentToNoRight()
		{
			var c = new Client(); var m = Members.New();
			Assert.Equal(302, c.LogIn(m.Name(), "secret1").Status);
			foreach (string page in new[] { "Member_List", "Payment_List", "MainSet", "Rights", "WebLogs", "CustomTexts", "Mail_SendOne", "Product_Add", "Product_Edit" })
				Assert.EndsWith("/admin/noright.aspx", c.Get("/admin/" + page + ".aspx?id=1").Location);
			// posting back a page's form is refused too: the administrator's forms, sent with the member's login
			var admin = Admin();
			// Forms taken from the administrator's session and posted back with the member's login
			// are redirected as well.
			foreach (string page in new[] { "Member_List", "Member_Edit", "Payment_List", "Payment_Hand", "Payment_Point", "Payment_Member", "Product_List", "Product_Edit",
				"MainSet", "Rights", "RightEdit", "WebLogs", "Mail_ServerEdit", "Mail_Template_ActiveEmail", "Mail_Template_ForgetPassword" })
				Assert.EndsWith("/admin/noright.aspx", Click(c, admin.Get("/admin/" + page + ".aspx?id=1"), null).Location);
			Click(c, admin.Get("/admin/Mail_ServerEdit.aspx"), "btnSave", "SmtpServer=mail.invalid");
			// The refused save leaves the SMTP server setting unchanged.
			Assert.Equal("127.0.0.1", Value("SmtpServer"));
			Assert.Contains("没有权限", c.Get("/admin/noright.aspx").Body);
		}

		[Fact]
		public void RenewsPointsAndMonthsByHand()
		{
			var c = Admin(); var m = Members.New(); object id = m["MemberID"]; int rate = Convert.ToInt32(Value("MoneyPoint"));
			Assert.Equal("此用户名不存在", Alert(Click(c, c.Get("/admin/Payment_Hand.aspx"), "btnPay", "txtMemberName=" + Unique("none"), "txtPoint=1")));
			// With rbProduct=0, txtPoint is multiplied by the rate: 3 at a rate of 10 gives 30
			// points.
			Assert.Equal("续费成功", Alert(Click(c, c.Get("/admin/Payment_Hand.aspx"), "btnPay", "txtMemberName=" + m.Name(), "rbProduct=0", "txtPoint=3")));
			Assert.Equal(3 * rate, Convert.ToInt32(Members.Bll.Info(id)["Point"]));
			var page = c.Get("/admin/Payment_Hand.aspx");
			Assert.Contains("<option value=\"1\">", page.Body);
			// With rbProduct=1, product 1 is renewed for txtMonth months.
			Assert.Equal("续费成功", Alert(Click(c, page, "btnPay", "txtMemberName=" + m.Name(), "rbProduct=1", "txtMonth=2")));
			var expires = Convert.ToDateTime(new MonthlySystem().Info_ProductID(id, 1)["ExpiredTime"]);
			// The expiry date must fall within one day of two months from now.
			Assert.InRange(expires, DateTime.Now.AddMonths(2).AddDays(-1), DateTime.Now.AddMonths(2).AddDays(1));
			Members.Bll.Delete(id);
		}

		[Fact]
		public void ListsAndDeletesPayments()
		{
			var c = Admin(); var m = Members.New(); var payment = new PaymentSystem();
			// Adds a payment of 7 with 70 points for the new member.
			payment.Add(m["MemberID"], 7, null, null, null, null, null, null, null, 70, 0);
			var page = c.Get("/admin/Payment_List.aspx");
			// Takes the delete check box of the table row that shows "7.00元，70个"; the lookahead
			// stops the match at the end of a row.
			string row = Regex.Match(page.Body, @"name=""(lstPayment\$ctl\d+\$del_[ia])"" />(?:(?!</tr>).)*?7\.00元，70个", RegexOptions.Singleline).Groups[1].Value;
			Assert.NotEqual("", row);
			Assert.Contains("手动续费", page.Body);
			int before = payment.List_Count();
			// Ticking that one box and deleting removes exactly one payment.
			var r = Click(c, page, "btnDelete", row + "=on");
			Assert.Equal(before - 1, payment.List_Count());
			Members.Bll.Delete(m["MemberID"]);
		}

		[Fact]
		public void EditsPointsAndExpiryOfAMember()
		{
			var c = Admin(); var m = Members.New(); object id = m["MemberID"];
			var r = Click(c, c.Get("/admin/Payment_Member.aspx"), "btnSearch", "txtMemberName=" + m.Name());
			Assert.Contains("id=\"tbInfo\"", r.Body);
			// Name of the expiry date field in the first product row.
			string date = Regex.Match(r.Body, @"name=""(lstProduct\$ctl\d+\$cpExpiredTime)""").Groups[1].Value;
			r = Click(c, r, "btnSave", "txtPoint=55", date + "=2031-03-04");
			Assert.Equal("保存成功", Alert(r));
			Assert.Equal(55, Convert.ToInt32(Members.Bll.Info(id)["Point"]));
			Assert.Equal(new DateTime(2031, 3, 4), Convert.ToDateTime(new MonthlySystem().Info_ProductID(id, 1)["ExpiredTime"]));
			Members.Bll.Delete(id);
		}

		[Fact]
		public void SetsPointsPerMoneyUnit()
		{
			var c = Admin(); string rate = Value("MoneyPoint");
			Assert.Equal("保存成功", Alert(Click(c, c.Get("/admin/Payment_Point.aspx"), "btnSave", "txtPoint=13")));
			Assert.Equal("13", Value("MoneyPoint"));
			Click(c, c.Get("/admin/Payment_Point.aspx"), "btnSave", "txtPoint=" + rate);
		}

		[Fact]
		public void AddsEditsListsAndDeletesLinkedSites()
		{
			var c = Admin(); var products = new ProductSystem(); string no = Unique("P");
			Assert.Equal("站点首页必须以http://或https://开始", Alert(Click(c, c.Get("/admin/Product_Add.aspx"), "btnSave", "txtProductName=店", "dpProductType=7", "txtHomePage=shop.local", "txtProductNO=" + no, "txtMoney=5")));
			Assert.Equal("添加成功", Alert(Click(c, c.Get("/admin/Product_Add.aspx"), "btnSave", "txtProductName=店", "dpProductType=7", "txtHomePage=http://shop.local", "txtProductNO=" + no, "chkAllow=on", "txtMoney=5")));
			object id = products.ProductID(no);
			// The stored home page gains a trailing slash.
			Assert.Equal("http://shop.local/", products.Info(id)["HomePage"]);
			var edit = c.Get("/admin/Product_Edit.aspx?id=" + id);
			// A product number that another product already uses is refused.
			Assert.Equal("此序列号已经使用，请另外选择序列号", Alert(Click(c, edit, "btnSave", "txtProductNO=" + products.Info(1)["ProductNO"])));
			Assert.Equal("保存成功", Alert(Click(c, edit, "btnSave", "txtProductName=店二", "chkAllow=")));
			Assert.False(Convert.ToBoolean(products.Info(id)["AllowMonthly"]));
			var list = c.Get("/admin/Product_List.aspx");
			// Whitespace is collapsed first, so the match stays inside the row.
			Assert.Matches("店二(?:(?!</tr>).)*不允许包月", Regex.Replace(list.Body, @"\s+", " "));
			Assert.Equal(302, RowCommand(c, list, "店二").Status);
			Assert.Null(products.ProductID(no));
		}

		[Fact]
		public void WritesTheProductScript()
		{
			var c = Admin();
			// Regenerates the script file, and the alert names its path.
			Assert.StartsWith("成功生成/js/admin.js", Alert(Click(c, c.Get("/admin/Product_JS.aspx"), "btnUpdate")));
			string js = c.Get("/js/admin.js").Body;
			// The script holds an entry for product 1.
			Assert.Matches(@"arr\[\d+\]=new Array\('" + new ProductSystem().Info(1)["ProductName"] + @"','BBS','http://127.0.0.1:8080/'\);", js);
			Assert.Contains("function WriteAdminMenu()", js);
		}

		[Fact]
		public void ListsRightsAndAssignsMembers()
		{
			var c = Admin(); var m = Members.New(); var rights = new RightMemberSystem();
			Members.Bll.SetRoles(m["MemberID"], "Administrator,User");
			Assert.Contains(m.Name(), c.Get("/admin/Rights.aspx").Body);
			var page = c.Get("/admin/RightEdit.aspx?id=7");
			Assert.Contains("<option value=\"" + m["MemberID"] + "\">" + m.Name(), page.Body);
			Assert.Contains("ListTransfer_Move(&#39;lstNoRight&#39;,&#39;lstHasRight&#39;", page.Body);
			var holders = rights.List(7, true).Tables[0].Rows.Cast<DataRow>().Select(r => r["MemberID"] + "\u0002" + r["MemberName"]);
			var r1 = Click(c, page, "btnSave", "ListTransfer1=\u0003" + string.Join("\u0001", holders.Concat(new[] { m["MemberID"] + "\u0002" + m.Name() })));
			Assert.True(rights.Allow(0, "WebLog", m["MemberID"]));
			// Member 1 still holds the right after the save.
			Assert.True(rights.Allow(0, "WebLog", 1));
			Members.Bll.Delete(m["MemberID"]);
			// The page the save redirected to still loads after the member is deleted.
			Assert.Equal(200, c.Get(r1.Location).Status);
		}

		[Fact]
		public void FiltersAndDeletesWebLogs()
		{
			var c = Admin(); var log = new WebLogSystem(); string text = Unique("日志");
			log.Add(1, text, WebLogType.Security);
			var page = c.Get("/admin/WebLogs.aspx");
			Assert.Contains(text, page.Body);
			// Selecting a log type is done by posting the drop-down as __EVENTTARGET. Type 2 hides
			// the security entry and type 3 shows it.
			var r = Click(c, page, null, "__EVENTTARGET=dpWebLogType", "dpWebLogType=2");
			Assert.DoesNotContain(text, r.Body);
			r = Click(c, r, null, "__EVENTTARGET=dpWebLogType", "dpWebLogType=3");
			Assert.Contains(text, r.Body);
			Assert.Contains("安全问题", r.Body);
			r = RowCommand(c, r, text);
			Assert.DoesNotContain(text, r.Body);
			log.Add(1, text, WebLogType.Add);
			// btnDelete clears the whole log, which leaves no entries at all.
			Assert.Equal(302, Click(c, c.Get("/admin/WebLogs.aspx"), "btnDelete").Status);
			Assert.Equal(0, log.List_Count());
		}

		[Fact]
		public void PagesTheWebLog()
		{
			var c = Admin(); var log = new WebLogSystem(); string text = Unique("日志");
			log.Add(1, text, WebLogType.Security);
			// Adds one page of newer entries so the earlier entry moves to page 2.
			for (int i = Convert.ToInt32(Value("PageSize_WebLog")); i > 0; i--) log.Add(1, "分页", WebLogType.Add);
			var page = c.Get("/admin/WebLogs.aspx");
			Assert.DoesNotContain(text, page.Body);
			// The pager is driven by posting a page number as __EVENTARGUMENT.
			Assert.Contains(text, Click(c, page, null, "__EVENTTARGET=pager", "__EVENTARGUMENT=2").Body);
		}

		[Fact]
		public void GuestbookService()
		{
			string body = Unique("服务留言");
			Soap("LeaveWord", "Add", "TrueName", "王", "Sex", "0", "Tel", "1", "Email", "a@b.c", "Body", body);
			// Only this message carries the unique text, so the count is exactly 1.
			Assert.Equal("1", Soap("LeaveWord", "List_Count", "Keyword", body));
			string list = Soap("LeaveWord", "List", "PageSize", 10, "PageIndex", 1, "Keyword", body);
			string id = Regex.Match(list, "<leavewordid>(\\d+)</leavewordid>", RegexOptions.IgnoreCase).Groups[1].Value;
			// Sex 0 is shown as 男.
			Assert.Contains("男", list);
			Soap("LeaveWord", "Delete", "LeaveWordID", id);
			Assert.Equal("0", Soap("LeaveWord", "List_Count", "Keyword", body));
		}

		[Fact]
		public void SettingsProductsAndRightsServices()
		{
			Assert.Equal(Value("PointName"), Soap("Main1", "GetValue", "Name", "PointName"));
			Assert.Contains("BBS", Soap("Product", "List"));
			// Boolean results come back as lower-case XML text.
			Assert.Equal("false", Soap("Right", "Allow", "ProductNO", "BBS", "PageName", "Member", "MemberID", 1));
		}

		[Fact]
		public void MemberServiceRegistersLogsInAndDeductsPoints()
		{
			// Passwords go through Members.Des before reaching the service, both for registering
			// and for logging in.
			string name = Unique("ws"), mail = name + "@localhost", pwd = Members.Des("pw1");
			Func<string, string, string> register = (n, e) => Soap("Member", "Register", "MemberNO", "", "MemberName", n, "TrueName", "T", "Password", pwd, "Sex", "1",
				"Email", e, "Email2", "", "QuestionID", "1", "Answer", "a", "BirthDay", "1980-01-01", "Zip", "", "CountryID", "1", "ProvinceID", "1", "City", "", "EmailHasValid", "1", "EmailValidCode", "x");
			// "1" means the registration succeeded.
			Assert.Equal("1", register(name, mail));
			Assert.Equal("0", register(name, Unique("o") + "@localhost"));
			Assert.Equal("2", register(Unique("ws"), mail));
			string id = Soap("Member", "Login", "MemberName", name, "Password", pwd);
			Assert.Equal(Members.Bll.Info_Name(name)["MemberID"].ToString(), id);
			Assert.Equal("false", Soap("Member", "LoginOK", "MemberName", name, "Password", Members.Des("other")));
			Assert.Contains(name, Soap("Member", "Info", "MemberID", id));
			Members.Bll.UpdatePoint(id, 10);
			// Deducting 11 from 10 points is refused with "0"; deducting 4 succeeds and leaves 6.
			Assert.Equal("0", Soap("Member", "Deduct_Point", "MemberID", int.Parse(id), "Point", 11, "Remark", "r"));
			Assert.Equal("1", Soap("Member", "Deduct_Point", "MemberID", int.Parse(id), "Point", 4, "Remark", "下载"));
			Assert.Equal("6", Soap("Member", "Point", "MemberID", int.Parse(id)));
			// The new member has no monthly time for this product, so it counts as expired.
			Assert.Equal("true", Soap("Member", "MonthlyTime_Expired", "MemberID", id, "ProductNO", "BBS"));
			Members.Bll.Delete(id);
		}

		[Fact]
		public void MemberServiceSendsReadsAndDeletesMessages()
		{
			var a = Members.New(); var b = Members.New(); string subject = Unique("短信");
			Soap("Member", "PM_Send", "Subject", subject, "Body", "内容", "SendMemberID", a["MemberID"], "ReceiveMemberID", b["MemberID"]);
			Assert.Equal("1", Soap("Member", "PM_NoRead_Count", "ReceiveMemberID", b["MemberID"]));
			string list = Soap("Member", "PM_List", "ReceiveMemberID", b["MemberID"], "PageSize", "10", "PageIndex", "1");
			string id = Regex.Match(list, "<messageid>(\\d+)</messageid>", RegexOptions.IgnoreCase).Groups[1].Value;
			Assert.Contains(subject, list);
			Soap("Member", "PM_Read", "MessageID", id);
			Assert.Equal("0", Soap("Member", "PM_NoRead_Count", "ReceiveMemberID", b["MemberID"]));
			Soap("Member", "PM_Delete", "MessageID", id);
			Assert.Equal("0", Soap("Member", "PM_List_Count", "ReceiveMemberID", b["MemberID"]));
		}

		[Fact]
		public void MemberServiceAutoRegisters()
		{
			string name = Unique("cms");
			Assert.Equal("1", Soap("Member", "Reg", "MemberName", name));
			// LoginOK answers false for this password on an account created by Reg.
			Assert.Equal("false", Soap("Member", "LoginOK", "MemberName", name, "Password", Members.Des("111111")));
			// Exists_MemberName returns the member's ID as text.
			Assert.Equal(Members.Bll.Info_Name(name)["MemberID"].ToString(), Soap("Member", "Exists_MemberName", "MemberName", name));
			Members.Bll.Delete(Members.Bll.Info_Name(name)["MemberID"]);
		}
	}
}
