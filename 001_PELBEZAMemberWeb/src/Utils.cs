/*
 * Static helpers for the member site. They send mail using server settings read through
 * Main.GetValue, and validate strings with regular expressions or trial conversions. They also
 * size thumbnails, map image content types, build digit strings, clear the forms-authentication
 * cookie, turn small numbers into Chinese characters and trim text by display width. The methods
 * share no state, and each call stands alone.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using PELBEZA.MemberBLL;
using MineLin.Mail.Smtp;
using MineLin.Mail;
using MineLin.Mail.Message.Build;
using System.Web.Security;
using MineLin.Mail.Message;

namespace PELBEZA.MemberWeb
{
	public class Utils
	{
		public Utils()
		{
		}

		#region 邮件

		/// <summary>
		/// Every setting is fetched on each call, so a changed setting takes effect on the next
		/// mail. SMTPServerAuthLogin must convert to a boolean.
		/// </summary>
		public static void SendMail(string to,string toName,string subject,string body)
		{
			EmailMessage emailMessage = new EmailMessage();

			RecipientCollection rCollection = new RecipientCollection();
			rCollection.Add(to,toName,RecipientType.To);

			emailMessage.From.Email	=  Main.GetValue("SmtpEmail").ToString();	
			emailMessage.From.Name	=  to;	
			emailMessage.Recipients =  rCollection;
			emailMessage.Subject	=  subject;
			emailMessage.BodyParts.Add(body,BodyPartFormat.Html);
			SMTP client = new SMTP(Main.GetValue("SmtpServer").ToString());
			if(System.Convert.ToBoolean(Main.GetValue("SMTPServerAuthLogin")))
			{
				client.SMTPServers[0].Account = Main.GetValue("SmtpAccount").ToString();
				client.SMTPServers[0].Password = Main.GetValue("SmtpPassword").ToString();
				client.SMTPServers[0].AuthMode = SMTPAuthMode.Login;
			}
			else
				client.SMTPServers[0].AuthMode = SMTPAuthMode.None;
			// Connect, Send and Disconnect run in that order, and any exception they raise reaches
			// the caller.
			client.Connect();
			client.Send(emailMessage);
			client.Disconnect();
		}

		/// <summary>
		/// Follows the same flow as the first overload, but the caller chooses the body format
		/// instead of HTML.
		/// </summary>
		public static void  SendMail(string to,string toName,string subject,string body,BodyPartFormat part)
		{
			EmailMessage emailMessage = new EmailMessage();
			RecipientCollection rCollection = new RecipientCollection();
			rCollection.Add(to,toName,RecipientType.To);
			emailMessage.From.Email	=  Main.GetValue("SmtpEmail").ToString();		
			emailMessage.From.Name	=  to;	
			emailMessage.Recipients =  rCollection;
			emailMessage.Subject	=  subject;
			emailMessage.BodyParts.Add(body,part);
			SMTP client = new SMTP(Main.GetValue("SmtpServer").ToString());
			if(System.Convert.ToBoolean(Main.GetValue("SMTPServerAuthLogin")))
			{
				client.SMTPServers[0].Account = Main.GetValue("SmtpAccount").ToString();
				client.SMTPServers[0].Password = Main.GetValue("SmtpPassword").ToString();
				client.SMTPServers[0].AuthMode = SMTPAuthMode.Login;
			}
			else
				client.SMTPServers[0].AuthMode = SMTPAuthMode.None;
			client.Connect();
			client.Send(emailMessage);
			client.Disconnect();
		}

		/// <summary>
		/// Sends a single message with every row as a To recipient, so each recipient sees the
		/// others. Each row needs EMAIL and CNAME columns.
		/// </summary>
		public static void  SendMail(DataRowCollection rows,string subject,string body)
		{
			EmailMessage emailMessage = new EmailMessage();
			RecipientCollection rCollection = new RecipientCollection();
			foreach(DataRow row in rows)
				rCollection.Add(row["EMAIL"].ToString(),row["CNAME"].ToString(),RecipientType.To);
			
			emailMessage.From.Email	=  Main.GetValue("SmtpEmail").ToString();		
			// Uses a fixed sender name instead of one passed in by the caller.
			emailMessage.From.Name	=  "下载系统";	
			emailMessage.Recipients =  rCollection;
			emailMessage.Subject	=  subject;
			emailMessage.BodyParts.Add(body,BodyPartFormat.Html);
			SMTP client = new SMTP(Main.GetValue("SmtpServer").ToString());
			if(System.Convert.ToBoolean(Main.GetValue("SMTPServerAuthLogin")))
			{
				client.SMTPServers[0].Account = Main.GetValue("SmtpAccount").ToString();
				client.SMTPServers[0].Password = Main.GetValue("SmtpPassword").ToString();
				client.SMTPServers[0].AuthMode = SMTPAuthMode.Login;
			}
			else
				client.SMTPServers[0].AuthMode = SMTPAuthMode.None;
			client.Connect();
			client.Send(emailMessage);
			client.Disconnect();

		}
		#endregion
		public static  bool IsValidEmail(string email)
		{
		    // Accepts anything before the @, then a host that ends in a dot plus 2–3 letters or
		    // 1–3 digits, optionally in square brackets. A four-letter top-level domain fails, and
		    // a null argument makes Regex throw ArgumentNullException.
		    return Regex.IsMatch(email, @"^.+\@(\[?)[a-zA-Z0-9\-\.]+\.([a-zA-Z]{2,3}|[0-9]{1,3})(\]?)$");
		}

		///<summary> 
		///验证URL 
		///</summary> 
		public static  bool IsValidURL(string url)
		{
		    // Requires an http, https or ftp scheme, a host ending in 2–3 letters, an optional
		    // port and path characters from the listed set. The last character may not be a dot,
		    // comma, parenthesis or whitespace.
		    return Regex.IsMatch(url, @"^(http|https|ftp)\://[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\-\._\?\,\'/\\\+&%\$#\=~])*[^\.\,\)\(\s]$");
		}

		public static bool IsValidInt(string val)
		{
		    // Accepts a positive whole number, optionally followed by a dot and only zeros. For
		    // example, 12 and 12.00 pass, while 0, 012 and 12.5 fail.
		    return Regex.IsMatch(val, @"^[1-9]\d*\.?[0]*$");
		}


		public static void SaveTemplate(string source,string targetfile)
		{
			// Overwrites the target file with the text as UTF-8. Encoding.UTF8 writes a byte-order
			// mark first.
			using (StreamWriter sw = new StreamWriter(targetfile,false,Encoding.UTF8))
			{
				sw.Write(source);
				sw.Close();
			}
		}

		public static bool IsNum(string val)
		{
			try
			{
				// Parses with the current culture's number format. A null string converts to 0, so
				// null counts as a number.
				Convert.ToDouble(val);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static Size ThumbSize(Size Initial, ref bool needResize, int ImgWidth, int ImgHeight)
		{
			// Returns a size with Initial's aspect ratio that fits inside ImgWidth×ImgHeight.
			// needResize is set only when the image is smaller than Initial on at least one side;
			// otherwise Initial comes back unchanged and needResize is false. Example: Initial
			// 200×100 with an image of 150×300 gives width 150 and height 150×0.5 = 75, which
			// fits, so the result is 150×75.
			Size _thumbSize = new Size(Initial.Width, Initial.Height);
			Size _ImageSize = new Size(ImgWidth, ImgHeight);

			if (_ImageSize.Width >= _thumbSize.Width & _ImageSize.Height >= _thumbSize.Height)
				needResize = false;
			else
			{
				// The longer side of Initial is fitted first. If the derived side still exceeds
				// the image, that side is clamped and the other is recomputed. Example: Initial
				// 200×100 with an image of 150×50 gives width 150 and height 75 > 50, so the
				// result is height 50 and width 100.
				if (Initial.Width > Initial.Height)
				{
					_thumbSize.Width = _ImageSize.Width;
					_thumbSize.Height = (int)(_thumbSize.Width * ((double)Initial.Height / (double)Initial.Width));

					if (_thumbSize.Height > _ImageSize.Height)
					{
						_thumbSize.Height = _ImageSize.Height;
						_thumbSize.Width = (int)(_thumbSize.Height * ((double)Initial.Width / (double)Initial.Height));
					}
				}
				else
				{
					_thumbSize.Height = _ImageSize.Height;
					_thumbSize.Width = (int)(_thumbSize.Height * ((double)Initial.Width / (double)Initial.Height));

					if (_thumbSize.Width > _ImageSize.Width)
					{
						_thumbSize.Width = _ImageSize.Width;
						_thumbSize.Height = (int)(_thumbSize.Width * ((double)Initial.Height / (double)Initial.Width));
					}
				}

				needResize = true;
			}

			return _thumbSize;
		}

		public static ImageFormat GetImageType(object strContentType)
		{
			// The content type is matched without regard to case. Aliases such as image/pjpeg and
			// image/x-png map like their standard names, and anything unknown returns MemoryBmp. A
			// null argument throws on ToString.
			switch (strContentType.ToString().ToLower())
			{
				case "image/pjpeg":
				case "image/jpeg":
					return ImageFormat.Jpeg;
				case "image/gif":
					return ImageFormat.Gif;
				case "image/bmp":
					return ImageFormat.Bmp;
				case "image/tiff":
					return ImageFormat.Tiff;
				case "image/x-icon":
					return ImageFormat.Icon;
				case "image/x-png":
				case "image/png":
					return ImageFormat.Png;
				case "image/x-emf":
					return ImageFormat.Emf;
				case "image/x-exif":
					return ImageFormat.Exif;
				case "image/x-wmf":
					return ImageFormat.Wmf;
				default:
					return ImageFormat.MemoryBmp;
			}

		}
 

		public static string CreateRndStr(int length)
		{
			// Builds a string of the given number of random decimal digits, which may start with
			// 0. A zero or negative length returns an empty string.
			string Collection = @"0123456789";
			string result = "";
			Random rand = new Random();
			while (0 < length--)
				result += Collection[rand.Next(Collection.Length)];

			return result;
		}

		public static void Logout()
		{
			// Replaces the forms cookie with an encrypted ticket that expired 20 minutes ago,
			// inside a cookie with the same past expiry, so the browser discards it.
			FormsAuthenticationTicket tkt = null ;
			string cookiestr = null;
			HttpCookie ck = null;
			tkt = new FormsAuthenticationTicket(1, "aaa",DateTime.Now, DateTime.Now.AddMinutes (-20),true, "User",
				FormsAuthentication.FormsCookiePath);
			cookiestr = FormsAuthentication.Encrypt(tkt);
			ck = new HttpCookie(FormsAuthentication.FormsCookieName, cookiestr);
			// The ticket is created as persistent, so this expiry is always set.
			if (tkt.IsPersistent) ck.Expires=DateTime.Now.AddMinutes(-20);
			HttpContext.Current.Response.Cookies.Add(ck);
		}


		public static string Weekday2Upper(int i)
		{
			// Maps 0 to 6 to the Chinese weekday characters, with 0 as Sunday as in DayOfWeek
			// numbering. Any other value returns an empty string.
			string ret = "";
			switch(i)
			{
				case 0:
					ret = "日";break;
				case 1:
					ret = "一";break;
				case 2:
					ret = "二";break;
				case 3:
					ret = "三";break;
				case 4:
					ret = "四";break;
				case 5:
					ret = "五";break;
				case 6:
					ret = "六";break;
				default:
					break;

			}
			return ret;
		}

		public static string Int2Upper(int i)
		{
			// Maps 0 to 10 to single Chinese numeral characters. Anything else, such as 11 or -1,
			// returns its plain decimal digits.
			string ret = "";
			switch(i)
			{
				case 0:
					ret = "零";break;
				case 1:
					ret = "一";break;
				case 2:
					ret = "二";break;
				case 3:
					ret = "三";break;
				case 4:
					ret = "四";break;
				case 5:
					ret = "五";break;
				case 6:
					ret = "六";break;
				case 7:
					ret = "七";break;
				case 8:
					ret = "八";break;
				case 9:
					ret = "九";break;
				case 10:
					ret = "十";break;

				default:
					ret = i.ToString();break;

			}
			return ret;
		}

		/// <summary>
		/// 显示指定长度字符串，剩余部分用省略号标识
		/// </summary>
		public static string SubString(string Str,int Length)
		{
			// Counts characters above 127 as two units and others as one, and cuts before the
			// character that would push the count past Length. It then appends an ellipsis that is
			// not counted. Example: with Length 5, two ASCII letters followed by three Chinese
			// characters count 1, 2, 4, then 6 > 5, so three characters plus the ellipsis remain.
			// Whether trimming starts at all depends on the byte count in the system default
			// encoding.
			if(Str==null) return "";
			if(System.Text.Encoding.Default.GetByteCount(Str)>Length)
			{			
				int l=0,l1=0;
				foreach(char c in Str)
				{
					if(c>127)
						l+=2;
					else
						l++;
					if(l>Length)
					{
						Str=Str.Substring(0,l1)+"...";
						break;
					}
					l1++;
				}				
			}
			return Str;
		}

		/// <summary>
		/// 是否合法日期
		/// </summary>
		public static bool IsValidDate(string val)
		{
			// A null string converts to DateTime.MinValue, so null counts as valid. Parsing
			// follows the current culture.
			try
			{
				Convert.ToDateTime(val);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 乘
		/// </summary>
		public static float  Multiply(object f1,object f2)
		{
			// Multiplies in double and then narrows to float. A null argument converts to 0.
			return (float)(Convert.ToDouble(f1) * Convert.ToDouble(f2));
		}
	}
}
