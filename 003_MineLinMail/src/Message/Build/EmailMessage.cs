using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

using MineLin.Mail.Common;

namespace MineLin.Mail.Message.Build
{
	/// <summary>
	/// An outgoing message. getMime writes it as MIME text: one body part alone, else a
	/// multipart (alternative for several bodies, mixed with attachments); bodies and
	/// attachments are base64, non-ASCII header text RFC 2047 encoded, all in UTF-8.
	/// </summary>
	public class EmailMessage
	{
		private Address from_ = new Address("", "");
		private RecipientCollection recipients_ = new RecipientCollection();
		private BodyPartCollection bodyParts_ = new BodyPartCollection();
		private AttachmentCollection attachments_ = new AttachmentCollection();
		private string subject_ = "";
		private string replyTo_ = "";
		private string priority_ = "";

		public Address From
		{
			get { return this.from_; }
			set { this.from_ = value; }
		}

		public RecipientCollection Recipients
		{
			get { return this.recipients_; }
			set { this.recipients_ = value; }
		}

		public string Subject
		{
			get { return this.subject_; }
			set { this.subject_ = value; }
		}

		public string ReplyTo
		{
			get { return this.replyTo_; }
			set { this.replyTo_ = value; }
		}

		public string Priority
		{
			get { return this.priority_; }
			set { this.priority_ = value; }
		}

		public BodyPartCollection BodyParts
		{
			get { return this.bodyParts_; }
		}

		public AttachmentCollection Attachments
		{
			get { return this.attachments_; }
		}

		internal string getMime()
		{
			StringBuilder sb = new StringBuilder();
			// From is always written; the default empty Address gives "<>".
			sb.Append("From: " + address(this.from_) + "\r\n");
			string to = "", cc = "";
			// Recipients of any type other than To and CC get no header line.
			for(int i = 0; i < this.recipients_.Count; i++)
			{
				Recipient r = this.recipients_.Get(i);
				if(r.Type == RecipientType.To)
					to += (to.Length > 0 ? ",\r\n\t" : "") + address(r.Address);
				else if(r.Type == RecipientType.CC)
					cc += (cc.Length > 0 ? ",\r\n\t" : "") + address(r.Address);
			}
			if(to.Length > 0)
				sb.Append("To: " + to + "\r\n");
			if(cc.Length > 0)
				sb.Append("Cc: " + cc + "\r\n");
			if(this.replyTo_ != null && this.replyTo_.Length > 0)
				sb.Append("Reply-To: <" + this.replyTo_ + ">\r\n");
			sb.Append("Subject: " + encodeWord(this.subject_) + "\r\n");
			DateTime now = DateTime.Now;
			// The offset is taken for this instant, so daylight saving counts. "hhmm" drops the
			// sign, so it is added separately: -05:00 gives "-0500".
			TimeSpan bias = TimeZoneInfo.Local.GetUtcOffset(now);
			// InvariantCulture keeps English day and month names whatever the server culture.
			sb.Append("Date: " + now.ToString("ddd, d MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture) +
				(bias < TimeSpan.Zero ? "-" : "+") + bias.ToString("hhmm") + "\r\n");
			sb.Append("Message-ID: <" + Guid.NewGuid().ToString("N") + "@" + Dns.GetHostName() + ">\r\n");
			if(this.priority_ != null && this.priority_.Length > 0)
				sb.Append("X-Priority: " + this.priority_ + "\r\n");
			sb.Append("MIME-Version: 1.0\r\n");

			// One body and no attachments: its headers follow the message headers directly. No
			// body at all gives an empty text/plain part.
			if(this.bodyParts_.Count <= 1 && this.attachments_.Count == 0)
			{
				(this.bodyParts_.Count == 0 ? new BodyPart("", BodyPartFormat.Plain) : this.bodyParts_.Get(0)).write(sb);
				return sb.ToString();
			}
			string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
			// "alternative" when there are only bodies, "mixed" as soon as there is an attachment;
			// bodies are written before attachments.
			sb.Append("Content-Type: multipart/" + (this.attachments_.Count == 0 ? "alternative" : "mixed") +
				"; boundary=\"" + boundary + "\"\r\n\r\nThis is a multi-part message in MIME format.\r\n");
			for(int i = 0; i < this.bodyParts_.Count; i++)
			{
				sb.Append("\r\n--" + boundary + "\r\n");
				this.bodyParts_.Get(i).write(sb);
			}
			for(int i = 0; i < this.attachments_.Count; i++)
			{
				sb.Append("\r\n--" + boundary + "\r\n");
				this.attachments_.Get(i).write(sb);
			}
			// The closing boundary carries a trailing "--".
			sb.Append("\r\n--" + boundary + "--\r\n");
			return sb.ToString();
		}

		private static string address(Address a)
		{
			if(a.Name == null || a.Name.Length == 0)
				return "<" + a.Email + ">";
			string name = encodeWord(a.Name);
			// An unchanged name is plain ASCII, so it is quoted with backslash escapes; a comma in
			// it cannot then split the address list.
			if(name == a.Name)
				name = "\"" + name.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			return name + " <" + a.Email + ">";
		}

		/// <summary>
		/// Returns ASCII text as it is, anything else as one UTF-8 "B" encoded word.
		/// </summary>
		internal static string encodeWord(string text)
		{
			// A null text gives an empty header value.
			if(text == null)
				return "";
			foreach(char c in text)
				if(c > 126 || c < 32)
					return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
			return text;
		}

		internal static void base64(StringBuilder sb, byte[] data)
		{
			// InsertLineBreaks breaks the output every 76 characters with CRLF.
			sb.Append(Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks));
			sb.Append("\r\n");
		}
	}

