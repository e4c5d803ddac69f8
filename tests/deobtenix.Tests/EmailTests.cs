using System;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Threading;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using MineLin.Mail.Pop3;
using Xunit;

namespace deobtenix.Tests
{
	/// <summary>
	/// The mail client's "Senden und Empfangen" (wEmailConnector) against the local servers: exim4 on
	/// 127.0.0.1:25 and dovecot POP3 on 127.0.0.1:110 for the user mailtest/mailtest.
	/// </summary>
	[Collection("crm")]
	public class EmailTests : IDisposable
	{
		private readonly CrmFixture _db;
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
			_db.Exec("DELETE FROM st_emails_user WHERE sObjekt IN (SELECT sObjekt FROM st_emails WHERE sBObjekt = '" + sUser + "')");
			_db.Exec("DELETE FROM st_emails WHERE sBObjekt = '" + sUser + "'");
			_db.Exec("DELETE FROM st_emails_konten WHERE sObjekt = '" + sUser + "'");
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

		[Fact]
		public void OutboxMail_IsSentAndComesBackIntoTheInbox()
		{
			string sTitel = "Test " + Guid.NewGuid().ToString("N");
			tdFunction.Insert_Konto(2, "Lokal", "crm@localhost", "mailtest", "mailtest", "CRM Absender", "127.0.0.1", 110, "127.0.0.1", 25, 0);
			cKonto oKonto = Konto("Lokal");

			// the outbox mail as wEmail.Senden stores it: mail, attachment, to, cc and sender rows
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			tdFunction.Insert_Email(sObjekt, 0, 0, wMain.oUser.sObjekt, sTitel, "Hallo Welt", 1, "", (int)taObjekte.EMailFach.iPostausgang, 0, oKonto.sName, oKonto.sAdresse);
			string sFObjekt = tdFunction.Insert_File(Encoding.ASCII.GetBytes("Anhang 123"));
			tdFunction.Insert_File_Desc(sObjekt, 0, "notiz.txt", ".txt", "0,00 kb", sFObjekt);
			tdFunction.Insert_Email_User(sObjekt, 0, 0, "Mail Test", "mailtest@localhost", "");
			tdFunction.Insert_Email_User(sObjekt, 1, 0, "Kopie", "mailtest@localhost", "");
			tdFunction.Insert_Email_User(sObjekt, 3, 0, oKonto.sSendeName, oKonto.sAdresse, "");

			int iGesendet = 0;
			wEmailConnector.Senden(oKonto, ref iGesendet);

			Assert.Equal(1, iGesendet);
			Assert.Empty(tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPostausgang, 0));
			ArrayList alGesendet = tdFunction.get_Emails("", (int)taObjekte.EMailFach.iGesendet, 0);
			Assert.Single(alGesendet);
			Assert.Equal(sObjekt, ((cEmail)alGesendet[0]).sObjekt);

			// fetch it from the POP3 server as the connector does and file it in the inbox
			MineLin.Mail.Message.Parse.EmailMessage oMail = null;
			for (int iVersuch = 0; iVersuch < 20 && oMail == null; iVersuch++)
			{
				POP3 oPop = new POP3(oKonto.sPop, oKonto.iPopPort);
				oPop.Connect(oKonto.sBenutzer, oKonto.sKennwort);
				int iCount = oPop.GetMessageCount();
				for (int i = 1; i <= iCount; i++)
				{
					MineLin.Mail.Message.Parse.EmailMessage m = oPop.GetMessage(i);
					if (m.Subject == sTitel)
					{
						oMail = m;
						oPop.DeleteMessage(i);
						break;
					}
				}
				oPop.Disconnect();
				if (oMail == null) Thread.Sleep(500);
			}
			Assert.NotNull(oMail);
			string sNeu = wEmailConnector.Ablegen(oKonto, oMail);

			ArrayList alEingang = tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPosteingang, 0);
			Assert.Single(alEingang);
			cEmail oEmail = (cEmail)alEingang[0];
			Assert.Equal(sNeu, oEmail.sObjekt);
			Assert.Equal(sTitel, oEmail.sTitel);
			Assert.Equal("Hallo Welt", oEmail.sInhalt.Trim());
			Assert.Equal("crm@localhost", oEmail.sMailFrom);
			Assert.Equal("Lokal", oEmail.sSendeFach);
			Assert.Equal(0, oEmail.iStatus);
			Assert.Equal("mailtest@localhost", ((cEAdresse)tdFunction.get_Email_User(sNeu, 0)[0]).sAdresse);
			Assert.Equal("Kopie", ((cEAdresse)tdFunction.get_Email_User(sNeu, 1)[0]).sName);
			Assert.Equal("CRM Absender", ((cEAdresse)tdFunction.get_Email_User(sNeu, 3)[0]).sName);
			ArrayList alFiles = tdFunction.get_File_Desc_Owner(sNeu);
			Assert.Single(alFiles);
			Assert.Equal("notiz.txt", ((cFile)alFiles[0]).sName);
			Assert.Equal("Anhang 123", Encoding.ASCII.GetString(tdFunction.get_File(((cFile)alFiles[0]).sObjekt)));
		}

		[Fact]
		public void DefaultAccount_MovesToTheChosenOne()
		{
			tdFunction.Insert_Konto(2, "Erstes", "a@localhost", "", "", "", "", 110, "", 25, 0);
			tdFunction.Insert_Konto(1, "Zweites", "b@localhost", "", "", "", "", 110, "", 25, 0);

			tdFunction.Update_Konto_Typ("Zweites");

			Assert.Equal(1, Konto("Erstes").iTyp);
			Assert.Equal(2, Konto("Zweites").iTyp);
		}
	}
}
