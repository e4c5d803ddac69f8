using System;
using System.Drawing;
using System.Windows.Forms;

namespace de.obtenix.store
{
	/// <summary>
	/// Startbild, steht während des Programmstarts
	/// </summary>
	public class wLogo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_titel;
		private System.Windows.Forms.Label lb_version;

		public wLogo()
		{
			InitializeComponent();
			// Shows only the release. The form has no border and no taskbar entry.
			lb_version.Text = "Rel.: " + wMain.sVersion;
		}

		private void InitializeComponent()
		{
			this.lb_titel = new System.Windows.Forms.Label();
			this.lb_version = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lb_titel
			// 
			this.lb_titel.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
			this.lb_titel.ForeColor = System.Drawing.Color.White;
			this.lb_titel.Location = new System.Drawing.Point(0, 40);
			this.lb_titel.Name = "lb_titel";
			this.lb_titel.Size = new System.Drawing.Size(360, 50);
			this.lb_titel.Text = "S.T.O.R.E.";
			this.lb_titel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_version
			// 
			this.lb_version.ForeColor = System.Drawing.Color.White;
			this.lb_version.Location = new System.Drawing.Point(0, 100);
			this.lb_version.Name = "lb_version";
			this.lb_version.Size = new System.Drawing.Size(360, 20);
			this.lb_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// wLogo
			// 
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(360, 160);
			this.Controls.Add(this.lb_titel);
			this.Controls.Add(this.lb_version);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "wLogo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "S.T.O.R.E.";
			this.ResumeLayout(false);
		}
	}
}
