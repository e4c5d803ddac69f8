/*
 * Shows a login dialog that lists the database entries from wMain.alDb and prefills the user name
 * with the OS account name. On button click or Enter in the password field it sets wMain.oSql,
 * tests the database and looks up the user, storing the result in wMain.oUser. When
 * wMain.bFirstStartFlag is false and exactly one database is listed, the constructor first runs a
 * first-start path that can repair the database, show wFirstLogin and save a default admin
 * account. Callers read bLogin after the dialog hides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Microsoft.Win32;
using de.obtenix.database;
using de.obtenix.tools;

namespace de.obtenix.store
{
	public class wLogin : Form
	{
		private UltraLabel ultraLabel1;

		private UltraLabel ultraLabel2;

		private TextBox tf_user;

		private TextBox tf_kw;

		private UltraButton ultraButton1;

		private ComboBox cb_bereich;

		private Label label3;

		/// <summary>
		/// Set only by a successful Login and read through bLogin.
		/// </summary>
		private bool _bLogin = false;

		private System.ComponentModel.Container components = null;

		public wLogin()
		{
			InitializeComponent();
			
			tf_user.Text = Environment.UserName;
			tf_kw.PasswordChar = '●';
			cb_bereich.Items.Clear();

			foreach ( tdSql sql in wMain.alDb )
			{
				cb_bereich.Items.Add(sql);
			}
			// Preselecting the first entry gives Login a SelectedItem unless the list is empty.
			if ( cb_bereich.Items.Count > 0 )
			{
				cb_bereich.SelectedIndex = 0;
			}
			if ( wMain.bFirstStartFlag == false )
			{
				Check_First_Login();
			}
		}
		private void Check_First_Login()
		{
			// With zero or several databases no user check runs here, but the registry flag below
			// is still written.
			if ( cb_bereich.Items.Count == 1 )
			{
				
				tdSql sql = (tdSql)cb_bereich.SelectedItem;
				wMain.oSql = sql;
				if ( wMain.oDbC.TestDatabase(wMain.oSql) == false )
				{
					taSmall.FixDatabase();
				}
				System.Collections.ArrayList al = tdFunction.get_Objekte(1, wMain.oDbC.get_DatenbankSpalte(1), "%");
				if ( al.Count == 0 )
				{
					wFirstLogin wdlg = new wFirstLogin();
					wdlg.ShowDialog();

					// The lookup is repeated after each step so each decision sees the current
					// entry count.
					al = tdFunction.get_Objekte(1, wMain.oDbC.get_DatenbankSpalte(1), "%");

					bool bRepeat = false;
					// If wFirstLogin saved no entry, a default account is saved through a wObjekt
					// form that is never shown.
					if ( al.Count == 0 )
					{
						// Set default Admin
						wObjekt wo = new wObjekt(1, null);
						wo.tf_pa_name.Text = "admin";
						wo.tf_pa_vorname.Text = "";
						wo.chb_benutzer.Checked = true;
						wo.tf_benutzer.Text = "admin";
						wo.tf_kw.Text = "admin";
						wo.tf_kw2.Text = "admin";

						wo.Save_Direkt();
						bRepeat = true;
					}
					wdlg.Dispose();

					al = tdFunction.get_Objekte(1, wMain.oDbC.get_DatenbankSpalte(1), "%");
					if ( al.Count == 0 )
					{
						MessageBox.Show(this, "Es konnte kein Benutzer in der Datenbank gefunden werden. Bitte wenden sie sich an ihren Support", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Environment.Exit(0);
					}
					if ( bRepeat == true)
					{
						MessageBox.Show(this, "Bitte melden sie sich mit Benutzer:admin und Kennwort:admin an", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			try
			{
				// Failures such as missing write access are ignored so the dialog still opens.
				RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\obtenix GmbH");
				k.SetValue("FF", "1");
			}
			catch ( Exception )
			{
			}
		}

		/// <summary>
		/// Wird true zurückgegeben dann ist der Benutzer angemeldet
		/// </summary>
		public bool bLogin
		{
			get{ return _bLogin; }
		}

		/// <summary>
		/// Only hides the form, so the instance and bLogin stay readable after Close.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Hide();
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wLogin));
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.tf_user = new System.Windows.Forms.TextBox();
			this.tf_kw = new System.Windows.Forms.TextBox();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.cb_bereich = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(64, 16);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Benutzer";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(8, 32);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(64, 16);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Kennwort";
			// 
			// tf_user
			// 
			this.tf_user.Location = new System.Drawing.Point(80, 8);
			this.tf_user.Name = "tf_user";
			this.tf_user.Size = new System.Drawing.Size(192, 20);
			this.tf_user.TabIndex = 0;
			this.tf_user.Text = "";
			// 
			// tf_kw
			// 
			this.tf_kw.Location = new System.Drawing.Point(80, 32);
			this.tf_kw.Name = "tf_kw";
			this.tf_kw.Size = new System.Drawing.Size(192, 20);
			this.tf_kw.TabIndex = 1;
			this.tf_kw.Text = "";
			this.tf_kw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tf_kw_KeyPress);
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(200, 88);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(72, 24);
			this.ultraButton1.TabIndex = 3;
			this.ultraButton1.Text = "Anmelden";
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// cb_bereich
			// 
			this.cb_bereich.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_bereich.Location = new System.Drawing.Point(80, 56);
			this.cb_bereich.Name = "cb_bereich";
			this.cb_bereich.Size = new System.Drawing.Size(192, 21);
			this.cb_bereich.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.TabIndex = 128;
			this.label3.Text = "Bereich";
			// 
			// wLogin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 118);
			this.Controls.Add(this.cb_bereich);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.tf_kw);
			this.Controls.Add(this.tf_user);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Anmeldung";
			this.ResumeLayout(false);

		}

		private void tf_kw_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter )
			{
				Login();
			}
		}

		private void ultraButton1_Click(object sender, EventArgs e)
		{
			Login();
		}
		private void Login()
		{
			try
			{
				// With an empty list this is null, and the exception is swallowed below, leaving
				// _bLogin false and the form open.
				tdSql sql = (tdSql)cb_bereich.SelectedItem;
				wMain.oSql = sql;
				// For example, sDatenbankName "lager" gives "lager.db".
				wMain.sDBFile = sql.sDatenbankName + ".db";
				if ( wMain.oDbC.TestDatabase(wMain.oSql) == false )
				{
					// Eventuell den Datenbankdienst starten
					if ( taSmall.Start_Database() == false )
					{
						MessageBox.Show(this, "Datenbank wurde nicht gefunden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
						Environment.Exit(0);
					}
				}
				// The user name is trimmed; the password is passed unchanged.
				wMain.oUser = new stUser( tdFunction.get_Login_User( tf_user.Text.Trim(), tf_kw.Text) );
				wMain.oUser.SetDefaults();
				// An empty sObjekt counts as a failed login; the form stays open for another try.
				if ( wMain.oUser.sObjekt.Length == 0 )
				{
					MessageBox.Show(this, "Benutzer und Kennwort sind nicht korrekt", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					_bLogin = true;
					Hide();
				}

			}
			catch(Exception)
			{

			}
		}
	}
}
