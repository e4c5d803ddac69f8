// HTTP helper for the hosted PELBEZA member site: a cookie-keeping client that posts ASP.NET forms back, a site fixture and test members.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using PELBEZA.MemberBLL;
using PELBEZA.MemberWeb;
using Xunit;

namespace PELBEZAMemberWeb.Tests
{
	public class Resp
	{
		public int Status; public string Location, Body, Path; public byte[] Data;
		public override string ToString() { return Status + " " + Path + " -> " + Location + "\n" + Body; }
	}

	public class Client
	{
		public const string Base = "http://127.0.0.1:8080";
		public readonly Dictionary<string, string> Cookies = new Dictionary<string, string>();

		public Resp Get(string path) { return Send("GET", path, null); }

		public Resp Send(string method, string path, string form)
		{
			var req = (HttpWebRequest)WebRequest.Create(path.StartsWith("http") ? path : Base + path);
			req.Method = method; req.AllowAutoRedirect = false; req.Timeout = 120000;
			if (Cookies.Count > 0) req.Headers["Cookie"] = string.Join("; ", Cookies.Select(c => c.Key + "=" + c.Value));
			if (form != null)
			{
				byte[] b = Encoding.UTF8.GetBytes(form);
				req.ContentType = "application/x-www-form-urlencoded";
				using (var s = req.GetRequestStream()) s.Write(b, 0, b.Length);
			}
			HttpWebResponse res;
			try { res = (HttpWebResponse)req.GetResponse(); }
			catch (WebException e) when (e.Response != null) { res = (HttpWebResponse)e.Response; }
			using (res)
			{
				foreach (Match m in Regex.Matches(res.Headers["Set-Cookie"] ?? "", @"(?:^|,\s*)([^=;,\s]+)=([^;,]*)((?:;\s*(?:expires=\w{3}, [^;]*|[^;,]*))*)", RegexOptions.IgnoreCase))
				{
					bool gone = m.Groups[2].Value == "" || Regex.IsMatch(m.Groups[3].Value, @"expires=\w{3}, \d+[ -]\w{3}[ -](19\d\d|200\d)", RegexOptions.IgnoreCase);
					if (gone) Cookies.Remove(m.Groups[1].Value); else Cookies[m.Groups[1].Value] = m.Groups[2].Value;
				}
				var stream = new MemoryStream();
				res.GetResponseStream().CopyTo(stream);
				byte[] data = stream.ToArray();
				return new Resp { Status = (int)res.StatusCode, Location = res.Headers["Location"], Body = Encoding.UTF8.GetString(data), Path = path, Data = data };
			}
		}

