using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using Infragistics.Win.UltraWinToolbars;
using MineLin.Mail.Pop3;
using Xunit;
using Parse = MineLin.Mail.Message.Parse;

namespace deobtenix.Tests
{
	/// <summary>
	/// The mail client (wEmailClient, wEmail, wEmailConnector) against the local servers: exim4 on
	/// 127.0.0.1:25 and dovecot POP3 on 127.0.0.1:110 for the user mailtest/mailtest.
	/// </summary>
	[Collection("crm")]
	public class EmailTests : IDisposable
	{
		private readonly CrmFixture _db;
		/// <summary>
		/// wMain.oUser and the thread culture are shared state. They are saved so Dispose can
		/// restore them for the other tests in the collection.
		/// </summary>
		private readonly stUser _oUserSaved = wMain.oUser;
		private readonly CultureInfo _oCultureSaved = Thread.CurrentThread.CurrentCulture;

		public EmailTests(CrmFixture db)
		{
			_db = db;
			// the program's dates (taSmall.AktDateTime12) are read in German form, as the start script runs it
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			// as wUpdate's version 8 leaves st_emails (the fixture's database may still be version 1)
			db.Exec("ALTER TABLE st_emails ADD COLUMN IF NOT EXISTS sMailFrom VARCHAR(250)");
			// a user of its own, so the mail folders hold only this test's mails
			wMain.oUser = new stUser(tdFunction.get_New_Id("0000", (int)taObjekte.eObjektTyp.iPerson));
		}

		public void Dispose()
		{
			string sUser = wMain.oUser.sObjekt;
			// Recipient rows go first, while the mails they belong to can still be found by
			// sBObjekt.
			_db.Exec("DELETE FROM st_emails_user WHERE sObjekt IN (SELECT sObjekt FROM st_emails WHERE sBObjekt = ?)", sUser);
			_db.Exec("DELETE FROM st_emails WHERE sBObjekt = ?", sUser);
			_db.Exec("DELETE FROM st_emails_konten WHERE sObjekt = ?", sUser);
			_db.Exec("DELETE FROM st_emails_trees WHERE sObjekt = ?", sUser);
			_db.Exec("DELETE FROM st_defaults WHERE sObjekt = ?", sUser);
			wMain.oUser = _oUserSaved;
			Thread.CurrentThread.CurrentCulture = _oCultureSaved;
		}

		private static cKonto Konto(string sName)
		{
			foreach (cKonto oK in tdFunction.get_Email_Konten())
			{
				if (oK.sName == sName) return oK;
			}
			return null;
		}

		private static cKonto Lokal()
		{
			// Type 2 is what Update_Konto_Typ gives the chosen account. Mail is read over POP3 on
			// 110 and sent over SMTP on 25 of the local servers.
			tdFunction.Insert_Konto(2, "Lokal", "crm@localhost", "mailtest", "mailtest", "CRM Absender", "127.0.0.1", 110, "127.0.0.1", 25, 0);
			return Konto("Lokal");
		}

		/// <summary>Calls a form's own (private) handler or method, as its button or tool does.</summary>
		private static void Call(object o, string sMethod, params object[] a)
		{
			// Only private instance methods are found. A wrong name gives null and a
			// NullReferenceException, and a handler's own exception arrives wrapped in
			// TargetInvocationException.
			o.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, a);
		}

		private static void Tool(object o, string sHandler, string sKey)
		{
			// The sender is null; the handler sees only the tool key.
			Call(o, sHandler, null, new ToolClickEventArgs(new ButtonTool(sKey)));
		}

		private static Control Feld(Control c, string sName)
		{
			// Searches nested controls too, and throws IndexOutOfRangeException when there is no
			// match.
			return c.Controls.Find(sName, true)[0];
		}

		/// <summary>Answers the next message box with Yes.</summary>
		private static void Ja()
		{
			// A WinForms timer ticks on the UI thread while the modal box runs its own message
			// loop, so it can answer a box opened by a blocking call.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 300;
			t.Tick += delegate
			{
				Form m = null;
				// If several modal forms are open, the last one listed is answered.
				foreach (Form f in Application.OpenForms) if (f.Modal) m = f;
				// The timer stops only once it has answered a box; if none opens, it keeps
				// running.
				if (m != null) { t.Stop(); m.DialogResult = DialogResult.Yes; }
			};
			t.Start();
		}

