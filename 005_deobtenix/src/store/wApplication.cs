/*
 * Manages a list of application links: the user picks an executable, names it and saves it through
 * tdFunction, and can delete saved links from a three-column grid of icon, name and path.
 * Init_Anwendung rebuilds that grid from tdFunction.get_Anwendungen. It runs in the constructor
 * and again after every successful insert or delete. After each change, oMain.Init_Menu_Anwendung
 * is also called, so the owner must assign oMain before the add or delete buttons are used.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace de.obtenix.store
{

	public class wApplication : System.Windows.Forms.Form
	{
		/// <summary>
		/// Not assigned in this form. Adding or deleting a link calls Init_Menu_Anwendung on it.
		/// </summary>
		public wMain oMain;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraButton ultraButton29;
		private System.Windows.Forms.TextBox tf_name;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Label Anwendung;
		private System.Windows.Forms.TextBox tf_file;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private SourceGrid2.Grid tb_anw;
		private System.ComponentModel.Container components = null;
		
		public wApplication()
		{
			InitializeComponent();
			Init_Anwendung();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wApplication));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tf_file = new System.Windows.Forms.TextBox();
			this.Anwendung = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.ultraButton29 = new Infragistics.Win.Misc.UltraButton();
			this.tf_name = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tb_anw = new SourceGrid2.Grid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
			this.ultraExpandableGroupBox2.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(432, 198);
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(368, 120);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 0;
			this.ultraExpandableGroupBox1.Text = "Anwendung";
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_file);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.Anwendung);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.picIcon);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton29);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_name);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(364, 96);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// tf_file
			// 
			this.tf_file.Enabled = false;
			this.tf_file.Location = new System.Drawing.Point(8, 64);
			this.tf_file.Name = "tf_file";
			this.tf_file.Size = new System.Drawing.Size(288, 20);
			this.tf_file.TabIndex = 160;
			this.tf_file.Text = "";
			// 
			// Anwendung
			// 
			this.Anwendung.BackColor = System.Drawing.Color.Transparent;
			this.Anwendung.Location = new System.Drawing.Point(8, 48);
			this.Anwendung.Name = "Anwendung";
			this.Anwendung.Size = new System.Drawing.Size(64, 16);
			this.Anwendung.TabIndex = 159;
			this.Anwendung.Text = "Anwendung";
			// 
			// picIcon
			// 
			this.picIcon.Location = new System.Drawing.Point(8, 8);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(24, 24);
			this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picIcon.TabIndex = 158;
			this.picIcon.TabStop = false;
			// 
			// ultraButton29
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.ultraButton29.Appearance = appearance1;
			this.ultraButton29.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton29.Location = new System.Drawing.Point(296, 64);
			this.ultraButton29.Name = "ultraButton29";
			this.ultraButton29.Size = new System.Drawing.Size(24, 24);
			this.ultraButton29.TabIndex = 157;
			this.ultraButton29.Click += new System.EventHandler(this.ultraButton29_Click);
			// 
			// tf_name
			// 
			this.tf_name.Location = new System.Drawing.Point(48, 24);
			this.tf_name.Name = "tf_name";
			this.tf_name.Size = new System.Drawing.Size(144, 20);
			this.tf_name.TabIndex = 1;
			this.tf_name.Text = "";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(48, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name";
			// 
			// ultraExpandableGroupBox2
			// 
			this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(432, 198);
			this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 120);
			this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
			this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(368, 174);
			this.ultraExpandableGroupBox2.SupportThemes = false;
			this.ultraExpandableGroupBox2.TabIndex = 1;
			this.ultraExpandableGroupBox2.Text = "Liste";
			this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Standard;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tb_anw);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.panel1);
			this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(364, 150);
			this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
			// 
			// tb_anw
			// 
			this.tb_anw.AutoSizeMinHeight = 10;
			this.tb_anw.AutoSizeMinWidth = 10;
			this.tb_anw.AutoStretchColumnsToFitWidth = false;
			this.tb_anw.AutoStretchRowsToFitHeight = false;
			this.tb_anw.BackColor = System.Drawing.Color.Transparent;
			this.tb_anw.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_anw.CustomSort = false;
			this.tb_anw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_anw.GridToolTipActive = true;
			this.tb_anw.Location = new System.Drawing.Point(0, 32);
			this.tb_anw.Name = "tb_anw";
			this.tb_anw.Size = new System.Drawing.Size(364, 118);
			this.tb_anw.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_anw.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.ultraButton4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(364, 32);
			this.panel1.TabIndex = 0;
			// 
			// ultraButton4
			// 
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.ultraButton4.Appearance = appearance2;
			this.ultraButton4.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton4.Location = new System.Drawing.Point(4, 4);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(24, 24);
			this.ultraButton4.TabIndex = 101;
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// ultraButton1
			// 
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.ultraButton1.Appearance = appearance3;
			this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton1.Location = new System.Drawing.Point(192, 24);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(24, 24);
			this.ultraButton1.TabIndex = 161;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// wApplication
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 294);
			this.Controls.Add(this.ultraExpandableGroupBox2);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wApplication";
			this.ShowInTaskbar = false;
			this.Text = "Anwendungen";
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Picks an .exe and shows its large icon. It fills tf_name with the file name including
		/// its extension (for example "calc.exe") and fills the disabled tf_file with the full
		/// path. If the dialog is cancelled, the fields are left unchanged.
		/// </summary>
		private void ultraButton29_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dFile = new OpenFileDialog();
			dFile.Filter = "Anwendungen (*.exe)|*.exe";
			if (dFile.ShowDialog()==DialogResult.OK)
			{
				System.IO.FileInfo fInfo = new System.IO.FileInfo(dFile.FileName);
				picIcon.Image = de.obtenix.system.cIconHelper.cIconReader.GetFileIcon(dFile.FileName,de.obtenix.system.cIconHelper.cIconReader.IconSize.Large,false).ToBitmap();
				tf_name.Text = fInfo.Name;
				tf_file.Text = fInfo.FullName;
			}
		}

		/// <summary>
		/// Redim(0,0) clears the grid first, so repeated calls rebuild it rather than appending
		/// duplicate rows. Row 0 becomes the fixed header row.
		/// </summary>
		private void Init_Anwendung()
		{
			tb_anw.Redim(0,0);
			tb_anw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tb_anw.ColumnsCount = 3;
			tb_anw.FixedRows = 1;

			tb_anw.AutoStretchColumnsToFitWidth = true;
			tb_anw.Rows.Insert(0);
			tb_anw.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

			tb_anw[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("");
			tb_anw[0,0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_anw.Columns[0].Width = 30;
			tb_anw.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			
			tb_anw[0,1] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
			tb_anw[0,1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_anw.Columns[1].Width = 100;
			tb_anw.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

			tb_anw[0,2] = new SourceGrid2.Cells.Real.ColumnHeader("Pfad");
			tb_anw[0,2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_anw.Columns[2].Width = 150;
			tb_anw.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
			
			tb_anw.AutoSize();
			
			ArrayList liAnwendung = de.obtenix.database.tdFunction.get_Anwendungen();
			// ArrayList.Sort relies on the elements comparing with each other, and it throws
			// InvalidOperationException if they cannot.
			liAnwendung.Sort();

			foreach(de.obtenix.tools.cAnwendung oAnw in liAnwendung)
			{
				// Rows are appended at RowsCount, so with the header at row 0 the first link lands
				// in row 1.
				int iRow = tb_anw.RowsCount;
				tb_anw.Rows.Insert(iRow);
				tb_anw[iRow,0] = new SourceGrid2.Cells.Real.Cell("");
				SourceGrid2.VisualModels.MultiImages img = new SourceGrid2.VisualModels.MultiImages(false);
				// The small icon is read from the stored path each time the grid is built.
				System.Drawing.Image bmp = de.obtenix.system.cIconHelper.cIconReader.GetFileIcon(oAnw.sPfad,de.obtenix.system.cIconHelper.cIconReader.IconSize.Small,false).ToBitmap();
				img.SubImages.Add(new SourceGrid2.PositionedImage(bmp, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
				tb_anw[iRow,0].VisualModel = img;
				tb_anw[iRow,1] = new SourceGrid2.Cells.Real.Cell(oAnw.sName);
				tb_anw[iRow,2] = new SourceGrid2.Cells.Real.Cell(oAnw.sPfad);
			}
		}

		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// Both checks test the untrimmed text, so a name of only spaces passes and is saved as
			// an empty string after Trim.
			if (tf_name.Text.Length>0 && tf_file.Text.Length>0)
			{
				System.IO.FileInfo oInfo = new System.IO.FileInfo(tf_file.Text);
				// If the path does not exist, nothing is saved and no message is shown.
				if (oInfo.Exists)
				{
					de.obtenix.database.tdFunction.Insert_Anwendung(tf_name.Text.Trim(),tf_file.Text.Trim());
					tf_name.Text="";
					tf_file.Text="";
					// Refreshes this grid first, then the owner's menu, so both reflect the
					// insert.
					Init_Anwendung();
					oMain.Init_Menu_Anwendung();
				}
				
			}
		}

		private void ultraButton4_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no row selected, SelectedRows[0] throws, and the empty catch turns the
				// click into a no-op. Errors from the delete or the refresh are swallowed the same
				// way.
				int iRow = tb_anw.Selection.SelectedRows[0].Index;
				if (System.Windows.Forms.MessageBox.Show(this,"Soll der Anwendungslink zu " + tb_anw[iRow,1].Value.ToString() + " gelöscht werden?","Löschen",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The link is deleted by its name in column 1, not by its path.
					de.obtenix.database.tdFunction.Delete_Anwendung(tb_anw[iRow,1].Value.ToString());
					Init_Anwendung();
					oMain.Init_Menu_Anwendung();
				}
			}
			catch(Exception){}
		}

	}
}
