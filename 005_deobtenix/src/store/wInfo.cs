using System;
using System.Drawing;
using System.Windows.Forms;
using de.obtenix.tools;

namespace de.obtenix.store
{
	/// <summary>
	/// Info: Programm, Release, Identifikationsschlüssel
	/// </summary>
	public class wInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_titel;
		private System.Windows.Forms.Label lb_version;
		private System.Windows.Forms.Label lb_lizenz;
		private System.Windows.Forms.Button bt_ok;

		public wInfo()
		{
			InitializeComponent();
			lb_version.Text = "Release " + wMain.sVersion + ", Datenbankversion " + wMain.iDatabaseVersion.ToString();
			// The key is shown only when Check_Key accepts it. Otherwise the dialog reads
			// "Testversion".
			if (taSecurity.Check_Key(wMain.sSerial)) {
				lb_lizenz.Text = "Identifikationsschlüssel: " + wMain.sSerial;
			}
			else {
				lb_lizenz.Text = "Testversion";
			}
		}

		private void InitializeComponent()
		{
			this.lb_titel = new System.Windows.Forms.Label();
			this.lb_version = new System.Windows.Forms.Label();
			this.lb_lizenz = new System.Windows.Forms.Label();
			this.bt_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lb_titel
			// 
			this.lb_titel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.lb_titel.Location = new System.Drawing.Point(8, 8);
			this.lb_titel.Name = "lb_titel";
			this.lb_titel.Size = new System.Drawing.Size(304, 32);
			this.lb_titel.Text = "S.T.O.R.E.";
			// 
			// lb_version
			// 
			this.lb_version.Location = new System.Drawing.Point(8, 48);
			this.lb_version.Name = "lb_version";
			this.lb_version.Size = new System.Drawing.Size(304, 16);
			// 
			// lb_lizenz
			// 
			this.lb_lizenz.Location = new System.Drawing.Point(8, 72);
			this.lb_lizenz.Name = "lb_lizenz";
			this.lb_lizenz.Size = new System.Drawing.Size(304, 16);
			// 
			// bt_ok
			// 
			this.bt_ok.Location = new System.Drawing.Point(232, 104);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(80, 24);
			this.bt_ok.TabIndex = 0;
			this.bt_ok.Text = "OK";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// wInfo
			// 
			this.ClientSize = new System.Drawing.Size(320, 136);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.lb_lizenz);
			this.Controls.Add(this.lb_version);
			this.Controls.Add(this.lb_titel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wInfo";
			this.Text = "Info";
			this.ResumeLayout(false);
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
