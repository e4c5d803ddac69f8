/*
 * Runs the database schema migration while showing progress in two bars. Update_Database reads the
 * stored version from the static wMain.iDatabaseVersion and chains Update2 to Update8. Each step
 * runs SQL through wMain.oDbC.Do_Sql and returns the version it reached. That value is written
 * back to the same static, so one call carries an old database through every pending step. pb_all
 * counts finished steps and pb_detail counts progress inside the running step. Defaults are then
 * deleted and inserted again for the version reached.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace de.obtenix.database
{
	/// <summary>
	/// Zusammenfassung für wUpdate.
	/// </summary>
	public class wUpdate : System.Windows.Forms.Form
	{
		/// <summary>
		/// pb_all advances once per finished step, and pb_detail advances inside the step that is
		/// running.
		/// </summary>
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb_all;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb_detail;
		/// <summary>
		/// Target schema version, and it must equal the value returned by the last step.
		/// pb_all.Maximum is derived from it.
		/// </summary>
		public int iAktuelleVersion = 8;
		/// <summary>
		/// Counter behind pb_all, raised by one in set_PBAllUpdate after each step. Nothing shown
		/// resets it.
		/// </summary>
		int iValue = 0;
		private System.ComponentModel.Container components = null;

		public wUpdate()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.pb_all = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.pb_detail = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.SuspendLayout();
			// 
			// pb_all
			// 
			this.pb_all.Dock = System.Windows.Forms.DockStyle.Top;
			this.pb_all.Location = new System.Drawing.Point(0, 0);
			this.pb_all.Name = "pb_all";
			this.pb_all.Size = new System.Drawing.Size(336, 16);
			this.pb_all.TabIndex = 0;
			this.pb_all.Text = "[Formatted]";
			// 
			// pb_detail
			// 
			this.pb_detail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pb_detail.Location = new System.Drawing.Point(0, 16);
			this.pb_detail.Name = "pb_detail";
			this.pb_detail.Size = new System.Drawing.Size(336, 16);
			this.pb_detail.TabIndex = 1;
			this.pb_detail.Text = "[Formatted]";
			// 
			// wUpdate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(336, 32);
			this.Controls.Add(this.pb_detail);
			this.Controls.Add(this.pb_all);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "wUpdate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Update";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Update() repaints the bar at once. The migration runs on the UI thread, so without it
		/// the bar would only redraw after all the work ends.
		/// </summary>
		private void set_PBAllUpdate()
		{
			iValue = iValue + 1;
			pb_all.Value = iValue;
			pb_all.Update();
		}

		/// <summary>
		/// Returns the step's counter raised by one, so callers must store the result. A counter
		/// starting at -1 first shows 0, so a step with n statements makes n+1 calls and ends at
		/// its Maximum n.
		/// </summary>
		private int set_PBDetUpdate(int _iDetValue)
		{
			_iDetValue = _iDetValue + 1;
			pb_detail.Value = _iDetValue;
			pb_detail.Update();
			return _iDetValue;
		}

		/// <summary>
		/// Each step calls this first, which resets pb_detail's range before its counter restarts.
		/// </summary>
		private void set_PBDetMax(int _iMax)
		{
			pb_detail.Maximum = _iMax;
			pb_detail.Update();
		}

		/// <summary>
		/// Die Datenbank updaten
		/// </summary>
		public void Update_Database()
		{
			// Example: a stored version of 5 gives Maximum 8 - 5 = 3. Update6, Update7 and Update8
			// then run, and pb_all reaches 3.
			int iAktServicePack = this.iAktuelleVersion;
			pb_all.Maximum = iAktServicePack - de.obtenix.store.wMain.iDatabaseVersion;

			//Update 2
			if (de.obtenix.store.wMain.iDatabaseVersion == 1) {
				// The step's return value feeds the next if, so the checks must stay in ascending
				// order. A stored version outside 1 to 7 matches no check and runs no step.
				de.obtenix.store.wMain.iDatabaseVersion = Update2();
			}

			//Update 3
			if (de.obtenix.store.wMain.iDatabaseVersion == 2) {
				de.obtenix.store.wMain.iDatabaseVersion = Update3();
			}

			//Update 4
			if (de.obtenix.store.wMain.iDatabaseVersion == 3) {
				de.obtenix.store.wMain.iDatabaseVersion = Update4();
			}

			//Update 5
			if (de.obtenix.store.wMain.iDatabaseVersion == 4) {
				de.obtenix.store.wMain.iDatabaseVersion = Update5();
			}

			//Update 6
			if (de.obtenix.store.wMain.iDatabaseVersion == 5) {
				de.obtenix.store.wMain.iDatabaseVersion = Update6();
			}

			//Update 7
			if (de.obtenix.store.wMain.iDatabaseVersion == 6) {
				de.obtenix.store.wMain.iDatabaseVersion = Update7();
			}

			//Update 8
			if (de.obtenix.store.wMain.iDatabaseVersion == 7) {
				de.obtenix.store.wMain.iDatabaseVersion = Update8();
			}

			//Defaultwerte in die DB schreiben
			tdFunction.Delete_Default(de.obtenix.store.wMain.sSystem, 2);
			// Runs whether or not any step ran, with whatever version was reached.
			tdFunction.Insert_Defaults(de.obtenix.store.wMain.sSystem, 2, de.obtenix.store.wMain.iDatabaseVersion);
		}

		/******
		 *Update 2
		 *******/
		private int Update2()
		{
			set_PBDetMax(1);
			// Starting at -1 makes the first set_PBDetUpdate call show 0.
			int value_acc = -1;
			//Anwendung
			value_acc = set_PBDetUpdate(value_acc);
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_anwendung (sObjekt VARCHAR(16), sSerial VARCHAR(30), sName VARCHAR(256), sPfad VARCHAR(4096))", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);
			set_PBAllUpdate();
			return 2;
		}

		/******
		 *Update 3
		 *******/
		private int Update3()
		{
			set_PBDetMax(1);
			int value_acc = -1;
			//Gruppenrechte
			value_acc = set_PBDetUpdate(value_acc);
			// Adds a column to the existing st_objekt table rather than creating a table.
			de.obtenix.store.wMain.oDbC.Do_Sql("ALTER TABLE st_objekt ADD sGruppenRechte VARCHAR(4096)", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			set_PBAllUpdate();
			return 3;
		}

		/******
		 *Update 4
		 *******/
		private int Update4()
		{
			// Two statements, so Maximum is 2 and the three counter calls show 0, 1 and 2.
			set_PBDetMax(2);
			int value_acc = -1;
			//Tageszeiten
			value_acc = set_PBDetUpdate(value_acc);
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_objekt_zeit (sObjekt VARCHAR(16), sDatum VARCHAR(8), sVon VARCHAR(4), sBis VARCHAR(4), sPause VARCHAR(4), sDiffZeit VARCHAR(4))", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			//Monatszeiten
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_objekt_zeitmonat (sObjekt VARCHAR(16), sDatum VARCHAR(6), sZeit VARCHAR(10), sVorgabe VARCHAR(10), iUrlaub INTEGER)", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			set_PBAllUpdate();
			return 4;
		}

		/******
		 *Update 5
		 *******/
		private int Update5()
		{
			set_PBDetMax(1);
			int value_acc = -1;
			//Gehalt
			value_acc = set_PBDetUpdate(value_acc);
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_objekt_gehalt (sObjekt VARCHAR(16), sGehalt VARCHAR(20), iStdStatus INTEGER, sUrlaub VARCHAR(4096), sStdiM VARCHAR(10), sStdiW VARCHAR(10), iATW INTEGER, sAktStd VARCHAR(10), iAktUrlaub INTEGER)", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			set_PBAllUpdate();
			return 5;
		}

		/******
		 *Update 6
		 *******/
		private int Update6()
		{
			set_PBDetMax(1);
			int value_acc = -1;
			//Urlaub
			value_acc = set_PBDetUpdate(value_acc);
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_objekt_urlaub (sObjekt VARCHAR(16), dtVon VARCHAR(8), dtBis VARCHAR(8), iVon INTEGER, iBis INTEGER, sText VARCHAR(200), sTage VARCHAR(10), iBerechnung INTEGER)", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			set_PBAllUpdate();
			return 6;
		}

		/******
		 *Update 7
		 *******/
		private int Update7()
		{
			set_PBDetMax(2);
			int value_acc = -1;
			//Formulare
			value_acc = set_PBDetUpdate(value_acc);
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_formular (sObjekt VARCHAR(16), sName VARCHAR(200), sBeschreibung VARCHAR(4096), sAutor VARCHAR(16), sDatum VARCHAR(8), sFileExt VARCHAR(4))", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			//Formular-Felder
			de.obtenix.store.wMain.oDbC.Do_Sql("CREATE TABLE st_formular_felder (sObjekt VARCHAR(16), sGruppe VARCHAR(10), sVariable VARCHAR(200), iPos INTEGER, sTabelle VARCHAR(50), sSpalte VARCHAR(100), sName VARCHAR(200))", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);
			set_PBAllUpdate();
			return 7;
		}

		/******
		 *Update 8
		 *******/
		private int Update8()
		{
			set_PBDetMax(1);
			int value_acc = -1;
			//Mail Update
			value_acc = set_PBDetUpdate(value_acc);
			de.obtenix.store.wMain.oDbC.Do_Sql("ALTER TABLE st_emails ADD sMailFrom VARCHAR(250)", new System.Collections.ArrayList());
			value_acc = set_PBDetUpdate(value_acc);

			set_PBAllUpdate();
			// Last step, and its return value equals iAktuelleVersion.
			return 8;
		}
	}
}
