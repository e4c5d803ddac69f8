/*
 * Parses a raw message from a seekable stream into addresses, subject, date, Received timestamps
 * and a flat list of parts, then sorts those parts into body parts and attachments. parseStream
 * reads the top-level headers, joining folded lines, and feeds each one to parseHeader. For a MIME
 * message it rewinds and lets parsePart walk the boundaries recursively; for a plain body it
 * records text segments and splits out uuencoded blocks. Parts only record offsets and lengths in
 * the shared MessageStream, so the source stream must stay open and seekable until parts are
 * decoded. toBuildMessage copies the parsed result into a Build.EmailMessage.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

using MineLin.Mail.Common;
using MineLin.Mail.Message.Build;

namespace MineLin.Mail.Message.Parse
{
	public class EmailMessage
	{
		private AttachmentCollection attachments_;
		private Stream stream_;

		private string header_;
		private string messageID_;

		private AddressCollection from_;
		private AddressCollection bcc_;
		private AddressCollection cc_;
		private AddressCollection to_;
		private AddressCollection replyTo_;

		private BodyPartCollection bodyParts_;

		private MailDate date_;
		private EmailMessagePartCollection parts_;

		private bool nonMime_;

		private string priority_;
		private string subject_;

		public TimestampCollection Timestamps
		{
			get { return this.stamps_;}
		}

		/// <summary>
		/// Holds one entry per Received header, in header order.
		/// </summary>
		private TimestampCollection stamps_;

		public string Subject
		{
			get { return this.subject_; }
		}

		public string Priority
		{
			get { return this.priority_; }
		}

		private bool NonMime
		{
			set { this.nonMime_ = value; }
		}

		public string MessageID
		{
			get { return this.messageID_; }
		}

		public string Header
		{
			get { return this.header_; }
		}

		public EmailMessagePartCollection EmailMessageParts
		{
			get { return this.parts_; }
			set { this.parts_ = value; }
		}

		public MailDate Date
		{
			get { return this.date_; }
		}

		public AttachmentCollection Attachments
		{
			get { return this.attachments_; }
		}

		public System.IO.Stream BaseStream
		{
			get { return this.stream_; }
		}

		public AddressCollection BCC
		{
			get { return this.bcc_; }
		}

		public AddressCollection From
		{
			get { return this.from_; }
		}

		public AddressCollection To
		{
			get { return this.to_; }
		}

		public AddressCollection CC
		{
			get { return this.cc_; }
		}

		public AddressCollection ReplyTo
		{
			get { return this.replyTo_; }
		}

		public BodyPartCollection BodyParts
		{
			get { return this.bodyParts_; }
		}


		public EmailMessage() { this.stream_ = null; this.nonMime_ = false; this.subject_ = ""; this.reset(); }
		/// <summary>
		/// reset runs before the seek check, so the collections exist even when the constructor
		/// throws. Seeking is required because parseStream rewinds to position 0 and parts later
		/// seek back to their recorded offsets.
		/// </summary>
		public EmailMessage(Stream InStream) { this.stream_ = null; this.nonMime_ = false; this.subject_ = ""; this.reset(); if(!InStream.CanSeek) throw new NotSupportedException("Stream is not seekable"); this.parseStream(InStream); }
		public void Parse(Stream InStream) { if(!InStream.CanSeek) throw new NotSupportedException("Stream does not support seeking."); this.parseStream(InStream); }

		/// <summary>
		/// Only the first Reply-To and the first From address are carried over. Recipients are
		/// added To first, then BCC, then CC.
		/// </summary>
		public Build.EmailMessage toBuildMessage()
		{
			Build.EmailMessage msg = new Build.EmailMessage();

			msg.Subject = this.Subject;

			if(this.ReplyTo.Count > 0)
				msg.ReplyTo = this.ReplyTo[0].Email;

			for(int i = 0; i < this.To.Count; i++)
				msg.Recipients.Add(this.To[i].Email, this.To[i].Name, RecipientType.To);
			for(int i = 0; i < this.BCC.Count; i++)
				msg.Recipients.Add(this.BCC[i].Email, this.BCC[i].Name, RecipientType.BCC);
			for(int i = 0; i < this.CC.Count; i++)
				msg.Recipients.Add(this.CC[i].Email, this.CC[i].Name, RecipientType.CC);

			msg.Priority = this.Priority;

			if(this.From.Count > 0)
				msg.From = new Address(this.From[0].Email, this.From[0].Name);

			for(int i = 0; i < this.Attachments.Count; i++)
			{
				// Each attachment is saved into its own MemoryStream, which is handed to
				// Build.Attachment together with the filename.
				MemoryStream astream = new MemoryStream();
				bool decoded = false;
				this.Attachments[i].Save(astream, ref decoded);
				MineLin.Mail.Message.Build.Attachment att = new Build.Attachment(astream, this.Attachments[i].Filename);
				msg.Attachments.Add(att);
			}

			for(int i = 0; i < this.BodyParts.Count; i++)
			{
				// Plain is the fallback, so an Unknown format becomes Plain. RTF has no
				// counterpart here and maps to Enriched.
				Build.BodyPartFormat format = Build.BodyPartFormat.Plain;
				if(this.BodyParts[i].Format == BodyPartFormat.Text)
					format = Build.BodyPartFormat.Plain;
				else if(this.BodyParts[i].Format == BodyPartFormat.HTML)
					format = Build.BodyPartFormat.HTML;
				else if(this.BodyParts[i].Format == BodyPartFormat.RTF)
					format = Build.BodyPartFormat.Enriched;
				else if(this.BodyParts[i].Format == BodyPartFormat.XML)
					format = Build.BodyPartFormat.XML;
				else if(this.BodyParts[i].Format == BodyPartFormat.Enriched)
					format = Build.BodyPartFormat.Enriched;

				msg.BodyParts.Add(this.BodyParts[i].BodyText, format);
			}

			return msg;
		}

	
		/// <summary>
		/// Gives every collection a new empty instance and clears the strings, so the getters do
		/// not return null after construction. date_ is not set here and stays null until a Date
		/// header is parsed.
		/// </summary>
		private void reset()
		{
			this.from_ = new AddressCollection();
			this.to_ = new AddressCollection();
			this.cc_ = new AddressCollection();
			this.bcc_ = new AddressCollection();
			this.replyTo_ = new AddressCollection();
			this.parts_ = new EmailMessagePartCollection();
			this.attachments_ = new AttachmentCollection();
			this.bodyParts_ = new BodyPartCollection();
			this.stamps_ = new TimestampCollection();
			this.nonMime_ = false;
			this.subject_ = "";
			this.messageID_ = "";
			this.priority_ = "";
			this.header_ = "";
			this.stream_ = null;
		}

		/// <summary>
		/// Reads part headers, sets flags, records where the body starts, then recurses into nested
		/// boundaries or moves to the next sibling part. An empty enclosingBoundary means the part
		/// runs to the end of the stream.
		/// </summary>
		private int parsePart(MessageStream inStream, EmailMessagePart firstPart, string enclosingBoundary, EmailMessagePartFlags flags)
		{
			// The while loop handles sibling parts in turn: each pass reads one part's headers,
			// sets its flag, and finds where its body ends. At the bottom of the pass, part is
			// moved to the next sibling.
			EmailMessagePart part = firstPart;

			// Mime Header
			while(true)
			{
				// Lines are read until a blank line ends the header block. A line starting with a
				// tab or space is folded into the previous header with CRLF, so a header such as
				// "Content-Type: multipart/mixed;" followed by a tab-indented boundary line
				// reaches parseMimeHeader as one string. CRLF is placed between headers but not
				// after the last one.
				StringBuilder header = new StringBuilder(500);
				string str = inStream.GetLine();
				while(str != null && str.Length > 0)
				{
					string nextLine = inStream.GetLine();

					while(nextLine != null && (nextLine.StartsWith("\t") || nextLine.StartsWith(" ")))
					{
						str = str + "\r\n" + nextLine;
						nextLine = inStream.GetLine();
					}

					header.Append(str);
					if(nextLine != null && nextLine.Length > 0)
						header.Append("\r\n");

					this.parseMimeHeader(str, part);
					str = nextLine;
				}

				part.headers_ = header.ToString();

				// Found file marker?
				if(inStream.peek() == -1)
					return 0;

				// Default flag before the content checks: Attachment, or RelatedToBody when the
				// caller is a multipart/related part.
				if(flags != EmailMessagePartFlags.RelatedToBody)
					part.flags_ = EmailMessagePartFlags.Attachment;
				else
					part.flags_ = EmailMessagePartFlags.RelatedToBody;

				// A part without Content-Type counts as text, unless it sits inside a digest,
				// where parts default to RFC822.
				if(part.ContentType == "")
				{
					if(flags != EmailMessagePartFlags.RFC822)
						part.flags_ = EmailMessagePartFlags.Text;
					else
						part.flags_ = EmailMessagePartFlags.RFC822;
				}

				// With both type and subtype set, a text type picks the body format from the
				// subtype: plain gives Text, html HTML, enriched or rich Enriched, rtf RTF, xml
				// XML. A text subtype not listed keeps the default flag.
				if(part.ContentSubType != "" && part.ContentType != "")
				{
					if(Compare.contains(part.ContentType, "text"))
					{
						if(Compare.contains(part.ContentSubType, "plain"))
							part.flags_ = EmailMessagePartFlags.Text;
						else if(Compare.contains(part.ContentSubType, "html"))
							part.flags_ = EmailMessagePartFlags.HTML;
						else if(Compare.contains(part.ContentSubType, "enriched"))
							part.flags_ = EmailMessagePartFlags.Enriched;
						else if(Compare.contains(part.ContentSubType,"rtf"))
							part.flags_ = EmailMessagePartFlags.RTF;
						else if(Compare.contains(part.ContentSubType, "rich"))
							part.flags_ = EmailMessagePartFlags.Enriched;
						else if(Compare.contains(part.ContentSubType, "xml"))
							part.flags_ = EmailMessagePartFlags.XML;
					}
				}
				else if(Compare.contains(part.ContentType, "text"))
					part.flags_ = EmailMessagePartFlags.Attachment;

				// Each later check overrides the earlier ones, so the order matters. For example,
				// text/plain with a filename becomes Attachment, message/rfc822 becomes RFC822,
				// and a disposition of attachment beats both.
				if(part.Filename != null && part.Filename.Length > 0)
					part.flags_ = EmailMessagePartFlags.Attachment;

				if(Compare.contains(part.ContentType, "message") && Compare.contains(part.ContentSubType, "rfc822"))
					part.flags_ = EmailMessagePartFlags.RFC822;

				if(Compare.contains(part.ContentDisposition, "inline") && part.Filename != null)
					part.flags_ = EmailMessagePartFlags.Attachment;

				if(Compare.contains(part.ContentDisposition, "attach") && part.Filename != null)
					part.flags_ = EmailMessagePartFlags.Attachment;

				// Records an explicit attachment disposition so that a multipart part with that
				// disposition keeps its Attachment flag below.
				bool isAttachment = false;
				if(Compare.contains(part.ContentDisposition, "attachment"))
				{
					part.flags_ = EmailMessagePartFlags.Attachment;
					isAttachment = true;
				}

				// End of stream right after the headers: the part has no body, and bodyStart_ and
				// length_ stay 0.
				if(inStream.peek() == -1)
					return 0;
				// bodyStart_ is the offset of the first body byte, just after the blank line that ends the
				// headers.
				part.bodyStart_ = inStream.Position;

				// Multipart part: lines are skipped up to the first one containing its own
				// boundary, and length_ tracks that preamble. Child parts inherit RelatedToBody
				// from related and RFC822 from digest. The first child is then parsed recursively
				// with this boundary as its enclosing one; the recursion returns after the closing
				// delimiter or at the end of the stream.
				if(part.Boundary.Length != 0)
				{
					try
					{
						string boundaryLine = "";
						do
						{
							part.length_ = inStream.Position - part.bodyStart_;
							boundaryLine = inStream.GetLine();
						} while(boundaryLine != null && boundaryLine.IndexOf(part.Boundary) == -1);

						if(!isAttachment)
							part.flags_ = EmailMessagePartFlags.Multipart;

						EmailMessagePartFlags flags2 = EmailMessagePartFlags.None;
						if(Compare.contains(part.ContentSubType, "related"))
							flags2 = EmailMessagePartFlags.RelatedToBody;
						if(Compare.contains(part.ContentSubType, "digest"))
							flags2 = EmailMessagePartFlags.RFC822;

						EmailMessagePart p = new EmailMessagePart();
						p.MessageStream = inStream;
						this.EmailMessageParts.add(p);
						int num = this.parsePart(inStream, p, part.Boundary, flags2);
					}
					catch(NullReferenceException)
					{
						return 0;
					}
				}

				// Only a part with an enclosing boundary has siblings. A top-level part leaves the
				// loop here and runs to the end of the stream.
				if(enclosingBoundary == null || enclosingBoundary.Length == 0)
					break;

				// length_ is set before the next line is read, so it ends at the start of the
				// boundary line and excludes the delimiter. If the first line read already holds
				// the boundary, length_ keeps its earlier value.
				string line = "";
				try
				{
					line = inStream.GetLine();
					while(line != null)
					{
						if(line.IndexOf(enclosingBoundary) != -1)
							break;
						part.length_ = inStream.Position - part.bodyStart_;
						line = inStream.GetLine();
					}

				}
				catch(NullReferenceException)
				{ ;	return 0; }

				// A delimiter ending in "--", for example "--abc--", closes the enclosing
				// multipart; running out of lines also ends the sibling list.
				if(line == null || line.EndsWith("--"))
					return 0;

				// The next sibling is appended to the same flat list, and the loop reads its
				// headers.
				EmailMessagePart nextPart = new EmailMessagePart();
				nextPart.MessageStream = inStream;
				this.EmailMessageParts.add(nextPart);
				part = nextPart;
			}

			part.length_ = inStream.Length - inStream.Position;
			return 0;
		}

		/// <summary>
		/// Matching is done on the prefix of the lowercased line. The Substring offset is the
		/// header name's length plus its colon; "Subject:" is 8 characters, so Substring(8). A
		/// repeated header overwrites the earlier value, except Received, where each occurrence
		/// adds a timestamp.
		/// </summary>
		private void parseHeader(string header, EmailMessagePart part)
		{
			string lowerCase = header.ToLower();

			if(lowerCase.StartsWith("subject")) 
				this.subject_ = EncodingUtils.unMime(header.Substring(8).TrimStart(new char[]{' '}));
			if(lowerCase.StartsWith("x-priority"))
				this.priority_ = header.Substring(11).Trim();
			if(lowerCase.StartsWith("to"))
				this.to_ = AddressCollection.Parse(header.Substring(3).Trim());
			if(lowerCase.StartsWith("cc"))
				this.cc_ = AddressCollection.Parse(header.Substring(3).Trim());
			if(lowerCase.StartsWith("bcc"))
				this.bcc_ = AddressCollection.Parse(header.Substring(4).Trim());
			if(lowerCase.StartsWith("from"))
				this.from_ = AddressCollection.Parse(header.Substring(5).Trim());
			if(lowerCase.StartsWith("date"))
				this.date_ = new MailDate(header.Substring(5).Trim());

			if(lowerCase.StartsWith("message-id"))
				this.messageID_ = header.Substring(11).Trim();

			if(lowerCase.StartsWith("received"))
				this.addTimestamp(header.Substring(9).Trim());

			if(lowerCase.StartsWith("reply-to"))
				this.replyTo_ = AddressCollection.Parse(header.Substring(9).Trim());

			if(lowerCase.StartsWith("content-type"))
			{
				string boundary = "";
				string charset = "";
				string name = "";
				string subtype = "";

				// At the top level all four Content-Type values are assigned, even empty ones,
				// unlike the part-level parser below.
				part.contentType_ = this.parseMimeHeader(header.Substring(13).Trim(), ref boundary, ref charset, ref name, ref subtype);
				part.boundary_ = boundary;
				part.charset_ = charset;
				part.name_ = name;
				part.subType_ = subtype;
			}
			if(lowerCase.StartsWith("content-transfer-encoding"))
				part.transEncoding_ = header.Substring(26).Trim();
		}

		private void addTimestamp(string str) { this.stamps_.Add(Timestamp.parse(str));	}

		private void parseStream(Stream stream)
		{
			try
			{
				MessageStream msgStream = new MessageStream(stream);
				// An empty stream, where the first line is null, is reported as a read error
				// before any part is created.
				string str = msgStream.GetLine();

				if(str == null)
					throw new InputStreamException("Error reading from stream.");

				EmailMessagePart p = new EmailMessagePart();

				// The root part is the first entry in EmailMessageParts; every part found later is
				// appended after it.
				this.EmailMessageParts.add(p);

				p.MessageStream = msgStream;

				// Same header folding as in parsePart, but each header also goes through
				// parseHeader, so message-level fields are filled.
				StringBuilder header = new StringBuilder(500);
				while(str != null && str.Length > 0)
				{
					string nextLine = msgStream.GetLine();

					while(nextLine != null && (nextLine.StartsWith("\t") || nextLine.StartsWith(" ")))
					{
						str = str + "\r\n" + nextLine;
						nextLine = msgStream.GetLine();
					}


					header.Append(str);
					if(nextLine != null && nextLine.Length > 0)
						header.Append("\r\n");

					this.parseHeader(str, p);
					str = nextLine;

				}

				this.header_ = header.ToString();

				this.stream_ = stream;

				if(msgStream.peek() != -1)
				{
					// For MIME, the stream is rewound to 0 and parsePart reads the same headers
					// again, this time setting the root part's disposition, filename and flag.
					// With an empty boundary the root is a single part running to the end of the
					// stream.
					if(p.ContentType != "")
					{
						msgStream.Position = 0;
						this.parsePart(msgStream, p, p.Boundary, EmailMessagePartFlags.None);

						// For a multipart root, the length covers the body start up to where the
						// boundary scan stopped, replacing the end-of-stream value that parsePart
						// set.
						if(p.Boundary.Length > 0)
							p.length_ = msgStream.Position - p.bodyStart_;
					}
					else
					{
						// Non-MIME body: text runs are recorded as offset and length pairs in bodyPoints_
						// so uuencoded blocks can be skipped.
						BodyPoint point = new BodyPoint();
						point.Offset = msgStream.Position;

						p.bodyPoints_ = new BodyPointCollection();
						p.bodyPoints_.Add(point);
						p.flags_ = EmailMessagePartFlags.Text;
						this.NonMime = true;
						str = msgStream.GetLine();
						while(str != null)
						{
							point.Length = msgStream.Position - point.Offset;
							// A uuencode start line such as "begin 644 a.txt" ends the current
							// text segment; words[2] is taken as the attachment name.
							if(str.StartsWith("begin 6"))
							{
								// The begin line and its 2-byte line break are removed from the
								// segment. For example, offset 100, position 150 and a
								// 20-character line give a length of 150 - 100 - 20 - 2 = 28. A
								// segment shorter than 3 bytes is dropped.
								point.Length = (msgStream.Position - point.Offset) - str.Length - 2L;
								if(point.Length < 3L)
									p.bodyPoints_.Remove(point);

								EmailMessagePart uuPart = new EmailMessagePart();
								uuPart.MessageStream = msgStream;

								this.EmailMessageParts.add(uuPart);

								string[] words = str.Split(new char[]{' '});
								uuPart.name_ = words[2];
								uuPart.flags_ = EmailMessagePartFlags.Attachment;
								uuPart.transEncoding_ = "x-uuencode";
								uuPart.bodyStart_ = msgStream.Position;
								// The uuencoded body runs until a line containing "end"; length_
								// is set before that line is read, so the end line is excluded.
								do
								{
									uuPart.length_ = msgStream.Position - uuPart.bodyStart_;
									str = msgStream.GetLine();
								} while(str != null && str.IndexOf("end") == -1);

								// A new text segment starts right after the uuencoded block.
								point = new BodyPoint();
								point.Offset = msgStream.Position;
								p.bodyPoints_.Add(point);
							}
							str = msgStream.GetLine();
						}
						// A final segment shorter than 2 bytes is dropped; otherwise it runs to
						// the end of the stream.
						if((msgStream.Position - point.Offset) < 2L)
							p.bodyPoints_.Remove(point);
						else
							point.Length = msgStream.Position - point.Offset;
					}
					
					this.EmailMessageParts.Reset();
					// Parts with Text, HTML, RTF or XML bits become body parts. Otherwise,
					// Attachment or RFC822 bits make an attachment. Parts matching neither test
					// stay only in EmailMessageParts.
					foreach(EmailMessagePart msgPart in this.EmailMessageParts)
					{
						if((((msgPart.flags_ & EmailMessagePartFlags.Text) > 0) || ((msgPart.flags_ & EmailMessagePartFlags.HTML) > 0)) || 
							(((msgPart.flags_ & EmailMessagePartFlags.RTF) > 0) || ((msgPart.flags_ & EmailMessagePartFlags.XML) > 0)))
						{
							this.BodyParts.add(new BodyPart(msgPart));
						}
						else if((msgPart.flags_ & EmailMessagePartFlags.Attachment) >0 || (msgPart.flags_ & EmailMessagePartFlags.RFC822) >0)
							this.Attachments.add(new Attachment(msgPart));
					}

					// The collections are reset after the enumeration above, before callers use
					// them.
					this.EmailMessageParts.Reset();
					this.BodyParts.Reset();
					this.Attachments.Reset();
				}
			}
			catch(IOException exception)
			{ throw new InputStreamException("File IO exception occured during parsing.", exception); }
			catch(ArgumentOutOfRangeException exception2)
			{ throw new ParsingException("Error parsing message.", exception2); }
			catch(Exception exception3)
			{ throw new ParsingException("Error parsing message.", exception3); }

		}

		/// <summary>
		/// Splits a Content-Type value into type, subtype and parameters. For example, "text/plain;
		/// charset=\"utf-8\"" gives "text", "plain" and charset utf-8. Parameters are looked up
		/// only when a ';' is present.
		/// </summary>
		private string parseMimeHeader(string header, ref string boundary, ref string charset, ref string name, ref string subtype)
		{
			boundary = "";
			charset = "";
			name = "";
			subtype = "";

			string type = "";
			int index = header.IndexOf(";");
			if(index != -1)
			{
				type = header.Substring(0, index).Trim();
				try
				{
					string[] typeParts = type.Split(new char[]{'/'});
					if(typeParts.Length > 0)
						type = typeParts[0];
					if(typeParts.Length > 1)
						subtype = typeParts[1];
				}
				catch(Exception)
				{ }

				boundary = this.findMimeItem(header, "boundary");
				charset = this.findMimeItem(header, "charset");
				name = this.findMimeItem(header, "name");
				return type;
			}

			// With no ';', "text/html" gives "text" and "html". A value without '/' throws when
			// typeParts[1] is read; the catch then returns the whole value as the type, leaving
			// the subtype empty.
			try
			{
				string[] typeParts = header.Trim().Split(new char[]{'/'});
				subtype = typeParts[1];
				type = typeParts[0];
				return type;
			}
			catch(Exception)
			{ return header; }
		}

		/// <summary>
		/// target is used as a case-insensitive regex, and the value is read after its first match:
		/// an optional '=', then spaces, then either a quoted string up to the next quote or text
		/// up to the next space. For example, charset=us-ascii; gives "us-ascii;", and the trailing
		/// ';' is trimmed. Any index error, such as a match at the end of the string, gives "".
		/// </summary>
		private string findMimeItem(string source, string target)
		{
			try
			{
				Match match = Regex.Match(source, target, RegexOptions.IgnoreCase);
				if(!match.Success)
					return "";

				bool quoted = false;
				int start = match.Index + target.Length;
				if(source[start] == '=')
					start++;
				while(source[start] == ' ')
					start++;
				if(source[start] == '"')
				{
					start++;
					quoted = true;
				}

				int end = start;
				if(!quoted)
				{
					while(end < source.Length && source[end] != ' ')
						end++;
				}
				else
					end = source.IndexOf("\"", start);

				string value = source.Substring(start, end - start).Trim();
				if(value.EndsWith(";"))
					value = value.TrimEnd(new char[]{';'});
				return value;
			}
			catch(Exception)
			{ return ""; }
		}

		/// <summary>
		/// Handles one part-level header. Content-Type values overwrite the part only when
		/// non-empty, so a parameter found earlier is not cleared by a later header without it. The
		/// return value is always 0.
		/// </summary>
		private long parseMimeHeader(string str, EmailMessagePart part)
		{
			string lowerCase = str.ToLower();

			if(lowerCase.StartsWith("content-id"))
				part.contentID_ = str.Substring(11).Trim();
			if(lowerCase.StartsWith("content-description"))
				part.contentDescription_ = str.Substring(20).Trim();
			if(lowerCase.StartsWith("content-location"))
				part.contentLocation_ = str.Substring(17).Trim();

			if(lowerCase.StartsWith("content-type"))
			{
				string boundary = "";
				string charset = "";
				string name = "";
				string subtype = "";

				part.contentType_ = this.parseMimeHeader(str.Substring(13).Trim(), ref boundary, ref charset, ref name, ref subtype);
				if(charset.Length > 0)
					part.charset_ = charset;
				if(boundary.Length > 0)
					part.boundary_ = boundary;
				if(name.Length > 0)
					part.name_ = EncodingUtils.unMime(name);
				if(subtype.Length > 0)
					part.subType_ = subtype;
			}

			if(lowerCase.StartsWith("content-transfer-encoding"))
				part.transEncoding_ = str.Substring(26).Trim();

			// "content-disposition:" is 20 characters, so the disposition is the text up to the
			// first ';'. The filename parameter is read only when a ';' exists.
			if(lowerCase.StartsWith("content-disposition"))
			{
				int index = str.IndexOf(";");
				if(index == -1)
					part.contentDisposition_ = str.Substring(20).Trim();
				else
				{
					part.contentDisposition_ = str.Substring(20, index - 20).Trim();
					part.filename_ = EncodingUtils.unMime(this.findMimeItem(str, "filename"));
				}
			}

			// The same handling applies to a bare "disposition:" header, which is 12 characters.
			if(lowerCase.StartsWith("disposition"))
			{
				int index = str.IndexOf(";");
				if(index == -1)
					part.contentDisposition_ = str.Substring(12).Trim();
				else
				{
					part.contentDisposition_ = str.Substring(12, index - 12).Trim();
					part.filename_ = EncodingUtils.unMime(this.findMimeItem(str, "filename"));
				}
			}

			return 0L;
		}
	}
}
