using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using Xunit;

namespace deobtenix.Tests
{
	/// <summary>
	/// Forms and Word documents: the forms overview, the new form wizard, the form box of a record,
	/// editing a stored document and a new Word document from the applications toolbar, on the Word
	/// stand-in (stubs/Word) and the document Daten/Anschreiben.doc. The forms are made without being
	/// shown; the dialogs they open are answered as a user would (see Dialoge).
	/// </summary>
	[Collection("crm")]
	public class FormularTests
	{
		private readonly CrmFixture _db;
		private static readonly string Vorlage = FindVorlage();

		public FormularTests(CrmFixture db)
		{
			_db = db;
			// the program reads and writes dates as dd.MM.yyyy
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			// as wUpdate's version 4 leaves them (the fixture's database may still be version 1)
			db.Exec("CREATE TABLE IF NOT EXISTS st_formular (sObjekt VARCHAR(16), sName VARCHAR(200), sBeschreibung VARCHAR(4096), sAutor VARCHAR(16), sDatum VARCHAR(8), sFileExt VARCHAR(4))");
			db.Exec("CREATE TABLE IF NOT EXISTS st_formular_felder (sObjekt VARCHAR(16), sGruppe VARCHAR(10), sVariable VARCHAR(200), iPos INTEGER, sTabelle VARCHAR(50), sSpalte VARCHAR(100), sName VARCHAR(200))");
		}

		private static string FindVorlage()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
			{
				string s = Path.Combine(d.FullName, "Daten", "Anschreiben.doc");
				if (File.Exists(s)) return s;
			}
			throw new FileNotFoundException("Daten/Anschreiben.doc");
		}

