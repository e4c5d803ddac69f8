/*
 * Sends one HTML message with a binary attachment over SMTP, fetches it back over POP3 and checks
 * each parsed field against what was sent. The other tests feed hand-written raw messages through
 * ParseText to check header decoding, uuencode, folded address lists and transfer encodings. Both
 * network tests read Sent.Value, so Send runs at most once per test process, whichever of the two
 * runs first. The random subject lets the fetch pick out this message among older mail in the same
 * mailbox.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using MineLin.Mail.Message;
using MineLin.Mail.Pop3;
using MineLin.Mail.Smtp;
using Xunit;
using Build = MineLin.Mail.Message.Build;
using Parse = MineLin.Mail.Message.Parse;

namespace MineLinMail.Tests
{
	// Jobs 1 and 2 run against the local servers: exim4 on 127.0.0.1:25, dovecot POP3 on
	// 127.0.0.1:110, user mailtest/mailtest.
	public class MailTests
	{
		/// <summary>
		/// The text holds non-ASCII letters, so the exact string comparison after the round trip
		/// also checks that the body's charset survives encoding and decoding.
		/// </summary>
		const string Html = "<html><body><p>Grüße vom Test</p></body></html>";
		/// <summary>
		/// Filled once by the static constructor and compared byte for byte with the attachment
		/// saved from the fetched message.
		/// </summary>
		static readonly byte[] Data = new byte[1001];
		/// <summary>
		/// Lazy runs Send only on the first read of Value, and Job1 and Job2 then share its
		/// subject. The POP3 test therefore looks for the message the SMTP test sent rather than
		/// sending another. With the default Lazy mode, an exception thrown by Send is cached and
		/// rethrown to the other test as well.
		/// </summary>
		static readonly Lazy<string> Sent = new Lazy<string>(Send);

		static MailTests()
		{
			// Byte i is i*7+3 cut to 8 bits: i=0 gives 3, i=1 gives 10, and i=37 gives 262, which
			// wraps to 6. Because 7 and 256 share no factor, the first 256 bytes already cover
			// every value from 0 to 255, so the attachment cannot pass as text.
			for(int i = 0; i < Data.Length; i++)
				Data[i] = (byte)(i * 7 + 3);
		}

		static string Send()
		{
			// Format "N" gives 32 hex digits with no hyphens; this subject is the only key Job2
			// uses to find the message.
			string subject = "Prüfung " + Guid.NewGuid().ToString("N");
			Build.EmailMessage msg = new Build.EmailMessage();
			msg.From.Email = "mailtest@localhost";
			msg.From.Name = "Jürgen Müller";
			RecipientCollection rc = new RecipientCollection();
			rc.Add("mailtest@localhost", "Mail Test", RecipientType.To);
			msg.Recipients = rc;
			msg.Subject = subject;
			msg.BodyParts.Add(Html, Build.BodyPartFormat.Html);
			msg.Attachments.Add(new Build.Attachment(new MemoryStream(Data), "daten.bin"));
			SMTP client = new SMTP("127.0.0.1");
			// Only the first configured server is switched to no authentication, and this has to
			// happen before Connect.
			client.SMTPServers[0].AuthMode = SMTPAuthMode.None;
			// Connect, Send and Disconnect run in this order, and a failure at any step surfaces
			// as an exception from Sent.Value.
			client.Connect();
			client.Send(msg);
			client.Disconnect();
			return subject;
		}

		static Parse.EmailMessage ParseText(string text)
		{
			// ISO-8859-1 maps each char below 256 to one byte, so the test strings serve directly
			// as wire bytes; for example ü becomes the single byte 0xFC.
			return new Parse.EmailMessage(new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(text)));
		}

		/// <summary>
		/// Save takes the flag by ref, so it is set to false first and handed back through the out
		/// parameter.
		/// </summary>
		static byte[] Save(Parse.Attachment a, out bool decoded)
		{
			MemoryStream ms = new MemoryStream();
			decoded = false;
			a.Save(ms, ref decoded);
			return ms.ToArray();
		}

		[Fact]
		public void Job1_SendsHtmlWithAttachmentBySmtp()
		{
			// The client throws unless the server accepts every command and the data (250).
			Assert.StartsWith("Prüfung ", Sent.Value);
		}

		[Fact]
		public void Job2_FetchesOverPop3AndParses()
		{
			string subject = Sent.Value;
			Parse.EmailMessage m = null;
			// Up to 30 rounds, one second apart, because the mail may reach the mailbox some time
			// after the SMTP send; the loop ends as soon as m is set.
			for(int tries = 0; m == null && tries < 30; tries++)
			{
				if(tries > 0)
					Thread.Sleep(1000);
				POP3 pop = new POP3("127.0.0.1", 110);
				pop.Connect("mailtest", "mailtest");
				// Every message with the subject is deleted, and m keeps the first one met, which
				// is the highest-numbered.
				for(int i = pop.GetMessageCount(); i >= 1; i--)
				{
					Parse.EmailMessage cur = pop.GetMessage(i);
					if(cur.Subject != subject)
						continue;
					// Later matches, such as a duplicate delivery, are not kept, but they are
					// still deleted.
					m = m ?? cur;
					pop.DeleteMessage(i);
				}
				// Each round opens and closes its own POP3 session.
				pop.Disconnect();
			}
			Assert.NotNull(m);
			Assert.Equal("mailtest@localhost", m.From[0].Email);
			Assert.Equal("Jürgen Müller", m.From[0].Name);
			Assert.Equal("mailtest@localhost", m.To[0].Email);
			Assert.Equal("Mail Test", m.To[0].Name);
			// The Date header must lie between one minute ahead of the local clock and five
			// minutes behind it.
			Assert.InRange((DateTime.Now - m.Date.Date).TotalMinutes, -1, 5);
			Assert.Equal(1, m.BodyParts.Count);
			Assert.Equal(Parse.BodyPartFormat.HTML, m.BodyParts[0].Format);
			Assert.Equal(Html, m.BodyParts[0].BodyText);
			Assert.Equal(1, m.Attachments.Count);
			Assert.Equal("daten.bin", m.Attachments[0].Filename);
			bool decoded;
			// Assert.Equal on two byte arrays compares them element by element, including length.
			Assert.Equal(Data, Save(m.Attachments[0], out decoded));
			Assert.True(decoded);
		}

		[Fact]
		public void Job3_ParsesQuotedPrintableEncodedSubjectAndUuencode()
		{
			Parse.EmailMessage m = ParseText(
				"From: =?iso-8859-1?Q?J=FCrgen_M=FCller?= <jm@example.org>\r\n" +
				"To: mailtest@localhost\r\n" +
				"Subject: =?iso-8859-1?Q?Gr=FC=DFe?= =?utf-8?B?UHLDvGZ1bmc=?= test\r\n" +
				"Date: Mon, 3 Feb 2020 14:05:09 +0100\r\n" +
				"MIME-Version: 1.0\r\n" +
				"Content-Type: multipart/mixed; boundary=\"=_b0undary_42\"\r\n\r\n" +
				"--=_b0undary_42\r\n" +
				"Content-Type: text/plain; charset=utf-8\r\n" +
				"Content-Transfer-Encoding: quoted-printable\r\n\r\n" +
				"Gr=C3=BC=C3=9Fe aus M=C3=BCnchen, das ist =\r\neine Zeile.\r\n" +
				"--=_b0undary_42\r\n" +
				"Content-Type: application/octet-stream\r\n" +
				"Content-Transfer-Encoding: x-uuencode\r\n" +
				"Content-Disposition: attachment; filename=\"daten.bin\"\r\n\r\n" +
				"begin 644 daten.bin\r\n4554M1&%T96XZ(``!`O\\@16YD93\\`\r\n`\r\nend\r\n" +
				"--=_b0undary_42--\r\n");
			// Adjacent encoded words are joined with no space between them, while the plain word
			// keeps its leading space, so the expected result is "GrüßePrüfung test".
			Assert.Equal("GrüßePrüfung test", m.Subject);
			Assert.Equal("Jürgen Müller", m.From[0].Name);
			// Date keeps the wall time exactly as written, and the +0100 offset is stored
			// separately as text rather than applied.
			Assert.Equal(new DateTime(2020, 2, 3, 14, 5, 9), m.Date.Date);
			Assert.Equal("+0100", m.Date.TimeZoneBias);
			// The "=" at the end of a line is a soft break, so the two lines join into one;
			// TrimEnd removes the closing CRLF.
			Assert.Equal("Grüße aus München, das ist eine Zeile.", m.BodyParts[0].BodyText.TrimEnd());
			Assert.Equal("daten.bin", m.Attachments[0].Filename);
			bool decoded;
			// The expected bytes are built through ISO-8859-1, so \xff stays a single 0xFF byte.
			Assert.Equal(Encoding.GetEncoding("iso-8859-1").GetBytes("UU-Daten: \x00\x01\x02\xff Ende?"), Save(m.Attachments[0], out decoded));

			// a non-MIME body with a uuencoded block whose file name holds "end"
			m = ParseText("From: jm@example.org\r\nSubject: Kalender\r\n\r\nAnbei der Kalender.\r\nbegin 644 kalender.bin\r\n4554M1&%T96XZ(``!`O\\@16YD93\\`\r\n`\r\nend\r\n");
			// The uuencoded block in a plain, non-MIME body becomes an attachment named after its
			// begin line.
			Assert.Equal("kalender.bin", m.Attachments[0].Filename);
			Assert.Equal(Encoding.GetEncoding("iso-8859-1").GetBytes("UU-Daten: \x00\x01\x02\xff Ende?"), Save(m.Attachments[0], out decoded));

			// a header line ended by a bare LF ahead of CRLF lines
			m = ParseText("From: jm@example.org\nSubject: Kalender\r\n\r\nText\r\n");
			Assert.Equal("jm@example.org", m.From[0].Email);
			Assert.Equal("Kalender", m.Subject);
		}

		[Fact]
		public void LoginModeSendsAuthLoginAndFailsOnRefusal()
		{
			// The local exim offers no AUTH, so it refuses AUTH LOGIN with 503.
			SMTP client = new SMTP("127.0.0.1");
			client.SMTPServers[0].Account = "mailtest";
			client.SMTPServers[0].Password = "mailtest";
			client.SMTPServers[0].AuthMode = SMTPAuthMode.Login;
			Exception e = Assert.ThrowsAny<Exception>(() => client.Connect());
			// The server's reply code has to appear in the exception message.
			Assert.Contains("503", e.Message);
			// Disconnect is still called after the failed Connect.
			client.Disconnect();
		}

		[Fact]
		public void FoldedAddressHeaderGivesEveryAddress()
		{
			Parse.EmailMessage m = ParseText("From: a@example.org\r\n" +
				"To: \"Mueller, \\\"Hans\\\"\" <hans@example.org>,\r\n\tanna@example.org (Anna),\r\n =?utf-8?B?UHLDvGZ1bmc=?= <p@example.org>\r\n" +
				"Subject: x\r\n\r\nText\r\n");
			// The folded header's continuation lines, starting with a tab or a space, belong to
			// the same To field, and the comma inside the quoted name does not split the address.
			Assert.Equal(3, m.To.Count);
			Assert.Equal("Mueller, \"Hans\"", m.To[0].Name);
			Assert.Equal("hans@example.org", m.To[0].Email);
			// A trailing parenthesised comment supplies the display name.
			Assert.Equal("Anna", m.To[1].Name);
			Assert.Equal("anna@example.org", m.To[1].Email);
			// An encoded word used as a display name is decoded as well.
			Assert.Equal("Prüfung", m.To[2].Name);
			Assert.Equal("p@example.org", m.To[2].Email);
		}

		[Fact]
		public void EightBitPartIsCopiedAsDecoded()
		{
			Parse.EmailMessage m = ParseText("Content-Type: text/plain; charset=iso-8859-1\r\n" +
				"Content-Transfer-Encoding: 8bit\r\n\r\nGrüße\r\n");
			string text = null;
			bool decoded = false;
			// For an 8bit part, DecodePart copies the text unchanged and still reports it as
			// decoded through the ref flag.
			m.BodyParts[0].EmailMessagePart.DecodePart(ref text, ref decoded);
			Assert.True(decoded);
			Assert.Equal("Grüße\r\n", text);
		}

		[Fact]
		public void BadBase64CharacterDoesNotVoidThePart()
		{
			Parse.EmailMessage m = ParseText("Content-Type: application/octet-stream\r\n" +
				"Content-Transfer-Encoding: base64\r\nContent-Disposition: attachment; filename=\"x.bin\"\r\n\r\nQUJD\r\nQU*D\r\n");
			bool decoded;
			Save(m.Attachments[0], out decoded);
			// The stray character must not make the whole part count as undecoded.
			Assert.True(decoded);
		}
	}
}
