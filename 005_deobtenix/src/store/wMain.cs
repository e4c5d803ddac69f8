/*
 * Acts as the main MDI window and the program's start-up sequence. The constructor reads registry
 * values, runs the serial and trial-period check, loads connection descriptors from database.xml
 * and shows the login dialog. After login it compares the stored schema version with wUpdate,
 * builds the designer UI, and fills five dockable grids: appointments, resubmissions, reports,
 * quick companies and quick persons. Two one-minute timers then refresh those grids and raise
 * appointment reminders. Other forms reach the session through static fields (user, connector,
 * connection list, shared child windows). The dock layout is restored from a per-user blob at
 * start-up and saved back to it in Dispose.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using SourceGrid2;
using System.IO;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using Microsoft.Win32;
using SourceGrid2.VisualModels;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using de.obtenix.database;
using de.obtenix.tools;
using de.obtenix.system.cIconHelper;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für wMain.
	/// </summary>
	public class wMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to true only when the registry value FF reads "1" after trimming; a missing value
		/// leaves it false.
		/// </summary>
		public static bool  bFirstStartFlag      = false;
		/// <summary>
		/// Starts at 1 and is replaced after login by system default index 2; a stored -1 is mapped
		/// back to 1 before it is compared with wUpdate.iAktuelleVersion.
		/// </summary>
		public static int   iDatabaseVersion     = 1;
		public static string sDBDir              = @"\sybase\";
		public static string sDBFile             = "storev1.db";
		/// <summary>
		/// Object key passed to tdFunction.get_iDefault to read system-wide defaults: index 2 holds
		/// the database version and index 0 holds iEmailInit.
		/// </summary>
		public static string sSystem             = "__system";
		/// <summary>
		/// Overwritten by the trimmed registry value PRKey when it can be read. It is validated
		/// with taSecurity.Check_Key, and its first characters decide whether Init_SOLD runs.
		/// </summary>
		public static string sSerial             = "0000000000000000";
		public static int    iEmailInit          = 0;
		public static int    iTVBeginn           = 8;
		public static int    iTVEnde             = 20;
		/// <summary>
		/// Appended to the window title after InitializeComponent, which replaces the title the
		/// designer sets.
		/// </summary>
		public static string sVersion            = "1.10.02";

    public static IconListManager _iconFile = new IconListManager(new ImageList(), cIconReader.IconSize.Small);

    public static de.obtenix.database.tdSql    oSql = new de.obtenix.database.tdSql();

    /// <summary>
    /// Holds the cAnwendung list from the last Init_Menu_Anwendung call; umHeader_ToolClick scans
    /// it to match the dynamic "_sAnw"+name tool keys.
    /// </summary>
    ArrayList     alAnw;
    
    public static DateTime dtTerminView;
		/// <summary>
		/// Created empty in the constructor before login; its sName, sObjekt and sLayoutId are read
		/// only after the login dialog has returned.
		/// </summary>
		public static stUser   oUser;
    public wSelektion      oSelektion;
    /// <summary>
    /// Time manager and mail client are single static instances created once in the constructor;
    /// the toolbar toggles them between shown and hidden rather than creating new ones.
    /// </summary>
    public static wTManagement oTimeM;
    public static wEmailClient oEmailC;
    /// <summary>
    /// Created before the login dialog opens; the "_mnDatenbank" tool toggles it and calls
    /// Init_Table before each show.
    /// </summary>
    public        wDatabase    oDatabase;
    /// <summary>
    /// Created before login and used by CheckTermine and Load_Termine for their direct SQL queries.
    /// </summary>
    public static cDbConnector oDbC;
    /// <summary>
    /// Filled from database.xml in the constructor, one tdSql per row across all tables, then
    /// sorted.
    /// </summary>
    public static System.Collections.ArrayList alDb;

    private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _wObjekt_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _wObjekt_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea ultraToolbarsDockArea2;
		private UltraToolbarsDockArea ultraToolbarsDockArea4; 
		private UltraToolbarsDockArea _wMain_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _wMain_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _wMain_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _wMain_Toolbars_Dock_Area_Bottom;
		private UnpinnedTabArea _wMainUnpinnedTabAreaLeft;
		private UnpinnedTabArea _wMainUnpinnedTabAreaRight;
		private UnpinnedTabArea _wMainUnpinnedTabAreaTop;
		private UnpinnedTabArea _wMainUnpinnedTabAreaBottom;
		private AutoHideControl _wMainAutoHideControl;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar usb_unten;
		/// <summary>
		/// Becomes true only when login fails; Dispose then skips saving the dock layout, because
		/// no valid user layout id exists.
		/// </summary>
		private bool bAborted = false;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager umHeader;
		/// <summary>
		/// Both timers are set to 60000 ms in the constructor. ti_time redraws three grids;
		/// ti_CheckReports runs the reminder check.
		/// </summary>
		private System.Windows.Forms.Timer ti_time = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer ti_CheckReports = new System.Windows.Forms.Timer();
		private System.Windows.Forms.ImageList imgWV;
		private SourceGrid2.Grid           tb_termine;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private SourceGrid2.Grid tb_wv;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
		private Infragistics.Win.UltraWinDock.UltraDockManager udmMain;
		private SourceGrid2.Grid tb_bericht;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea9;
		private System.Windows.Forms.ImageList imgBericht;
		private SourceGrid2.Grid tb_qfirma;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea10;
		private SourceGrid2.Grid tb_qpersonen;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow5;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea7;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea11;
		private System.ComponentModel.IContainer components;

    #region Konstruktoren etc.
    /// <summary>
    /// Order matters: registry and licence checks run first, then the connection list, login,
    /// schema version check, InitializeComponent, grid filling, timers and layout restore. The
    /// grids and umHeader exist only after InitializeComponent, so every Load_ and Init_ call must
    /// come after it.
    /// </summary>
    public wMain() {
      this.alAnw = new System.Collections.ArrayList();
      alDb       = new System.Collections.ArrayList();
			oUser      = new stUser();
			// "-1" marks a registry value that could not be read; TWD still at "-1" triggers
			// creation of a new trial period below.
			string sTWD               = "-1";
			string sTWT               = "-1";
			Microsoft.Win32.RegistryKey regKey;
			// Registry lesen
			try {
				// OpenSubKey yields null when the key is absent. The GetValue calls then throw and
				// are swallowed one by one, so each field keeps its default, and the Close call's
				// failure is caught by the outer handler.
				regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\obtenix GmbH");
				try {
					// Serial 
					try {
						sSerial = regKey.GetValue("PRKey").ToString().Trim();
					}
					catch (Exception) {}
					// Testversion
					try {
						sTWD = regKey.GetValue("TWD").ToString().Trim();
					}
					catch (Exception) {}
					try {
						// TWT is stored encrypted, so it is decrypted before use. After decryption
						// it is a 12-digit year-month-day-hour-minute number, and comparing such
						// numbers orders them the same way as comparing the times.
						sTWT = taSecurity.Decrypt(regKey.GetValue("TWT").ToString().Trim());
					}
					catch (Exception) {}
					// Ersterstart
					if (regKey.GetValue("FF").ToString().Trim() == "1") { 
						wMain.bFirstStartFlag = true;
					}
				}
				catch (Exception) {}
				regKey.Close();
			}
			catch (Exception) {}
			
			// The database window is created before the logo and login so that it already exists
			// when the toolbar toggles it.
			this.oDatabase = new wDatabase();
			wLogo  oLogo   = new wLogo();
			oLogo.Show();
			// Serialcheck
			bool bSerial   = taSecurity.Check_Key(sSerial);
			// Testversion prüfen
			if (sTWD == "-1") { 
				regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\obtenix GmbH");
				regKey.SetValue("TWD",System.Convert.ToString(14));
				DateTime dtNow = System.DateTime.Now;
				DateTime dtWhen = dtNow.AddDays(14);
				regKey.SetValue("TWT",taSecurity.Encrypt(taSmall.TransDate_to_JJJJMMTTHHMM(dtWhen).ToString()));
				regKey.Close();
				sTWT = taSmall.TransDate_to_JJJJMMTTHHMM(dtWhen).ToString();
			}
			// Runs only when the serial fails Check_Key. An expired TWT shows a notice and then
			// the key dialog. If the static sSerial still fails the check afterwards, the process
			// ends with exit code 0; otherwise start-up continues.
			if (!bSerial) {
				if (System.Convert.ToInt64(sTWT) < taSmall.TransDate_to_JJJJMMTTHHMM(System.DateTime.Now)) {
					if (MessageBox.Show(this,"Testversion ist leider abgelaufen. Bitte wenden Sie sich an obtenix GmbH","Ihre Testversion",MessageBoxButtons.OK,MessageBoxIcon.Information) == DialogResult.OK) {
						wKeyCode oKey = new wKeyCode();
						oKey.ShowDialog();
						// wenn nach dem Eintippen immer noch kein RichtigerKey
						if (!taSecurity.Check_Key(sSerial)) {
							Environment.Exit(0);
						}
					}
				}
				else {
					// While the trial is still running, the expiry date is shown in day.month.year
					// form on every start.
					MessageBox.Show(this,"Ihre Testversion ist bis zum "+taSmall.TransDate_to_TTPMMPJJJJ(sTWT)+" gültig.","Ihre Testversion",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			// database.xml is read from the program folder, and each row of every table becomes
			// one tdSql. All nine columns are read per row, so a missing column throws. That
			// failure, or a missing file, is swallowed and keeps any entries already added.
			try {
				string sPath      = Application.StartupPath + "\\database.xml";
				DataSet oDS       = new DataSet();
				oDS.ReadXml(sPath);
				alDb.Clear();
				// Schleife über alle Tabellen
				for (int i=0; i < oDS.Tables.Count; i++) { 
					// Schleife über alle Zeilen
					for (int j=0; j < oDS.Tables[i].Rows.Count; j++) { 
						DataRow dRow    = oDS.Tables[i].Rows[j];
						tdSql   oDbTemp = new tdSql();
						oDbTemp.iDatenbankTyp   = System.Convert.ToInt32(dRow["iDatenbankTyp"].ToString().Trim());
						oDbTemp.sName           = dRow["sName"].ToString().Trim();
						oDbTemp.sServer         = dRow["sServer"].ToString().Trim();
						oDbTemp.hServer         = dRow["hServer"].ToString().Trim();
						oDbTemp.sPort           = dRow["sPort"].ToString().Trim();
						oDbTemp.sFile           = dRow["sFile"].ToString().Trim();
						oDbTemp.sDatenbankName  = dRow["sDatenbankName"].ToString().Trim();
						oDbTemp.sBenutzer       = dRow["sBenutzer"].ToString().Trim();
						oDbTemp.sKennwort       = dRow["sKennwort"].ToString().Trim();
						alDb.Add(oDbTemp);
					}
				}
			}
			catch (Exception) { }
			// ArrayList.Sort orders the entries using tdSql's own comparison.
			alDb.Sort();
			// Connection holen
			oDbC         = new cDbConnectorAsa();
			// Anmelden
			wLogin oLogin   = new wLogin();
			oLogin.ShowDialog();
			// A cancelled or failed login ends the process before any UI is built; bAborted keeps
			// Dispose from writing a layout.
			if (!oLogin.bLogin) {
				bAborted = true;
				Environment.Exit(0);
			}

			// Datenbankversion holen
			iDatabaseVersion = tdFunction.get_iDefault(sSystem,2);
					
			// -1 from get_iDefault means no stored value, so the schema is treated as version 1.
			if (iDatabaseVersion == -1) {
				iDatabaseVersion = 1;
			}
					
			// Updatecheck
			wUpdate  oUpdate = new wUpdate();
			// Three cases: program newer than the database starts the update and continues;
			// database newer than the program shows a notice and exits; equal versions continue
			// directly.
			if (oUpdate.iAktuelleVersion > iDatabaseVersion) {
				oUpdate.Show();
				oUpdate.Update_Database();
			}
			else if (oUpdate.iAktuelleVersion < iDatabaseVersion) {
				MessageBox.Show(this,"Ihre Version ist älter als die der Datenbank, bitte kontaktieren Sie Ihren Administrator","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
				Environment.Exit(0);
			}

			oUpdate.Dispose();
			
			//
			// Required für Windows-Formular Designer-Unterstützung
			//
			InitializeComponent();
			this.Text                     = "S.T.O.R.E. - Rel.: "+sVersion;
			oSelektion                    = new wSelektion();
			oTimeM                        = new wTManagement();
			oEmailC                       = new wEmailClient();
			// oTimeM gets a back reference so it can call this form; oEmailC only gets the MDI
			// parent.
			oTimeM.MdiParent              = this;
			oTimeM.oMain                  = this;
			oEmailC.MdiParent             = this;
			// MDI init
			oEmailC.MdiParent.LayoutMdi(taDesign.MdiLayout);
			oDatabase.MdiParent           = this;
			Init_QuickPerson();
			Init_QuickFirma();
			// Panel 0 is the 200-pixel-wide text panel; panel 1 shows the time and panel 2 is
			// read-only.
			usb_unten.Panels[0].Text      = oUser.sName;
			Load_Termine();
			Load_WV();
			Load_Berichte();
			// Timer
			ti_time.Interval              = 60000;
			ti_time.Enabled               = true;
      ti_time.Tick                  += new System.EventHandler(this.ti_timer_tick);
      ti_CheckReports.Interval      = 60000;
			ti_CheckReports.Enabled       = true;
      ti_CheckReports.Tick          += new System.EventHandler(this.ti_timer_Checker);
			// EmailClient
			oEmailC.Init_EC();
			// Check ob die Mailkomponenten installiert sind
			iEmailInit                    = tdFunction.get_iDefault(sSystem,0);
			// Anwendungen als Buttons in Toolbar eintragen
			Init_Menu_Anwendung();
			this.WindowState              = FormWindowState.Maximized;
			// Restores the saved dock layout: the blob for sLayoutId is copied into a
			// MemoryStream, rewound to position 0 so LoadFromBinary reads from the start, and
			// applied to udmMain. An empty id or any failure leaves the designer layout in place.
			try {
				if (oUser.sLayoutId.Length > 0) {
					Byte[] oFile = tdFunction.get_File(oUser.sLayoutId);
					System.IO.MemoryStream oStream = new System.IO.MemoryStream(oFile.Length);
					oStream.Write(oFile,0,Convert.ToInt32(oFile.Length));
					oStream.Seek(0,0);
					udmMain.LoadFromBinary(oStream);
				} 
			}
			catch (Exception) {}
					// The logo is hidden only after the whole start-up; an exit on an earlier path
					// never reaches this.
					oLogo.Hide();
					oLogo.Dispose();
			// SOL-D freischalten
			if (sSerial.Length > 3 && sSerial.Substring(0,3) == "SOL") {
				Init_SOLD();
			}
	  }
		#endregion

		#region InitAndSetup

		/// <summary>
		/// SOL-D aktivieren
		/// </summary>
		private void Init_SOLD() {
			// Index 30 in umHeader.Tools is _mnForecast1, the Forecast menu that
			// InitializeComponent hides. The index follows the order of the designer's
			// Tools.AddRange, so inserting tools before it changes which tool becomes visible;
			// application buttons are appended after it.
			this.umHeader.Tools[30].SharedProps.Visible = true;
		}

		/// <summary>
		/// Init_Anwendungen()
		/// holt alle Anwendungen von der Datenbank und trägt sie als Buttons in die Toolbar ein 
		/// eher rudimentär implementiert
		/// </summary>
		public void Init_Menu_Anwendung() {
			// die Toolbar wird ausgeblendet wenn nix da ist 
			umHeader.Toolbars[2].Visible = true;
			// holt alle Anwendungen von der Datenbank
			    this.alAnw = tdFunction.get_Anwendungen();
			// löscht das Menü wenn es besteht 
			umHeader.Toolbars[2].Tools.Clear();
			// FÜhrt alle Anwendungen von der Datenbank gegen
			foreach (de.obtenix.tools.cAnwendung cA in this.alAnw) {
				// den evt. Schlüsselwert aufbauen
				string sKeyIcon = "_sAnw" + cA.sName;
				// das ToolBarIcon aueinander iterieren  
				Infragistics.Win.Appearance appear = new Infragistics.Win.Appearance();
				// um das Icon zu laden <br>
				appear.Image = cIconReader.GetFileIcon(cA.sPfad,cIconReader.IconSize.Large, false).ToBitmap();
				// One button is created per application, with the key "_sAnw" plus the application
				// name; umHeader_ToolClick rebuilds the same key to find the application again.
				Infragistics.Win.UltraWinToolbars.ButtonTool _Anwendung0 = new Infragistics.Win.UltraWinToolbars.ButtonTool(sKeyIcon);
				_Anwendung0.SharedProps.AppearancesSmall.Appearance = appear;
				_Anwendung0.SharedProps.Caption = cA.sName;
				_Anwendung0.Key = sKeyIcon;
				// Any tool already registered under this key is removed first, so a rerun of the
				// method or two applications with the same name leave one tool per key.
				if (this.umHeader.Tools.Exists(sKeyIcon)) {
					this.umHeader.Tools.Remove(this.umHeader.Tools[sKeyIcon]);
				}
				// The tool must be registered in umHeader.Tools before the toolbar can reference
				// it by key through AddTool.
				this.umHeader.Tools.Add(_Anwendung0);
				umHeader.Toolbars[2].Tools.AddTool(sKeyIcon);
			}
			// Without applications the toolbar is hidden again; it was made visible at the start
			// of the method.
			if (alAnw.Count < 1) {
				umHeader.Toolbars[2].Visible = false;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			// Saves the dock layout on every dispose after a successful login. An existing id has
			// its old blob deleted and is reused. Otherwise a new id is generated and stored as
			// default 4 of the user's object, and the constructor reads that id back as sLayoutId
			// on the next start.
			if (!bAborted) {
				if (oUser.sLayoutId.Length > 0) {
					tdFunction.Delete_File(oUser.sLayoutId);
				}
				else {
					// neue ID generieren
					oUser.sLayoutId = tdFunction.get_New_Id("0000",0);
					tdFunction.Insert_Defaults(oUser.sObjekt,4,oUser.sLayoutId);
				}
				// Layoutparameter abspeichern
				MemoryStream oOutStream = new MemoryStream();
				// The layout is serialised to memory, rewound, copied into an array of exactly the
				// stream length and stored under the id; the constructor reverses these steps with
				// LoadFromBinary.
				udmMain.SaveAsBinary(oOutStream);
				oOutStream.Seek(0,0);
				Byte[] oFile      = new Byte[oOutStream.Length];
				oOutStream.Read(oFile,0,Convert.ToInt32(oOutStream.Length));
				tdFunction.Insert_File(oUser.sLayoutId,oFile);
				oOutStream.Close();
			}
			// Standard designer cleanup of the components container, after the layout has been
			// written.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region TimerMethoden

		/// <summary>
		/// ti_timer_tick()
		/// ruft jede Minuten die Methoden auf um die UI-Elemente upzudaten
		/// </summary>
		private void ti_timer_tick(object sender, EventArgs e) {
			// Each tick rebuilds the three grids from the database, so changes made in other
			// windows show up within a minute.
			Load_Termine();
			Load_WV();
			Load_Berichte();
		}

		/// <summary>
		/// ti_timer_Checker()
		/// ruft jede Minuten einen Erinnerungscheck auf 
		/// </summary>
		private void ti_timer_Checker(object sender, EventArgs e) {
			// Runs on the second timer with the same 60-second interval.
			CheckTermine();	
		}

		#endregion

		#region WinForm-Generiertes Zeug
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The whole start-up sequence runs inside the constructor, so a failed login or
			// version check exits before the message loop starts.
			Application.Run(new wMain());
		}

		/// <summary>
		/// Designer code that builds three toolbars, the status bar and five dock panes. Each tool
		/// key is created twice: one instance is placed on a toolbar or popup menu, and the
		/// instance with suffix 1 (or the other copy), added to umHeader.Tools, carries the caption
		/// and image. The grids are tied to popup menus through SetContextMenuUltra, and their
		/// Resize and DoubleClick events are wired to the handlers below.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar0 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("store");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnsystem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnsystem");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnForecast = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnForecast");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnTools");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnAnsicht = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnAnsicht");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnHilfe = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnHilfe");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Schaltfläche");
			Infragistics.Win.UltraWinToolbars.ButtonTool _btFinden = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btFinden");
			Infragistics.Win.UltraWinToolbars.ButtonTool _btPersonenakte = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btPersonenakte");
			Infragistics.Win.UltraWinToolbars.ButtonTool _btnUnternehmensakte = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btnUnternehmensakte");
			Infragistics.Win.UltraWinToolbars.ButtonTool _mnTimeManager = new Infragistics.Win.UltraWinToolbars.ButtonTool("_mnTimeManager");
			Infragistics.Win.UltraWinToolbars.ButtonTool _btEmailClient = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btEmailClient");
			Infragistics.Win.UltraWinToolbars.ButtonTool _btDokumentenimport = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btDokumentenimport");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Anwendungen");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnsystem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnsystem");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnEinstellung0 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnEinstellung");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnBeenden = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnBeenden", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnTools1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnTools");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnFormulare = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnFormulare", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnAnsicht1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnAnsicht");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnVollansicht = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnVollansicht", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnHilfe1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnHilfe");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnInfo = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnInfo", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnHandbuch = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnHandbuch", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnEinstellung = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnEinstellung");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wMain));
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnComboBoxen = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnComboBoxen", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnDatenbank = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnDatenbank", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnIdentifikationsschlüssel = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnIdentifikationsschlüssel", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnAnwendungen = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnAnwendungen", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnBeenden1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnBeenden", "");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnComboBoxen1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnComboBoxen", "");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnDatenbank1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnDatenbank", "");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnIdentifikationsschlüssel1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnIdentifikationsschlüssel", "");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnAnwendungen1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnAnwendungen", "");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnFormulare1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnFormulare", "");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnVollansicht1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnVollansicht", "");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnInfo1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnInfo", "");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnHandbuch1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnHandbuch", "");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _btPersonenakte1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btPersonenakte");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _btnUnternehmensakte1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btnUnternehmensakte");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _btFinden1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btFinden");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _mnTimeManager1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_mnTimeManager");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _btEmailClient1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btEmailClient");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool _btDokumentenimport1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btDokumentenimport");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnTermin = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnTermin");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popnTermin = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popnTermin", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popnTermin1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popnTermin", "");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _popmWV = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_popmWV");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popWiedervorlage = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popWiedervorlage", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popWiedervorlage1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popWiedervorlage", "");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _popmQF = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_popmQF");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQFadd = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQFadd", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQFdel = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQFdel", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQFadd1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQFadd", "");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQFdel1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQFdel", "");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQPadd = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQPadd", "");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQPdel = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQPdel", "");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _popmQP = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_popmQP");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQPadd1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQPadd", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _popQPdel1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_popQPdel", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _mnForecast1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_mnForecast");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnProjektübersicht = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnProjektübersicht", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnFCAMS = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnFCAMS", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnProjektübersicht1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnProjektübersicht", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _mnFCAMS1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_mnFCAMS", "");
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel0 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane0 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("600653c0-38e2-4e5e-a71f-a52ce6ed479a"));
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane0 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c7e93611-8bf7-4b6e-9f5b-88034f98eeff"), new System.Guid("b75870a4-eea3-4c69-bf94-dd36714e7e80"), -1, new System.Guid("600653c0-38e2-4e5e-a71f-a52ce6ed479a"), 0);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("709b8d1f-537c-486b-ae81-d55815458109"), new System.Guid("3e77f681-039f-4549-8274-c11a8eacc5d0"), -1, new System.Guid("600653c0-38e2-4e5e-a71f-a52ce6ed479a"), 0);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("d597b88a-f278-4f8b-98cf-261b218c1871"), new System.Guid("70aa5945-7a03-455d-9c40-6c3d9bff980f"), -1, new System.Guid("600653c0-38e2-4e5e-a71f-a52ce6ed479a"), 0);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0b88af57-3525-400c-a5ae-992461048f2e"), new System.Guid("531af5f9-0ba2-4e03-90a9-0ae202648671"), -1, new System.Guid("600653c0-38e2-4e5e-a71f-a52ce6ed479a"), 0);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("1a5c1747-0858-4eda-ac2f-c9c62d0eba6f"), new System.Guid("fd7c709b-6da5-4756-a82e-21844f72c6b8"), -1, new System.Guid("600653c0-38e2-4e5e-a71f-a52ce6ed479a"), 0);
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("b75870a4-eea3-4c69-bf94-dd36714e7e80"));
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("3e77f681-039f-4549-8274-c11a8eacc5d0"));
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("70aa5945-7a03-455d-9c40-6c3d9bff980f"));
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("531af5f9-0ba2-4e03-90a9-0ae202648671"));
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane5 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("fd7c709b-6da5-4756-a82e-21844f72c6b8"));
			this.tb_termine = new SourceGrid2.Grid();
			this.tb_wv = new SourceGrid2.Grid();
			this.tb_bericht = new SourceGrid2.Grid();
			this.tb_qfirma = new SourceGrid2.Grid();
			this.tb_qpersonen = new SourceGrid2.Grid();
			this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.umHeader = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wObjekt_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wObjekt_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.usb_unten = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.udmMain = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._wMainUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._wMainUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._wMainUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._wMainUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._wMainAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.imgWV = new System.Windows.Forms.ImageList(this.components);
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea9 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.imgBericht = new System.Windows.Forms.ImageList(this.components);
			this.windowDockingArea10 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea7 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.windowDockingArea11 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			((System.ComponentModel.ISupportInitialize)(this.umHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udmMain)).BeginInit();
			this.dockableWindow1.SuspendLayout();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.dockableWindow3.SuspendLayout();
			this.dockableWindow4.SuspendLayout();
			this.dockableWindow5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tb_termine
			// 
			this.tb_termine.AutoSizeMinHeight = 10;
			this.tb_termine.AutoSizeMinWidth = 10;
			this.tb_termine.AutoStretchColumnsToFitWidth = false;
			this.tb_termine.AutoStretchRowsToFitHeight = false;
			this.tb_termine.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.umHeader.SetContextMenuUltra(this.tb_termine, "_mnTermin");
			this.tb_termine.CustomSort = false;
			this.tb_termine.GridToolTipActive = true;
			this.tb_termine.Location = new System.Drawing.Point(0, 26);
			this.tb_termine.Name = "tb_termine";
			this.tb_termine.Size = new System.Drawing.Size(248, 74);
			this.tb_termine.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab)
				| SourceGrid2.GridSpecialKeys.PageDownUp)
				| SourceGrid2.GridSpecialKeys.Enter)
				| SourceGrid2.GridSpecialKeys.Escape)
				| SourceGrid2.GridSpecialKeys.Control)
				| SourceGrid2.GridSpecialKeys.Shift)
				| SourceGrid2.GridSpecialKeys.Space)
				| SourceGrid2.GridSpecialKeys.Mouse)
				| SourceGrid2.GridSpecialKeys.Ctrl_R)
				| SourceGrid2.GridSpecialKeys.ClipBoard)));
			this.tb_termine.TabIndex = 57;
			this.tb_termine.SizeChanged += new System.EventHandler(this.tb_termine_Resize);
			this.tb_termine.DoubleClick += new System.EventHandler(this.tb_termine_DoubleClick);
			this.tb_termine.Resize += new System.EventHandler(this.tb_termine_Resize);
			// 
			// tb_wv
			// 
			this.tb_wv.AutoSizeMinHeight = 10;
			this.tb_wv.AutoSizeMinWidth = 10;
			this.tb_wv.AutoStretchColumnsToFitWidth = false;
			this.tb_wv.AutoStretchRowsToFitHeight = false;
			this.tb_wv.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.umHeader.SetContextMenuUltra(this.tb_wv, "_popmWV");
			this.tb_wv.CustomSort = false;
			this.tb_wv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_wv.GridToolTipActive = true;
			this.tb_wv.Location = new System.Drawing.Point(0, 26);
			this.tb_wv.Name = "tb_wv";
			this.tb_wv.Size = new System.Drawing.Size(248, 76);
			this.tb_wv.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab)
				| SourceGrid2.GridSpecialKeys.PageDownUp)
				| SourceGrid2.GridSpecialKeys.Enter)
				| SourceGrid2.GridSpecialKeys.Escape)
				| SourceGrid2.GridSpecialKeys.Control)
				| SourceGrid2.GridSpecialKeys.Shift)
				| SourceGrid2.GridSpecialKeys.Space)
				| SourceGrid2.GridSpecialKeys.Mouse)
				| SourceGrid2.GridSpecialKeys.Ctrl_R)
				| SourceGrid2.GridSpecialKeys.ClipBoard)));
			this.tb_wv.TabIndex = 71;
			this.tb_wv.Resize += new System.EventHandler(this.tb_wv_Resize);
			this.tb_wv.DoubleClick += new System.EventHandler(this.tb_wv_DoubleClick_1);
			// 
			// tb_bericht
			// 
			this.tb_bericht.AutoSizeMinHeight = 10;
			this.tb_bericht.AutoSizeMinWidth = 10;
			this.tb_bericht.AutoStretchColumnsToFitWidth = false;
			this.tb_bericht.AutoStretchRowsToFitHeight = false;
			this.tb_bericht.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_bericht.CustomSort = false;
			this.tb_bericht.GridToolTipActive = true;
			this.tb_bericht.Location = new System.Drawing.Point(0, 26);
			this.tb_bericht.Name = "tb_bericht";
			this.tb_bericht.Size = new System.Drawing.Size(248, 69);
			this.tb_bericht.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab)
				| SourceGrid2.GridSpecialKeys.PageDownUp)
				| SourceGrid2.GridSpecialKeys.Enter)
				| SourceGrid2.GridSpecialKeys.Escape)
				| SourceGrid2.GridSpecialKeys.Control)
				| SourceGrid2.GridSpecialKeys.Shift)
				| SourceGrid2.GridSpecialKeys.Space)
				| SourceGrid2.GridSpecialKeys.Mouse)
				| SourceGrid2.GridSpecialKeys.Ctrl_R)
				| SourceGrid2.GridSpecialKeys.ClipBoard)));
			this.tb_bericht.TabIndex = 73;
			this.tb_bericht.Resize += new System.EventHandler(this.tb_bericht_Resize);
			this.tb_bericht.DoubleClick += new System.EventHandler(this.tb_bericht_DoubleClick_1);
			// 
			// tb_qfirma
			// 
			this.tb_qfirma.AutoSizeMinHeight = 10;
			this.tb_qfirma.AutoSizeMinWidth = 10;
			this.tb_qfirma.AutoStretchColumnsToFitWidth = false;
			this.tb_qfirma.AutoStretchRowsToFitHeight = false;
			this.tb_qfirma.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.umHeader.SetContextMenuUltra(this.tb_qfirma, "_popmQF");
			this.tb_qfirma.CustomSort = false;
			this.tb_qfirma.GridToolTipActive = true;
			this.tb_qfirma.Location = new System.Drawing.Point(0, 26);
			this.tb_qfirma.Name = "tb_qfirma";
			this.tb_qfirma.Size = new System.Drawing.Size(248, 116);
			this.tb_qfirma.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab)
				| SourceGrid2.GridSpecialKeys.PageDownUp)
				| SourceGrid2.GridSpecialKeys.Enter)
				| SourceGrid2.GridSpecialKeys.Escape)
				| SourceGrid2.GridSpecialKeys.Control)
				| SourceGrid2.GridSpecialKeys.Shift)
				| SourceGrid2.GridSpecialKeys.Space)
				| SourceGrid2.GridSpecialKeys.Mouse)
				| SourceGrid2.GridSpecialKeys.Ctrl_R)
				| SourceGrid2.GridSpecialKeys.ClipBoard)));
			this.tb_qfirma.TabIndex = 86;
			this.tb_qfirma.Resize += new System.EventHandler(this.tb_qfirma_Resize);
			this.tb_qfirma.DoubleClick += new System.EventHandler(this.tb_qfirma_DoubleClick);
			// 
			// tb_qpersonen
			// 
			this.tb_qpersonen.AutoSizeMinHeight = 10;
			this.tb_qpersonen.AutoSizeMinWidth = 10;
			this.tb_qpersonen.AutoStretchColumnsToFitWidth = false;
			this.tb_qpersonen.AutoStretchRowsToFitHeight = false;
			this.tb_qpersonen.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.umHeader.SetContextMenuUltra(this.tb_qpersonen, "_popmQP");
			this.tb_qpersonen.CustomSort = false;
			this.tb_qpersonen.GridToolTipActive = true;
			this.tb_qpersonen.Location = new System.Drawing.Point(0, 26);
			this.tb_qpersonen.Name = "tb_qpersonen";
			this.tb_qpersonen.Size = new System.Drawing.Size(248, 135);
			this.tb_qpersonen.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Tab)
				| SourceGrid2.GridSpecialKeys.PageDownUp)
				| SourceGrid2.GridSpecialKeys.Enter)
				| SourceGrid2.GridSpecialKeys.Escape)
				| SourceGrid2.GridSpecialKeys.Control)
				| SourceGrid2.GridSpecialKeys.Shift)
				| SourceGrid2.GridSpecialKeys.Space)
				| SourceGrid2.GridSpecialKeys.Mouse)
				| SourceGrid2.GridSpecialKeys.Ctrl_R)
				| SourceGrid2.GridSpecialKeys.ClipBoard)));
			this.tb_qpersonen.TabIndex = 88;
			this.tb_qpersonen.Resize += new System.EventHandler(this.tb_qpersonen_Resize);
			this.tb_qpersonen.DoubleClick += new System.EventHandler(this.tb_qpersonen_DoubleClick);
			// 
			// _Form1_Toolbars_Dock_Area_Right
			// 
			this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(928, 35);
			this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
			this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 620);
			this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.umHeader;
			// 
			// umHeader
			// 
			this.umHeader.DesignerFlags = 1;
			this.umHeader.DockWithinContainer = this;
			this.umHeader.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.umHeader.ShowFullMenusDelay = 500;
			this.umHeader.ShowQuickCustomizeButton = false;
			this.umHeader.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar0.DockedColumn = 0;
			ultraToolbar0.DockedRow = 0;
			ultraToolbar0.Text = "store";
			ultraToolbar0.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                            _mnsystem,
                                                                                            _mnForecast,
                                                                                            _mnTools,
                                                                                            _mnAnsicht,
                                                                                            _mnHilfe});
			ultraToolbar1.DockedColumn = 1;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "Schaltfläche";
			_btPersonenakte.InstanceProps.IsFirstInGroup = true;
			_btDokumentenimport.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                            _btFinden,
                                                                                            _btPersonenakte,
                                                                                            _btnUnternehmensakte,
                                                                                            _mnTimeManager,
                                                                                            _btEmailClient,
                                                                                            _btDokumentenimport});
			ultraToolbar2.DockedColumn = 2;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.Text = "Anwendungen";
			this.umHeader.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                                   ultraToolbar0,
                                                                                                   ultraToolbar1,
                                                                                                   ultraToolbar2});
			_mnsystem1.SharedProps.Caption = "System";
			_mnBeenden.InstanceProps.IsFirstInGroup = true;
			_mnsystem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                          _mnEinstellung0,
                                                                                          _mnBeenden});
			_mnTools1.SharedProps.Caption = "Tools";
			_mnTools1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                         _mnFormulare});
			_mnAnsicht1.SharedProps.Caption = "Ansicht";
			_mnAnsicht1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                          _mnVollansicht});
			_mnHilfe1.SharedProps.Caption = "Hilfe";
			_mnHilfe1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        _mnInfo,
                                                                                        _mnHandbuch});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			_mnEinstellung.SharedProps.AppearancesSmall.Appearance = appearance1;
			_mnEinstellung.SharedProps.Caption = "Einstellung";
			_mnEinstellung.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                              _mnComboBoxen,
                                                                                              _mnDatenbank,
                                                                                              _mnIdentifikationsschlüssel,
                                                                                              _mnAnwendungen});
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			_mnBeenden1.SharedProps.AppearancesSmall.Appearance = appearance2;
			_mnBeenden1.SharedProps.Caption = "Beenden";
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			_mnComboBoxen1.SharedProps.AppearancesSmall.Appearance = appearance3;
			_mnComboBoxen1.SharedProps.Caption = "ComboBoxen";
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			_mnDatenbank1.SharedProps.AppearancesSmall.Appearance = appearance4;
			_mnDatenbank1.SharedProps.Caption = "Datenbank";
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			_mnIdentifikationsschlüssel1.SharedProps.AppearancesSmall.Appearance = appearance5;
			_mnIdentifikationsschlüssel1.SharedProps.Caption = "Identifikationsschlüssel";
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			_mnAnwendungen1.SharedProps.AppearancesSmall.Appearance = appearance6;
			_mnAnwendungen1.SharedProps.Caption = "Anwendungen";
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			_mnFormulare1.SharedProps.AppearancesSmall.Appearance = appearance7;
			_mnFormulare1.SharedProps.Caption = "Formulare";
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			_mnVollansicht1.SharedProps.AppearancesSmall.Appearance = appearance8;
			_mnVollansicht1.SharedProps.Caption = "Vollansicht";
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			_mnInfo1.SharedProps.AppearancesSmall.Appearance = appearance9;
			_mnInfo1.SharedProps.Caption = "Info";
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			_mnHandbuch1.SharedProps.AppearancesSmall.Appearance = appearance10;
			_mnHandbuch1.SharedProps.Caption = "Handbuch Beta";
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			_btPersonenakte1.SharedProps.AppearancesSmall.Appearance = appearance11;
			_btPersonenakte1.SharedProps.Caption = "neue Personenakte";
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			_btnUnternehmensakte1.SharedProps.AppearancesSmall.Appearance = appearance12;
			_btnUnternehmensakte1.SharedProps.Caption = "neue Unternehmensakte";
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			_btFinden1.SharedProps.AppearancesSmall.Appearance = appearance13;
			_btFinden1.SharedProps.Caption = "Finden";
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			_mnTimeManager1.SharedProps.AppearancesSmall.Appearance = appearance14;
			_mnTimeManager1.SharedProps.Caption = "TimeManager";
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			_btEmailClient1.SharedProps.AppearancesSmall.Appearance = appearance15;
			_btEmailClient1.SharedProps.Caption = "EmailClient";
			appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
			_btDokumentenimport1.SharedProps.AppearancesSmall.Appearance = appearance16;
			_btDokumentenimport1.SharedProps.Caption = "Dokumentenimport";
			_mnTermin.SharedProps.Caption = "Termin";
			_mnTermin.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                        _popnTermin});
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			_popnTermin1.SharedProps.AppearancesSmall.Appearance = appearance17;
			_popnTermin1.SharedProps.Caption = "neuer Termin";
			_popmWV.SharedProps.Caption = "popmWV";
			_popmWV.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                       _popWiedervorlage});
			appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
			_popWiedervorlage1.SharedProps.AppearancesSmall.Appearance = appearance18;
			_popWiedervorlage1.SharedProps.Caption = "neue Wiedervorlage";
			_popmQF.SharedProps.Caption = "_popmQF";
			_popmQF.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                      _popQFadd,
                                                                                      _popQFdel});
			appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
			_popQFadd1.SharedProps.AppearancesSmall.Appearance = appearance19;
			_popQFadd1.SharedProps.Caption = "hinzufügen";
			appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
			_popQFdel1.SharedProps.AppearancesSmall.Appearance = appearance20;
			_popQFdel1.SharedProps.Caption = "entfernen";
			appearance21.Image = ((object)(resources.GetObject("appearance21.Image")));
			_popQPadd.SharedProps.AppearancesSmall.Appearance = appearance21;
			_popQPadd.SharedProps.Caption = "hinzufügen";
			appearance22.Image = ((object)(resources.GetObject("appearance22.Image")));
			_popQPdel.SharedProps.AppearancesSmall.Appearance = appearance22;
			_popQPdel.SharedProps.Caption = "entfernen";
			_popmQP.SharedProps.Caption = "_popmQP";
			_popmQP.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                      _popQPadd1,
                                                                                      _popQPdel1});
			_mnForecast1.SharedProps.Caption = "Forecast";
			_mnForecast1.SharedProps.Visible = false;
			_mnForecast1.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
			_mnForecast1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                           _mnProjektübersicht,
                                                                                           _mnFCAMS});
			_mnProjektübersicht1.SharedProps.Caption = "Projektübersicht";
			_mnFCAMS1.SharedProps.Caption = "Forecast und Milestone";
			this.umHeader.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                            _mnsystem1,
                                                                                            _mnTools1,
                                                                                            _mnAnsicht1,
                                                                                            _mnHilfe1,
                                                                                            _mnEinstellung,
                                                                                            _mnBeenden1,
                                                                                            _mnComboBoxen1,
                                                                                            _mnDatenbank1,
                                                                                            _mnIdentifikationsschlüssel1,
                                                                                            _mnAnwendungen1,
                                                                                            _mnFormulare1,
                                                                                            _mnVollansicht1,
                                                                                            _mnInfo1,
                                                                                            _mnHandbuch1,
                                                                                            _btPersonenakte1,
                                                                                            _btnUnternehmensakte1,
                                                                                            _btFinden1,
                                                                                            _mnTimeManager1,
                                                                                            _btEmailClient1,
                                                                                            _btDokumentenimport1,
                                                                                            _mnTermin,
                                                                                            _popnTermin1,
                                                                                            _popmWV,
                                                                                            _popWiedervorlage1,
                                                                                            _popmQF,
                                                                                            _popQFadd1,
                                                                                            _popQFdel1,
                                                                                            _popQPadd,
                                                                                            _popQPdel,
                                                                                            _popmQP,
                                                                                            _mnForecast1,
                                                                                            _mnProjektübersicht1,
                                                                                            _mnFCAMS1});
			this.umHeader.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.umHeader_ToolClick);
			// 
			// _Form1_Toolbars_Dock_Area_Bottom
			// 
			this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 655);
			this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
			this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(928, 0);
			this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.umHeader;
			// 
			// _wObjekt_Toolbars_Dock_Area_Bottom
			// 
			this._wObjekt_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjekt_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wObjekt_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wObjekt_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjekt_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 655);
			this._wObjekt_Toolbars_Dock_Area_Bottom.Name = "_wObjekt_Toolbars_Dock_Area_Bottom";
			this._wObjekt_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(928, 0);
			this._wObjekt_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.umHeader;
			// 
			// _wObjekt_Toolbars_Dock_Area_Right
			// 
			this._wObjekt_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjekt_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wObjekt_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wObjekt_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjekt_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(928, 35);
			this._wObjekt_Toolbars_Dock_Area_Right.Name = "_wObjekt_Toolbars_Dock_Area_Right";
			this._wObjekt_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 620);
			this._wObjekt_Toolbars_Dock_Area_Right.ToolbarsManager = this.umHeader;
			// 
			// ultraToolbarsDockArea2
			// 
			this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 655);
			this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
			this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(928, 0);
			this.ultraToolbarsDockArea2.ToolbarsManager = this.umHeader;
			// 
			// ultraToolbarsDockArea4
			// 
			this.ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this.ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this.ultraToolbarsDockArea4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ultraToolbarsDockArea4.Location = new System.Drawing.Point(928, 35);
			this.ultraToolbarsDockArea4.Name = "ultraToolbarsDockArea4";
			this.ultraToolbarsDockArea4.Size = new System.Drawing.Size(0, 620);
			this.ultraToolbarsDockArea4.ToolbarsManager = this.umHeader;
			// 
			// _wMain_Toolbars_Dock_Area_Left
			// 
			this._wMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._wMain_Toolbars_Dock_Area_Left.Name = "_wMain_Toolbars_Dock_Area_Left";
			this._wMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 620);
			this._wMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.umHeader;
			// 
			// _wMain_Toolbars_Dock_Area_Right
			// 
			this._wMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(928, 35);
			this._wMain_Toolbars_Dock_Area_Right.Name = "_wMain_Toolbars_Dock_Area_Right";
			this._wMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 620);
			this._wMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.umHeader;
			// 
			// _wMain_Toolbars_Dock_Area_Top
			// 
			this._wMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wMain_Toolbars_Dock_Area_Top.Name = "_wMain_Toolbars_Dock_Area_Top";
			this._wMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(928, 35);
			this._wMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.umHeader;
			// 
			// _wMain_Toolbars_Dock_Area_Bottom
			// 
			this._wMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 655);
			this._wMain_Toolbars_Dock_Area_Bottom.Name = "_wMain_Toolbars_Dock_Area_Bottom";
			this._wMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(928, 0);
			this._wMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.umHeader;
			// 
			// usb_unten
			// 
			this.usb_unten.Location = new System.Drawing.Point(0, 655);
			this.usb_unten.Name = "usb_unten";
			ultraStatusPanel0.Width = 200;
			ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Time;
			ultraStatusPanel1.Width = 63;
			ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ReadOnly;
			ultraStatusPanel2.Width = 35;
			this.usb_unten.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
                                                                                                       ultraStatusPanel0,
                                                                                                       ultraStatusPanel1,
                                                                                                       ultraStatusPanel2});
			this.usb_unten.Size = new System.Drawing.Size(928, 23);
			this.usb_unten.TabIndex = 35;
			this.usb_unten.Text = "ultraStatusBar1";
			this.usb_unten.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Visual;
			// 
			// udmMain
			// 
			this.udmMain.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Small;
			dockAreaPane0.DockedBefore = new System.Guid("b75870a4-eea3-4c69-bf94-dd36714e7e80");
			dockAreaPane0.FloatingLocation = new System.Drawing.Point(572, 220);
			dockableControlPane0.Control = this.tb_termine;
			dockableControlPane0.OriginalControlBounds = new System.Drawing.Rectangle(408, 384, 216, 96);
			dockableControlPane0.Size = new System.Drawing.Size(248, 99);
			dockableControlPane0.Text = "Termine";
			dockableControlPane1.Control = this.tb_wv;
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(528, 288, 256, 136);
			dockableControlPane1.Size = new System.Drawing.Size(248, 101);
			dockableControlPane1.Text = "Wiedervorlagen";
			dockableControlPane2.Control = this.tb_bericht;
			dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(312, 464, 240, 144);
			dockableControlPane2.Size = new System.Drawing.Size(248, 95);
			dockableControlPane2.Text = "Bericht";
			dockableControlPane3.Control = this.tb_qfirma;
			dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(248, 216, 128, 128);
			dockableControlPane3.Size = new System.Drawing.Size(248, 142);
			dockableControlPane3.Text = "QuickFirmen";
			dockableControlPane4.Control = this.tb_qpersonen;
			dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(256, 336, 136, 144);
			dockableControlPane4.Size = new System.Drawing.Size(248, 161);
			dockableControlPane4.Text = "QuickPersonen";
			dockAreaPane0.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
                                                                                                dockableControlPane0,
                                                                                                dockableControlPane1,
                                                                                                dockableControlPane2,
                                                                                                dockableControlPane3,
                                                                                                dockableControlPane4});
			dockAreaPane0.Size = new System.Drawing.Size(248, 620);
			dockAreaPane1.DockedBefore = new System.Guid("3e77f681-039f-4549-8274-c11a8eacc5d0");
			dockAreaPane1.FloatingLocation = new System.Drawing.Point(572, 220);
			dockAreaPane1.Size = new System.Drawing.Size(248, 186);
			dockAreaPane2.DockedBefore = new System.Guid("70aa5945-7a03-455d-9c40-6c3d9bff980f");
			dockAreaPane2.FloatingLocation = new System.Drawing.Point(572, 419);
			dockAreaPane2.Size = new System.Drawing.Size(247, 150);
			dockAreaPane3.DockedBefore = new System.Guid("531af5f9-0ba2-4e03-90a9-0ae202648671");
			dockAreaPane3.FloatingLocation = new System.Drawing.Point(573, 580);
			dockAreaPane3.Size = new System.Drawing.Size(247, 152);
			dockAreaPane4.DockedBefore = new System.Guid("fd7c709b-6da5-4756-a82e-21844f72c6b8");
			dockAreaPane4.FloatingLocation = new System.Drawing.Point(275, 235);
			dockAreaPane4.Size = new System.Drawing.Size(257, 168);
			dockAreaPane5.FloatingLocation = new System.Drawing.Point(373, 480);
			dockAreaPane5.Size = new System.Drawing.Size(275, 265);
			this.udmMain.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
                                                                                               dockAreaPane0,
                                                                                               dockAreaPane1,
                                                                                               dockAreaPane2,
                                                                                               dockAreaPane3,
                                                                                               dockAreaPane4,
                                                                                               dockAreaPane5});
			this.udmMain.HostControl = this;
			this.udmMain.ShowCloseButton = false;
			this.udmMain.ShowMinimizeButton = true;
			this.udmMain.ShowUnpinnedTabAreas = Infragistics.Win.DefaultableBoolean.True;
			this.udmMain.UnpinnedTabHoverAction = Infragistics.Win.UltraWinDock.UnpinnedTabHoverAction.Expand;
			this.udmMain.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2003;
			this.udmMain.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VS2003;
			// 
			// _wMainUnpinnedTabAreaLeft
			// 
			this._wMainUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._wMainUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._wMainUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 35);
			this._wMainUnpinnedTabAreaLeft.Name = "_wMainUnpinnedTabAreaLeft";
			this._wMainUnpinnedTabAreaLeft.Owner = this.udmMain;
			this._wMainUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 620);
			this._wMainUnpinnedTabAreaLeft.TabIndex = 36;
			// 
			// _wMainUnpinnedTabAreaRight
			// 
			this._wMainUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._wMainUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._wMainUnpinnedTabAreaRight.Location = new System.Drawing.Point(928, 35);
			this._wMainUnpinnedTabAreaRight.Name = "_wMainUnpinnedTabAreaRight";
			this._wMainUnpinnedTabAreaRight.Owner = this.udmMain;
			this._wMainUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 620);
			this._wMainUnpinnedTabAreaRight.TabIndex = 37;
			// 
			// _wMainUnpinnedTabAreaTop
			// 
			this._wMainUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._wMainUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._wMainUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 35);
			this._wMainUnpinnedTabAreaTop.Name = "_wMainUnpinnedTabAreaTop";
			this._wMainUnpinnedTabAreaTop.Owner = this.udmMain;
			this._wMainUnpinnedTabAreaTop.Size = new System.Drawing.Size(928, 0);
			this._wMainUnpinnedTabAreaTop.TabIndex = 38;
			// 
			// _wMainUnpinnedTabAreaBottom
			// 
			this._wMainUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._wMainUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._wMainUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 655);
			this._wMainUnpinnedTabAreaBottom.Name = "_wMainUnpinnedTabAreaBottom";
			this._wMainUnpinnedTabAreaBottom.Owner = this.udmMain;
			this._wMainUnpinnedTabAreaBottom.Size = new System.Drawing.Size(928, 0);
			this._wMainUnpinnedTabAreaBottom.TabIndex = 39;
			// 
			// _wMainAutoHideControl
			// 
			this._wMainAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._wMainAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._wMainAutoHideControl.Name = "_wMainAutoHideControl";
			this._wMainAutoHideControl.Owner = this.udmMain;
			this._wMainAutoHideControl.TabIndex = 40;
			// 
			// imgWV
			// 
			this.imgWV.ImageSize = new System.Drawing.Size(16, 16);
			this.imgWV.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWV.ImageStream")));
			this.imgWV.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.tb_termine);
			this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.udmMain;
			this.dockableWindow1.Size = new System.Drawing.Size(248, 100);
			this.dockableWindow1.TabIndex = 0;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow1);
			this.windowDockingArea1.Controls.Add(this.dockableWindow2);
			this.windowDockingArea1.Controls.Add(this.dockableWindow3);
			this.windowDockingArea1.Controls.Add(this.dockableWindow4);
			this.windowDockingArea1.Controls.Add(this.dockableWindow5);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 35);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.udmMain;
			this.windowDockingArea1.Size = new System.Drawing.Size(253, 620);
			this.windowDockingArea1.TabIndex = 0;
			// 
			// dockableWindow2
			// 
			this.dockableWindow2.Controls.Add(this.tb_wv);
			this.dockableWindow2.Location = new System.Drawing.Point(0, 105);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.udmMain;
			this.dockableWindow2.Size = new System.Drawing.Size(248, 102);
			this.dockableWindow2.TabIndex = 0;
			// 
			// dockableWindow3
			// 
			this.dockableWindow3.Controls.Add(this.tb_bericht);
			this.dockableWindow3.Location = new System.Drawing.Point(0, 212);
			this.dockableWindow3.Name = "dockableWindow3";
			this.dockableWindow3.Owner = this.udmMain;
			this.dockableWindow3.Size = new System.Drawing.Size(248, 95);
			this.dockableWindow3.TabIndex = 0;
			// 
			// dockableWindow4
			// 
			this.dockableWindow4.Controls.Add(this.tb_qfirma);
			this.dockableWindow4.Location = new System.Drawing.Point(0, 312);
			this.dockableWindow4.Name = "dockableWindow4";
			this.dockableWindow4.Owner = this.udmMain;
			this.dockableWindow4.Size = new System.Drawing.Size(248, 142);
			this.dockableWindow4.TabIndex = 0;
			// 
			// dockableWindow5
			// 
			this.dockableWindow5.Controls.Add(this.tb_qpersonen);
			this.dockableWindow5.Location = new System.Drawing.Point(0, 459);
			this.dockableWindow5.Name = "dockableWindow5";
			this.dockableWindow5.Owner = this.udmMain;
			this.dockableWindow5.Size = new System.Drawing.Size(248, 161);
			this.dockableWindow5.TabIndex = 0;
			// 
			// windowDockingArea4
			// 
			this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea4.Name = "windowDockingArea4";
			this.windowDockingArea4.Owner = this.udmMain;
			this.windowDockingArea4.Size = new System.Drawing.Size(248, 186);
			this.windowDockingArea4.TabIndex = 0;
			// 
			// windowDockingArea9
			// 
			this.windowDockingArea9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea9.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea9.Name = "windowDockingArea9";
			this.windowDockingArea9.Owner = this.udmMain;
			this.windowDockingArea9.Size = new System.Drawing.Size(247, 150);
			this.windowDockingArea9.TabIndex = 0;
			// 
			// imgBericht
			// 
			this.imgBericht.ImageSize = new System.Drawing.Size(16, 16);
			this.imgBericht.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBericht.ImageStream")));
			this.imgBericht.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// windowDockingArea10
			// 
			this.windowDockingArea10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea10.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea10.Name = "windowDockingArea10";
			this.windowDockingArea10.Owner = this.udmMain;
			this.windowDockingArea10.Size = new System.Drawing.Size(247, 152);
			this.windowDockingArea10.TabIndex = 0;
			// 
			// windowDockingArea7
			// 
			this.windowDockingArea7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea7.Location = new System.Drawing.Point(4, 4);
			this.windowDockingArea7.Name = "windowDockingArea7";
			this.windowDockingArea7.Owner = this.udmMain;
			this.windowDockingArea7.Size = new System.Drawing.Size(257, 168);
			this.windowDockingArea7.TabIndex = 0;
			// 
			// windowDockingArea11
			// 
			this.windowDockingArea11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.windowDockingArea11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.windowDockingArea11.Location = new System.Drawing.Point(0, 35);
			this.windowDockingArea11.Name = "windowDockingArea11";
			this.windowDockingArea11.Owner = this.udmMain;
			this.windowDockingArea11.Size = new System.Drawing.Size(275, 265);
			this.windowDockingArea11.TabIndex = 90;
			// 
			// wMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(928, 678);
			this.Controls.Add(this._wMainAutoHideControl);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._wMainUnpinnedTabAreaTop);
			this.Controls.Add(this._wMainUnpinnedTabAreaBottom);
			this.Controls.Add(this._wMainUnpinnedTabAreaLeft);
			this.Controls.Add(this._wMainUnpinnedTabAreaRight);
			this.Controls.Add(this.ultraToolbarsDockArea4);
			this.Controls.Add(this._wObjekt_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._wMain_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._wMain_Toolbars_Dock_Area_Right);
			this.Controls.Add(this.ultraToolbarsDockArea2);
			this.Controls.Add(this._wObjekt_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._wMain_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._wMain_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.usb_unten);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "wMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "S-T-O-R-E Rel.1.0";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.umHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udmMain)).EndInit();
			this.dockableWindow1.ResumeLayout(false);
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.dockableWindow3.ResumeLayout(false);
			this.dockableWindow4.ResumeLayout(false);
			this.dockableWindow5.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		
		#region app logik

		/// <summary>
		/// CheckTermine
		/// Methode wird jede Minute aufgerufen und testet ob ich Termine zu denen ich eingeladen bin 
		/// jetzt bearbeitet werden sollen oder innerhalb des Erinnerungszeitraumes liegen. Ist das der Fall 
		/// dann wird hier die Warnung ausgelöst. Entsprechender Sound oder Formular öffnen. 
		/// </summary>
		private void CheckTermine() {
			// Collects the appointments whose reminder time equals the current minute and opens a
			// reminder for each one.
			System.Collections.ArrayList alTermine    = new System.Collections.ArrayList();
			
			// The local string oSql hides the static tdSql field of the same name inside this
			// method. Single quotes in the user id are doubled so they stay inside the literal.
			// biEDatum must equal AktDateTime12 exactly, so only entries for the current minute
			// match.
			String oSql              = "SELECT sObjekt FROM st_termin_tn "+
				                         " WHERE sTNObjekt = '"+oUser.sObjekt.Replace("'","''")+
																 "' AND biEDatum = '"+taSmall.AktDateTime12+
					                       "'";
			DataSet      oDS         = oDbC.getDataSet(oSql);
			// Every row of every returned table is turned into a full cTermin through one
			// get_Termin call per id.
			for (int i=0; i < oDS.Tables.Count; i++) 
				for (int j=0; j < oDS.Tables[i].Rows.Count; j++) { 
					DataRow oRow     = oDS.Tables[i].Rows[j];
					String  sObjekt  = oRow["sObjekt"].ToString().Trim();
					cTermin oTermin  = tdFunction.get_Termin(sObjekt);
					alTermine.Add(oTermin);
				}
			// A non-blank sSignalObjekt plays a sound first. The reminder window is then opened
			// non-modally, so several reminders can be open at once.
			foreach (cTermin oTermin in alTermine) {
				if (oTermin.sSignalObjekt.Trim().Length > 0) {
					tdFunction.Call_File_Sound(oTermin.sSignalObjekt);
				}
				wErinnerung oEr = new wErinnerung(3,oTermin.sObjekt,oTermin.sTitel,oTermin.sVonDatum,oTermin.sVonZeit,oTermin.sErinnValue);
				oEr.Show();
			}
		}
		#region InitUIElemente

		/// <summary>
		/// Load_Termine()
		/// Initialisiert die UI-Komponente die die Tagesübersicht und Endübersicht anzeigt 
		/// am Tagesende verlässt der User die Box leer am nächsten Tag wirds wieder voll
		/// </summary>
		public void Load_Termine() {
			  
			string sSysZeit     = taSmall.AktDateTime12;  // Datum im Format JJJJMMTTHHMM
			ArrayList alTermine = new ArrayList();
			// Day bounds are built from the first eight digits, the date part: a value
			// DDDDDDDDhhmm gives DDDDDDDD0000 to DDDDDDDD2359.
			string  sFirstZeit  = sSysZeit.Substring(0,8) + "0000";
			string  sLastZeit   = sSysZeit.Substring(0,8) + "2359";
			// Selects the user's appointments whose date in either of the two date columns falls
			// on today. The bounds are unquoted, so the database compares them as numbers.
			string  sSql        = "SELECT sObjekt FROM st_termin_tn "+
			                      " WHERE sTNObjekt = '"+oUser.sObjekt.Replace("'","''")+
			                      "' AND ((biVDatum >= "+sFirstZeit+
			                      " AND biVDatum <= "+sLastZeit+
			                      ") OR (biBDatum >= "+sFirstZeit+
			                      " AND biBDatum <= "+sLastZeit+
			                      "))";
			DataSet  oDS        = oDbC.getDataSet(sSql);
			for (int i=0; i < oDS.Tables.Count; i++) 
			  for (int j=0; j < oDS.Tables[i].Rows.Count; j++) { 
			    DataRow oRow     = oDS.Tables[i].Rows[j];
			    String  sObjekt  = oRow["sObjekt"].ToString().Trim();
			    cTermin oTermin  = tdFunction.get_Termin(sObjekt);
			    alTermine.Add(oTermin);
			  }
			// Sort uses cTermin's own comparison, so rows appear in that order.
			alTermine.Sort();
			// Redim(0,0) drops all rows and columns, so each call rebuilds the grid from scratch.
			this.tb_termine.Redim(0,0);
			this.tb_termine.BorderStyle    = BorderStyle.FixedSingle;
			this.tb_termine.ColumnsCount   = 2;
			this.tb_termine.FixedRows      = 0;
			this.tb_termine.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			this.tb_termine.AutoStretchColumnsToFitWidth = true;
			foreach (cTermin cT in alTermine) {
				int iRows            = this.tb_termine.RowsCount;
				this.tb_termine.Rows.Insert(iRows);
				Color oColor         = Color.Black;
				// Row colour by status: 2 gives green, 1 gives RosyBrown, and 0 turns red once its
				// start time has passed; anything else stays black.
				if (cT.iStatus == 2) { // Erledigt 
					oColor           = Color.Green;
				}
				if (cT.iStatus == 0) { // Beginnt - Farblogik Rot wenns nicht mehr geht
					// Times are compared as HHmm integers: a start of "09:30" becomes 930, a
					// current time of "10:15" becomes 1015, and 930 < 1015 marks the row red.
					if (System.Convert.ToInt32(cT.sVonZeit.Replace(":","")) < System.Convert.ToInt32(DateTime.Now.ToShortTimeString().Replace(":",""))) {
						oColor         = Color.Red;
					}
				}
				if (cT.iStatus == 1) { // in Bearbeitung 
					oColor           = Color.RosyBrown;
				}
				// The cTermin is kept in the first cell's Tag; tb_termine_DoubleClick reads it
				// back from there.
				this.tb_termine[iRows, 0] = new SourceGrid2.Cells.Real.Cell(cT.sVonZeit);
				this.tb_termine.Columns[0].Width             = 50;
				this.tb_termine.Columns[0].AutoSizeMode      = SourceGrid2.AutoSizeMode.None;
				this.tb_termine[iRows, 0].Tag                = cT;
				this.tb_termine[iRows, 0].VisualModel        = taDesign.tbRowLineLeftColor(oColor);
				this.tb_termine[iRows, 1] = new SourceGrid2.Cells.Real.Cell(cT.sTitel);
				this.tb_termine.Columns[1].Width             = 90;
				this.tb_termine.Columns[1].AutoSizeMode      = SourceGrid2.AutoSizeMode.EnableStretch;
			}
			this.tb_termine.AutoSize();
		}

		/// <summary>
		/// Load_WV()
		/// Initialisiert die UI-Komponente die die Wiedervorlagen anzeigt 
		/// am Tagesende verlässt der User die Box leer am nächsten Tag wirds wieder voll
		/// </summary>
		public void Load_WV() {
			// Fills the grid from two lists: the first shows a clock time per entry, and the
			// second, appended below, shows a date and is always marked red.
			tb_wv.Redim(0,0);

			tb_wv.BorderStyle    = BorderStyle.FixedSingle;
			tb_wv.ColumnsCount   = 2;
			tb_wv.FixedRows      = 0;
			tb_wv.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_wv.AutoStretchColumnsToFitWidth = true;
			// Rows of the first list show the due time while status is below 2, and the completion
			// time once status is 2.
			ArrayList alWV = tdFunction.get_Wiedervorlagen(oUser.sObjekt,DateTime.Now);
			foreach (de.obtenix.tools.cWiedervorlage cWV in alWV) {
				int iRows            = tb_wv.RowsCount;
				this.tb_wv.Rows.Insert(iRows);
				Color oColor         = Color.Black;
				string sTime         = "";
				// Status 0 turns red only when its due time has passed; statuses 1 and 2 are both
				// green.
				if (cWV.iStatus == 0) {
					if (cWV.dtDatum < System.DateTime.Now) {
						oColor       = Color.Red;
					}
				}	
				if (cWV.iStatus == 1) { // in Bearbeitung 
					oColor           = Color.Green;
				}
				if (cWV.iStatus == 2) { // Erledigt 
					oColor           = Color.Green;
				}
				if (cWV.iStatus < 2) {
					sTime            = taTimes.get_TimeString(cWV.dtDatum.Hour, cWV.dtDatum.Minute);
				}
				else {
					sTime            = taTimes.get_TimeString(cWV.dtAbschluss.Hour,cWV.dtAbschluss.Minute);
				}
				this.tb_wv[iRows, 0] = new SourceGrid2.Cells.Real.Cell(sTime);
				tb_wv.Columns[0].Width                  = 70;
				tb_wv.Columns[0].AutoSizeMode           = SourceGrid2.AutoSizeMode.None;
				this.tb_wv[iRows, 0].Tag                = cWV;
				this.tb_wv[iRows, 0].VisualModel        = taDesign.tbRowLineLeftColor(oColor);
				this.tb_wv[iRows, 1] = new SourceGrid2.Cells.Real.Cell(cWV.sTitel);
				this.tb_wv.Columns[1].Width              = 90;
				this.tb_wv.Columns[1].AutoSizeMode       = SourceGrid2.AutoSizeMode.EnableStretch;
			}
			// The second call passes an extra argument 0; its rows show the day in day.month.year
			// form instead of a time.
			alWV = tdFunction.get_Wiedervorlagen(oUser.sObjekt,DateTime.Now,0);
			foreach (de.obtenix.tools.cWiedervorlage cWV in alWV) {
				int iRows            = tb_wv.RowsCount;
				this.tb_wv.Rows.Insert(iRows);
				string sTime         = "";
				if (cWV.iStatus < 2) {
					sTime            = taSmall.TransDate_to_TTPMMPJJJJ(taTimes.getDayString(cWV.dtDatum));
				}
				else {
					sTime            = taSmall.TransDate_to_TTPMMPJJJJ(taTimes.getDayString(cWV.dtAbschluss));
				}
				this.tb_wv[iRows, 0] = new SourceGrid2.Cells.Real.Cell(sTime);
				this.tb_wv.Columns[0].Width             = 70;
				this.tb_wv.Columns[0].AutoSizeMode      = SourceGrid2.AutoSizeMode.None;
				// The cWiedervorlage is kept in the Tag so tb_wv_DoubleClick_1 can reopen it.
				this.tb_wv[iRows, 0].Tag                = cWV;
				this.tb_wv[iRows, 0].VisualModel        = taDesign.tbRowLineLeftColor(Color.Red);
				this.tb_wv[iRows, 1] = new SourceGrid2.Cells.Real.Cell(cWV.sTitel);
				this.tb_wv.Columns[1].Width              = 90;
				this.tb_wv.Columns[1].AutoSizeMode       = SourceGrid2.AutoSizeMode.EnableStretch;
			}
			this.tb_wv.AutoSize();
		}

		/// <summary>
		/// Load_Berichte()
		/// Initialisiert die UI-Komponente die die Berichte anzeigt 
		/// am Tagesende verlässt der User die Box leer am nächsten Tag wirds wieder voll
		/// </summary>
		public void Load_Berichte() {
			tb_bericht.Redim(0,0);

			tb_bericht.BorderStyle    = BorderStyle.FixedSingle;
			tb_bericht.ColumnsCount   = 3;
			tb_bericht.FixedRows      = 0;
			tb_bericht.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_bericht.AutoStretchColumnsToFitWidth = true;
			// Reports arrive as cWiedervorlage objects and are shown in three columns: status
			// icon, iStatusPro and title.
			ArrayList alWV = tdFunction.get_Berichte("*",DateTime.Now,false,0);
			foreach (de.obtenix.tools.cWiedervorlage cWV in alWV) {
				int iRows            = tb_bericht.RowsCount;
				this.tb_bericht.Rows.Insert(iRows);
				this.tb_bericht[iRows, 0] = new SourceGrid2.Cells.Real.Cell("");
				SourceGrid2.VisualModels.MultiImages vmImage = new MultiImages(false);
				// iStatus is used directly as an index into imgBericht, so each status must have
				// an image at that position.
				System.Drawing.Image     img     = imgBericht.Images[cWV.iStatus];
				vmImage.SubImages.Add(new PositionedImage(img, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
				tb_bericht[iRows, 0].VisualModel = vmImage;
				this.tb_bericht[iRows, 0].Tag                = cWV;
				this.tb_bericht.Columns[0].Width             = 20;
				this.tb_bericht.Columns[0].AutoSizeMode      = SourceGrid2.AutoSizeMode.None;
				// Column 1 is fixed at 30 pixels; only the title column stretches.
				this.tb_bericht[iRows, 1] = new SourceGrid2.Cells.Real.Cell(cWV.iStatusPro);
				this.tb_bericht.Columns[1].Width             = 30;
				this.tb_bericht.Columns[1].AutoSizeMode      = SourceGrid2.AutoSizeMode.None;
				this.tb_bericht[iRows, 2] = new SourceGrid2.Cells.Real.Cell(cWV.sTitel);
				this.tb_bericht.Columns[2].Width             = 110;
				this.tb_bericht.Columns[2].AutoSizeMode      = SourceGrid2.AutoSizeMode.EnableStretch;
			}
		}

		/// <summary>
		/// Init_QuickFirma
		/// </summary>
		public void Init_QuickFirma() {
			tb_qfirma.Redim(0,0);

			tb_qfirma.BorderStyle    = BorderStyle.FixedSingle;
			tb_qfirma.ColumnsCount   = 1;
			tb_qfirma.FixedRows      = 0;
			tb_qfirma.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_qfirma.AutoStretchColumnsToFitWidth = true;
			ArrayList       alQuick  = new ArrayList();

			// get_Quick(2) supplies the quick-company ids. Each name is fetched with its own
			// get_ObjektName call, and iObjektTyp is set to 2 on every entry.
			DataSet oDS              = tdFunction.get_Quick(2);
			for (int i=0; i < oDS.Tables.Count; i++) {
				for (int j=0; j < oDS.Tables[i].Rows.Count; j++) {
					DataRow     oRow   = oDS.Tables[i].Rows[j];

					de.obtenix.tools.cObjekt cObjektTemp = new de.obtenix.tools.cObjekt();
					cObjektTemp.sObjekt      = oRow["sObjekt"].ToString().Trim();
					cObjektTemp.iObjektTyp   = 2;
					// ObjektName holen
					cObjektTemp.sName        = tdFunction.get_ObjektName(cObjektTemp.sObjekt);
					alQuick.Add(cObjektTemp);
				}
			}
			// Sorting follows cObjekt's own comparison.
			alQuick.Sort();
			foreach (de.obtenix.tools.cObjekt cObjekt in alQuick) {
				int iRows            = tb_qfirma.RowsCount;
				this.tb_qfirma.Rows.Insert(iRows);
				// Company rows show cObjekt.ToString(), whereas the person grid shows sName
				// directly.
				this.tb_qfirma[iRows, 0] = new SourceGrid2.Cells.Real.Cell(cObjekt.ToString());
				this.tb_qfirma[iRows, 0].Tag                = cObjekt;
				this.tb_qfirma.Columns[0].AutoSizeMode      = SourceGrid2.AutoSizeMode.EnableStretch;
			}
			this.tb_qfirma.AutoSize();
		}

		/// <summary>
		/// Init_QuickPersonen
		/// </summary>
		public void Init_QuickPerson() {
			tb_qpersonen.Redim(0,0);

			tb_qpersonen.BorderStyle    = BorderStyle.FixedSingle;
			tb_qpersonen.ColumnsCount   = 1;
			tb_qpersonen.FixedRows      = 0;
			tb_qpersonen.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_qpersonen.AutoStretchColumnsToFitWidth = true;
			ArrayList       alQuick  = new ArrayList();

			// get_Quick(1) supplies the quick-person ids; iObjektTyp is not set here, unlike the
			// company list.
			DataSet oDS              = tdFunction.get_Quick(1);
			for (int i=0; i < oDS.Tables.Count; i++) {
				for (int j=0; j < oDS.Tables[i].Rows.Count; j++) {
					DataRow     oRow   = oDS.Tables[i].Rows[j];

					de.obtenix.tools.cObjekt cObjektTemp = new de.obtenix.tools.cObjekt();
					cObjektTemp.sObjekt      = oRow["sObjekt"].ToString().Trim();
					// ObjektName holen
					cObjektTemp.sName        = tdFunction.get_ObjektName(cObjektTemp.sObjekt);
					alQuick.Add(cObjektTemp);
				}
			}
			alQuick.Sort();
			foreach (de.obtenix.tools.cObjekt cObjekt in alQuick) {
				int iRows            = tb_qpersonen.RowsCount;
				this.tb_qpersonen.Rows.Insert(iRows);
				this.tb_qpersonen[iRows, 0] = new SourceGrid2.Cells.Real.Cell(cObjekt.sName);
				this.tb_qpersonen[iRows, 0].Tag                = cObjekt;
				this.tb_qpersonen.Columns[0].AutoSizeMode      = SourceGrid2.AutoSizeMode.EnableStretch;
			}
			this.tb_qpersonen.AutoSize();
		}
		#endregion

		#endregion

		#region Ereignismethoden

		#region Menüpunkte FormulareMenü

		/// <summary>
		/// Opens the selected quick company in a new wObjekt of type 2. Without a selection,
		/// SelectedRows[0] throws and the catch swallows it. The cursor reset sits after the catch,
		/// so it runs on both paths.
		/// </summary>
		private void tb_qfirma_DoubleClick(object sender, System.EventArgs e) {
			try {
				this.Cursor = Cursors.WaitCursor;
				SourceGrid2.Cells.ICell ccCell       = tb_qfirma[this.tb_qfirma.Selection.SelectedRows[0].Index, 0];
				de.obtenix.tools.cObjekt cObjekt  = (de.obtenix.tools.cObjekt)ccCell.Tag;
				wObjekt oObjekt                      = new wObjekt(2,this);
				oObjekt.MdiParent                    = this;
				oObjekt.Load_Objekt(cObjekt.sObjekt);
				oObjekt.Show();
				// Location is set after Show, so the MDI child lands at 10,10 whatever position it
				// got when it was shown.
				oObjekt.Location                     = new Point(10,10);
			}
			catch (Exception) {
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Same flow as the company grid, but opens wObjekt type 1 for the selected person.
		/// </summary>
		private void tb_qpersonen_DoubleClick(object sender, System.EventArgs e) {
			try {
				this.Cursor = Cursors.WaitCursor;
				SourceGrid2.Cells.ICell ccCell       = tb_qpersonen[this.tb_qpersonen.Selection.SelectedRows[0].Index, 0];
				de.obtenix.tools.cObjekt cObjekt  = (de.obtenix.tools.cObjekt)ccCell.Tag;
				wObjekt oObjekt                      = new wObjekt(1,this);
				oObjekt.MdiParent                    = this;
				oObjekt.Load_Objekt(cObjekt.sObjekt);
				oObjekt.Show();
				oObjekt.Location                     = new Point(10,10);
			}
			catch (Exception) {
			}
			this.Cursor = Cursors.Default;
		}

		#endregion

		#region Menü, MenüPunkte etc
	
		/// <summary>
		/// umHeader_ToolClick()
		/// Eventhandler für die ultraToolbarsManager-Komponente, Möglichkeit die Methode über 
		/// einen switch-case-Mechanismus aufzurufen
		/// </summary>
		private void umHeader_ToolClick(object sender,Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e){
			// Dispatches on the clicked tool's key. Fixed keys are handled in the switch; dynamic
			// application keys are matched in the loop after it.
			wSelektion oSel       = new wSelektion();
			string sKey           = e.Tool.Key;

			switch(sKey) {

				case "_mnFCAMS"                   : de.obtenix.sold.wForecast oForecast = new de.obtenix.sold.wForecast();
					                                        oForecast.MdiParent = this;
					                                        oForecast.Show();
					break;
				
				// The selection dialog is modal. Only a chosen object of type 1 is inserted, but
				// the person grid is reloaded whenever anything was chosen.
				case "_popQPadd"                  : oSel = new wSelektion();
					                                        oSel.ShowDialog();
					                                        if (oSel.sObjekt.Length > 0) {
					                                          if (oSel.iObjektTyp == 1) {
					                                            tdFunction.Insert_Quick(oSel.sObjekt,1);
					                                          }
					                                          Init_QuickPerson();
					                                        }
					break;
				
				// Removes the selected person's quick entry and reloads the grid; a missing
				// selection throws and is ignored.
				case "_popQPdel"                  : try {
					                                          de.obtenix.tools.cObjekt oObjektP = (de.obtenix.tools.cObjekt) tb_qpersonen[this.tb_qpersonen.Selection.SelectedRows[0].Index, 0].Tag;
					                                          tdFunction.Delete_Quick(oObjektP.sObjekt);
					                                          Init_QuickPerson();     
					                                        }
					                                        catch (Exception) {}
					break;
				
				// Preselects radio index 1 before opening; only a type 2 result is inserted into
				// the company list.
				case "_popQFadd"                  : oSel = new wSelektion();
					                                        oSel.rbg_objekte.CheckedIndex = 1;
					                                        oSel.ShowDialog();
					                                        if (oSel.sObjekt.Length > 0) {
					                                          if (oSel.iObjektTyp == 2) {
					                                            tdFunction.Insert_Quick(oSel.sObjekt,2);
					                                          }
					                                          Init_QuickFirma();
					                                        }
					break;

				// Removes the selected company's quick entry and reloads the grid; a missing
				// selection is ignored.
				case "_popQFdel"                  : try {
					                                          de.obtenix.tools.cObjekt oObjektF = (de.obtenix.tools.cObjekt) tb_qfirma[this.tb_qfirma.Selection.SelectedRows[0].Index, 0].Tag;
					                                          tdFunction.Delete_Quick(oObjektF.sObjekt);
					                                          Init_QuickFirma();     
					                                        }
					                                        catch (Exception) {}
					break;

				case "_popWiedervorlage"          : wWiedervorlage oCWV = new wWiedervorlage();
					                                        oCWV.New_Termin();
					                                        oCWV.oMain = this;
																									oCWV.MdiParent = this;
																									oCWV.Show();
					break;

				case "_popnTermin"                : wTermin oCF   = new wTermin();
					                                        oCF.New_Termin();
					                                        oCF.oMain = this;
																								  oCF.MdiParent = this;
																									oCF.Show();
					break;

				case "_mnFormulare"               : wFormularUebersicht oFU = new wFormularUebersicht();
					                                        oFU.MdiParent = this;
					                                        oFU.Show();
																									oFU.Location  = new Point(20,20);
					break;

				case "_mnHandbuch"                : wHandbuch  oHB = new wHandbuch();
					                                        oHB.MdiParent = this;
					                                        oHB.Show();
					break;
				
				case "_btDokumentenimport"        : wMassImport oIm = new wMassImport();
					                                        oIm.MdiParent = this;
					                                        oIm.Show();
					                                        oIm.Location  = new Point(20,20);
					break;

				case "_mnAnwendungen"             : wApplication oAPPLICATION = new wApplication();
					                                        oAPPLICATION.oMain = this;
																									oAPPLICATION.MdiParent = this;
																									oAPPLICATION.Show();
																								  oAPPLICATION.Location  = new Point(20,20);
					break;
                
				// Toggles full view through the shared flag taDesign.bMenueAnsicht. Entering full
				// view removes the border, maximises and shows image 0 of imgWV on the tool;
				// leaving it clears the image and restores a normal sizable window.
				case "_mnVollansicht"             : // Ansicht Vollbild
					                                        if (taDesign.bMenueAnsicht) {
					                                          e.Tool.SharedProps.AppearancesSmall.Appearance.Image   = null;
					                                          this.FormBorderStyle = FormBorderStyle.Sizable;
					                                          this.WindowState     = FormWindowState.Normal;
					                                          taDesign.bMenueAnsicht = false;
					                                        }
					                                        else {
					                                          e.Tool.SharedProps.AppearancesSmall.Appearance.Image   = imgWV.Images[0];
					                                          this.FormBorderStyle = FormBorderStyle.None;
					                                          this.WindowState     = FormWindowState.Maximized;
					                                          taDesign.bMenueAnsicht = true;
					                                        }
					break;

				case "_mnIdentifikationsschlüssel" : wKeyCode oCOde = new wKeyCode();
					                                        oCOde.Location = new Point(0,0);
					                                        oCOde.ShowDialog();
					break;

				case "_btnUnternehmensakte"       : wObjekt oObjekt = new wObjekt(2,this);
					                                        oObjekt.MdiParent = this;
					                                        oObjekt.MdiParent.LayoutMdi(taDesign.MdiLayout);
																									oObjekt.Show();
					                                        oObjekt.Location  = new Point(20,20);
					break;
				
				case "_btPersonenakte"            : wObjekt oObjekt1 = new wObjekt(1,this);
					                                         oObjekt1.MdiParent = this;
					                                         oObjekt1.MdiParent.LayoutMdi(taDesign.MdiLayout);
					                                         oObjekt1.Show();
					                                         oObjekt1.Location  = new Point(10,10);
					break;
				
				case "_btFinden"                  : oSel = new wSelektion(true);
					                                        oSel.oMain = this;
					                                        oSel.MdiParent = this;
					                                        oSel.MdiParent.LayoutMdi(taDesign.MdiLayout);
					                                        oSel.Show();
																									oSel.Location      = new Point(20,20);
					                                        oSel.tf_auswahl.Focus();
					break;
				
				// oTimeM is the single shared instance. Each show calls Update_Direct first and
				// moves it to 20,20, and a second click hides it.
				case "_mnTimeManager"             : oTimeM.tb_termin.oMain = this;
					                                         if (oTimeM.Visible){
					                                           oTimeM.Hide();
					                                         }
					                                         else {
					                                           oTimeM.Update_Direct();
					                                           oTimeM.Show();
					                                           oTimeM.Location = new Point(20,20);
					                                         }
					break;

				// The mail client is toggled the same way, without a refresh before showing.
				case "_btEmailClient"             : if (oEmailC.Visible){
					                                           oEmailC.Hide();
					                                         }
					                                         else {
					                                           oEmailC.Show();
					                                           oEmailC.Location = new Point(20,20);
					                                         }
					break;

				case "_mnDatenbank"               : if (oDatabase.Visible){
					                                           oDatabase.Hide();
					                                         }
					                                         else {
																									 oDatabase.Init_Table();
					                                           oDatabase.Show();
					                                           oDatabase.Location = new Point(20,20);
					                                         }
					break;
				
				case "_mnComboBoxen"              : wComboDefault oCombo = new wComboDefault(0);
					                                         oCombo.MdiParent = this;
					                                         oCombo.Show();    
					                                         oCombo.Location = new Point(20,20);
					break;
				
				case "_mnInfo"                    : wInfo oInfo = new wInfo();
					                                         oInfo.MdiParent = this;
					                                         oInfo.Show();
					                                         oInfo.Location = new Point(20,20);
				                                             break;
				
				// Environment.Exit ends the process immediately.
				case "_mnBeenden"                 : Environment.Exit(0);
					break;

			}
			// Anwendungen starten 
			foreach (cAnwendung cA in this.alAnw) {
				string sAnwKey  = "_sAnw" + cA.sName;
				if (e.Tool.Key == sAnwKey) {
					if (cA.sPfad.ToLower().IndexOf("winword.exe") > -1) {
						taWord        oWord = new taWord();
						oWord.oMain         = this;
						oWord.StartNewWord();
					}
					else {
						taSmall.StartProgramm(cA.sPfad,"",false);
					}
				}
			}
		}

		/// <summary>
		/// CallDoubleKlick
		/// Aufrufen des entsprechenden Termines durch hier
		/// </summary>
		private void tb_termine_DoubleClick(object sender, System.EventArgs e) {
			// Opens the appointment stored in the selected row's Tag in a new wTermin; a missing
			// selection or Tag is ignored.
			try {
				int iRow            = this.tb_termine.Selection.SelectedRows[0].Index;
				cTermin oTermin     = (cTermin)tb_termine[iRow, 0].Tag;
				wTermin oCT         = new wTermin();
				oCT.oMain           = this;
				oCT.MdiParent       = this;
				oCT.Load_Termin(oTermin.sObjekt);
				oCT.Show();
				oCT.Location        = new Point(20,20);
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Column 1 gets the remaining width minus 2 pixels: a 248-pixel grid with column 0 at 50
		/// gives 196. The try ignores calls made before the columns exist.
		/// </summary>
		private void tb_termine_Resize(object sender, EventArgs e) {
			try {
				int iWidthZ    = this.tb_termine.Width - this.tb_termine.Columns[0].Width;
				tb_termine.Columns[1].Width            = iWidthZ - 2;
				tb_termine.Columns[1].AutoSize(true);
			}
			catch (Exception) {}
		}

		/// <summary>
		/// CallDoupleKlick
		/// Aufrufen der entsprechenden WV durch hier Doppelklick
		/// </summary>
		private void tb_wv_DoubleClick_1(object sender, System.EventArgs e) {
			// Rows of both resubmission lists carry a cWiedervorlage in their Tag, so either kind
			// reopens through Load_WV.
			try {
				int iRow            = this.tb_wv.Selection.SelectedRows[0].Index;
				de.obtenix.tools.cWiedervorlage oCWV     = (de.obtenix.tools.cWiedervorlage)tb_wv[iRow, 0].Tag;
				wWiedervorlage oWV  = new wWiedervorlage();
				oWV.oMain           = this;
				oWV.MdiParent       = this;
				oWV.Load_WV(oCWV.sObjekt);
				oWV.Show();
				oWV.Location        = new Point(20,20);
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Same rule with column 0 at 70: 248 - 70 - 2 = 176 for the text column.
		/// </summary>
		private void tb_wv_Resize(object sender, EventArgs e) {
			try {
				int iWidthZ    = this.tb_wv.Width - this.tb_wv.Columns[0].Width;
				tb_wv.Columns[1].Width                 = iWidthZ - 2;
				tb_wv.Columns[1].AutoSize(true);
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Report rows also carry cWiedervorlage objects, so they open in wWiedervorlage as well.
		/// </summary>
		private void tb_bericht_DoubleClick_1(object sender, System.EventArgs e) {
			try {
				int iRow                = this.tb_bericht.Selection.SelectedRows[0].Index;
				de.obtenix.tools.cWiedervorlage oCWV     = (de.obtenix.tools.cWiedervorlage)tb_bericht[iRow, 0].Tag;
				wWiedervorlage oWV  = new wWiedervorlage();
				oWV.oMain           = this;
				oWV.MdiParent       = this;
				oWV.Load_WV(oCWV.sObjekt);
				oWV.Show();
				oWV.Location        = new Point(20,20);
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Column 2 takes what is left after the 20- and 30-pixel columns, minus 10: 248 - 20 - 30
		/// - 10 = 188.
		/// </summary>
		private void tb_bericht_Resize(object sender, EventArgs e) {
			try { 
				int iWidthZ = this.tb_bericht.Width - this.tb_bericht.Columns[0].Width - this.tb_bericht.Columns[1].Width;
				this.tb_bericht.Columns[2].Width = iWidthZ - 10;
				this.tb_bericht.AutoSize();
			}
			catch (Exception) {}
		}
		#endregion

		/// <summary>
		/// QuickResizeMethode
		/// </summary>
		#region QuickResizeMethode
		private void tb_qfirma_Resize(object sender, EventArgs e) {
			try {
				// The only column fills the grid minus 2 pixels, so a 248-pixel grid gives 246.
				this.tb_qfirma.Columns[0].Width = this.tb_qfirma.Width - 2;
				this.tb_qfirma.AutoSize();
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Same sizing as the company grid; failures before the column exists are ignored.
		/// </summary>
		private void tb_qpersonen_Resize(object sender, EventArgs e) {
			try {
				this.tb_qpersonen.Columns[0].Width = this.tb_qpersonen.Width - 2;
				this.tb_qpersonen.AutoSize();
			}
			catch (Exception) {}
		}
		#endregion

		#endregion



	}
}