		// posts the page's form back: every field as rendered, "short=value" pairs matched by the end of the field name,
		// button: a submit button's short id, "id.x" for an image button, or "@id" for a link button (__doPostBack)
		public Resp Post(Resp page, string button, params string[] fields)
		{
			var f = new List<KeyValuePair<string, string>>();
			foreach (Match m in Regex.Matches(page.Body, @"<input\s[^>]*>"))
			{
				string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
				if (name == null || type == "submit" || type == "image" || type == "button") continue;
				if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")) continue;
				f.Add(new KeyValuePair<string, string>(name, Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "")));
			}
			foreach (Match m in Regex.Matches(page.Body, @"<select[^>]*name=""([^""]+)""[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				var opt = Regex.Match(m.Groups[2].Value, @"<option[^>]*selected[^>]*>"); if (!opt.Success) opt = Regex.Match(m.Groups[2].Value, @"<option[^>]*>");
				if (opt.Success) f.Add(new KeyValuePair<string, string>(m.Groups[1].Value, Attr(opt.Value, "value")));
			}
			foreach (Match m in Regex.Matches(page.Body, @"<textarea[^>]*name=""([^""]+)""[^>]*>(?:\r?\n)?(.*?)</textarea>", RegexOptions.Singleline))
				f.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
			for (int i = 0; i < fields.Length; i++)
			{
				string k = fields[i].Substring(0, fields[i].IndexOf('=')), v = fields[i].Substring(k.Length + 1);
				string name = f.Select(p => p.Key).FirstOrDefault(n => n == k || n.EndsWith("$" + k)) ?? Name(page, k);
				f.RemoveAll(p => p.Key == name);
				f.Add(new KeyValuePair<string, string>(name, v));
			}
			if (button.StartsWith("@"))
			{
				var m = Regex.Match(page.Body, @"__doPostBack\((?:'|&#39;)([^'&]*\$" + Regex.Escape(button.Substring(1)) + @")(?:'|&#39;)");
				Assert.True(m.Success, "no link button " + button + " in " + page.Path);
				f.RemoveAll(p => p.Key == "__EVENTTARGET"); f.Add(new KeyValuePair<string, string>("__EVENTTARGET", m.Groups[1].Value));
			}
			else if (button.EndsWith(".x"))
			{
				string n = Name(page, button.Substring(0, button.Length - 2));
				f.Add(new KeyValuePair<string, string>(n + ".x", "5")); f.Add(new KeyValuePair<string, string>(n + ".y", "5"));
			}
			else f.Add(new KeyValuePair<string, string>(Name(page, button), "x"));
			string action = WebUtility.HtmlDecode(Attr(Regex.Match(page.Body, @"<form[^>]*>").Value, "action"));
			string path = page.Path.Split('?')[0];
			path = action.StartsWith("/") ? action : path.Substring(0, path.LastIndexOf('/') + 1) + action.TrimStart('.', '/');
			return Send("POST", path, string.Join("&", f.Select(p => WebUtility.UrlEncode(p.Key) + "=" + WebUtility.UrlEncode(p.Value))));
		}

		static string Attr(string tag, string a)
		{
			var m = Regex.Match(tag, @"\s" + a + @"=""([^""]*)""");
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
		}

		static string Name(Resp page, string shortId)
		{
			var m = Regex.Match(page.Body, @"name=""([^""]*\$" + Regex.Escape(shortId) + @")""");
			Assert.True(m.Success, "no field " + shortId + " in " + page.Path);
			return m.Groups[1].Value;
		}

		// the check code the image page draws and keeps in the session, read back from the image as a user does: candidates are
		// drawn as the page draws them (font, brush, place) and kept by how well their coloured pixels fit, three a place
		public string CheckCode()
		{
			var r = Get("/WebForm1.aspx");
			Assert.Equal(200, r.Status);
			using (var image = new Bitmap(new MemoryStream(r.Data)))
			{
				bool[,] ink = Ink(image);
				var best = new List<string> { "" };
				for (int i = 0; i < 5; i++)
					best = best.SelectMany(p => "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Select(ch => p + ch)).OrderBy(s => Misfit(Draw(s, image), ink, true)).Take(3).ToList();
				return best.OrderBy(s => Misfit(Draw(s, image), ink, false)).First();
			}
		}

		static bool[,] Ink(Bitmap b)
		{
			var ink = new bool[b.Width, b.Height];
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
				{
					Color c = b.GetPixel(x, y);
					ink[x, y] = Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 60;
				}
			return ink;
		}

		static bool[,] Draw(string s, Bitmap like)
		{
			using (var b = new Bitmap(like.Width, like.Height))
			using (var g = Graphics.FromImage(b))
			using (var font = new Font("Arial", 12, FontStyle.Bold | FontStyle.Italic))
			using (var brush = new LinearGradientBrush(new Rectangle(0, 0, b.Width, b.Height), Color.Blue, Color.DarkRed, 1.2f, true))
			{
				g.Clear(Color.White);
				g.DrawString(s, font, brush, 2, 2);
				return Ink(b);
			}
		}

		// pixels that differ; for a beginning of the code, only left of its right edge and per column
		static double Misfit(bool[,] drawn, bool[,] ink, bool start)
		{
			int w = drawn.GetLength(0), h = drawn.GetLength(1), edge = start ? 0 : w, d = 0;
			if (start)
				for (int x = 0; x < w; x++)
					for (int y = 0; y < h; y++) if (drawn[x, y]) edge = x + 1;
			for (int x = 0; x < edge; x++)
				for (int y = 0; y < h; y++) if (drawn[x, y] != ink[x, y]) d++;
			return (double)d / Math.Max(edge, 1);
		}

		public Resp LogIn(string name, string pwd, string code = null)
		{
			var page = Get("/Login.aspx");
			string c = CheckCode();
			return Post(page, "btnLogin", "txtMemberName=" + name, "txtPwd=" + pwd, "txtVerifyCode=" + (code ?? c.ToLower()));
		}
	}