		private static string NewName()
		{
			return "F" + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		/// <summary>
		/// A stored form on the try document, with the given fields (marker, cFormular of get_DB_Inhalt's list).
		/// </summary>
		private static string NeuesFormular(string sName, params object[] felder)
		{
			string sObjekt = tdFunction.get_New_Id("0000", 0);
			tdFunction.Insert_Formular(sObjekt, sName, "Anschreiben mit Positionen", wMain.oUser.sObjekt, "20260105", ".doc");
			for (int i = 0; i < felder.Length; i += 2)
			{
				cFormular f = (cFormular)felder[i + 1];
				tdFunction.Insert_Formular_Felder(sObjekt, f.sGruppe, (string)felder[i], f.iPos, f.sDBTabelle, f.sDBSpalte, f.sName);
			}
			Assert.True(tdFunction.Insert_File(sObjekt, Vorlage));
			return sObjekt;
		}

		private static cFormular Feld(string sName)
		{
			return Feld(taFormular.get_DB_Inhalt(), sName);
		}

		private static cFormular Feld(ArrayList list, string sName)
		{
			foreach (cFormular f in list)
				if (f.sName == sName) return f;
			throw new ArgumentException(sName);
		}

		/// <summary>
		/// A person with a documents tree ("Dateien"), as a saved record has it.
		/// </summary>
		private string NeuePerson(string sName, int iGeschlecht)
		{
			string sObjekt = tdFunction.get_New_Id("0000", (int)taObjekte.eObjektTyp.iPerson);
			_db.Exec("INSERT INTO st_objekt (sObjekt, iTyp, iStatus, sName, sVorname, sStrasse, sHsNr, sPlz, sOrt, imDokuTree) VALUES (?, 1, 2, ?, 'Erika', 'Hauptstrasse', '12', '10115', 'Berlin', decode('0b556c747261547265652e31010000000130074461746569656e000000000000000000', 'hex'))", sObjekt, sName);
			_db.Exec("INSERT INTO st_objekt_pa_detail (sObjekt, iGeschlecht) VALUES (?, ?)", sObjekt, iGeschlecht);
			return sObjekt;
		}

		private static string Inhalt(string sFObjekt)
		{
			return Encoding.UTF8.GetString(tdFunction.get_File(sFObjekt));
		}

		private static object Privat(object o, string sName)
		{
			return o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		private static object Rufe(object o, string sName, params object[] args)
		{
			return o.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>
		/// A click on a grid row, as the overview's handlers read it.
		/// </summary>
		private static void Waehle(SourceGrid2.Grid grid, int iRow)
		{
			typeof(SourceGrid2.Grid).GetMethod("SelectOnly", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new SourceGrid2.Position(iRow, 1) });
		}

		private static int Zeile(SourceGrid2.Grid grid, string sObjekt)
		{
			for (int r = 1; r < grid.RowsCount; r++)
				if (((cFile)grid[r, 1].Tag).sObjekt == sObjekt) return r;
			return -1;
		}

		private static T Suche<T>(Control c, Predicate<T> p) where T : Control
		{
			T t = c as T;
			if (t != null && p(t)) return t;
			foreach (Control k in c.Controls)
			{
				T f = Suche<T>(k, p);
				if (f != null) return f;
			}
			return null;
		}

		/// <summary>
		/// The Word stand-in's window of the document that is open last.
		/// </summary>
		private static Form WordFenster()
		{
			Form w = null;
			foreach (Form f in Application.OpenForms)
				if (f.Visible && f.Text.StartsWith("Word-Ersatz")) w = f;
			Assert.NotNull(w);
			return w;
		}

		/// <summary>
		/// Types the text into the Word window and clicks its Speichern.
		/// </summary>
		private static void Speichern(Form word, string sText)
		{
			if (sText != null)
			{
				TextBox t = Suche<TextBox>(word, x => true);
				t.Text = sText;
				t.Modified = true;
			}
			Suche<Button>(word, b => b.Text == "Speichern").PerformClick();
		}

		/// <summary>
		/// Runs action and answers, one after the other, the dialogs it opens: each step is given the
		/// open dialog and tells whether it answered it.
		/// </summary>
		private static void Dialoge(Action action, params Func<Form, bool>[] steps)
		{
			int n = 0;
			Timer t = new Timer();
			t.Interval = 100;
			t.Tick += delegate
			{
				Form[] open = new Form[Application.OpenForms.Count];
				((ICollection)Application.OpenForms).CopyTo(open, 0);
				for (int i = open.Length - 1; i >= 0 && n < steps.Length; i--)
				{
					if (open[i].Visible && open[i].Modal && steps[n](open[i])) { n++; break; }
				}
			};
			t.Start();
			try { action(); }
			finally { t.Stop(); t.Dispose(); }
			Assert.Equal(steps.Length, n);
		}

		/// <summary>
		/// A message box: its first button (Yes, or OK).
		/// </summary>
		private static bool Ja(Form f)
		{
			if (!f.GetType().FullName.Contains("MessageBox")) return false;
			Suche<Button>(f, b => true).PerformClick();
			return true;
		}

		private static Func<Form, bool> Ablegen(string sName)
		{
			return f =>
			{
				wDatei d = f as wDatei;
				if (d == null) return false;
				d.tf_name.Text = sName;
				Suche<Button>(d, b => b.Text == "Speichern").PerformClick();
				return true;
			};
		}

		private static cFile Dokument(string sObjekt, string sName)
		{
			foreach (cFile o in tdFunction.get_File_Desc_Owner(sObjekt))
				if (o.sName == sName) return o;
			return null;
		}

		[Fact]
		public void Uebersicht_ListetOeffnetUndLoeschtFormular()
		{
			string sName = NewName();
			string sObjekt = NeuesFormular(sName);
			wFormularUebersicht oFU = new wFormularUebersicht();
			SourceGrid2.Grid grid = (SourceGrid2.Grid)Privat(oFU, "tb_formulare");
			int r = Zeile(grid, sObjekt);
			Assert.True(r > 0);
			Assert.Equal(sName, grid[r, 1].Value);
			Assert.Equal("05.01.2026", grid[r, 3].Value);

			// Dokument / Formular in MSWord öffnen: Word shows the stored document
			Waehle(grid, r);
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tm = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)Privat(oFU, "ultraToolbarsManager1");
			Rufe(oFU, "ultraToolbarsManager1_ToolClick", tm, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tm.Tools["_FIMSWO"]));
			Form word = WordFenster();
			Assert.Contains("<<Anrede>> <<Vorname>> <<Name>>", Suche<TextBox>(word, x => true).Text);
			word.Close();

			// löschen, answered with Yes
			Dialoge(() => Rufe(oFU, "ultraToolbarsManager1_ToolClick", tm, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(tm.Tools["löschen"])), Ja);
			Assert.Equal(-1, Zeile(grid, sObjekt));
			Assert.Null(tdFunction.get_File(sObjekt));
			oFU.Dispose();
		}

