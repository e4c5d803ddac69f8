/*
 * Declares the enums for building and parsing messages: recipient kinds, encodings, body formats,
 * and bit sets for MIME header, part and option control.
 */
using System.IO;
using MineLin.Mail.Zip;
using MineLin.Mail.Smtp;


namespace MineLin.Mail
{
	namespace Message
	{
		public enum RecipientType
		{
			To = 0,
			CC = 1,
			BCC = 2,
			Bcc = BCC,
		}
	}
	namespace Message.Build
	{
		/// <summary>
		/// To, CC and BCC share RecipientType's values, so a cast between them keeps its meaning;
		/// From (3) has no RecipientType counterpart.
		/// </summary>
		enum AddresseeType
		{
			To = 0,
			CC = 1,
			BCC = 2,
			From = 3,
		}

		public enum AttachmentEncoding
		{
			None = 0,
			Base64 = 1,
			QuotedPrintable = 2,
			EightBit = 4
		}

		public enum BodyPartEncoding
		{
			None = 0,
			Base64 = 1,
			QuotedPrintable = 2
		}

		public enum BodyPartFormat
		{
			Plain = 0,
			Text = Plain,
			None = Plain,
			HTML = 1,
			Html = HTML,
			Enriched = 2,
			/// <summary>
			/// RTF equals Enriched (2), just as Text and None equal Plain (0).
			/// </summary>
			RTF = 2,
			XML = 4,
		}

		public enum ImportBodyFlags
		{
			None = 0,
			CreateAlternativeText = 1,
		}
		public enum ImportErrors
		{
			 GetResponse = 0,
			ReadingStream = 1,
			ParsingHTML = 2,
		}

		public enum MIMEHeaderFlags
		{
			None = 0,
			NoContentType = 1,
			NoContentTransferEncoding = 2,
			NoDisposition = 4,
			NoDescription = 8,
			GenericContentType = 16,
		}
		/// <summary>
		/// The first five values match MIMEHeaderFlags, and 32, 64 and 128 are extra bits on top.
		/// </summary>
		enum MimePartOptions
		{
			None = 0,
			NoContentType = 1,
			NoContentTransferEncoding = 2,
			NoDisposition = 4,
			NoDescription = 8,
			GenericContentType = 16,
			ContentID = 32,
			Filename = 64,
			Stream = 128,
		}

		public enum OptionFlags
		{
			None = 0,
			NoFrom = 1,
			NoDate = 2,
			NoMessageID = 4,
			NoRecipients = 8,
			NoAuthInFrom = 16,
			AddBCC = 32,
		}
	}
	namespace Message.Parse
	{

		/// <summary>
		/// Numbered differently from Build.BodyPartFormat: HTML there is 1, which is Text here, so
		/// convert between the two by name rather than by cast.
		/// </summary>
		public enum BodyPartFormat
		{
			Text = 1,
			HTML = 2,
			RTF = 3,
			XML = 4,
			Enriched = 5,
			Unknown = 6,
		}

		enum EmailMessagePartFlags
		{
			None = 0,
			RelatedToBody = 1,
			Attachment = 2,
			Text = 4,
			HTML = 8,
			RTF = 16,
			XML = 32,
			Multipart = 64,
			RFC822 = 128,
			Enriched = 256,
		}
	}
}
