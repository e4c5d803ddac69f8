using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

namespace de.obtenix.store
{
	/// <summary>
	/// Erster Start: legt den ersten Benutzer (Personenakte mit Systembenutzer) an
	/// </summary>
	public class wFirstLogin : System.Windows.Forms.Form
	{
		private Crownwood.DotNetMagic.Controls.WizardControl wco_first;
		private Crownwood.DotNetMagic.Controls.WizardPage wp_start;
		private Crownwood.DotNetMagic.Controls.WizardPage wp_benutzer;
		private Crownwood.DotNetMagic.Controls.WizardPage wp_ende;
		private System.Windows.Forms.Label lb_start;
		private System.Windows.Forms.Label lb_ende;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox tf_name;
		public System.Windows.Forms.TextBox tf_vorname;
		public System.Windows.Forms.TextBox tf_benutzer;
		public System.Windows.Forms.TextBox tf_kw;
		public System.Windows.Forms.TextBox tf_kw2;

		public wFirstLogin()
		{
			InitializeComponent();
			tf_kw.PasswordChar = '●';
			tf_kw2.PasswordChar = '●';
			// Suggests the Windows login name as the user name.
			tf_benutzer.Text = Environment.UserName;
		}

		/// <summary>
		/// Legt die Person mit ihrem Benutzer an, wie die Personenakte es tut. false, wenn der
		/// Name fehlt oder die Personenakte die Anmeldedaten abweist.
		/// </summary>
		public bool Save_Benutzer()
		{
			if (tf_name.Text.Trim().Length == 0) {
				MessageBox.Show(this, "Bitte einen Namen eintragen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			// The person record form does the saving, so its own checks of user name and both
			// password entries apply here too.
			wObjekt wo = new wObjekt(1, null);
			wo.tf_pa_name.Text = tf_name.Text.Trim();
			wo.tf_pa_vorname.Text = tf_vorname.Text.Trim();
			wo.chb_benutzer.Checked = true;
			wo.tf_benutzer.Text = tf_benutzer.Text.Trim();
			wo.tf_kw.Text = tf_kw.Text;
			wo.tf_kw2.Text = tf_kw2.Text;
			bool bErg = wo.Save_Direkt();
			if (!bErg) {
				wo.Dispose();
			}
			return bErg;
		}

		private void InitializeComponent()
		{
			this.wco_first = new Crownwood.DotNetMagic.Controls.WizardControl();
			this.wp_start = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.wp_benutzer = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.wp_ende = new Crownwood.DotNetMagic.Controls.WizardPage();
			this.lb_start = new System.Windows.Forms.Label();
			this.lb_ende = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tf_name = new System.Windows.Forms.TextBox();
			this.tf_vorname = new System.Windows.Forms.TextBox();
			this.tf_benutzer = new System.Windows.Forms.TextBox();
			this.tf_kw = new System.Windows.Forms.TextBox();
			this.tf_kw2 = new System.Windows.Forms.TextBox();
			this.wp_start.SuspendLayout();
			this.wp_benutzer.SuspendLayout();
			this.wp_ende.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_start
			// 
			this.lb_start.Location = new System.Drawing.Point(16, 16);
			this.lb_start.Size = new System.Drawing.Size(360, 80);
			this.lb_start.Text = "Willkommen bei S.T.O.R.E.\n\nIn der Datenbank ist noch kein Benutzer eingetragen. Auf der nächsten Seite legen Sie den ersten Benutzer an.";
			// 
			// wp_start
			// 
			this.wp_start.Controls.Add(this.lb_start);
			this.wp_start.Name = "wp_start";
			this.wp_start.Title = "Erster Start";
			this.wp_start.SubTitle = "Willkommen";
			// 
			// label1 .. label5, tf_name .. tf_kw2
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Size = new System.Drawing.Size(120, 16);
			this.label1.Text = "Name";
			this.tf_name.Location = new System.Drawing.Point(144, 16);
			this.tf_name.Size = new System.Drawing.Size(200, 20);
			this.tf_name.TabIndex = 0;
			this.label2.Location = new System.Drawing.Point(16, 48);
			this.label2.Size = new System.Drawing.Size(120, 16);
			this.label2.Text = "Vorname";
			this.tf_vorname.Location = new System.Drawing.Point(144, 44);
			this.tf_vorname.Size = new System.Drawing.Size(200, 20);
			this.tf_vorname.TabIndex = 1;
			this.label3.Location = new System.Drawing.Point(16, 88);
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.Text = "Benutzer";
			this.tf_benutzer.Location = new System.Drawing.Point(144, 84);
			this.tf_benutzer.Size = new System.Drawing.Size(200, 20);
			this.tf_benutzer.TabIndex = 2;
			this.label4.Location = new System.Drawing.Point(16, 116);
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.Text = "Kennwort";
			this.tf_kw.Location = new System.Drawing.Point(144, 112);
			this.tf_kw.Size = new System.Drawing.Size(200, 20);
			this.tf_kw.TabIndex = 3;
			this.label5.Location = new System.Drawing.Point(16, 144);
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.Text = "Wiederholung";
			this.tf_kw2.Location = new System.Drawing.Point(144, 140);
			this.tf_kw2.Size = new System.Drawing.Size(200, 20);
			this.tf_kw2.TabIndex = 4;
			// 
			// wp_benutzer
			// 
			this.wp_benutzer.Controls.Add(this.label1);
			this.wp_benutzer.Controls.Add(this.tf_name);
			this.wp_benutzer.Controls.Add(this.label2);
			this.wp_benutzer.Controls.Add(this.tf_vorname);
			this.wp_benutzer.Controls.Add(this.label3);
			this.wp_benutzer.Controls.Add(this.tf_benutzer);
			this.wp_benutzer.Controls.Add(this.label4);
			this.wp_benutzer.Controls.Add(this.tf_kw);
			this.wp_benutzer.Controls.Add(this.label5);
			this.wp_benutzer.Controls.Add(this.tf_kw2);
			this.wp_benutzer.Name = "wp_benutzer";
			this.wp_benutzer.StartFocus = this.tf_name;
			this.wp_benutzer.Title = "Benutzer";
			this.wp_benutzer.SubTitle = "Name und Anmeldung des ersten Benutzers";
			// 
			// lb_ende
			// 
			this.lb_ende.Location = new System.Drawing.Point(16, 16);
			this.lb_ende.Size = new System.Drawing.Size(360, 80);
			this.lb_ende.Text = "Mit \"Beenden\" wird der Benutzer angelegt. Danach melden Sie sich mit Benutzer und Kennwort an.";
			// 
			// wp_ende
			// 
			this.wp_ende.Controls.Add(this.lb_ende);
			this.wp_ende.Name = "wp_ende";
			this.wp_ende.Title = "Fertig";
			this.wp_ende.SubTitle = "Benutzer anlegen";
			// 
			// wco_first
			// 
			this.wco_first.ButtonBackText = "< Zurück";
			this.wco_first.ButtonCancelText = "Abbrechen";
			this.wco_first.ButtonFinishText = "Beenden";
			this.wco_first.ButtonNextText = "Weiter >";
			this.wco_first.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wco_first.Name = "wco_first";
			this.wco_first.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] { this.wp_start, this.wp_benutzer, this.wp_ende });
			this.wco_first.SelectedIndex = 0;
			this.wco_first.FinishClick += new System.EventHandler(this.wco_first_FinishClick);
			this.wco_first.CancelClick += new System.EventHandler(this.wco_first_CancelClick);
			// 
			// wFirstLogin
			// 
			this.ClientSize = new System.Drawing.Size(400, 320);
			this.Controls.Add(this.wco_first);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wFirstLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "S.T.O.R.E. - Erster Start";
			this.wp_start.ResumeLayout(false);
			this.wp_benutzer.ResumeLayout(false);
			this.wp_ende.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void wco_first_FinishClick(object sender, System.EventArgs e)
		{
			if (Save_Benutzer()) {
				Close();
			}
			else {
				// On failure the wizard returns to the user page (index 1) and stays open, so the
				// input can be corrected.
				wco_first.SelectedIndex = 1;
			}
		}

		private void wco_first_CancelClick(object sender, System.EventArgs e)
		{
			// Closes without creating a user.
			Close();
		}
	}
}