	internal class BodyPart
	{
		private string text_;
		private BodyPartFormat format_;

		public BodyPart(string text, BodyPartFormat format) { this.text_ = text; this.format_ = format; }

		public void write(StringBuilder sb)
		{
			string type = "plain";
			if(this.format_ == BodyPartFormat.HTML)
				type = "html";
			else if(this.format_ == BodyPartFormat.Enriched)
				type = "enriched";
			else if(this.format_ == BodyPartFormat.XML)
				type = "xml";
			sb.Append("Content-Type: text/" + type + "; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
			// A null text gives an empty body.
			EmailMessage.base64(sb, Encoding.UTF8.GetBytes(this.text_ == null ? "" : this.text_));
		}
	}

	public class BodyPartCollection : Collection
	{
		public void Add(string text, BodyPartFormat format) { this.pArray.Add(new BodyPart(text, format)); }

		internal BodyPart Get(int index) { return (BodyPart)this.pArray[index]; }
	}

	public class Attachment
	{
		private byte[] data_;
		private string filename_;

		/// <summary>
		/// Takes the whole content of stream (from its start when it can seek).
		/// </summary>
		public Attachment(Stream stream, string filename)
		{
			// A stream that cannot seek is read from its current position onward.
			if(stream.CanSeek)
				stream.Position = 0;
			MemoryStream ms = new MemoryStream();
			byte[] buffer = new byte[4096];
			int n;
			while((n = stream.Read(buffer, 0, buffer.Length)) > 0)
				ms.Write(buffer, 0, n);
			this.data_ = ms.ToArray();
			this.filename_ = filename;
		}

		internal void write(StringBuilder sb)
		{
			// Quotes become apostrophes, so the name cannot close the quoted parameter early.
			string name = EmailMessage.encodeWord(this.filename_).Replace("\"", "'");
			sb.Append("Content-Type: application/octet-stream; name=\"" + name + "\"\r\nContent-Transfer-Encoding: base64\r\n" +
				"Content-Disposition: attachment; filename=\"" + name + "\"\r\n\r\n");
			EmailMessage.base64(sb, this.data_);
		}
	}

	public class AttachmentCollection : Collection
	{
		public void Add(Attachment attachment) { this.pArray.Add(attachment); }

		internal Attachment Get(int index) { return (Attachment)this.pArray[index]; }
	}
}