		/// <summary>Takes the mail with this subject off the POP3 server.</summary>
		private static Parse.EmailMessage Abholen(cKonto oKonto, string sTitel)
		{
			// Up to 20 tries, 0.5 s apart, about 10 s in all, since delivery does not happen at
			// once.
			for (int iVersuch = 0; iVersuch < 20; iVersuch++)
			{
				POP3 oPop = new POP3(oKonto.sPop, oKonto.iPopPort);
				oPop.Connect(oKonto.sBenutzer, oKonto.sKennwort);
				try
				{
					for (int i = 1; i <= oPop.GetMessageCount(); i++)
					{
						Parse.EmailMessage m = oPop.GetMessage(i);
						// Only the matching mail is deleted; others stay on the server.
						if (m.Subject == sTitel) { oPop.DeleteMessage(i); return m; }
					}
				}
				finally { oPop.Disconnect(); }
				Thread.Sleep(500);
			}
			// Returns null if the mail never arrives; callers assert NotNull.
			return null;
		}

		[Fact]
		public void OutboxMail_IsSentAndComesBackIntoTheInbox()
		{
			string sTitel = "Test " + Guid.NewGuid().ToString("N");
			cKonto oKonto = Lokal();

			// the outbox mail as wEmail.Senden stores it: mail, attachment, to, cc and sender rows
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			// Filing the mail in iPostausgang is what makes Senden pick it up.
			tdFunction.Insert_Email(sObjekt, 0, 0, wMain.oUser.sObjekt, sTitel, "Hallo Welt", 1, "<p>Hallo <b>Welt</b></p>", (int)taObjekte.EMailFach.iPostausgang, 0, oKonto.sName, oKonto.sAdresse);
			string sFObjekt = tdFunction.Insert_File(Encoding.ASCII.GetBytes("Anhang 123"));
			tdFunction.Insert_File_Desc(sObjekt, 0, "notiz.txt", ".txt", "0,00 kb", sFObjekt);
			// The second argument is the address role: 0 is To, 1 is Cc, 3 is the sender, and 2 is
			// Bcc, as the Bcc test shows.
			tdFunction.Insert_Email_User(sObjekt, 0, 0, "Mail Test", "mailtest@localhost", "");
			tdFunction.Insert_Email_User(sObjekt, 1, 0, "Kopie", "mailtest@localhost", "");
			tdFunction.Insert_Email_User(sObjekt, 3, 0, oKonto.sSendeName, oKonto.sAdresse, "");

			int iGesendet = 0;
			wEmailConnector.Senden(oKonto, ref iGesendet);

			Assert.Equal(1, iGesendet);
			// A sent mail leaves the outbox and appears in the sent folder under the same id.
			Assert.Empty(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPostausgang, 0));
			ArrayList alGesendet = tdFunction.get_Emails("", (int)taObjekte.EMailFach.iGesendet, 0);
			Assert.Equal(sObjekt, ((cEmail)Assert.Single(alGesendet)).sObjekt);

			// fetched from the POP3 server as the connector does and filed in the inbox
			Parse.EmailMessage oMail = Abholen(oKonto, sTitel);
			Assert.NotNull(oMail);
			// Ablegen returns the id of the new inbox mail.
			string sNeu = wEmailConnector.Ablegen(oKonto, oMail);

