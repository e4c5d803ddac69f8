using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.tools;
using MineLin.Mail.Message.Build;
using MineLin.Mail.Pop3;
using MineLin.Mail.Smtp;

namespace de.obtenix.store
{
	/// <summary>
	/// Senden und Empfangen der E-Mails mit Fortschrittsanzeige
	/// </summary>
	public class wEmailConnector : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_status;
		private System.Windows.Forms.ProgressBar pb_status;

		public wEmailConnector()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Senden und Empfangen; true, wenn sich Postein- oder -ausgang geändert haben.
		/// Erst geht der Postausgang jedes Kontos über dessen SMTP-Server, dann wird jedes Konto
		/// mit POP3-Server abgerufen.
		/// </summary>
		public bool Starting()
		{
			int iAnzahl = 0;
			ArrayList alKonten = tdFunction.get_Email_Konten();
			if (alKonten.Count == 0)
			{
				lb_status.Text = "Keine Konten eingerichtet";
				pb_status.Value = pb_status.Maximum;
				Application.DoEvents();
				return false;
			}
			pb_status.Minimum = 0;
			pb_status.Maximum = alKonten.Count * 2;
			pb_status.Value = 0;
			foreach (cKonto oKonto in alKonten)
			{
				Set_Status(oKonto.sName + ": Postausgang senden");
				try
				{
					Senden(oKonto, ref iAnzahl);
				}
				catch (Exception e)
				{
					MessageBox.Show(this, oKonto.sName + ": " + e.Message, "Senden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				pb_status.Value++;
			}
			foreach (cKonto oKonto in alKonten)
			{
				Set_Status(oKonto.sName + ": Posteingang abrufen");
				try
				{
					iAnzahl += Empfangen(oKonto);
				}
				catch (Exception e)
				{
					MessageBox.Show(this, oKonto.sName + ": " + e.Message, "Empfangen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				pb_status.Value++;
			}
			Set_Status("fertig");
			return iAnzahl > 0;
		}

		private void Set_Status(string sText)
		{
			lb_status.Text = sText;
			Application.DoEvents();
		}

		/// <summary>
		/// Sendet die Mails im Postausgang des Kontos (Fach = Kontoname), jede über eine eigene
		/// SMTP-Verbindung, und legt jede gesendete unter "Gesendet" ab; iAnzahl zählt sie. Eine
		/// Mail, die der Server ablehnt, bleibt im Postausgang; die Fehler kommen am Ende gesammelt.
		/// </summary>
		public static void Senden(cKonto oKonto, ref int iAnzahl)
		{
			ArrayList alEmails = tdFunction.get_Emails("", (int)taObjekte.EMailFach.iPostausgang, 0, oKonto.sName);
			if (alEmails.Count == 0 || oKonto.sSmtp.Length == 0)
			{
				return;
			}
			string sFehler = "";
			foreach (cEmail oEmail in alEmails)
			{
				EmailMessage oMessage = new EmailMessage();
				oMessage.From.Email = oKonto.sAdresse;
				oMessage.From.Name = oKonto.sSendeName;
				oMessage.Recipients = taSmall.get_Recipients(oEmail.sObjekt);
				oMessage.Subject = oEmail.sTitel;
				oMessage.BodyParts.Add(oEmail.sInhalt, BodyPartFormat.Plain);
				if (oEmail.sHTML.Length > 0)
				{
					oMessage.BodyParts.Add(oEmail.sHTML, BodyPartFormat.HTML);
				}
				foreach (cFile oFile in tdFunction.get_File_Desc_Owner(oEmail.sObjekt))
				{
					oMessage.Attachments.Add(new Attachment(new MemoryStream(tdFunction.get_File(oFile.sObjekt)), oFile.sName));
				}
				SMTP oSmtp = new SMTP(oKonto.sSmtp);
				oSmtp.SMTPServers[0].Port = oKonto.iSmtpPort;
				if (oKonto.iAuth == 1)
				{
					oSmtp.SMTPServers[0].Account = oKonto.sBenutzer;
					oSmtp.SMTPServers[0].Password = oKonto.sKennwort;
					oSmtp.SMTPServers[0].AuthMode = SMTPAuthMode.Login;
				}
				try
				{
					oSmtp.Connect();
					try
					{
						oSmtp.Send(oMessage);
					}
					finally
					{
						oSmtp.Disconnect();
					}
					tdFunction.Update_Emails_Send(oEmail.sObjekt);
					iAnzahl++;
				}
				catch (Exception e)
				{
					sFehler += "\n" + oEmail.sTitel + ": " + e.Message;
				}
			}
			if (sFehler.Length > 0)
			{
				throw new Exception("nicht gesendet:" + sFehler);
			}
		}

		/// <summary>
		/// Holt die Mails des Kontos vom POP3-Server und zeigt sie in der Vorschau; die mit "H"
		/// markierten kommen in den Posteingang, die mit "L" markierten werden auf dem Server
		/// gelöscht. Gibt die Zahl der abgelegten Mails zurück.
		/// </summary>
		private int Empfangen(cKonto oKonto)
		{
			int iAnzahl = 0;
			if (oKonto.sPop.Length == 0)
			{
				return 0;
			}
			POP3 oPop = new POP3(oKonto.sPop, oKonto.iPopPort);
			oPop.Connect(oKonto.sBenutzer, oKonto.sKennwort);
			try
			{
				ArrayList alMails = new ArrayList();
				int iCount = oPop.GetMessageCount();
				for (int i = 1; i <= iCount; i++)
				{
					Set_Status(oKonto.sName + ": Mail " + i.ToString() + " von " + iCount.ToString());
					alMails.Add(oPop.GetMessage(i));
				}
				if (alMails.Count == 0)
				{
					return 0;
				}
				wEmailVorschau oVorschau = new wEmailVorschau();
				oVorschau.alMails = alMails;
				oVorschau.tf_fach.Text = oKonto.sName;
				oVorschau.Text = "Vorschau - " + oKonto.sName;
				oVorschau.Init();
				oVorschau.ShowDialog();
				if (!oVorschau.cancel)
				{
					// Zeile i der Vorschau ist Mail i auf dem Server (Zeile 0 ist die Überschrift).
					for (int i = 1; i < oVorschau.tb_vorschau.RowsCount; i++)
					{
						if (Convert.ToBoolean(oVorschau.tb_vorschau[i, 0].Value))
						{
							Ablegen(oKonto, (MineLin.Mail.Message.Parse.EmailMessage)alMails[i - 1]);
							iAnzahl++;
						}
						if (Convert.ToBoolean(oVorschau.tb_vorschau[i, 6].Value))
						{
							oPop.DeleteMessage(i);
						}
					}
				}
				oVorschau.Dispose();
			}
			finally
			{
				oPop.Disconnect();
			}
			return iAnzahl;
		}

		/// <summary>
		/// Legt eine abgerufene Mail als ungelesen in den Posteingang (Ordner 0) des Benutzers:
		/// st_emails, Empfänger (0 an, 1 cc) und Absender (3) in st_emails_user, Anhänge als
		/// st_files mit Beschreibung. Gibt die neue Id zurück.
		/// </summary>
		public static string Ablegen(cKonto oKonto, MineLin.Mail.Message.Parse.EmailMessage oMail)
		{
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			DateTime dtSende = DateTime.Now;
			if (oMail.Date != null && oMail.Date.Date > DateTime.MinValue)
			{
				dtSende = oMail.Date.Date;
			}
			string sInhalt = "";
			string sHTML = "";
			MineLin.Mail.Message.Parse.BodyPart oPart = oMail.BodyParts.GetBodyPart(MineLin.Mail.Message.Parse.BodyPartFormat.Text);
			if (oPart != null)
			{
				sInhalt = oPart.BodyText;
			}
			oPart = oMail.BodyParts.GetBodyPart(MineLin.Mail.Message.Parse.BodyPartFormat.HTML);
			if (oPart != null)
			{
				sHTML = oPart.BodyText;
			}
			string sFrom = "";
			if (oMail.From.Count > 0)
			{
				sFrom = oMail.From[0].Email;
			}
			tdFunction.Insert_Email(sObjekt, taSmall.TransDate_to_JJJJMMTTHHMM(dtSende), taSmall.TransDate_to_JJJJMMTTHHMM(DateTime.Now),
				wMain.oUser.sObjekt, oMail.Subject, sInhalt, oMail.Attachments.Count, sHTML, (int)taObjekte.EMailFach.iPosteingang, 0, oKonto.sName, sFrom);

			for (int i = 0; i < oMail.To.Count; i++)
			{
				tdFunction.Insert_Email_User(sObjekt, 0, 0, oMail.To[i].Name, oMail.To[i].Email, tdFunction.get_Objekt_Email(oMail.To[i].Email));
			}
			for (int i = 0; i < oMail.CC.Count; i++)
			{
				tdFunction.Insert_Email_User(sObjekt, 1, 0, oMail.CC[i].Name, oMail.CC[i].Email, tdFunction.get_Objekt_Email(oMail.CC[i].Email));
			}
			if (oMail.From.Count > 0)
			{
				tdFunction.Insert_Email_User(sObjekt, 3, 0, oMail.From[0].Name, oMail.From[0].Email, tdFunction.get_Objekt_Email(oMail.From[0].Email));
			}

			for (int i = 0; i < oMail.Attachments.Count; i++)
			{
				MemoryStream oStream = new MemoryStream();
				bool bDecoded = false;
				oMail.Attachments[i].Save(oStream, ref bDecoded);
				byte[] buf = oStream.ToArray();
				string sName = oMail.Attachments[i].Filename;
				string sFObjekt = tdFunction.Insert_File(buf);
				tdFunction.Insert_File_Desc(sObjekt, 0, sName, Path.GetExtension(sName), taSmall.Convert_FileSize(buf.Length.ToString()), sFObjekt);
			}
			return sObjekt;
		}

		private void InitializeComponent()
		{
			this.lb_status = new System.Windows.Forms.Label();
			this.pb_status = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lb_status
			// 
			this.lb_status.Location = new System.Drawing.Point(8, 8);
			this.lb_status.Name = "lb_status";
			this.lb_status.Size = new System.Drawing.Size(304, 16);
			this.lb_status.Text = "Senden und Empfangen";
			// 
			// pb_status
			// 
			this.pb_status.Location = new System.Drawing.Point(8, 32);
			this.pb_status.Name = "pb_status";
			this.pb_status.Size = new System.Drawing.Size(304, 16);
			// 
			// wEmailConnector
			// 
			this.ClientSize = new System.Drawing.Size(320, 56);
			this.Controls.Add(this.pb_status);
			this.Controls.Add(this.lb_status);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "wEmailConnector";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Senden und Empfangen";
			this.ResumeLayout(false);
		}
	}
}
