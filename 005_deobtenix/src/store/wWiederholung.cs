using System;
using System.Drawing;
using System.Windows.Forms;

namespace de.obtenix.store
{
	/// <summary>
	/// Wiederholung eines Termins: Rhythmus und Abstand
	/// </summary>
	public class wWiederholung : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gb_rhythmus;
		private System.Windows.Forms.RadioButton rb_keine;
		private System.Windows.Forms.RadioButton rb_taeglich;
		private System.Windows.Forms.RadioButton rb_woechentlich;
		private System.Windows.Forms.RadioButton rb_monatlich;
		private System.Windows.Forms.RadioButton rb_jaehrlich;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Interval from 1 to 99, starting at 1; rb_keine starts checked.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nm_abstand;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_abbrechen;

		public wWiederholung()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.gb_rhythmus = new System.Windows.Forms.GroupBox();
			this.rb_keine = new System.Windows.Forms.RadioButton();
			this.rb_taeglich = new System.Windows.Forms.RadioButton();
			this.rb_woechentlich = new System.Windows.Forms.RadioButton();
			this.rb_monatlich = new System.Windows.Forms.RadioButton();
			this.rb_jaehrlich = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.nm_abstand = new System.Windows.Forms.NumericUpDown();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_abbrechen = new System.Windows.Forms.Button();
			this.gb_rhythmus.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_rhythmus
			// 
			this.gb_rhythmus.Controls.Add(this.rb_keine);
			this.gb_rhythmus.Controls.Add(this.rb_taeglich);
			this.gb_rhythmus.Controls.Add(this.rb_woechentlich);
			this.gb_rhythmus.Controls.Add(this.rb_monatlich);
			this.gb_rhythmus.Controls.Add(this.rb_jaehrlich);
			this.gb_rhythmus.Location = new System.Drawing.Point(8, 8);
			this.gb_rhythmus.Name = "gb_rhythmus";
			this.gb_rhythmus.Size = new System.Drawing.Size(144, 136);
			this.gb_rhythmus.Text = "Rhythmus";
			// 
			// rb_keine .. rb_jaehrlich
			// 
			this.rb_keine.Checked = true;
			this.rb_keine.Location = new System.Drawing.Point(8, 16);
			this.rb_keine.Size = new System.Drawing.Size(128, 20);
			this.rb_keine.Text = "keine";
			this.rb_taeglich.Location = new System.Drawing.Point(8, 38);
			this.rb_taeglich.Size = new System.Drawing.Size(128, 20);
			this.rb_taeglich.Text = "täglich";
			this.rb_woechentlich.Location = new System.Drawing.Point(8, 60);
			this.rb_woechentlich.Size = new System.Drawing.Size(128, 20);
			this.rb_woechentlich.Text = "wöchentlich";
			this.rb_monatlich.Location = new System.Drawing.Point(8, 82);
			this.rb_monatlich.Size = new System.Drawing.Size(128, 20);
			this.rb_monatlich.Text = "monatlich";
			this.rb_jaehrlich.Location = new System.Drawing.Point(8, 104);
			this.rb_jaehrlich.Size = new System.Drawing.Size(128, 20);
			this.rb_jaehrlich.Text = "jährlich";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(160, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.Text = "alle";
			// 
			// nm_abstand
			// 
			this.nm_abstand.Location = new System.Drawing.Point(160, 36);
			this.nm_abstand.Minimum = new decimal(1);
			this.nm_abstand.Maximum = new decimal(99);
			this.nm_abstand.Name = "nm_abstand";
			this.nm_abstand.Size = new System.Drawing.Size(56, 20);
			this.nm_abstand.Value = new decimal(1);
			// 
			// bt_ok
			// 
			this.bt_ok.Location = new System.Drawing.Point(56, 152);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(80, 24);
			this.bt_ok.Text = "OK";
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// bt_abbrechen
			// 
			this.bt_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_abbrechen.Location = new System.Drawing.Point(144, 152);
			this.bt_abbrechen.Name = "bt_abbrechen";
			this.bt_abbrechen.Size = new System.Drawing.Size(80, 24);
			this.bt_abbrechen.Text = "Abbrechen";
			// 
			// wWiederholung
			// 
			this.CancelButton = this.bt_abbrechen;
			this.ClientSize = new System.Drawing.Size(232, 184);
			this.Controls.Add(this.gb_rhythmus);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nm_abstand);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.bt_abbrechen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "wWiederholung";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wiederholung";
			this.gb_rhythmus.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			// ShowDialog returns OK here, while Abbrechen or Escape returns Cancel through
			// CancelButton.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
