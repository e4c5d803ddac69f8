/*
 * Shows a paged manual in a fixed-size window by loading GIF files named page<N>.gif from the
 * Handbuch folder beside the executable. The field iPage holds the current page number. The Next
 * and Back buttons step it by one, while the contents button and the transparent hotspot panels
 * jump straight to a page through GetPage. Page 1 is the table of contents:
 * CreateInhaltsverzeichnis switches that view on and DisableInhaltsverzeichnis switches it off for
 * every other page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using de.obtenix.store;

namespace de.obtenix.store
{
	public class wHandbuch : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pb_himage;
		private System.Windows.Forms.Button bu_back;
		private System.Windows.Forms.Button bu_next;
		private System.Windows.Forms.Panel pa_image;
		/// <summary>
		/// Current page number, used to build the file name; 0 is the opening page and 1 the
		/// contents page.
		/// </summary>
		int iPage = 0;
		private System.Windows.Forms.Panel pa_page03;
		private System.Windows.Forms.Panel pa_page05;
		private System.Windows.Forms.Panel pa_page07;
		private System.Windows.Forms.Panel pa_page08;
		private System.Windows.Forms.Button bu_inhalt;
		private System.Windows.Forms.Panel pa_page09;
		private System.Windows.Forms.Panel pa_page11;
		private System.Windows.Forms.Panel pa_pag12;
		private System.Windows.Forms.Panel pa_page12;
		private System.Windows.Forms.Panel pa_page14;
		private System.Windows.Forms.Panel pa_page15;
		private System.Windows.Forms.Panel pa_page16;
		private System.Windows.Forms.Panel pa_page18;
		private System.Windows.Forms.Panel pa_page20;
		private System.Windows.Forms.Panel pa_page21;
		private System.Windows.Forms.Panel pa_page22;
		private System.Windows.Forms.Panel pa_page23;
		private System.Windows.Forms.Panel pa_page25;
		private System.Windows.Forms.Panel pa_page26;
		private System.Windows.Forms.Panel pa_page27;
		public wHandbuch()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wHandbuch));
			this.pb_himage = new System.Windows.Forms.PictureBox();
			this.bu_back = new System.Windows.Forms.Button();
			this.bu_next = new System.Windows.Forms.Button();
			this.pa_image = new System.Windows.Forms.Panel();
			this.pa_page27 = new System.Windows.Forms.Panel();
			this.pa_page26 = new System.Windows.Forms.Panel();
			this.pa_page25 = new System.Windows.Forms.Panel();
			this.pa_page23 = new System.Windows.Forms.Panel();
			this.pa_page22 = new System.Windows.Forms.Panel();
			this.pa_page21 = new System.Windows.Forms.Panel();
			this.pa_page20 = new System.Windows.Forms.Panel();
			this.pa_page18 = new System.Windows.Forms.Panel();
			this.pa_page16 = new System.Windows.Forms.Panel();
			this.pa_page15 = new System.Windows.Forms.Panel();
			this.pa_page14 = new System.Windows.Forms.Panel();
			this.pa_page12 = new System.Windows.Forms.Panel();
			this.pa_page11 = new System.Windows.Forms.Panel();
			this.pa_pag12 = new System.Windows.Forms.Panel();
			this.pa_page09 = new System.Windows.Forms.Panel();
			this.pa_page08 = new System.Windows.Forms.Panel();
			this.pa_page07 = new System.Windows.Forms.Panel();
			this.pa_page05 = new System.Windows.Forms.Panel();
			this.pa_page03 = new System.Windows.Forms.Panel();
			this.bu_inhalt = new System.Windows.Forms.Button();
			this.pa_image.SuspendLayout();
			this.pa_page11.SuspendLayout();
			this.SuspendLayout();
			// 
			// pb_himage
			// 
			this.pb_himage.BackColor = System.Drawing.Color.White;
			this.pb_himage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pb_himage.Location = new System.Drawing.Point(0, 0);
			this.pb_himage.Name = "pb_himage";
			this.pb_himage.Size = new System.Drawing.Size(400, 600);
			this.pb_himage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pb_himage.TabIndex = 0;
			this.pb_himage.TabStop = false;
			// 
			// bu_back
			// 
			this.bu_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bu_back.Location = new System.Drawing.Point(13, 13);
			this.bu_back.Name = "bu_back";
			this.bu_back.TabIndex = 1;
			this.bu_back.Text = "Zurück";
			this.bu_back.Click += new System.EventHandler(this.bu_back_Click);
			// 
			// bu_next
			// 
			this.bu_next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bu_next.Location = new System.Drawing.Point(313, 13);
			this.bu_next.Name = "bu_next";
			this.bu_next.TabIndex = 2;
			this.bu_next.Text = "Vor";
			this.bu_next.Click += new System.EventHandler(this.bu_next_Click);
			// 
			// pa_image
			// 
			this.pa_image.BackColor = System.Drawing.Color.White;
			this.pa_image.Controls.Add(this.pb_himage);
			this.pa_image.Controls.Add(this.pa_page27);
			this.pa_image.Controls.Add(this.pa_page26);
			this.pa_image.Controls.Add(this.pa_page25);
			this.pa_image.Controls.Add(this.pa_page23);
			this.pa_image.Controls.Add(this.pa_page22);
			this.pa_image.Controls.Add(this.pa_page21);
			this.pa_image.Controls.Add(this.pa_page20);
			this.pa_image.Controls.Add(this.pa_page18);
			this.pa_image.Controls.Add(this.pa_page16);
			this.pa_image.Controls.Add(this.pa_page15);
			this.pa_image.Controls.Add(this.pa_page14);
			this.pa_image.Controls.Add(this.pa_page12);
			this.pa_image.Controls.Add(this.pa_page11);
			this.pa_image.Controls.Add(this.pa_page09);
			this.pa_image.Controls.Add(this.pa_page08);
			this.pa_image.Controls.Add(this.pa_page07);
			this.pa_image.Controls.Add(this.pa_page05);
			this.pa_image.Controls.Add(this.pa_page03);
			this.pa_image.Location = new System.Drawing.Point(-1, 42);
			this.pa_image.Name = "pa_image";
			this.pa_image.Size = new System.Drawing.Size(400, 600);
			this.pa_image.TabIndex = 3;
			// 
			// pa_page27
			// 
			this.pa_page27.BackColor = System.Drawing.Color.Transparent;
			this.pa_page27.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page27.Location = new System.Drawing.Point(195, 185);
			this.pa_page27.Name = "pa_page27";
			this.pa_page27.Size = new System.Drawing.Size(193, 44);
			this.pa_page27.TabIndex = 14;
			this.pa_page27.Click += new System.EventHandler(this.pa_page27_Click);
			// 
			// pa_page26
			// 
			this.pa_page26.BackColor = System.Drawing.Color.Transparent;
			this.pa_page26.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page26.Location = new System.Drawing.Point(195, 139);
			this.pa_page26.Name = "pa_page26";
			this.pa_page26.Size = new System.Drawing.Size(193, 45);
			this.pa_page26.TabIndex = 14;
			this.pa_page26.Click += new System.EventHandler(this.pa_page26_Click);
			// 
			// pa_page25
			// 
			this.pa_page25.BackColor = System.Drawing.Color.Transparent;
			this.pa_page25.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page25.Location = new System.Drawing.Point(195, 117);
			this.pa_page25.Name = "pa_page25";
			this.pa_page25.Size = new System.Drawing.Size(193, 21);
			this.pa_page25.TabIndex = 14;
			this.pa_page25.Click += new System.EventHandler(this.pa_page25_Click);
			// 
			// pa_page23
			// 
			this.pa_page23.BackColor = System.Drawing.Color.Transparent;
			this.pa_page23.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page23.Location = new System.Drawing.Point(195, 57);
			this.pa_page23.Name = "pa_page23";
			this.pa_page23.Size = new System.Drawing.Size(193, 59);
			this.pa_page23.TabIndex = 13;
			this.pa_page23.Click += new System.EventHandler(this.pa_page23_Click);
			// 
			// pa_page22
			// 
			this.pa_page22.BackColor = System.Drawing.Color.Transparent;
			this.pa_page22.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page22.Location = new System.Drawing.Point(13, 419);
			this.pa_page22.Name = "pa_page22";
			this.pa_page22.Size = new System.Drawing.Size(176, 12);
			this.pa_page22.TabIndex = 16;
			this.pa_page22.Click += new System.EventHandler(this.pa_page22_Click);
			// 
			// pa_page21
			// 
			this.pa_page21.BackColor = System.Drawing.Color.Transparent;
			this.pa_page21.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page21.Location = new System.Drawing.Point(12, 408);
			this.pa_page21.Name = "pa_page21";
			this.pa_page21.Size = new System.Drawing.Size(176, 12);
			this.pa_page21.TabIndex = 15;
			this.pa_page21.Click += new System.EventHandler(this.pa_page21_Click);
			// 
			// pa_page20
			// 
			this.pa_page20.BackColor = System.Drawing.Color.Transparent;
			this.pa_page20.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page20.Location = new System.Drawing.Point(13, 397);
			this.pa_page20.Name = "pa_page20";
			this.pa_page20.Size = new System.Drawing.Size(176, 12);
			this.pa_page20.TabIndex = 14;
			this.pa_page20.Click += new System.EventHandler(this.pa_page20_Click);
			// 
			// pa_page18
			// 
			this.pa_page18.BackColor = System.Drawing.Color.Transparent;
			this.pa_page18.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page18.Location = new System.Drawing.Point(12, 386);
			this.pa_page18.Name = "pa_page18";
			this.pa_page18.Size = new System.Drawing.Size(176, 12);
			this.pa_page18.TabIndex = 12;
			this.pa_page18.Click += new System.EventHandler(this.pa_page18_Click);
			// 
			// pa_page16
			// 
			this.pa_page16.BackColor = System.Drawing.Color.Transparent;
			this.pa_page16.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page16.Location = new System.Drawing.Point(13, 318);
			this.pa_page16.Name = "pa_page16";
			this.pa_page16.Size = new System.Drawing.Size(176, 69);
			this.pa_page16.TabIndex = 13;
			this.pa_page16.Click += new System.EventHandler(this.pa_page16_Click);
			// 
			// pa_page15
			// 
			this.pa_page15.BackColor = System.Drawing.Color.Transparent;
			this.pa_page15.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page15.Location = new System.Drawing.Point(12, 273);
			this.pa_page15.Name = "pa_page15";
			this.pa_page15.Size = new System.Drawing.Size(176, 46);
			this.pa_page15.TabIndex = 12;
			this.pa_page15.Click += new System.EventHandler(this.pa_page15_Click);
			// 
			// pa_page14
			// 
			this.pa_page14.BackColor = System.Drawing.Color.Transparent;
			this.pa_page14.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page14.Location = new System.Drawing.Point(13, 261);
			this.pa_page14.Name = "pa_page14";
			this.pa_page14.Size = new System.Drawing.Size(176, 12);
			this.pa_page14.TabIndex = 11;
			this.pa_page14.Click += new System.EventHandler(this.pa_page14_Click);
			// 
			// pa_page12
			// 
			this.pa_page12.BackColor = System.Drawing.Color.Transparent;
			this.pa_page12.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page12.Location = new System.Drawing.Point(13, 251);
			this.pa_page12.Name = "pa_page12";
			this.pa_page12.Size = new System.Drawing.Size(176, 12);
			this.pa_page12.TabIndex = 10;
			this.pa_page12.Click += new System.EventHandler(this.pa_page12_Click);
			// 
			// pa_page11
			// 
			this.pa_page11.BackColor = System.Drawing.Color.Transparent;
			this.pa_page11.Controls.Add(this.pa_pag12);
			this.pa_page11.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page11.Location = new System.Drawing.Point(13, 228);
			this.pa_page11.Name = "pa_page11";
			this.pa_page11.Size = new System.Drawing.Size(176, 23);
			this.pa_page11.TabIndex = 8;
			this.pa_page11.Click += new System.EventHandler(this.pa_page11_Click);
			// 
			// pa_pag12
			// 
			this.pa_pag12.BackColor = System.Drawing.Color.Transparent;
			this.pa_pag12.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_pag12.Location = new System.Drawing.Point(0, 23);
			this.pa_pag12.Name = "pa_pag12";
			this.pa_pag12.Size = new System.Drawing.Size(176, 12);
			this.pa_pag12.TabIndex = 9;
			// 
			// pa_page09
			// 
			this.pa_page09.BackColor = System.Drawing.Color.Transparent;
			this.pa_page09.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page09.Location = new System.Drawing.Point(13, 184);
			this.pa_page09.Name = "pa_page09";
			this.pa_page09.Size = new System.Drawing.Size(176, 45);
			this.pa_page09.TabIndex = 8;
			this.pa_page09.Click += new System.EventHandler(this.pa_page09_Click);
			// 
			// pa_page08
			// 
			this.pa_page08.BackColor = System.Drawing.Color.Transparent;
			this.pa_page08.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page08.Location = new System.Drawing.Point(13, 150);
			this.pa_page08.Name = "pa_page08";
			this.pa_page08.Size = new System.Drawing.Size(176, 34);
			this.pa_page08.TabIndex = 7;
			this.pa_page08.Click += new System.EventHandler(this.pa_page08_Click);
			// 
			// pa_page07
			// 
			this.pa_page07.BackColor = System.Drawing.Color.Transparent;
			this.pa_page07.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page07.Location = new System.Drawing.Point(13, 116);
			this.pa_page07.Name = "pa_page07";
			this.pa_page07.Size = new System.Drawing.Size(176, 34);
			this.pa_page07.TabIndex = 6;
			this.pa_page07.Click += new System.EventHandler(this.pa_page07_Click);
			// 
			// pa_page05
			// 
			this.pa_page05.BackColor = System.Drawing.Color.Transparent;
			this.pa_page05.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page05.Location = new System.Drawing.Point(13, 106);
			this.pa_page05.Name = "pa_page05";
			this.pa_page05.Size = new System.Drawing.Size(176, 10);
			this.pa_page05.TabIndex = 5;
			this.pa_page05.Click += new System.EventHandler(this.pa_page05_Click);
			// 
			// pa_page03
			// 
			this.pa_page03.BackColor = System.Drawing.Color.Transparent;
			this.pa_page03.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pa_page03.Location = new System.Drawing.Point(13, 57);
			this.pa_page03.Name = "pa_page03";
			this.pa_page03.Size = new System.Drawing.Size(176, 49);
			this.pa_page03.TabIndex = 4;
			this.pa_page03.Click += new System.EventHandler(this.pa_page03_Click);
			// 
			// bu_inhalt
			// 
			this.bu_inhalt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bu_inhalt.Location = new System.Drawing.Point(160, 13);
			this.bu_inhalt.Name = "bu_inhalt";
			this.bu_inhalt.TabIndex = 4;
			this.bu_inhalt.Text = "Inhalt";
			this.bu_inhalt.Click += new System.EventHandler(this.bu_inhalt_Click);
			// 
			// wHandbuch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(399, 641);
			this.Controls.Add(this.bu_inhalt);
			this.Controls.Add(this.pa_image);
			this.Controls.Add(this.bu_next);
			this.Controls.Add(this.bu_back);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "wHandbuch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "S.T.O.R.E. - Handbuch";
			this.Load += new System.EventHandler(this.wMain_Load);
			this.pa_image.ResumeLayout(false);
			this.pa_page11.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void wMain_Load(object sender, System.EventArgs e)
		{
			iPage = 0;
			// Opening starts at page 0 with the hotspots hidden, so only the picture is shown.
			pb_himage.Image = System.Drawing.Image.FromFile(Application.StartupPath + "/Handbuch/page0.gif");
			DisableInhaltsverzeichnis();
		}

		private void bu_next_Click(object sender, System.EventArgs e)
		{
			// The check uses the page before the step, so moving from 0 to 1 does not re-enable
			// Back.
			if (iPage > 0) {
				bu_back.Enabled = true;
			}
			try {
				// The next page loads before iPage is incremented. If no file follows, the load
				// throws, iPage stays unchanged and Next is disabled.
				pb_himage.Image = System.Drawing.Image.FromFile(Application.StartupPath + "/Handbuch/page" + (this.iPage + 1).ToString() + ".gif");
				this.iPage++;
				// Arriving on page 1 switches to the contents view, which hides the image just
				// loaded.
				if (this.iPage == 1) {
					this.CreateInhaltsverzeichnis();
				} else {
					this.DisableInhaltsverzeichnis();
				}
			} catch(Exception) {
				bu_next.Enabled = false;
			}
		}

		private void bu_back_Click(object sender, System.EventArgs e)
		{
			
			// The buttons are reset from the page before the step. Back is disabled only when Back
			// is pressed while already at page 0.
			if (iPage > 0) {
				bu_next.Enabled = true;
			} else {
				bu_back.Enabled = false;
				bu_next.Enabled = true;
			}
			try {
				// At page 0 this asks for page-1.gif. If that load throws, the empty catch leaves
				// iPage at 0.
				pb_himage.Image = System.Drawing.Image.FromFile(Application.StartupPath + "/Handbuch/page" + (this.iPage - 1).ToString() + ".gif");
				this.iPage--;
				if (this.iPage == 1) {
					this.CreateInhaltsverzeichnis();
				} else {
					this.DisableInhaltsverzeichnis();
				}
			} catch(Exception) {
			}
		}

		/// <summary>
		/// pb_himage is added first to pa_image, so it lies on top of the hotspot panels and must
		/// be hidden. The panels are transparent, so page1.gif drawn as pa_image's background shows
		/// through and receives their clicks.
		/// </summary>
		private void CreateInhaltsverzeichnis() {
			this.pb_himage.Visible = false;
			this.pa_image.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "/Handbuch/page1.gif");
			this.pa_page03.Visible = true;
			this.pa_page05.Visible = true;
			this.pa_page07.Visible = true;
			this.pa_page08.Visible = true;
			this.pa_page09.Visible = true;
			this.pa_page11.Visible = true;
			this.pa_page12.Visible = true;
			this.pa_page14.Visible = true;
			this.pa_page15.Visible = true;
			this.pa_page16.Visible = true;
			this.pa_page18.Visible = true;
			this.pa_page20.Visible = true;
			this.pa_page21.Visible = true;
			this.pa_page22.Visible = true;
			this.pa_page23.Visible = true;
			this.pa_page25.Visible = true;
			this.pa_page26.Visible = true;
			this.pa_page27.Visible = true;
		}
		
		private void DisableInhaltsverzeichnis() {
			// Clears the contents background and hides the hotspots so they cannot take clicks
			// while another page is shown.
			this.pa_image.BackgroundImage = null;
			this.pb_himage.Visible = true;
			this.pa_page03.Visible = false;
			this.pa_page05.Visible = false;
			this.pa_page07.Visible = false;
			this.pa_page08.Visible = false;
			this.pa_page09.Visible = false;
			this.pa_page11.Visible = false;
			this.pa_page12.Visible = false;
			this.pa_page14.Visible = false;
			this.pa_page15.Visible = false;
			this.pa_page16.Visible = false;
			this.pa_page18.Visible = false;
			this.pa_page20.Visible = false;
			this.pa_page21.Visible = false;
			this.pa_page22.Visible = false;
			this.pa_page23.Visible = false;
			this.pa_page25.Visible = false;
			this.pa_page26.Visible = false;
			this.pa_page27.Visible = false;
		}

		/// <summary>
		/// Each hotspot handler passes the number in its panel's name to GetPage.
		/// </summary>
		private void pa_page03_Click(object sender, System.EventArgs e)
		{
			GetPage(3);
		}

		private void GetPage(int niPage) {
			// iPage is set before loading so that Next and Back continue from the target page.
			// This method does not change whether those buttons are enabled.
			this.iPage = niPage;
			try {
				pb_himage.Image = System.Drawing.Image.FromFile(Application.StartupPath + "/Handbuch/page" + this.iPage.ToString() + ".gif");
				this.DisableInhaltsverzeichnis();
			} catch(Exception) {
			}
		}

		private void pa_page05_Click(object sender, System.EventArgs e)
		{
			GetPage(5);
		}

		private void pa_page07_Click(object sender, System.EventArgs e)
		{
			GetPage(7);
		}

		private void pa_page08_Click(object sender, System.EventArgs e)
		{
			GetPage(8);
		}

		private void bu_inhalt_Click(object sender, System.EventArgs e)
		{
			// GetPage(1) also turns the contents view off, so CreateInhaltsverzeichnis must come
			// after it. Update then repaints at once.
			this.GetPage(1);
			this.CreateInhaltsverzeichnis();
			this.Update();
		}

		private void pa_page09_Click(object sender, System.EventArgs e)
		{
			GetPage(9);
		}

		private void pa_page11_Click(object sender, System.EventArgs e)
		{
			GetPage(11);
		}

		private void pa_page12_Click(object sender, System.EventArgs e)
		{
			GetPage(12);
		}

		private void pa_page14_Click(object sender, System.EventArgs e)
		{
			GetPage(14);
		}

		private void pa_page15_Click(object sender, System.EventArgs e)
		{
			GetPage(15);
		}

		private void pa_page16_Click(object sender, System.EventArgs e)
		{
			GetPage(16);
		}

		private void pa_page18_Click(object sender, System.EventArgs e)
		{
			GetPage(18);
		}

		private void pa_page20_Click(object sender, System.EventArgs e)
		{
			GetPage(20);
		}

		private void pa_page21_Click(object sender, System.EventArgs e)
		{
			GetPage(21);
		}

		private void pa_page22_Click(object sender, System.EventArgs e)
		{
			GetPage(22);
		}

		private void pa_page27_Click(object sender, System.EventArgs e)
		{
			GetPage(27);
		}

		private void pa_page26_Click(object sender, System.EventArgs e)
		{
			GetPage(26);
		}

		private void pa_page25_Click(object sender, System.EventArgs e)
		{
			GetPage(25);
		}

		private void pa_page23_Click(object sender, System.EventArgs e)
		{
			GetPage(23);
		}



	}
}
