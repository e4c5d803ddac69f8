using System;
using System.Drawing;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.tools;

namespace de.obtenix.store
{
	/// <summary>
	/// E-Mail-Einstellungen: die Konten des Benutzers (st_emails_konten). Das Standardkonto
	/// (Typ 2) wählt die neue Mail vor, die übrigen haben Typ 1. Dazu die Signatur des Benutzers
	/// (st_defaults Id 3), die "Signatur" in der Mail einfügt.
	/// </summary>
	public class wEmailEinstellungen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lb_konten;
		private System.Windows.Forms.Button bt_schliessen;
		private System.Windows.Forms.Button bt_neu;
		private System.Windows.Forms.Button bt_speichern;
		private System.Windows.Forms.Button bt_loeschen;
		private System.Windows.Forms.TextBox tf_name;
		private System.Windows.Forms.TextBox tf_adresse;
		private System.Windows.Forms.TextBox tf_sendename;
		private System.Windows.Forms.TextBox tf_benutzer;
		private System.Windows.Forms.TextBox tf_kennwort;
		private System.Windows.Forms.TextBox tf_pop;
		private System.Windows.Forms.TextBox tf_popport;
		private System.Windows.Forms.TextBox tf_smtp;
		private System.Windows.Forms.TextBox tf_smtpport;
		private System.Windows.Forms.CheckBox cb_auth;
		private System.Windows.Forms.CheckBox cb_standard;
		private System.Windows.Forms.TextBox tf_signatur;

		/// <summary>
		/// Name of the account as loaded, or empty for a new one. Saving compares it with the
		/// entered name to detect a rename.
		/// </summary>
		private string sAltName = "";

		public wEmailEinstellungen()
		{
			InitializeComponent();
			Init_Konten("");
			tf_signatur.Text = tdFunction.get_sDefault(wMain.oUser.sObjekt, (int)taObjekte.eDefault.iSignatur);
		}

		/// <summary>
		/// Füllt die Liste mit den Konten des Benutzers und wählt das Konto sName (ohne Namen das
		/// erste); ohne Konto bleibt die Eingabe leer für ein neues.
		/// </summary>
		private void Init_Konten(string sName)
		{
			lb_konten.Items.Clear();
			foreach (cKonto oK in tdFunction.get_Email_Konten())
			{
				int i = lb_konten.Items.Add(oK);
				if (oK.sName == sName)
				{
					// Setting SelectedIndex raises SelectedIndexChanged, which fills the fields
					// through Show_Konto.
					lb_konten.SelectedIndex = i;
				}
			}
			// The first account is used only when no name was asked for. If a requested name is
			// not found, nothing is selected and an empty new account is shown.
			if (lb_konten.SelectedIndex < 0 && sName.Length == 0 && lb_konten.Items.Count > 0)
			{
				lb_konten.SelectedIndex = 0;
			}
			if (lb_konten.SelectedIndex < 0)
			{
				Show_Konto(new cKonto());
			}
		}

		private void Show_Konto(cKonto oK)
		{
			sAltName = oK.sName;
			tf_name.Text = oK.sName;
			tf_adresse.Text = oK.sAdresse;
			tf_sendename.Text = oK.sSendeName;
			tf_benutzer.Text = oK.sBenutzer;
			tf_kennwort.Text = oK.sKennwort;
			tf_pop.Text = oK.sPop;
			tf_popport.Text = oK.iPopPort.ToString();
			tf_smtp.Text = oK.sSmtp;
			tf_smtpport.Text = oK.iSmtpPort.ToString();
			cb_auth.Checked = oK.iAuth == 1;
			// Das erste Konto wird Standardkonto.
			cb_standard.Checked = oK.iTyp == 2 || (oK.sName.Length == 0 && lb_konten.Items.Count == 0);
		}