			cEmail oEmail = (cEmail)Assert.Single(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPosteingang, 0));
			Assert.Equal(sNeu, oEmail.sObjekt);
			Assert.Equal(sTitel, oEmail.sTitel);
			Assert.Equal("Hallo Welt", oEmail.sInhalt.Trim());
			Assert.Equal("<p>Hallo <b>Welt</b></p>", oEmail.sHTML);
			// sMailFrom is the column the constructor adds.
			Assert.Equal("crm@localhost", oEmail.sMailFrom);
			Assert.Equal("Lokal", oEmail.sSendeFach);
			Assert.Equal(0, oEmail.iStatus);
			Assert.Equal("mailtest@localhost", ((cEAdresse)tdFunction.get_Email_User(sNeu, 0)[0]).sAdresse);
			Assert.Equal("Kopie", ((cEAdresse)tdFunction.get_Email_User(sNeu, 1)[0]).sName);
			Assert.Equal("CRM Absender", ((cEAdresse)tdFunction.get_Email_User(sNeu, 3)[0]).sName);
			cFile oFile = (cFile)Assert.Single(tdFunction.get_File_Desc_Owner(sNeu));
			Assert.Equal("notiz.txt", oFile.sName);
			Assert.Equal("Anhang 123", Encoding.ASCII.GetString(tdFunction.get_File(oFile.sObjekt)));
		}

		[Fact]
		public void NewMail_BccOnly_ReachesTheServerButNoHeader()
		{
			string sTitel = "Bcc " + Guid.NewGuid().ToString("N");
			cKonto oKonto = Lokal();
			wEmail oNeu = new wEmail(1);
			oNeu.New_Mail();
			Feld(oNeu, "tf_bcc").Text = "mailtest@localhost";
			Feld(oNeu, "tf_titel").Text = sTitel;
			Feld(oNeu, "rt_inhalt").Text = "geheim";
			Tool(oNeu, "ucMail_ToolClick", "senden");

			cEmail oEmail = (cEmail)Assert.Single(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPostausgang, 0));
			Assert.Empty(tdFunction.get_Email_User(oEmail.sObjekt, 0));
			// A Bcc-only mail has a role-2 row and no role-0 row.
			Assert.Equal("mailtest@localhost", ((cEAdresse)Assert.Single(tdFunction.get_Email_User(oEmail.sObjekt, 2))).sAdresse);
			int iGesendet = 0;
			wEmailConnector.Senden(oKonto, ref iGesendet);

			Parse.EmailMessage oMail = Abholen(oKonto, sTitel);
			Assert.NotNull(oMail);
			// The mail was delivered, yet the address appears in none of its headers.
			Assert.Equal(0, oMail.To.Count + oMail.CC.Count + oMail.BCC.Count);
		}

		[Fact]
		public void Reply_GoesToTheSender_Forward_KeepsTheAttachment()
		{
			Lokal();
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			tdFunction.Insert_Email(sObjekt, 0, 0, wMain.oUser.sObjekt, "Frage", "Wie geht es?", 1, "", (int)taObjekte.EMailFach.iPosteingang, 0, "Lokal", "anna@localhost");
			tdFunction.Insert_Email_User(sObjekt, 3, 0, "Anna", "anna@localhost", "");
			tdFunction.Insert_File_Desc(sObjekt, 0, "a.txt", ".txt", "1,00 kb", tdFunction.Insert_File(new byte[] { 65 }));
			cEmail oEmail = (cEmail)tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPosteingang, 0)[0];

			wEmail oAntwort = new wEmail(0);
			oAntwort.Load_Email(oEmail);
			Tool(oAntwort, "ucMail_ToolClick", "antworten");
			Tool(oAntwort, "ucMail_ToolClick", "senden");
			wEmail oWeiter = new wEmail(0);
			oWeiter.Load_Email(oEmail);
			Tool(oWeiter, "ucMail_ToolClick", "weiterleiten");
			Feld(oWeiter, "tf_an").Text = "bob@localhost";
			Tool(oWeiter, "ucMail_ToolClick", "senden");

			ArrayList al = tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPostausgang, 0);
			Assert.Equal(2, al.Count);
			foreach (cEmail o in al)
			{
				// A reply is titled "RE: " and a forward "WL: ". Both quote the original body with
				// "> ".
				bool bRe = o.sTitel == "RE: Frage";
				Assert.True(bRe || o.sTitel == "WL: Frage");
				Assert.Contains("> Wie geht es?", o.sInhalt);
				Assert.Equal(bRe ? "anna@localhost" : "bob@localhost", ((cEAdresse)Assert.Single(tdFunction.get_Email_User(o.sObjekt, 0))).sAdresse);
				ArrayList alF = tdFunction.get_File_Desc_Owner(o.sObjekt);
				// Only the forward carries the attachment, and its size text is kept.
				Assert.Equal(bRe ? "" : "1,00 kb", alF.Count == 0 ? "" : ((cFile)Assert.Single(alF)).sSize);
				// Both are sent from the address of the account set up by Lokal.
				Assert.Equal("crm@localhost", ((cEAdresse)tdFunction.get_Email_User(o.sObjekt, 3)[0]).sAdresse);
			}
		}

		[Fact]
		public void Signature_SetInSettings_IsInsertedIntoANewMail()
		{
			wEmailEinstellungen oEinst = new wEmailEinstellungen();
			Feld(oEinst, "tf_signatur").Text = "Gruss, Max";
			Feld(oEinst, "tf_name").Text = "Lokal";
			Feld(oEinst, "tf_adresse").Text = "crm@localhost";
			Call(oEinst, "bt_speichern_Click", null, EventArgs.Empty);

			wEmail oNeu = new wEmail(1);
			oNeu.New_Mail();
			TextBoxBase rt = (TextBoxBase)Feld(oNeu, "rt_inhalt");
			rt.Text = "Hallo";
			// The caret sits at the end of "Hallo". The signature goes in at the caret, after a
			// newline.
			rt.SelectionStart = 5;
			Tool(oNeu, "ucMail_ToolClick", "Signatur");

			Assert.Equal("Hallo\nGruss, Max", rt.Text);
			// A newly opened settings form shows the signature, so it was stored and not only held
			// in the form.
			Assert.Equal("Gruss, Max", Feld(new wEmailEinstellungen(), "tf_signatur").Text);
		}

		[Fact]
		public void Folders_NewMoveDelete()
		{
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			tdFunction.Insert_Email(sObjekt, 0, 0, wMain.oUser.sObjekt, "Ablage", "", 0, "", (int)taObjekte.EMailFach.iPosteingang, 0, "Lokal", "a@localhost");
			wEmailClient oClient = new wEmailClient();
			oClient.Init_EC();
			Tool(oClient, "ultraToolbarsManager1_ToolClick", "PEneu");

			// the folder is kept: a newly opened client shows it under the inbox
			oClient = new wEmailClient();
			oClient.Init_EC();
			// The new folder gets key "1" as the first child of the inbox node.
			Assert.Equal("1", oClient.trPE.Nodes[0].Nodes[0].Key);
			// Moving the mail into folder "1" takes it out of the inbox root, folder 0.
			tdFunction.Update_Email_Tree("1", sObjekt);
			Assert.Empty(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPosteingang, 0));
			Assert.Single(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPosteingang, 1));

			oClient.trPE.Nodes[0].Nodes[0].Selected = true;
			oClient.Show();
			// Ja must be armed before the delete tool runs, because that call blocks on its
			// confirmation box.
			Ja();
			Tool(oClient, "ultraToolbarsManager1_ToolClick", "PElöschen");
			oClient = new wEmailClient();
			oClient.Init_EC();
			Assert.Equal(0, oClient.trPE.Nodes[0].Nodes.Count);
		}

		[Fact]
		public void DeleteMail_RemovesRecipientsAndAttachments()
		{
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			tdFunction.Insert_Email(sObjekt, 0, 0, wMain.oUser.sObjekt, "weg", "", 1, "", (int)taObjekte.EMailFach.iGesendet, 0, "Lokal", "a@localhost");
			tdFunction.Insert_Email_User(sObjekt, 0, 0, "B", "b@localhost", "");
			string sFObjekt = tdFunction.Insert_File(new byte[] { 1 });
			tdFunction.Insert_File_Desc(sObjekt, 0, "x.bin", ".bin", "0,00 kb", sFObjekt);

			tdFunction.Delete_Emails_Full(sObjekt);

			Assert.Empty(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iGesendet, 0));
			Assert.Empty(tdFunction.get_Email_User(sObjekt, 0));
			Assert.Empty(tdFunction.get_File_Desc_Owner(sObjekt));
			// Deleting the mail also removes the file contents, so get_File returns null.
			Assert.Null(tdFunction.get_File(sFObjekt));
		}

		[Fact]
		public void DefaultAccount_MovesToTheChosenOne()
		{
			tdFunction.Insert_Konto(2, "Erstes", "a@localhost", "", "", "", "", 110, "", 25, 0);
			tdFunction.Insert_Konto(1, "Zweites", "b@localhost", "", "", "", "", 110, "", 25, 0);

			// The chosen account becomes type 2, and the previous type-2 account is set to 1.
			tdFunction.Update_Konto_Typ("Zweites");

			Assert.Equal(1, Konto("Erstes").iTyp);
			Assert.Equal(2, Konto("Zweites").iTyp);
		}
	}
}
