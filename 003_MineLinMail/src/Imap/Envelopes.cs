using System;
using System.Text;
using System.Text.RegularExpressions;
using MineLin.Mail.Common;
using MineLin.Mail.Message.Parse;

namespace MineLin.Mail.Imap
{
	public class Envelope
	{
		internal AddressCollection bcc = new AddressCollection();
		internal AddressCollection cc = new AddressCollection();
		internal MailDate date = new MailDate();
		internal FlagData flags;
		internal AddressCollection from = new AddressCollection();
		internal string header;
		internal string inReplyTo;
		internal MailDate internalDate;
		internal string messageID;
		internal int messageNumber;
		internal string priority;
		internal int size;
		internal AddressCollection sender = new AddressCollection();
		internal AddressCollection replyTo = new AddressCollection();
		internal string subject;
		internal AddressCollection to = new AddressCollection();
		internal uint uniqueID;

		public AddressCollection BCC
		{
			get { return bcc; }
		}

		public AddressCollection CC
		{
			get { return cc; }
		}

		public MailDate Date
		{
			get { return date; }
		}

		public FlagData Flags
		{
			get { return flags; }
		}

		public AddressCollection From
		{
			get { return from; }
		}

		public string Header
		{
			get { return header; }
		}

		public string InReplyTo
		{
			get { return inReplyTo; }
		}

		public MailDate InternalDate
		{
			get { return internalDate; }
		}

		public string MessageID
		{
			get { return messageID; }
		}

		public int MessageNumber
		{
			get { return messageNumber; }
		}

		public string Priority
		{
			get { return priority; }
		}

		public AddressCollection ReplyTo
		{
			get { return replyTo; }
		}

		public int Size
		{
			get { return size; }
		}

		public string Subject
		{
			get { return subject; }
		}

		public AddressCollection To
		{
			get { return to; }
		}

		public uint UniqueID
		{
			get { return uniqueID; }
		}

		/// <summary>
		/// Returns the text from offset up to and including the next "\n", or null once offset is
		/// past the end.
		/// </summary>
		private string getLine(int offset, string str)
		{
			// An offset equal to the length still passes this check; Substring then returns an
			// empty string, which keeps the do-while loop from seeing null at that point.
			if (offset > str.Length)
				return null;
			int end = str.IndexOf("\n", offset);
			// With no newline left, the line runs to the end of the string, and the length
			// arithmetic below takes in the final character.
			if (end == -1)
				end = str.Length - 1;
			return str.Substring(offset, end - offset + 1);
		}

		/// <summary>
		/// Parses the message header for specified header fields.
		/// </summary>
		/// <param name="headerField">Header field to return. Header must end in colon (ex "SUBJECT:").</param>
		/// <returns>String[] or null if none are found.</returns>
		public string[] GetHeaderField(string headerField)
		{
			try
			{
				int incr = 0;
				string[] results = null;
				MatchCollection matches = null;

				// if header is empty, get out
				if (headerField == null || headerField.Length <= 0)
					return null;

				// check to make sure header field ends with colon, this can't be escaped like \: or something
				string pattern = "^" + headerField;
				// Multiline lets "^" match at the start of every header line, so every occurrence
				// of the field is returned, one array slot per match.
				RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline;
				if (headerField[headerField.Length - 1] == ':')
				{
					// good
					matches = Regex.Matches(header, pattern, options);
				}
				else
				{
					// add a colon, all fields in the header must in this format: string: 
					// ex: SUBJECT:
					pattern += ":";
					// need to increment past colon when retrieving part of header
					incr = 1;
					matches = Regex.Matches(header, pattern, options);
				}
				if (matches.Count > 0)
				{
					results = new String[matches.Count];
					for (int i = 0; i < matches.Count; i++)
					{
						// pick a number here and use as base on when readjustments need to be made
						StringBuilder sb = new StringBuilder(155);
						// grab the match
						int eol = matches[i].Index + headerField.Length + incr;

						// there is a space after the colon, thus the header is "SUBJECT: the text of the subject" note the space after the colon.
						if (eol < header.Length && header[eol] == ' ')
							eol++;
						// grab the full line
						string str = getLine(eol, header);
						// flag to decide when to removed \t during processing
						bool offsetFlag = false;
						// now go through the buffer grabbing the line at a time
						// until we reach a line that doesn't start with a tab
						// or space (mime magic - rfc 822)
						do
						{
							// Advance past the whole raw line, including its line ending, before
							// trimming, so the next getLine starts at the following line.
							eol += str.Length;
							// trim all trailing \r and \n
							str = str.TrimEnd(new char[] { '\r', '\n' });
							// remove any preceding tabs or spaces
							if (offsetFlag == true)
							{
								// Only one leading tab or space is removed from a continuation
								// line; any further indentation is kept in the joined value.
								if (str.StartsWith("\t") || str.StartsWith(" "))
									str = str.Substring(1);
							}
							// append string
							sb.Append(str);
							// set this so it will adjust the next time around
							offsetFlag = true;
							// read the next line
						} while ((str = getLine(eol, header)) != null && (str.StartsWith("\t") || str.StartsWith(" ")));
						// set this message description to unencode any special chars
						results[i] = IMAP.FormatUnicodeString(sb.ToString());
					}
				}
				return results;
			}
			catch (Exception e)
			{
				// Any failure here, including a null header, is rethrown as a ParseException that
				// wraps the original exception.
				throw new ParseException("Error parsing header field.", e);
			}
		}
	}

	/// <summary>
	/// Typed view over the base collection's pArray; the indexer casts each stored item back to
	/// Envelope.
	/// </summary>
	public class EnvelopeCollection : Collection
	{
		public void Add(Envelope e)
		{
			pArray.Add(e);
		}

		public new Envelope this[int i]
		{
			get { return (Envelope)pArray[i]; }
		}
	}
}