		private void lb_konten_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lb_konten.SelectedItem != null)
			{
				Show_Konto((cKonto)lb_konten.SelectedItem);
			}
		}

		private void bt_neu_Click(object sender, EventArgs e)
		{
			// The handler ignores the null selection, so Show_Konto below fills the fields. It
			// also clears sAltName, so saving inserts the account without deleting one.
			lb_konten.SelectedIndex = -1;
			Show_Konto(new cKonto());
			tf_name.Focus();
		}

		private void bt_speichern_Click(object sender, EventArgs e)
		{
			// The signature is stored before the account checks, so it is saved even when those
			// checks return early.
			tdFunction.Delete_Default(wMain.oUser.sObjekt, (int)taObjekte.eDefault.iSignatur);
			tdFunction.Insert_Defaults(wMain.oUser.sObjekt, (int)taObjekte.eDefault.iSignatur, tf_signatur.Text);
			string sName = tf_name.Text.Trim();
			int iPopPort;
			int iSmtpPort;
			if (sName.Length == 0 || tf_adresse.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Bitte Name und E-Mail-Adresse angeben", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (!int.TryParse(tf_popport.Text.Trim(), out iPopPort) || !int.TryParse(tf_smtpport.Text.Trim(), out iSmtpPort))
			{
				MessageBox.Show(this, "Bitte gültige Ports angeben", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Umbenannt: das Konto unter dem alten Namen entfällt.
			if (sAltName.Length > 0 && sAltName != sName)
			{
				tdFunction.Delete_Konto(sAltName);
			}
			// Type 2 marks the standard account, type 1 any other. The password is stored
			// untrimmed.
			tdFunction.Insert_Konto(cb_standard.Checked ? 2 : 1, sName, tf_adresse.Text.Trim(), tf_benutzer.Text.Trim(), tf_kennwort.Text,
				tf_sendename.Text.Trim(), tf_pop.Text.Trim(), iPopPort, tf_smtp.Text.Trim(), iSmtpPort, cb_auth.Checked ? 1 : 0);
			if (cb_standard.Checked)
			{
				tdFunction.Update_Konto_Typ(sName);
			}
			// Reloading selects the saved account under its new name and sets sAltName to it. A
			// second save then sees no rename and deletes nothing.
			Init_Konten(sName);
		}

		private void bt_loeschen_Click(object sender, EventArgs e)
		{
			if (lb_konten.SelectedItem == null)
			{
				return;
			}
			cKonto oK = (cKonto)lb_konten.SelectedItem;
			if (MessageBox.Show(this, "Soll das Konto " + oK.sName + " gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				tdFunction.Delete_Konto(oK.sName);
				Init_Konten("");
			}
		}

		/// <summary>
		/// The label sits at x=176, left of the field column at 280, and 3 px lower so its text
		/// lines up with the field. It is returned so the caller can move it, as the signature
		/// label does.
		/// </summary>
		private Label Add_Label(string sText, int iY)
		{
			Label oLabel = new Label();
			oLabel.Location = new System.Drawing.Point(176, iY + 3);
			oLabel.Size = new System.Drawing.Size(104, 16);
			oLabel.Text = sText;
			this.Controls.Add(oLabel);
			return oLabel;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lb_konten = new System.Windows.Forms.ListBox();
			this.bt_schliessen = new System.Windows.Forms.Button();
			this.bt_neu = new System.Windows.Forms.Button();
			this.bt_speichern = new System.Windows.Forms.Button();
			this.bt_loeschen = new System.Windows.Forms.Button();
			this.tf_name = new System.Windows.Forms.TextBox();
			this.tf_adresse = new System.Windows.Forms.TextBox();
			this.tf_sendename = new System.Windows.Forms.TextBox();
			this.tf_benutzer = new System.Windows.Forms.TextBox();
			this.tf_kennwort = new System.Windows.Forms.TextBox();
			this.tf_pop = new System.Windows.Forms.TextBox();
			this.tf_popport = new System.Windows.Forms.TextBox();
			this.tf_smtp = new System.Windows.Forms.TextBox();
			this.tf_smtpport = new System.Windows.Forms.TextBox();
			this.cb_auth = new System.Windows.Forms.CheckBox();
			this.cb_standard = new System.Windows.Forms.CheckBox();
			this.tf_signatur = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.Text = "Konten";
			// 
			// lb_konten
			// 
			this.lb_konten.Location = new System.Drawing.Point(8, 28);
			this.lb_konten.Name = "lb_konten";
			this.lb_konten.Size = new System.Drawing.Size(160, 264);
			this.lb_konten.TabIndex = 0;
			this.lb_konten.SelectedIndexChanged += new System.EventHandler(this.lb_konten_SelectedIndexChanged);
			// 
			// Eingabefelder
			// 
			System.Windows.Forms.TextBox[] aFelder = new System.Windows.Forms.TextBox[] {
				this.tf_name, this.tf_adresse, this.tf_sendename, this.tf_benutzer, this.tf_kennwort,
				this.tf_pop, this.tf_popport, this.tf_smtp, this.tf_smtpport};
			string[] aNamen = new string[] {"tf_name", "tf_adresse", "tf_sendename", "tf_benutzer", "tf_kennwort",
				"tf_pop", "tf_popport", "tf_smtp", "tf_smtpport"};
			string[] aTexte = new string[] {"Kontoname", "E-Mail-Adresse", "Absendername", "Benutzer", "Kennwort",
				"POP3-Server", "POP3-Port", "SMTP-Server", "SMTP-Port"};
			for (int i = 0; i < aFelder.Length; i++)
			{
				Add_Label(aTexte[i], 28 + i * 26);
				aFelder[i].Location = new System.Drawing.Point(280, 28 + i * 26);
				aFelder[i].Name = aNamen[i];
				aFelder[i].Size = new System.Drawing.Size(200, 20);
				aFelder[i].TabIndex = 1 + i;
				this.Controls.Add(aFelder[i]);
			}
			this.tf_kennwort.PasswordChar = '*';
			// 
			// cb_auth
			// 
			this.cb_auth.Location = new System.Drawing.Point(176, 262);
			this.cb_auth.Name = "cb_auth";
			this.cb_auth.Size = new System.Drawing.Size(304, 20);
			this.cb_auth.TabIndex = 10;
			this.cb_auth.Text = "SMTP-Anmeldung (AUTH LOGIN)";
			// 
			// cb_standard
			// 
			this.cb_standard.Location = new System.Drawing.Point(176, 284);
			this.cb_standard.Name = "cb_standard";
			this.cb_standard.Size = new System.Drawing.Size(304, 20);
			this.cb_standard.TabIndex = 11;
			this.cb_standard.Text = "Standardkonto";
			// 
			// tf_signatur
			// 
			Add_Label("Signatur", 310).Location = new System.Drawing.Point(8, 313);
			this.tf_signatur.Location = new System.Drawing.Point(8, 332);
			this.tf_signatur.Multiline = true;
			this.tf_signatur.Name = "tf_signatur";
			this.tf_signatur.Size = new System.Drawing.Size(472, 56);
			this.tf_signatur.TabIndex = 12;
			// 
			// bt_neu
			// 
			this.bt_neu.Location = new System.Drawing.Point(8, 396);
			this.bt_neu.Name = "bt_neu";
			this.bt_neu.Size = new System.Drawing.Size(80, 24);
			this.bt_neu.TabIndex = 13;
			this.bt_neu.Text = "Neu";
			this.bt_neu.Click += new System.EventHandler(this.bt_neu_Click);
			// 
			// bt_loeschen
			// 
			this.bt_loeschen.Location = new System.Drawing.Point(96, 396);
			this.bt_loeschen.Name = "bt_loeschen";
			this.bt_loeschen.Size = new System.Drawing.Size(80, 24);
			this.bt_loeschen.TabIndex = 14;
			this.bt_loeschen.Text = "Löschen";
			this.bt_loeschen.Click += new System.EventHandler(this.bt_loeschen_Click);
			// 
			// bt_speichern
			// 
			this.bt_speichern.Location = new System.Drawing.Point(312, 396);
			this.bt_speichern.Name = "bt_speichern";
			this.bt_speichern.Size = new System.Drawing.Size(80, 24);
			this.bt_speichern.TabIndex = 15;
			this.bt_speichern.Text = "Speichern";
			this.bt_speichern.Click += new System.EventHandler(this.bt_speichern_Click);
			// 
			// bt_schliessen
			// 
			this.bt_schliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_schliessen.Location = new System.Drawing.Point(400, 396);
			this.bt_schliessen.Name = "bt_schliessen";
			this.bt_schliessen.Size = new System.Drawing.Size(80, 24);
			this.bt_schliessen.TabIndex = 16;
			this.bt_schliessen.Text = "Schließen";
			// 
			// wEmailEinstellungen
			// 
			this.CancelButton = this.bt_schliessen;
			this.ClientSize = new System.Drawing.Size(488, 428);
			this.Controls.Add(this.tf_signatur);
			this.Controls.Add(this.cb_standard);
			this.Controls.Add(this.cb_auth);
			this.Controls.Add(this.bt_speichern);
			this.Controls.Add(this.bt_loeschen);
			this.Controls.Add(this.bt_neu);
			this.Controls.Add(this.bt_schliessen);
			this.Controls.Add(this.lb_konten);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wEmailEinstellungen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-Mail-Einstellungen";
			this.ResumeLayout(false);
		}
	}
}
