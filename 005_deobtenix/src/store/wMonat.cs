using System;
using System.Drawing;
using System.Windows.Forms;

namespace de.obtenix.store
{
	/// <summary>
	/// Datumsauswahl: ein Monat als Tagesraster; der gewählte Tag wird in tf_back geschrieben
	/// </summary>
	public class wMonat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_zurueck;
		private System.Windows.Forms.Button bt_vor;
		private System.Windows.Forms.Label lb_monat;
		/// <summary>
		/// 6 weeks of 7 days. A 31-day month starting on Sunday needs 6 + 31 = 37 slots.
		/// </summary>
		private System.Windows.Forms.Button[] bt_tage = new System.Windows.Forms.Button[42];
		/// <summary>
		/// Feld, das das gewählte Datum erhält
		/// </summary>
		public TextBox tf_back;
		private DateTime dtMonat;

		public wMonat()
		{
			InitializeComponent();
			dtMonat = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		}

		private void InitializeComponent()
		{
			this.bt_zurueck = new System.Windows.Forms.Button();
			this.bt_vor = new System.Windows.Forms.Button();
			this.lb_monat = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bt_zurueck, lb_monat, bt_vor
			// 
			this.bt_zurueck.Location = new System.Drawing.Point(4, 4);
			this.bt_zurueck.Size = new System.Drawing.Size(28, 22);
			this.bt_zurueck.Text = "<";
			this.bt_zurueck.Click += new System.EventHandler(this.bt_zurueck_Click);
			this.lb_monat.Location = new System.Drawing.Point(36, 4);
			this.lb_monat.Size = new System.Drawing.Size(160, 22);
			this.lb_monat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bt_vor.Location = new System.Drawing.Point(200, 4);
			this.bt_vor.Size = new System.Drawing.Size(28, 22);
			this.bt_vor.Text = ">";
			this.bt_vor.Click += new System.EventHandler(this.bt_vor_Click);
			this.Controls.Add(this.bt_zurueck);
			this.Controls.Add(this.lb_monat);
			this.Controls.Add(this.bt_vor);
			// 
			// Wochentage (Montag zuerst) und Tage
			// 
			string[] sTage = new string[] { "Mo", "Di", "Mi", "Do", "Fr", "Sa", "So" };
			for (int i = 0; i < 7; i++) {
				System.Windows.Forms.Label lb = new System.Windows.Forms.Label();
				lb.Location = new System.Drawing.Point(4 + i * 32, 30);
				lb.Size = new System.Drawing.Size(32, 16);
				lb.Text = sTage[i];
				lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.Controls.Add(lb);
			}
			for (int i = 0; i < 42; i++) {
				this.bt_tage[i] = new System.Windows.Forms.Button();
				this.bt_tage[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bt_tage[i].Location = new System.Drawing.Point(4 + (i % 7) * 32, 48 + (i / 7) * 22);
				this.bt_tage[i].Size = new System.Drawing.Size(32, 22);
				this.bt_tage[i].Click += new System.EventHandler(this.bt_tag_Click);
				this.Controls.Add(this.bt_tage[i]);
			}
			// 
			// wMonat
			// 
			this.ClientSize = new System.Drawing.Size(232, 184);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "wMonat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Datum";
			this.Load += new System.EventHandler(this.wMonat_Load);
			this.ResumeLayout(false);
		}

		private void wMonat_Load(object sender, System.EventArgs e)
		{
			// Ein Datum, das schon im Feld steht, bestimmt den Monat
			try {
				if (tf_back != null && tf_back.Text.Trim().Length > 0) {
					DateTime dt = DateTime.Parse(tf_back.Text.Trim());
					dtMonat = new DateTime(dt.Year, dt.Month, 1);
				}
			}
			catch (Exception) {}
			Init_Monat();
		}

		/// <summary>
		/// Tagesraster für dtMonat füllen
		/// </summary>
		private void Init_Monat()
		{
			lb_monat.Text = dtMonat.ToString("MMMM yyyy");
			// DayOfWeek counts Sunday as 0. Shifting by 6 modulo 7 puts Monday at 0, matching the
			// header. Example: a month starting on Sunday gives (0 + 6) % 7 = 6, so day 1 lands in
			// the last column.
			int iErster = ((int)dtMonat.DayOfWeek + 6) % 7;
			int iTage = DateTime.DaysInMonth(dtMonat.Year, dtMonat.Month);
			for (int i = 0; i < 42; i++) {
				int iTag = i - iErster + 1;
				// Slots before day 1 or after the last day get out-of-range numbers and are
				// hidden.
				bt_tage[i].Visible = iTag >= 1 && iTag <= iTage;
				bt_tage[i].Text = iTag.ToString();
				bt_tage[i].Tag = iTag;
				bt_tage[i].Font = new Font(Font, dtMonat.AddDays(iTag - 1) == DateTime.Today ? FontStyle.Bold : FontStyle.Regular);
			}
		}

		private void bt_zurueck_Click(object sender, System.EventArgs e)
		{
			dtMonat = dtMonat.AddMonths(-1);
			Init_Monat();
		}

		private void bt_vor_Click(object sender, System.EventArgs e)
		{
			dtMonat = dtMonat.AddMonths(1);
			Init_Monat();
		}

		private void bt_tag_Click(object sender, System.EventArgs e)
		{
			// Tag holds the day number set by Init_Monat.
			DateTime dtTag = dtMonat.AddDays((int)((Button)sender).Tag - 1);
			if (tf_back != null) {
				tf_back.Text = dtTag.ToShortDateString();
				tf_back.Focus();
			}
			Close();
		}
	}
}
