using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace de.obtenix.store
{
	/// <summary>
	/// Datei für die Dokumente einer Akte wählen: Datei, Bezeichnung und Ordner
	/// </summary>
	public class wDatei : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tf_datei;
		private System.Windows.Forms.Button bt_suchen;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tf_name;
		public System.Windows.Forms.GroupBox ugb_nodes;
		public Infragistics.Win.UltraWinTree.UltraTree trNodes;
		private System.Windows.Forms.Button bt_speichern;
		private System.Windows.Forms.Button bt_abbrechen;

		private bool _bSave = false;

		public wDatei()
		{
			InitializeComponent();
		}

		/// <summary>
		/// true, wenn der Dialog mit Speichern verlassen wurde
		/// </summary>
		public bool bSave
		{
			get { return _bSave; }
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.tf_datei = new System.Windows.Forms.TextBox();
			this.bt_suchen = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tf_name = new System.Windows.Forms.TextBox();
			this.ugb_nodes = new System.Windows.Forms.GroupBox();
			this.trNodes = new Infragistics.Win.UltraWinTree.UltraTree();
			this.bt_speichern = new System.Windows.Forms.Button();
			this.bt_abbrechen = new System.Windows.Forms.Button();
			this.ugb_nodes.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.Text = "Datei";
			// 
			// tf_datei
			// 
			this.tf_datei.Location = new System.Drawing.Point(88, 8);
			this.tf_datei.Name = "tf_datei";
			this.tf_datei.Size = new System.Drawing.Size(232, 20);
			this.tf_datei.TabIndex = 0;
			this.tf_datei.Leave += new System.EventHandler(this.tf_datei_Leave);
			// 
			// bt_suchen
			// 
			this.bt_suchen.Location = new System.Drawing.Point(328, 8);
			this.bt_suchen.Name = "bt_suchen";
			this.bt_suchen.Size = new System.Drawing.Size(32, 20);
			this.bt_suchen.TabIndex = 1;
			this.bt_suchen.Text = "...";
			this.bt_suchen.Click += new System.EventHandler(this.bt_suchen_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.Text = "Bezeichnung";
			// 
			// tf_name
			// 
			this.tf_name.Location = new System.Drawing.Point(88, 36);
			this.tf_name.Name = "tf_name";
			this.tf_name.Size = new System.Drawing.Size(272, 20);
			this.tf_name.TabIndex = 2;
			// 
			// ugb_nodes
			// 
			this.ugb_nodes.Controls.Add(this.trNodes);
			this.ugb_nodes.Location = new System.Drawing.Point(8, 64);
			this.ugb_nodes.Name = "ugb_nodes";
			this.ugb_nodes.Size = new System.Drawing.Size(352, 160);
			this.ugb_nodes.Text = "Ordner";
			// 
			// trNodes
			// 
			this.trNodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trNodes.Location = new System.Drawing.Point(3, 16);
			this.trNodes.Name = "trNodes";
			this.trNodes.Size = new System.Drawing.Size(346, 141);
			this.trNodes.TabIndex = 3;
			// 
			// bt_speichern
			// 
			this.bt_speichern.Location = new System.Drawing.Point(192, 232);
			this.bt_speichern.Name = "bt_speichern";
			this.bt_speichern.Size = new System.Drawing.Size(80, 24);
			this.bt_speichern.TabIndex = 4;
			this.bt_speichern.Text = "Speichern";
			this.bt_speichern.Click += new System.EventHandler(this.bt_speichern_Click);
			// 
			// bt_abbrechen
			// 
			this.bt_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_abbrechen.Location = new System.Drawing.Point(280, 232);
			this.bt_abbrechen.Name = "bt_abbrechen";
			this.bt_abbrechen.Size = new System.Drawing.Size(80, 24);
			this.bt_abbrechen.TabIndex = 5;
			this.bt_abbrechen.Text = "Abbrechen";
			// 
			// wDatei
			// 
			this.CancelButton = this.bt_abbrechen;
			this.ClientSize = new System.Drawing.Size(368, 264);
			this.Controls.Add(this.bt_abbrechen);
			this.Controls.Add(this.bt_speichern);
			this.Controls.Add(this.ugb_nodes);
			this.Controls.Add(this.tf_name);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bt_suchen);
			this.Controls.Add(this.tf_datei);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wDatei";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Datei";
			this.ugb_nodes.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void bt_suchen_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog oDlg = new OpenFileDialog();
			if (oDlg.ShowDialog(this) == DialogResult.OK) {
				tf_datei.Text = oDlg.FileName;
				// Behaves like leaving the field, so a chosen file fills an empty Bezeichnung.
				tf_datei_Leave(sender, e);
			}
		}

		private void tf_datei_Leave(object sender, System.EventArgs e)
		{
			// Ohne eigene Bezeichnung gilt der Dateiname
			if (tf_name.Text.Trim().Length == 0 && tf_datei.Text.Trim().Length > 0) {
				// C:\a\Brief.docx gives "Brief".
				tf_name.Text = Path.GetFileNameWithoutExtension(tf_datei.Text.Trim());
			}
		}

		private void bt_speichern_Click(object sender, System.EventArgs e)
		{
			// The path is trimmed the same way as in tf_datei_Leave.
			if (!File.Exists(tf_datei.Text.Trim())) {
				MessageBox.Show(this, "Die Datei wurde nicht gefunden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Run again so an empty Bezeichnung is filled even if Leave never fired.
			tf_datei_Leave(sender, e);
			// This is the only place that sets bSave; Abbrechen or closing the window leaves it
			// false.
			_bSave = true;
			Close();
		}
	}
}
