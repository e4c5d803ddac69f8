/*
 * A Windows Forms dialog for entering, testing, listing, saving and deleting database connection
 * entries held in the shared list wMain.alDb. The connection fields are copied into a tdSql that
 * tdFunction.TestDatabase checks, and only a successful test enables the add button. Adding
 * appends to wMain.alDb, writes the whole list to database.xml beside the executable and rebuilds
 * the grid. Init_Table sorts the shared list and puts a header in grid row 0, so grid row n shows
 * list index n-1, which the delete handler relies on. Dispose only hides the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc ;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für wDatabase.
	/// </summary>
	public class wDatabase : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private TextBox tf_server;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel2;
		private TextBox tf_port;
		private ComboBox cb_database;
		private UltraLabel ultraLabel3;
		private UltraLabel ultraLabel4;
		/// <summary>
		/// Opens a file dialog for the file field.
		/// </summary>
		private UltraButton ultraButton1;
		private TextBox tf_datei;
		private UltraLabel ultraLabel5;
		private UltraLabel ultraLabel6;
		private TextBox tf_name;
		private TextBox tf_database;
		private UltraLabel ultraLabel7;
		private TextBox tf_user;
		private UltraLabel ultraLabel8;
		private TextBox tf_kw;
		/// <summary>
		/// Adds the entered connection; disabled until a test succeeds.
		/// </summary>
		private UltraButton ultraButton2;
		/// <summary>
		/// Tests the entered connection; its caption shows the last test result.
		/// </summary>
		private UltraButton ultraButton3;
		private Panel panel1;
		/// <summary>
		/// Deletes the selected grid entry.
		/// </summary>
		private UltraButton ultraButton4;
		/// <summary>
		/// Holds a number typed as decimal text; the test parses it with Convert.ToInt32 before
		/// converting it to hex.
		/// </summary>
		private TextBox tf_hServer;
		/// <summary>
		/// Shows a header row plus one row per entry of wMain.alDb, in sorted list order.
		/// </summary>
		private SourceGrid2.Grid tb_database;
		private Label label1;
		
		public wDatabase()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			// Masks the password field with a bullet character.
			tf_kw.PasswordChar = '●';
		}

		/// <summary>
		/// Das Fenster wird nur ausgeblendet.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Hides the window instead of calling base.Dispose, so the form and its field values
			// stay alive and can be shown again.
			base.Hide ();
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wDatabase));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tf_hServer = new System.Windows.Forms.TextBox();
			this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.tf_kw = new System.Windows.Forms.TextBox();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.tf_user = new System.Windows.Forms.TextBox();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.tf_database = new System.Windows.Forms.TextBox();
			this.tf_name = new System.Windows.Forms.TextBox();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.tf_datei = new System.Windows.Forms.TextBox();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.cb_database = new System.Windows.Forms.ComboBox();
			this.tf_port = new System.Windows.Forms.TextBox();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.tf_server = new System.Windows.Forms.TextBox();
			this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tb_database = new SourceGrid2.Grid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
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
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(480, 224);
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(480, 224);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 0;
			this.ultraExpandableGroupBox1.Text = "Verbindung";
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_hServer);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_kw);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel8);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_user);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel7);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_database);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_name);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel6);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel5);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_datei);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel4);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_database);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_port);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_server);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(476, 200);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// tf_hServer
			// 
			this.tf_hServer.BackColor = System.Drawing.Color.LightCoral;
			this.tf_hServer.Location = new System.Drawing.Point(264, 56);
			this.tf_hServer.Name = "tf_hServer";
			this.tf_hServer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tf_hServer.Size = new System.Drawing.Size(48, 20);
			this.tf_hServer.TabIndex = 108;
			this.tf_hServer.Text = "0";
			// 
			// ultraButton3
			// 
			appearance1.Image = resources.GetObject("appearance1.Image");
			this.ultraButton3.Appearance = appearance1;
			this.ultraButton3.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton3.Location = new System.Drawing.Point(312, 176);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(112, 24);
			this.ultraButton3.TabIndex = 107;
			this.ultraButton3.Tag = "8";
			this.ultraButton3.Text = "nicht verbunden";
			this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
			// 
			// ultraButton2
			// 
			appearance2.Image = resources.GetObject("appearance2.Image");
			this.ultraButton2.Appearance = appearance2;
			this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton2.Enabled = false;
			this.ultraButton2.Location = new System.Drawing.Point(448, 176);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(24, 24);
			this.ultraButton2.TabIndex = 106;
			this.ultraButton2.Tag = "9";
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// tf_kw
			// 
			this.tf_kw.Location = new System.Drawing.Point(88, 176);
			this.tf_kw.Name = "tf_kw";
			this.tf_kw.Size = new System.Drawing.Size(168, 20);
			this.tf_kw.TabIndex = 7;
			this.tf_kw.Text = "";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.Location = new System.Drawing.Point(8, 176);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(80, 16);
			this.ultraLabel8.TabIndex = 104;
			this.ultraLabel8.Text = "Kennwort";
			// 
			// tf_user
			// 
			this.tf_user.Location = new System.Drawing.Point(88, 152);
			this.tf_user.Name = "tf_user";
			this.tf_user.Size = new System.Drawing.Size(168, 20);
			this.tf_user.TabIndex = 6;
			this.tf_user.Text = "";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.Location = new System.Drawing.Point(8, 152);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(80, 16);
			this.ultraLabel7.TabIndex = 102;
			this.ultraLabel7.Text = "Benutzername";
			// 
			// tf_database
			// 
			this.tf_database.Location = new System.Drawing.Point(88, 128);
			this.tf_database.Name = "tf_database";
			this.tf_database.Size = new System.Drawing.Size(168, 20);
			this.tf_database.TabIndex = 5;
			this.tf_database.Text = "";
			// 
			// tf_name
			// 
			this.tf_name.Location = new System.Drawing.Point(88, 32);
			this.tf_name.Name = "tf_name";
			this.tf_name.Size = new System.Drawing.Size(168, 20);
			this.tf_name.TabIndex = 1;
			this.tf_name.Text = "";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Location = new System.Drawing.Point(8, 32);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(56, 16);
			this.ultraLabel6.TabIndex = 99;
			this.ultraLabel6.Text = "Name";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Location = new System.Drawing.Point(8, 128);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(64, 16);
			this.ultraLabel5.TabIndex = 98;
			this.ultraLabel5.Text = "Datenbank";
			// 
			// ultraButton1
			// 
			appearance3.Image = resources.GetObject("appearance3.Image");
			this.ultraButton1.Appearance = appearance3;
			this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton1.Location = new System.Drawing.Point(448, 104);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(24, 24);
			this.ultraButton1.TabIndex = 97;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// tf_datei
			// 
			this.tf_datei.Location = new System.Drawing.Point(88, 104);
			this.tf_datei.Name = "tf_datei";
			this.tf_datei.Size = new System.Drawing.Size(360, 20);
			this.tf_datei.TabIndex = 4;
			this.tf_datei.Text = "";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Location = new System.Drawing.Point(8, 104);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(56, 16);
			this.ultraLabel4.TabIndex = 6;
			this.ultraLabel4.Text = "Datei";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(56, 16);
			this.ultraLabel3.TabIndex = 5;
			this.ultraLabel3.Text = "Typ";
			// 
			// cb_database
			// 
			this.cb_database.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_database.Items.AddRange(new object[] {
															 "MSSQL",
															 "MSDE",
															 "MySQL",
															 "Cache",
															 "MS-Access",
															 "iAnywhere"});
			this.cb_database.Location = new System.Drawing.Point(88, 8);
			this.cb_database.Name = "cb_database";
			this.cb_database.Size = new System.Drawing.Size(128, 21);
			this.cb_database.TabIndex = 0;
			// 
			// tf_port
			// 
			this.tf_port.Location = new System.Drawing.Point(88, 80);
			this.tf_port.MaxLength = 5;
			this.tf_port.Name = "tf_port";
			this.tf_port.Size = new System.Drawing.Size(64, 20);
			this.tf_port.TabIndex = 3;
			this.tf_port.Text = "";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Location = new System.Drawing.Point(8, 80);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(56, 16);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Port";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Location = new System.Drawing.Point(8, 56);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(56, 16);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Server";
			// 
			// tf_server
			// 
			this.tf_server.Location = new System.Drawing.Point(88, 56);
			this.tf_server.Name = "tf_server";
			this.tf_server.Size = new System.Drawing.Size(168, 20);
			this.tf_server.TabIndex = 2;
			this.tf_server.Text = "";
			// 
			// ultraExpandableGroupBox2
			// 
			this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(480, 190);
			this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 224);
			this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
			this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(480, 190);
			this.ultraExpandableGroupBox2.SupportThemes = false;
			this.ultraExpandableGroupBox2.TabIndex = 1;
			this.ultraExpandableGroupBox2.Text = "Tabelle";
			this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tb_database);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.panel1);
			this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(476, 166);
			this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
			// 
			// tb_database
			// 
			this.tb_database.AutoSizeMinHeight = 10;
			this.tb_database.AutoSizeMinWidth = 10;
			this.tb_database.AutoStretchColumnsToFitWidth = false;
			this.tb_database.AutoStretchRowsToFitHeight = false;
			this.tb_database.BackColor = System.Drawing.Color.Transparent;
			this.tb_database.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_database.CustomSort = false;
			this.tb_database.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_database.GridToolTipActive = true;
			this.tb_database.Location = new System.Drawing.Point(0, 32);
			this.tb_database.Name = "tb_database";
			this.tb_database.Size = new System.Drawing.Size(476, 134);
			this.tb_database.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_database.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.ultraButton4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(476, 32);
			this.panel1.TabIndex = 0;
			// 
			// ultraButton4
			// 
			appearance4.Image = resources.GetObject("appearance4.Image");
			this.ultraButton4.Appearance = appearance4;
			this.ultraButton4.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton4.Location = new System.Drawing.Point(448, 4);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(24, 24);
			this.ultraButton4.TabIndex = 107;
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(312, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 109;
			this.label1.Text = "Verbindung testen:";
			// 
			// wDatabase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 414);
			this.Controls.Add(this.ultraExpandableGroupBox2);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wDatabase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Datenbanken";
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Eigene Methoden

		/// <summary>
		/// Einstiegspunkt beim anklicken des Datenbank-Suchbuttons
		/// </summary>
		private void ultraButton1_Click(object sender, EventArgs e)
		{
			OpenFileDialog of = new OpenFileDialog();
			// On cancel the file field keeps its previous text.
			if(of.ShowDialog() == DialogResult.OK)
			{
				tf_datei.Text = of.FileName ;
			}
		}

		/// <summary>
		/// Tabelle der Verbindungen aufbauen
		/// </summary>
		public void Init_Table()
		{
			//sourcgrid auf klassentyp grid2
			tb_database.Redim(0,0);	
			// Redim(0,0) above empties the grid first, so repeated calls rebuild it rather than
			// append duplicate rows.
			tb_database.BorderStyle = BorderStyle.FixedSingle;
			tb_database.ColumnsCount = 6;
			tb_database.FixedRows = 1;
			tb_database.AutoSizeMinWidth = 50;
			tb_database.AutoStretchColumnsToFitWidth = true;
			
			// Row 0 becomes the header row; FixedRows = 1 keeps it from scrolling with the data.
			tb_database.Rows.Insert(0);
			tb_database.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

			//spaltenköpfe
			tb_database[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
			tb_database[0,0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_database.Columns[0].Width = 100;

			tb_database[0,1] = new SourceGrid2.Cells.Real.ColumnHeader("Typ");
			tb_database[0,1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_database.Columns[1].Width = 60;

			tb_database[0,2] = new SourceGrid2.Cells.Real.ColumnHeader("Server");
			tb_database[0,2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_database.Columns[2].Width = 100;

			tb_database[0,3] = new SourceGrid2.Cells.Real.ColumnHeader("Port");
			tb_database[0,3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_database.Columns[3].Width = 50;

			tb_database[0,4] = new SourceGrid2.Cells.Real.ColumnHeader("Datenbank");
			tb_database[0,4].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_database.Columns[4].Width = 100;

			tb_database[0,5] = new SourceGrid2.Cells.Real.ColumnHeader("Benutzer");
			tb_database[0,5].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_database.Columns[5].Width = 60;

			// Sorts the shared list in place, so the grid and every later index into wMain.alDb
			// use the same order. For example, the third sorted entry is list index 2 and grid row
			// 3.
			wMain.alDb.Sort();
			int pos = 0;
			foreach(de.obtenix.database.tdSql oDb in wMain.alDb)
			{
				//Datensätze hinzufügen
				pos ++;
				tb_database.Rows.Insert(pos);
				tb_database[pos,0] = new SourceGrid2.Cells.Real.Cell(oDb.sName);
				tb_database[pos,1] = new SourceGrid2.Cells.Real.Cell(oDb.sDatenbankTyp);
				tb_database[pos,2] = new SourceGrid2.Cells.Real.Cell(oDb.sServer);
				tb_database[pos,3] = new SourceGrid2.Cells.Real.Cell(oDb.sPort);
				tb_database[pos,4] = new SourceGrid2.Cells.Real.Cell(oDb.sDatenbankName);
				tb_database[pos,5] = new SourceGrid2.Cells.Real.Cell(oDb.sBenutzer);
			}
		}

		/// <summary>
		/// Verbindung testen
		/// </summary>
		private void ultraButton3_Click(object sender, EventArgs e)
		{
			// The name must be new: the trimmed name is compared exactly and case-sensitively with
			// every stored name. On a match the test is skipped and a hint is shown.
			bool bFound = false;
			foreach(de.obtenix.database.tdSql oter in wMain.alDb)
			{
				if(oter.sName == tf_name.Text.Trim())
				{
					bFound = true;
					break;
				}
			}
			if(!bFound)
			{
				//Verbindung testen
				de.obtenix.database.tdSql oTest = new de.obtenix.database.tdSql();
			
				oTest.iDatenbankTyp = cb_database.SelectedIndex;
				oTest.sName = tf_name.Text.Trim();
				oTest.sServer = tf_server.Text.Trim();
				// Empty or non-numeric text makes Convert.ToInt32 throw before the test runs.
				oTest.hServer = de.obtenix.tools.taSmall.Convert_int_to_hex(Convert.ToInt32(tf_hServer.Text.Trim()));
				oTest.sPort = tf_port.Text.Trim();
				oTest.sFile = tf_datei.Text.Trim();
				oTest.sDatenbankName = tf_database.Text.Trim();
				oTest.sBenutzer = tf_user.Text.Trim();
				oTest.sKennwort = tf_kw.Text.Trim();

				// Success enables the add button; failure only resets the caption.
				if(de.obtenix.database.tdFunction.TestDatabase(oTest))
				{
					ultraButton3.Text = "verbunden";
					ultraButton2.Enabled = true;
				}
				else
				{
					ultraButton3.Text = "nicht verbunden";
				}
			}
			else
			{
				MessageBox.Show(this,"Der Name ist schon vergeben", "Hinweis", MessageBoxButtons.OK , MessageBoxIcon.Information );
			}
		}

		/// <summary>
		/// Verbindung in Liste hinzufügen
		/// </summary>
		private void ultraButton2_Click(object sender, EventArgs e)
		{
			// Builds the entry again from the current field values, not from the tested object.
			// hServer is stored as typed, without the hex conversion the test applies.
			de.obtenix.database.tdSql oNew = new de.obtenix.database.tdSql();
			oNew.iDatenbankTyp = cb_database.SelectedIndex;
			oNew.sName = tf_name.Text.Trim();
			oNew.sServer = tf_server.Text.Trim();
			oNew.sPort = tf_port.Text.Trim();
			oNew.sFile = tf_datei.Text.Trim();
			oNew.hServer = tf_hServer.Text.Trim();
			oNew.sDatenbankName = tf_database.Text.Trim();
			oNew.sBenutzer = tf_user.Text.Trim();
			oNew.sKennwort = tf_kw.Text.Trim();

			wMain.alDb.Add(oNew);
			// Saves before the grid is rebuilt, so the file matches the list.
			Save_Connections();

			//Liste aktualisieren
			tf_name.Text = "";
			tf_datei.Text = "";
			tf_kw.Text = "";
			tf_port.Text = "";
			tf_server.Text = "";
			tf_user.Text = "";
			Init_Table();
			// Disables adding again, so the next entry must pass a test first.
			ultraButton2.Enabled = false;
			ultraButton3.Text = "nicht verbunden";
		}

		/// <summary>
		/// Verbindungen speichern
		/// </summary>
		public void Save_Connections()
		{
			// Writes one row per entry of wMain.alDb to a table named Database with untyped
			// columns, then overwrites database.xml in the startup folder.
			System.Data.DataSet oDataSet = new System.Data.DataSet ();

			//connections füllen
			oDataSet.Tables.Add("Database");
			oDataSet.Tables[0].Columns.Add("iDatenbankTyp");
			oDataSet.Tables[0].Columns.Add("sName");
			oDataSet.Tables[0].Columns.Add("sServer");
			oDataSet.Tables[0].Columns.Add("hServer");
			oDataSet.Tables[0].Columns.Add("sPort");
			oDataSet.Tables[0].Columns.Add("sFile");
			oDataSet.Tables[0].Columns.Add("sDatenbankName");
			oDataSet.Tables[0].Columns.Add("sBenutzer");
			oDataSet.Tables[0].Columns.Add("sKennwort");
			// Only one table exists, so this loop runs once.
			for(int tab = 0 ; tab < oDataSet.Tables.Count ; tab ++)
			{
				foreach(de.obtenix.database.tdSql odb in wMain.alDb)
				{
					System.Data.DataRow dr = oDataSet.Tables[tab].NewRow ();
					dr["iDatenbankTyp"] = odb.iDatenbankTyp;
					dr["sName"] = odb.sName;
					dr["sServer"] = odb.sServer;
					dr["hServer"] = odb.hServer;
					dr["sPort"] = odb.sPort;
					dr["sFile"] = odb.sFile;
					dr["sDatenbankName"] = odb.sDatenbankName;
					dr["sBenutzer"] = odb.sBenutzer;
					dr["sKennwort"] = odb.sKennwort;
					oDataSet.Tables[tab].Rows.Add(dr);
				}
			}
			// WriteSchema embeds the column layout in the file alongside the rows.
			oDataSet.WriteXml (Application.StartupPath+@"\database.xml", System.Data.XmlWriteMode.WriteSchema);
		}


		/// <summary>
		/// Datensatz löschen
		/// </summary>
		private void ultraButton4_Click(object sender, EventArgs e)
		{
			try
			{
				// Row 0 is the header, so iPos-1 is the list index. With no row selected, the
				// indexer throws and the empty catch ends the handler silently.
				int iPos = tb_database.Selection.SelectedRows[0].Index;
				de.obtenix.database.tdSql oTmp = (de.obtenix.database.tdSql)wMain.alDb[iPos-1];
				// At least one entry must remain; with a single entry only a hint is shown.
				if(wMain.alDb.Count > 1)
				{
					if(MessageBox.Show(this,"Soll " + oTmp.sName + " gelöscht werden?", "Löschen", MessageBoxButtons.YesNo , MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Removes the entry, saves and redraws, keeping the list, the file and the
						// grid in step.
						wMain.alDb.RemoveAt(iPos-1);
						Save_Connections();
						Init_Table();
					}
				}
				else
				{
					MessageBox.Show(this,"Der letzte Eintrag kann nicht gelöscht werden", "Hinweis", MessageBoxButtons.OK , MessageBoxIcon.Information );
				}
			}
			catch(Exception )
			{
				
			}
		}
		#endregion
	}
}
