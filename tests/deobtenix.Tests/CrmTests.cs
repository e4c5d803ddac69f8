using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using iAnywhere.Data.AsaClient;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace deobtenix.Tests
{
	/// <summary>
	/// The CRM's jobs that run without a window, through its own classes, on the local PostgreSQL
	/// database "store" (base schema of 005_deobtenix/db loaded; taken to version 8 here as on the
	/// first start). Forms need an X display: when none is set, an Xvfb is started for the run.
	/// </summary>
	public class CrmFixture : IDisposable
	{
		private Process _xvfb;

		public CrmFixture()
		{
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
			{
				string sDisplay = ":" + (100 + Process.GetCurrentProcess().Id % 400);
				// the server is ended only once the test host has gone: killing it earlier makes Mono's
				// X connection fail while the host shuts down
				string sWatch = "Xvfb " + sDisplay + " -nolisten tcp >/dev/null 2>&1 & while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $!";
				_xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"" + sWatch + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
				Thread.Sleep(1500);
				Environment.SetEnvironmentVariable("DISPLAY", sDisplay);
			}
			tdSql oSql = new tdSql("127.0.0.1", "store", (int)tdSql.eDATENBANKTYP.iAnywhere, "store", "store");
			oSql.sName = "store";
			oSql.hServer = "1";
			wMain.oSql = oSql;
			wMain.oDbC = new cDbConnectorAsa();
			wMain.oUser = new stUser();

			// the schema at version 8, as the first start leaves it (wMain: wUpdate)
			wMain.iDatabaseVersion = tdFunction.get_iDefault(wMain.sSystem, 2);
			if (wMain.iDatabaseVersion == -1) wMain.iDatabaseVersion = 1;
			wUpdate oUpdate = new wUpdate();
			if (oUpdate.iAktuelleVersion > wMain.iDatabaseVersion) oUpdate.Update_Database();
			oUpdate.Dispose();
		}

		/// <summary>
		/// Runs SQL outside the program (no message box on errors); the values go to its "?" in order.
		/// </summary>
		public void Exec(string sSql, params object[] aWerte)
		{
			AsaConnection c = new AsaConnection(wMain.oSql.sDatabaseString);
			c.Open();
			try
			{
				AsaCommand ac = new AsaCommand(sSql, c);
				for (int i = 0; i < aWerte.Length; i++) ac.Parameters.Add("p" + i, aWerte[i]);
				ac.ExecuteNonQuery();
			}
			finally { c.Close(); }
		}

		public void Dispose()
		{
			// forms the tests left open are closed, so that no window keeps the host from ending
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--) Application.OpenForms[i].Dispose();
			Application.Exit();
		}
	}

	[CollectionDefinition("crm")]
	public class CrmCollection : ICollectionFixture<CrmFixture> { }

	[Collection("crm")]
	public class CrmTests
	{
		private readonly CrmFixture _db;

		public CrmTests(CrmFixture db)
		{
			_db = db;
		}

		private static string NewName()
		{
			return "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		[Fact]
		public void FirstLoginWizard_CreatesUserWhoCanLogIn()
		{
			string sUser = NewName();
			wFirstLogin oWizard = new wFirstLogin();
			oWizard.tf_name.Text = "Erster";
			oWizard.tf_vorname.Text = "Anna";
			oWizard.tf_benutzer.Text = sUser;
			oWizard.tf_kw.Text = "geheim";
			oWizard.tf_kw2.Text = "geheim";

			Assert.True(oWizard.Save_Benutzer());

			stUser oUser = new stUser(tdFunction.get_Login_User(sUser, "geheim"));
			oUser.SetDefaults();
			Assert.Equal(16, oUser.sObjekt.Length);
			Assert.Equal("Erster, Anna", oUser.sName);
			Assert.Equal(1, tdFunction.get_ObjektTyp(oUser.sObjekt));
		}

		[Fact]
		public void Login_WrongPasswordIsRefused()
		{
			string sUser = NewName();
			string sObjekt = tdFunction.get_New_Id("0000", (int)taObjekte.eObjektTyp.iPerson);
			tdFunction.Insert_Benutzer(sObjekt, sUser, "richtig");

			Assert.Equal(sObjekt, tdFunction.get_Login_User(sUser, "richtig"));
			Assert.Equal("", tdFunction.get_Login_User(sUser, "falsch"));
			Assert.Equal("", tdFunction.get_Login_User(sUser, "richtig "));
		}

		[Fact]
		public void Update_TakesVersion1SchemaToVersion8()
		{
			// back to the version-1 schema: what Update2..Update8 add is removed
			_db.Exec("DROP TABLE IF EXISTS st_anwendung, st_objekt_zeit, st_objekt_zeitmonat, st_objekt_gehalt, st_objekt_urlaub, st_formular, st_formular_felder");
			_db.Exec("ALTER TABLE st_objekt DROP COLUMN IF EXISTS sGruppenRechte");
			_db.Exec("ALTER TABLE st_emails DROP COLUMN IF EXISTS sMailFrom");
			_db.Exec("DELETE FROM st_defaults WHERE sObjekt = ? AND iId = 2", wMain.sSystem);

			// as wMain does it on start
			wMain.iDatabaseVersion = tdFunction.get_iDefault(wMain.sSystem, 2);
			Assert.Equal(-1, wMain.iDatabaseVersion);
			wMain.iDatabaseVersion = 1;
			wUpdate oUpdate = new wUpdate();
			oUpdate.Update_Database();
			oUpdate.Dispose();

			Assert.Equal(8, wMain.iDatabaseVersion);
			Assert.Equal(8, tdFunction.get_iDefault(wMain.sSystem, 2));
			_db.Exec("SELECT sMailFrom FROM st_emails");
			_db.Exec("SELECT sGruppenRechte FROM st_objekt");
			_db.Exec("SELECT sObjekt, sGruppe, sVariable, iPos, sTabelle, sSpalte, sName FROM st_formular_felder");
		}

		[Fact]
		public void DatabaseSettings_AddListAndDeleteConnection()
		{
			// wDatabase writes beside the program (here the test host); the file found there is put back
			string sPath = Application.StartupPath + "\\database.xml";
			byte[] bAlt = File.Exists(sPath) ? File.ReadAllBytes(sPath) : null;
			ArrayList alSaved = wMain.alDb;
			try
			{
				wMain.alDb = new ArrayList();
				wMain.alDb.Add(new tdSql("127.0.0.1", "store", 5, "store", "store"));
				((tdSql)wMain.alDb[0]).sName = "store";
				tdSql oNeu = new tdSql("127.0.0.1", "archiv", 5, "archiv", "archiv");
				oNeu.sName = "archiv";
				oNeu.hServer = "2";
				Assert.True(tdFunction.TestDatabase((tdSql)wMain.alDb[0]));
				Assert.False(tdFunction.TestDatabase(oNeu));

				wDatabase oDatabase = new wDatabase();
				wMain.alDb.Add(oNeu);
				oDatabase.Save_Connections();
				oDatabase.Init_Table();
				Assert.Equal(new[] { "archiv", "store" }, ReadNames(sPath));

				wMain.alDb.RemoveAt(0);
				oDatabase.Save_Connections();
				Assert.Equal(new[] { "store" }, ReadNames(sPath));
			}
			finally
			{
				wMain.alDb = alSaved;
				if (bAlt != null) File.WriteAllBytes(sPath, bAlt);
				else File.Delete(sPath);
			}
		}

		/// <summary>
		/// database.xml read back as wMain reads it on start
		/// </summary>
		private static string[] ReadNames(string sPath)
		{
			DataSet oDS = new DataSet();
			oDS.ReadXml(sPath);
			ArrayList al = new ArrayList();
			foreach (DataRow dRow in oDS.Tables[0].Rows)
			{
				tdSql oDb = new tdSql();
				oDb.iDatenbankTyp = Convert.ToInt32(dRow["iDatenbankTyp"].ToString().Trim());
				oDb.sName = dRow["sName"].ToString().Trim();
				al.Add(oDb);
			}
			al.Sort();
			string[] s = new string[al.Count];
			for (int i = 0; i < s.Length; i++) s[i] = ((tdSql)al[i]).sName;
			return s;
		}

		/// <summary>
		/// A window like wMain: three docked panes whose saved layout is loaded in the constructor,
		/// before the form scales itself.
		/// </summary>
		private class DockForm : Form
		{
			public readonly UltraDockManager udm = new UltraDockManager();

			public DockForm(byte[] bLayout)
			{
				DockAreaPane oArea = new DockAreaPane(DockedLocation.DockedLeft, Guid.NewGuid());
				for (int i = 1; i <= 3; i++)
				{
					DockableControlPane oPane = new DockableControlPane(new Guid(i, 0, 0, new byte[8]), Guid.Empty, -1, Guid.Empty, 0);
					oPane.Control = new TextBox();
					oPane.Size = new System.Drawing.Size(200, 100);
					oArea.Panes.AddRange(new DockablePaneBase[] { oPane });
				}
				oArea.Size = new System.Drawing.Size(200, 300);
				udm.DockAreas.AddRange(new DockAreaPane[] { oArea });
				udm.HostControl = this;
				udm.EndInit();
				AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				if (bLayout != null) udm.LoadFromBinary(new MemoryStream(bLayout));
			}
		}

		[Fact]
		public void DockLayout_ComesBackAsLastSaved()
		{
			byte[] bSaved = null;
			for (int iStart = 0; iStart < 4; iStart++)
			{
				DockForm oForm = new DockForm(bSaved);
				oForm.Show();
				Application.DoEvents();
				if (iStart == 0)
				{
					// resized, reordered and one pane collapsed before the first close
					Control oArea = oForm.Controls[0];
					oArea.Width = 260;
					oArea.Controls.SetChildIndex(oArea.Controls[2], 0);
					typeof(DockableWindow).GetProperty("Minimized", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(oArea.Controls[1], true);
				}
				MemoryStream ms = new MemoryStream();
				oForm.udm.SaveAsBinary(ms);
				oForm.Close();
				if (iStart > 0) Assert.Equal(bSaved, ms.ToArray());
				bSaved = ms.ToArray();
			}
		}

		[Fact]
		public void KeyDialog_RefusesWrongKey()
		{
			string sSerial = wMain.sSerial;
			wKeyCode oKey = new wKeyCode();

			Assert.False(oKey.Set_Key("ABCD-EFGH-IJKL-MNOP"));
			Assert.False(oKey.Set_Key("kein Schlüssel"));
			Assert.Equal(sSerial, wMain.sSerial);
		}
	}
}