		[Fact]
		public void Wizard_LiestMarkenUndSpeichertFormularMitFeldern()
		{
			wFormularUebersicht oFU = new wFormularUebersicht();
			wFormularwesen oWE = new wFormularwesen(oFU);
			((TextBox)Privat(oWE, "tf_datei")).Text = Vorlage;
			Assert.Equal(".doc", oWE.sExt);

			// entering the mapping page reads the document's markers
			Rufe(oWE, "Scan_Formular");
			SourceGrid2.Grid texte = (SourceGrid2.Grid)Privat(oWE, "tb_texte");
			string[] marken = new string[texte.RowsCount - 1];
			for (int r = 1; r < texte.RowsCount; r++) marken[r - 1] = (string)texte[r, 0].Value;
			Assert.Equal(new[] { "Anrede", "Vorname", "Name", "Strasse", "Plz", "Ort", "Datum", "Briefanrede" }, marken);
			Assert.Equal(new ArrayList { "@Logo", null }, (ArrayList)Privat(oWE, "alPic"));
			ArrayList tabellen = (ArrayList)Privat(oWE, "alTables");
			Assert.Single(tabellen);
			Assert.Equal(new[] { "#Art", "#Nummer" }, new[] { ((cFormular)((ArrayList)tabellen[0])[0]).sVariable, ((cFormular)((ArrayList)tabellen[0])[1]).sVariable });

			ArrayList list = (ArrayList)Privat(oWE, "list_db");
			texte[3, 1].Value = Feld(list, "Name");
			texte[6, 1].Value = Feld(list, "Ort");
			// picture and table markers: table number 0 for the picture, 1 for the columns of the first table
			SourceGrid2.Grid tab = (SourceGrid2.Grid)Privat(oWE, "tb_tab");
			Assert.Equal(new object[] { "@Logo", 0, "#Art", 1, "#Nummer", 1 }, new[] { tab[1, 0].Value, tab[1, 1].Value, tab[2, 0].Value, tab[2, 1].Value, tab[3, 0].Value, tab[3, 1].Value });
			tab[1, 2].Value = Feld(list, "Portrait/Logo");
			tab[3, 2].Value = Feld(list, "Verbindung: Nummer/Adresse");
			string sName = NewName();
			oWE.tf_name.Text = sName;
			Dialoge(() => Rufe(oWE, "wco_form_FinishClick", oWE.wco_form, EventArgs.Empty), Ja);

			cFile oForm = null;
			foreach (cFile o in tdFunction.get_Formulare())
				if (o.sName == sName) oForm = o;
			Assert.NotNull(oForm);
			Assert.Equal(".doc", oForm.sExtension);
			ArrayList felder = tdFunction.get_Formular_Felder(oForm.sObjekt);
			Assert.Equal(4, felder.Count);
			Assert.Contains(felder.ToArray(), o => ((cFormular)o).sVariable == "@Logo" && ((cFormular)o).sGruppe == "B" && ((cFormular)o).iPos == 0);
			Assert.Contains(felder.ToArray(), o => ((cFormular)o).sVariable == "#Nummer" && ((cFormular)o).sDBSpalte == "sValue" && ((cFormular)o).iPos == 1);
			Assert.Contains(felder.ToArray(), o => ((cFormular)o).sVariable == "Name" && ((cFormular)o).sDBSpalte == "sName");
			Assert.Contains(felder.ToArray(), o => ((cFormular)o).sVariable == "Ort" && ((cFormular)o).sDBSpalte == "sOrt");
			Assert.Equal(File.ReadAllText(Vorlage), Inhalt(oForm.sObjekt));
			// the overview shows it
			Assert.True(Zeile((SourceGrid2.Grid)Privat(oFU, "tb_formulare"), oForm.sObjekt) > 0);
		}

