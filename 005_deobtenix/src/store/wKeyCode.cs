using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using de.obtenix.tools;

namespace de.obtenix.store
{
	/// <summary>
	/// Eingabe des Identifikationsschlüssels
	/// </summary>
	public class wKeyCode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tf_key;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_abbrechen;

		public wKeyCode()
		{
			InitializeComponent();
			// Only a valid stored key is prefilled.
			if (taSecurity.Check_Key(wMain.sSerial)) {
				tf_key.Text = wMain.sSerial;
			}
		}

		/// <summary>
		/// Ein gültiger Schlüssel wird übernommen (wMain.sSerial) und in der Registry als PRKey
		/// abgelegt; ein ungültiger ändert nichts.
		/// </summary>
		public bool Set_Key(string sKey)
		{
			// The trimmed key is both checked and stored.
			sKey = sKey.Trim();
			if (!taSecurity.Check_Key(sKey)) {
				return false;
			}
			// CreateSubKey opens the key or creates it. The registry is written before
			// wMain.sSerial, so if writing throws, the serial in memory stays unchanged.
			RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\obtenix GmbH");
			regKey.SetValue("PRKey", sKey);
			regKey.Close();
			wMain.sSerial = sKey;
			return true;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.tf_key = new System.Windows.Forms.TextBox();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_abbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 16);
			this.label1.Text = "Identifikationsschlüssel (XXXX-XXXX-XXXX-XXXX)";
			// 
			// tf_key
			// 
			this.tf_key.Location = new System.Drawing.Point(8, 32);
			this.tf_key.Name = "tf_key";
			this.tf_key.Size = new System.Drawing.Size(304, 20);
			this.tf_key.TabIndex = 0;
			// 
			// bt_ok
			// 
			this.bt_ok.Location = new System.Drawing.Point(144, 64);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(80, 24);
			this.bt_ok.TabIndex = 1;
			this.bt_ok.Text = "OK";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// bt_abbrechen
			// 
			this.bt_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_abbrechen.Location = new System.Drawing.Point(232, 64);
			this.bt_abbrechen.Name = "bt_abbrechen";
			this.bt_abbrechen.Size = new System.Drawing.Size(80, 24);
			this.bt_abbrechen.TabIndex = 2;
			this.bt_abbrechen.Text = "Abbrechen";
			// 
			// wKeyCode
			// 
			this.AcceptButton = this.bt_ok;
			this.CancelButton = this.bt_abbrechen;
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.Controls.Add(this.bt_abbrechen);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.tf_key);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wKeyCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Identifikationsschlüssel";
			this.ResumeLayout(false);
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			if (Set_Key(tf_key.Text)) {
				// Only a valid key sets OK and closes. An invalid one leaves the dialog open.
				DialogResult = DialogResult.OK;
				Close();
			}
			else {
				MessageBox.Show(this, "Der Identifikationsschlüssel ist nicht gültig", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
