using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;

namespace de.obtenix.sold
{
	/// <summary>
	/// Forecast: die heutigen Berichte mit ihrem Fortschritt in Prozent
	/// </summary>
	public class wForecast : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lv_forecast;

		public wForecast()
		{
			InitializeComponent();
			// The list is loaded once in the constructor and does not refresh while the form stays
			// open.
			ArrayList al = tdFunction.get_Berichte("*", DateTime.Now, false, 0);
			foreach (cWiedervorlage cWV in al) {
				ListViewItem oItem = new ListViewItem(cWV.sTitel);
				// Progress is shown with " %" appended; the date uses the current culture's short
				// format.
				oItem.SubItems.Add(cWV.iStatusPro.ToString() + " %");
				oItem.SubItems.Add(cWV.dtDatum.ToShortDateString());
				lv_forecast.Items.Add(oItem);
			}
		}

		private void InitializeComponent()
		{
			this.lv_forecast = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// lv_forecast
			// 
			this.lv_forecast.Columns.Add("Titel", 240, HorizontalAlignment.Left);
			this.lv_forecast.Columns.Add("Stand", 60, HorizontalAlignment.Right);
			this.lv_forecast.Columns.Add("Datum", 80, HorizontalAlignment.Left);
			this.lv_forecast.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_forecast.FullRowSelect = true;
			this.lv_forecast.Name = "lv_forecast";
			this.lv_forecast.View = System.Windows.Forms.View.Details;
			// 
			// wForecast
			// 
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.lv_forecast);
			this.Name = "wForecast";
			this.Text = "Forecast";
			this.ResumeLayout(false);
		}
	}
}