		[Fact]
		public void FormularBox_FuelltFormularUndLegtEsBeiDerAkteAb()
		{
			string sPerson = NeuePerson(NewName(), 0);
			tdFunction.Insert_Portrait_Logo(sPerson, new byte[] { 0xFF, 0xD8, 1, 2, 3 });
			_db.Exec("INSERT INTO st_objekt_verbindung (sObjekt, sTyp, sValue) VALUES (?, 'Telefon', '030 1234')", sPerson);
			_db.Exec("INSERT INTO st_objekt_verbindung (sObjekt, sTyp, sValue) VALUES (?, 'Fax', '030 5678')", sPerson);
			Func<string, cFormular> spalte = n => { cFormular f = Feld(n); f.iPos = 1; return f; };
			string sForm = NeuesFormular(NewName(), "Anrede", Feld("Anrede Herrn/Frau"), "Vorname", Feld("Vorname"), "Name", Feld("Name"), "Strasse", Feld("Straße und Hausnummer"), "Ort", Feld("Ort"), "Briefanrede", Feld("Anrede Sehr geehrte/r"),
				"@Logo", Feld("Portrait/Logo"), "#Art", spalte("Verbindung: Art"), "#Nummer", spalte("Verbindung: Nummer/Adresse"));
			wFormularBox oBox = new wFormularBox(sPerson);
			foreach (cFile o in oBox.cb_formular.Items)
				if (o.sObjekt == sForm) oBox.cb_formular.SelectedItem = o;

			// drucken: Word shows the form filled with the record's values
			Rufe(oBox, "ultraButton1_Click", oBox, EventArgs.Empty);
			Form word = WordFenster();
			string sName = tdFunction.get_SpaltenWertString(sPerson, "st_objekt", "sName");
			// saved in Word: filed with the record
			Dialoge(() => Speichern(word, null), Ja, Ablegen("Bestätigung"));
			word.Close();

			cFile oDoc = Dokument(sPerson, "Bestätigung");
			Assert.NotNull(oDoc);
			Assert.Equal(".doc", oDoc.sExtension);
			string[] zeilen = Inhalt(oDoc.sObjekt).Split('\n');
			Assert.Equal("Frau Erika " + sName, zeilen[2]);
			Assert.Equal("Hauptstrasse 12", zeilen[3]);
			Assert.Equal("<<Plz>> Berlin", zeilen[4]);
			Assert.Equal("Sehr geehrte Frau " + sName + ",", zeilen[6]);
			// the portrait in place of <<@Logo>>, one table row per connection
			Assert.StartsWith("{Bild 1: ", zeilen[1]);
			Assert.Contains(Convert.ToBase64String(new byte[] { 0xFF, 0xD8, 1, 2, 3 }), Inhalt(oDoc.sObjekt));
			Assert.Equal(new[] { "|Telefon|030 1234|", "|Fax|030 5678|", "Mit freundlichen Grüßen" }, new[] { zeilen[9], zeilen[10], zeilen[11] });

			// a record without portrait and connections: the markers are emptied
			taWord oLeer = new taWord();
			oLeer.sObjekt = NeuePerson(NewName(), 1);
			oLeer.Init_WordApplication();
			oLeer.Init_Dokument(oBox.cb_formular.SelectedItem as cFile);
			oLeer.Print(oLeer.sObjekt, sForm);
			zeilen = ((string)Rufe(oLeer.WLApp.wdoc, "Body")).Split('\n');
			Assert.Equal(new[] { "", "|||", "Mit freundlichen Grüßen" }, new[] { zeilen[0], zeilen[8], zeilen[9] });
			WordFenster().Close();
		}

		[Fact]
		public void GespeichertesDokument_BearbeitenUndZurueckschreiben()
		{
			string sPerson = NeuePerson(NewName(), 1);
			cFile oFile = tdFunction.Insert_File(Vorlage);
			tdFunction.Insert_File_Desc(sPerson, 0, "Brief", oFile.sExtension, oFile.sSize, oFile.sObjekt);
			cFile oDoc = Dokument(sPerson, "Brief");

			// as a double click in the record's documents list opens it
			new taWord(oDoc.sObjekt, null);
			Form word = WordFenster();
			Dialoge(() => Speichern(word, "Sehr geehrter Herr Meier,\n|Schrauben|100|"), Ja);
			word.Close();

			Assert.Equal(Encoding.UTF8.GetString(File.ReadAllBytes(Vorlage)).Split('\n')[0] + "\nSehr geehrter Herr Meier,\n|Schrauben|100|\n", Inhalt(oDoc.sObjekt));

			// a copy that can't be read: the failure is shown and the stored document stays
			Dialoge(() => tdFunction.Update_File(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".doc"), oDoc.sObjekt), Ja);
			Assert.Contains("Sehr geehrter Herr Meier,", Inhalt(oDoc.sObjekt));
		}

		[Fact]
		public void NeuesWordDokument_WirdDemGewaehltenKundenZugeordnet()
		{
			string sPerson = NeuePerson(NewName(), 1);
			taWord oWord = new taWord();
			// the applications toolbar's entry for winword.exe
			oWord.StartNewWord();
			Form word = WordFenster();
			Func<Form, bool> kunde = f =>
			{
				wSelektion s = f as wSelektion;
				if (s == null) return false;
				s.sObjekt = sPerson;
				s.Close();
				return true;
			};
			Dialoge(() => Speichern(word, "Notiz\nRückruf am Montag"), Ja, kunde, Ablegen("Notiz"));
			word.Close();

			cFile oDoc = Dokument(sPerson, "Notiz");
			Assert.NotNull(oDoc);
			Assert.EndsWith("\nNotiz\nRückruf am Montag\n", Inhalt(oDoc.sObjekt));
		}
	}
}