	public class SiteFixture : IDisposable
	{
		public void Dispose() { foreach (object id in Members.Created) Members.Bll.Delete(id); }

		public SiteFixture()
		{
			try { if (new Client().Get("/Help.aspx").Status == 200) return; } catch (WebException) { }
			string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../001_PELBEZAMemberWeb/start-site.sh"));
			var p = Process.Start(new ProcessStartInfo("sh", script) { UseShellExecute = false });
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<SiteFixture> { }

	public static class Members
	{
		public static readonly MemberSystem Bll = new MemberSystem();
		public static readonly DateTime BirthDay = new DateTime(1980, 5, 17);
		public static readonly List<object> Created = new List<object>();

		public static string Des(string pwd)
		{
			var p = new BasePape { EncryptKey = "YOUR_KEY", InputString = pwd };
			p.DesEncrypt();
			return p.OutString;
		}

		// a member as registration (Member.asmx Register) stores it: e-mail mailtest@localhost, answer "blue", birthday 1980-05-17
		public static DataRow New(string pwd = "secret1", bool valid = true)
		{
			string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
			object question = new QuestionSystem().List().Tables[0].Rows[0]["QuestionID"];
			Bll.Add("", name, "Test", Des(pwd), "1", "mailtest@localhost", "", question, "blue", BirthDay, "", null, null, "", valid ? 1 : 0, Utils.CreateRndStr(20));
			DataRow m = Bll.Info_Name(name);
			Created.Add(m["MemberID"]);
			return m;
		}

		public static string Name(this DataRow m) { return m["MemberName"].ToString(); }
	}

	// reads (and removes) the local user's mail over POP3
	public static class Pop3
	{
		public static string WaitFor(string text)
		{
			for (int n = 0; n < 40; n++, System.Threading.Thread.Sleep(500))
				using (var tcp = new TcpClient("127.0.0.1", 110))
				{
					var s = tcp.GetStream(); var r = new StreamReader(s, Encoding.UTF8); var w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" };
					Func<string, string> cmd = c => { w.WriteLine(c); return r.ReadLine(); };
					r.ReadLine(); cmd("USER mailtest"); Assert.StartsWith("+OK", cmd("PASS mailtest"));
					int count = int.Parse(cmd("STAT").Split(' ')[1]);
					for (int i = 1; i <= count; i++)
					{
						cmd("RETR " + i); var sb = new StringBuilder(); string l;
						while ((l = r.ReadLine()) != ".") sb.AppendLine(l);
						string mail = sb.ToString();
						mail += Regex.Replace(mail.Replace("=\r\n", ""), "=([0-9A-F]{2})", x => ((char)Convert.ToByte(x.Groups[1].Value, 16)).ToString());
						foreach (Match b in Regex.Matches(mail, @"(?m)(^[A-Za-z0-9+/=]{4,}\r?\n)+"))
							try { mail += Encoding.UTF8.GetString(Convert.FromBase64String(b.Value)); } catch (FormatException) { }
						if (mail.Contains(text)) { cmd("DELE " + i); cmd("QUIT"); return mail; }
					}
					cmd("QUIT");
				}
			throw new Exception("no mail with " + text);
		}
	}
}
