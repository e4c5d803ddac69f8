using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace deobtenix.Tests
{
	/// <summary>
	/// Person and company records, search, quick lists, text versions and documents, through the
	/// forms' own save and load code (forms created, not shown) on the database "store".
	/// </summary>
	[Collection("crm")]
	public class RecordTests
	{
		/// <summary>
		/// Setting the default reaches threads started later, so the running thread is given the
		/// same culture explicitly.
		/// </summary>
		public RecordTests(CrmFixture db)
		{
			// the program's dates are written and read the German way (TT.MM.JJJJ), as on its users' machines
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("de-DE");
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
			// the record forms read tables that the first start's update adds (st_objekt_gehalt, ...)
			if (tdFunction.get_iDefault(wMain.sSystem, 2) < 8)
			{
				// Math.Max lifts a stored 0 to 1 as the version the update starts from. The check
				// above skips this block once the stored value is 8 or more.
				wMain.iDatabaseVersion = Math.Max(1, tdFunction.get_iDefault(wMain.sSystem, 2));
				wUpdate oUpdate = new wUpdate();
				oUpdate.Update_Database();
				oUpdate.Dispose();
			}
			// An empty user id is replaced by a new person id before any record is saved.
			if (wMain.oUser.sObjekt.Length == 0)
			{
				wMain.oUser.sObjekt = tdFunction.get_New_Id("0000", (int)taObjekte.eObjektTyp.iPerson);
			}
		}

		private static string NewName()
		{
			// "R" and 10 hex digits make 11 characters. Each call is unique, so searches and name
			// checks find only this test's records.
			return "R" + Guid.NewGuid().ToString("N").Substring(0, 10);
		}

		private static T Field<T>(object o, string sName)
		{
			// GetField returns null for a name that does not exist, so a renamed control fails
			// here with a NullReferenceException.
			return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		private static object Call(object o, string sName, params object[] args)
		{
			// Only non-public instance methods are found. An exception thrown inside arrives
			// wrapped in a TargetInvocationException.
			return o.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		/// <summary>A button of the form clicked: its handler run.</summary>
		private static void Click(object o, string sHandler)
		{
			// Handlers receive a null sender.
			Call(o, sHandler, null, EventArgs.Empty);
		}

		/// <summary>A row of the grid selected, as a click on it does.</summary>
		private static void SelectRow(SourceGrid2.Grid tb, int iRow)
		{
			// This reaches the grid's private set of selected cells, so a renamed field breaks the
			// helper. The row goes into the upper 32 bits and the lower bits stay zero, so row 1
			// gives 4294967296.
			object oCells = tb.Selection.GetType().GetField("_cells", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tb.Selection);
			((System.Collections.Generic.HashSet<long>)oCells).Add((long)iRow << 32);
		}

		private static string NewPerson(string sName, string sVorname)
		{
			// 1 opens the person form and 2 the company form, as get_ObjektTyp confirms for saved
			// records.
			wObjekt oP = new wObjekt(1, null);
			oP.tf_pa_name.Text = sName;
			oP.tf_pa_vorname.Text = sVorname;
			Assert.True(oP.Save_Direkt());
			return oP.sObjekt;
		}

		[Fact]
		public void PersonRecord_SavedReopenedAndSavedAgain()
		{
			string sName = NewName();
			string sUser = sName.ToLower();
			wObjekt oP = new wObjekt(1, null);
			oP.tf_pa_name.Text = sName;
			oP.tf_pa_vorname.Text = "Erika";
			oP.tf_pa_strasse.Text = "Hauptstr";
			oP.tf_pa_hsnr.Text = "5";
			oP.tf_pa_plz.Text = "10115";
			oP.cb_pa_ort.Text = "Berlin";
			Field<System.Windows.Forms.TextBox>(oP, "dt_pa_geb").Text = "01.02.1980";
			oP.cb_pa_abteilung.Text = "Vertrieb";
			// e-mail and connection, each with its add button
			Field<System.Windows.Forms.TextBox>(oP, "tf_pa_email").Text = sUser + "@example.org";
			// Each value is entered the way a user enters it: the field is filled, then the add
			// button's handler runs. The grids read back below hold these entries.
			Click(oP, "ultraButton3_Click");
			oP.cb_pa_vtyp.Text = "Telefon";
			oP.tf_pa_vtext.Text = "030-123";
			Click(oP, "ultraButton5_Click");
			// bank account
			Field<System.Windows.Forms.TextBox>(oP, "tf_kto").Text = "12345678";
			Field<System.Windows.Forms.TextBox>(oP, "tf_blz").Text = "10020030";
			Field<System.Windows.Forms.ComboBox>(oP, "cb_bank").Text = "Testbank";
			Field<System.Windows.Forms.ComboBox>(oP, "cb_kto_typ").Text = "Giro";
			Click(oP, "ultraButton9_Click");
			// portrait
			Field<Infragistics.Win.UltraWinEditors.UltraPictureBox>(oP, "picPortrait").Image = new Bitmap(4, 3);
			// employee and system user
			oP.chb_mitarbeiter.Checked = true;
			oP.chb_benutzer.Checked = true;
			oP.tf_benutzer.Text = sUser;
			oP.tf_kw.Text = "pw";
			oP.tf_kw2.Text = "pw";
			Assert.True(oP.Save_Direkt());
			string sObjekt = oP.sObjekt;
			// Record ids are 16 characters long.
			Assert.Equal(16, sObjekt.Length);
			// Logging in with the user name and password set above returns the person's id.
			Assert.Equal(sObjekt, tdFunction.get_Login_User(sUser, "pw"));

			wObjekt oR = new wObjekt(1, null);
			oR.Load_Objekt(sObjekt);
			Assert.Equal(sName, oR.tf_pa_name.Text);
			Assert.Equal("Berlin", oR.cb_pa_ort.Text);
			Assert.Equal("01.02.1980", Field<System.Windows.Forms.TextBox>(oR, "dt_pa_geb").Text);
			Assert.Equal("Vertrieb", oR.cb_pa_abteilung.Text);
			Assert.True(oR.chb_mitarbeiter.Checked);
			Assert.True(oR.chb_benutzer.Checked);
			Assert.Equal(sUser, oR.tf_benutzer.Text);
			SourceGrid2.Grid tbMail = Field<SourceGrid2.Grid>(oR, "tb_pa_emails");
			// The grid has row 0 plus one row per entry, so row 1 is the only address.
			Assert.Equal(2, tbMail.RowsCount);
			Assert.Equal(sUser + "@example.org", tbMail[1, 0].Value);
			SourceGrid2.Grid tbV = Field<SourceGrid2.Grid>(oR, "tb_pa_vdaten");
			Assert.Equal("030-123", tbV[1, 1].Value);
			SourceGrid2.Grid tbBank = Field<SourceGrid2.Grid>(oR, "tb_bank");
			Assert.Equal(2, tbBank.RowsCount);
			Assert.Equal("12345678", tbBank[1, 1].Value);
			Assert.Equal("Testbank", tbBank[1, 3].Value);
			Assert.NotNull(Field<Infragistics.Win.UltraWinEditors.UltraPictureBox>(oR, "picPortrait").Image);

			// an employee's record opened again is saved again (remaining holiday shown as "0,0")
			oR.tf_pa_vorname.Text = "Erika Maria";
			Assert.True(oR.Save_Direkt());
			Assert.Equal(sName + ", Erika Maria", tdFunction.get_ObjektName(sObjekt));
			// The second save leaves one bank account instead of adding it again.
			Assert.Equal(1, tdFunction.get_Objekt_Banken(sObjekt).Tables[0].Rows.Count);
		}

		[Fact]
		public void RelationsAndHistory_OfAPerson()
		{
			string sObjekt = NewPerson(NewName(), "Hans");
			// the relative entered in the quick person form
			wObjektShort oShort = new wObjektShort(null);
			oShort.tf_pa_name.Text = NewName();
			oShort.tf_pa_vorname.Text = "Grete";
			// This runs the toolbar's save by handing its handler a tool with the key "speichern".
			Call(oShort, "ultraToolbarsManager1_ToolClick", null, new ToolClickEventArgs(new ButtonTool("speichern")));
			Assert.Equal(16, oShort.sObjekt.Length);
			Assert.Equal(1, tdFunction.get_ObjektTyp(oShort.sObjekt));

			wObjekt oP = new wObjekt(1, null);
			oP.Load_Objekt(sObjekt);
			Field<System.Windows.Forms.TextBox>(oP, "tf_perbez").Text = oShort.sName;
			// Text shows the name, and Tag carries the id that the relation stores.
			Field<System.Windows.Forms.TextBox>(oP, "tf_perbez").Tag = oShort.sObjekt;
			System.Windows.Forms.ComboBox cbFam = Field<System.Windows.Forms.ComboBox>(oP, "cb_famstatus");
			System.Windows.Forms.ComboBox cbFam2 = Field<System.Windows.Forms.ComboBox>(oP, "cb_famstatus_sec");
			cbFam.Text = "Ehefrau";
			// The second status is the reverse relation. Its list is filled by hand here and its
			// only entry selected.
			cbFam2.Items.Add("Ehemann");
			cbFam2.SelectedIndex = 0;
			Click(oP, "ultraButton14_Click");
			Assert.True(oP.Save_Direkt());

			wObjekt oR = new wObjekt(1, null);
			oR.Load_Objekt(oShort.sObjekt);
			SourceGrid2.Grid tbFam = Field<SourceGrid2.Grid>(oR, "tb_fam");
			Assert.Equal(2, tbFam.RowsCount);
			// Opened from the relative's side, the relation points back to the first person.
			Assert.Equal(sObjekt, tbFam[1, 0].Tag);

			// a text of the record appears in its history (Chronologie)
			wText oText = new wText();
			oText.sOObjekt = sObjekt;
			Field<System.Windows.Forms.RichTextBox>(oText, "rtText").Text = "Gespräch";
			Call(oText, "Save_Text");
			oR = new wObjekt(1, null);
			oR.Load_Objekt(sObjekt);
			// The first history entry is selected before tb_hist is read.
			Field<System.Windows.Forms.ComboBox>(oR, "cb_history").SelectedIndex = 0;
			SourceGrid2.Grid tbHist = Field<SourceGrid2.Grid>(oR, "tb_hist");
			Assert.Equal(2, tbHist.RowsCount);
			Assert.Equal("Text", tbHist[1, 0].Value);
			Assert.Equal("Gespräch", tbHist[1, 3].Value);
		}

		[Fact]
		public void NewPerson_RelationStoredBothWays()
		{
			string sAnderer = NewPerson(NewName(), "Rita");
			wObjekt oP = new wObjekt(1, null);
			oP.tf_pa_name.Text = NewName();
			Field<System.Windows.Forms.TextBox>(oP, "tf_perbez").Tag = sAnderer;
			Field<System.Windows.Forms.ComboBox>(oP, "cb_famstatus").Text = "Schwester";
			Field<System.Windows.Forms.ComboBox>(oP, "cb_famstatus_sec").Items.Add("Bruder");
			Field<System.Windows.Forms.ComboBox>(oP, "cb_famstatus_sec").SelectedIndex = 0;
			Click(oP, "ultraButton14_Click");
			Assert.True(oP.Save_Direkt());

			Assert.Equal(sAnderer, tdFunction.get_Objekt_Beziehungen(oP.sObjekt).Tables[0].Rows[0]["sBObjekt"].ToString().Trim());
			Assert.Equal(oP.sObjekt, tdFunction.get_Objekt_Beziehungen(sAnderer).Tables[0].Rows[0]["sBObjekt"].ToString().Trim());
		}

		[Fact]
		public void CompanyRecord_KeepsNamenszusatz()
		{
			wObjekt oF = new wObjekt(2, null);
			string sFirma = NewName();
			oF.tf_fa_firma.Text = sFirma;
			oF.tf_fa_zusatz.Text = "Technik";
			Assert.True(oF.Save_Direkt());

			wObjekt oR = new wObjekt(2, null);
			oR.Load_Objekt(oF.sObjekt);
			Assert.Equal("Technik", oR.tf_fa_zusatz.Text);
			Assert.True(oR.Save_Direkt());
			Assert.Equal(sFirma + " Technik", tdFunction.get_ObjektName(oF.sObjekt));
		}

		[Fact]
		public void QuickEntry_SavesCompanyWithItsName()
		{
			string sFirma = NewName();
			wObjektShort oShort = new wObjektShort(null);
			// Index 1 makes a company. The first-name field takes the company name and the name
			// field its suffix, which are read back as "<name> Vertrieb".
			Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(oShort, "rbg_objekte").CheckedIndex = 1;
			oShort.tf_pa_vorname.Text = sFirma;
			oShort.tf_pa_name.Text = "Vertrieb";
			Call(oShort, "ultraToolbarsManager1_ToolClick", null, new ToolClickEventArgs(new ButtonTool("speichern")));

			Assert.Equal(2, tdFunction.get_ObjektTyp(oShort.sObjekt));
			Assert.Equal(sFirma + " Vertrieb", tdFunction.get_ObjektName(oShort.sObjekt));
		}

		[Fact]
		public void CompanyRecord_WithContactPerson()
		{
			string sFirma = NewName();
			wObjekt oF = new wObjekt(2, null);
			oF.tf_fa_firma.Text = sFirma;
			oF.cb_fa_form.Text = "GmbH";
			oF.cb_fa_ort.Text = "Hamburg";
			Field<System.Windows.Forms.TextBox>(oF, "tf_fa_kuerzel").Text = "K" + sFirma;
			oF.cb_fa_vtyp.Text = "Fax";
			oF.tf_fa_vtext.Text = "040-999";
			Click(oF, "ultraButton22_Click");
			Assert.True(oF.Save_Direkt());
			string sF = oF.sObjekt;
			Assert.Equal(2, tdFunction.get_ObjektTyp(sF));

			// the person names the company as hers (the picker's result on the company button)
			wObjekt oP = new wObjekt(1, null);
			oP.tf_pa_name.Text = NewName();
			oP.cb_pa_abteilung.Text = "Einkauf";
			// The Tag stands in for the picker's choice, the company id.
			Field<System.Windows.Forms.Button>(oP, "bt_pa_firma").Tag = sF;
			Assert.True(oP.Save_Direkt());

			wObjekt oR = new wObjekt(2, null);
			oR.Load_Objekt(sF);
			Assert.Equal(sFirma, oR.tf_fa_firma.Text);
			Assert.Equal("GmbH", oR.cb_fa_form.Text);
			Assert.Equal("K" + sFirma, Field<System.Windows.Forms.TextBox>(oR, "tf_fa_kuerzel").Text);
			SourceGrid2.Grid tbAP = Field<SourceGrid2.Grid>(oR, "tb_fa_ap");
			Assert.Equal(2, tbAP.RowsCount);
			Assert.Equal(oP.sObjekt, tbAP[1, 0].Tag);
			Assert.Equal("Einkauf", tbAP[1, 0].Value);

			// removing the contact person from the company unlinks her on save
			SelectRow(tbAP, 1);
			// The remove handler acts on row 1, which was marked as selected just above.
			Click(oR, "ultraButton25_Click");
			oR.bShoudDispose = false;
			Assert.True(oR.Save_Direkt());
			Assert.Equal(0, tdFunction.get_Objekt_AP(sF).Tables[0].Rows.Count);
		}

		/// <summary>
		/// iOption 0 searches persons and 1 companies. A column not found in cb_spalten leaves the
		/// selection unchanged. Results are read from row 1 on, with each row's Tag holding the
		/// record.
		/// </summary>
		private static ArrayList Search(wSelektion oSel, int iOption, string sSpalte, string sPattern)
		{
			oSel.rbg_objekte.CheckedIndex = iOption;
			System.Windows.Forms.ComboBox cb = Field<System.Windows.Forms.ComboBox>(oSel, "cb_spalten");
			foreach (cSelektion o in cb.Items) if (o.sSpalte == sSpalte) cb.SelectedItem = o;
			oSel.tf_auswahl.Text = sPattern;
			Click(oSel, "ultraButton1_Click");
			ArrayList al = new ArrayList();
			for (int i = 1; i < oSel.tb_sel.RowsCount; i++) al.Add(((cObjekt)oSel.tb_sel[i, 0].Tag).sObjekt);
			return al;
		}

		[Fact]
		public void Selection_FindsByColumnsWithWildcards()
		{
			string sStamm = NewName();
			string sP1 = NewPerson(sStamm + "a", "Eva");
			string sP2 = NewPerson(sStamm + "b", "Udo");
			NewPerson("X" + sStamm, "Ida");
			wSelektion oSel = new wSelektion();

			// "*" matches any ending, and a match must begin at the first character, so "X" plus
			// the stem is not found. The order, a before b, is part of the assertion.
			Assert.Equal(new[] { sP1, sP2 }, Search(oSel, 0, "sName", sStamm + "*").ToArray());
			// Without "*" the name has to match in full.
			Assert.Equal(new[] { sP2 }, Search(oSel, 0, "sName", sStamm + "b").ToArray());
			// The same pattern among companies finds nothing.
			Assert.Empty(Search(oSel, 1, "sName", sStamm + "*"));

			// picked as from another form: double-click hands the row back
			Search(oSel, 0, "sName", sStamm + "b");
			SelectRow(oSel.tb_sel, 1);
			Click(oSel, "tb_sel_DoubleClick");
			Assert.Equal(sP2, oSel.sObjekt);
			Assert.Equal(sStamm + "b, Udo", oSel.sObjektName);
		}

		[Fact]
		public void Selection_AndLogin_IgnoreCase()
		{
			// The umlaut tests case folding beyond ASCII under de-DE.
			string sName = "Müller" + NewName();
			string sP = NewPerson(sName, "Ute");
			wSelektion oSel = new wSelektion();

			Assert.Equal(new[] { sP }, Search(oSel, 0, "sName", sName.ToLower() + "*").ToArray());
			Assert.Equal(new[] { sP }, Search(oSel, 0, "sName", sName.ToUpper() + "*").ToArray());
			tdFunction.Insert_Benutzer(sP, sName, "pw");
			// The user name in upper case still logs in.
			Assert.Equal(sP, tdFunction.get_Login_User(sName.ToUpper(), "pw"));
		}

		[Fact]
		public void Selection_FindsCompanyByShortName()
		{
			wObjekt oF = new wObjekt(2, null);
			oF.tf_fa_firma.Text = NewName();
			string sKuerzel = NewName();
			Field<System.Windows.Forms.TextBox>(oF, "tf_fa_kuerzel").Text = sKuerzel;
			Assert.True(oF.Save_Direkt());

			// The first 8 of the 11 characters plus "*" find the company by its short name.
			Assert.Equal(new[] { oF.sObjekt }, Search(new wSelektion(), 1, "sKuerzel", sKuerzel.Substring(0, 8) + "*").ToArray());
		}

		[Fact]
		public void ConnectionsAndAddresses_ReadBackForTheRecord()
		{
			string sObjekt = NewPerson(NewName(), "Ina");
			tdFunction.Insert_VDaten(sObjekt, "Mobil", "0170-1");
			tdFunction.Insert_Emails(sObjekt, "ina@example.org");

			DataTable dtV = tdFunction.Load_VDaten(sObjekt).Tables[0];
			Assert.Equal(1, dtV.Rows.Count);
			Assert.Equal("0170-1", dtV.Rows[0]["sValue"].ToString().Trim());
			DataTable dtE = tdFunction.Load_Email(sObjekt).Tables[0];
			Assert.Equal("ina@example.org", dtE.Rows[0]["sEmail"].ToString().Trim());
		}

		[Fact]
		public void QuickList_AddOpenRemove()
		{
			string sObjekt = NewPerson(NewName(), "Ole");
			tdFunction.Insert_Quick(sObjekt, 1);
			Assert.Contains(sObjekt, QuickIds(1));
			Assert.DoesNotContain(sObjekt, QuickIds(2));

			tdFunction.Delete_Quick(sObjekt);
			Assert.DoesNotContain(sObjekt, QuickIds(1));
		}

		private static System.Collections.Generic.List<string> QuickIds(int iTyp)
		{
			System.Collections.Generic.List<string> al = new System.Collections.Generic.List<string>();
			foreach (DataRow dr in tdFunction.get_Quick(iTyp).Tables[0].Rows) al.Add(dr["sObjekt"].ToString().Trim());
			return al;
		}

		[Fact]
		public void TextVersions_EachSaveAddsOne()
		{
			string sObjekt = NewPerson(NewName(), "Tim");
			wText oText = new wText();
			oText.sOObjekt = sObjekt;
			Field<System.Windows.Forms.RichTextBox>(oText, "rtText").Text = "erste";
			Call(oText, "Save_Text");
			string sText = oText.sObjekt;
			// the versions are told apart by their time, to the second
			System.Threading.Thread.Sleep(1100);

			wText oEdit = new wText();
			oEdit.sOObjekt = sObjekt;
			oEdit.Load_Text(sText);
			Assert.Equal("erste", Field<System.Windows.Forms.RichTextBox>(oEdit, "rtText").Text);
			Field<System.Windows.Forms.RichTextBox>(oEdit, "rtText").Text = "zweite";
			Call(oEdit, "Save_Text");

			wText oView = new wText();
			oView.Load_Text(sText);
			// There is one history entry per save, and the newest text is the one shown.
			Assert.Equal(2, Field<System.Windows.Forms.ComboBox>(oView, "cbHist").Items.Count);
			Assert.Equal("zweite", Field<System.Windows.Forms.RichTextBox>(oView, "rtText").Text);
			ArrayList al = tdFunction.get_TextBlock(sText);
			Assert.Equal(11, ((cText)al[0]).iUObjekt);
			Assert.Equal(10, ((cText)al[1]).iUObjekt);
		}

		[Fact]
		public void Documents_FolderImportExportDelete()
		{
			string sFile = Path.Combine(Path.GetTempPath(), NewName() + ".txt");
			File.WriteAllText(sFile, "Inhalt des Dokuments");
			wObjekt oP = new wObjekt(1, null);
			oP.tf_pa_name.Text = NewName();
			// new folder under the root folder, then the file imported into it
			Infragistics.Win.UltraWinTree.UltraTree tr = Field<Infragistics.Win.UltraWinTree.UltraTree>(oP, "tr_doku");
			// The root node is selected so that the new folder is created under it.
			tr.Nodes[0].Selected = true;
			Call(oP, "ucDoku_ToolClick", null, new ToolClickEventArgs(new ButtonTool("neu")));
			oP.bShoudDispose = false;
			Assert.True(oP.Save_Direkt());
			// iIdTree, known after the save, is the new folder's id and also its key in the tree.
			string sFolder = oP.iIdTree.ToString();
			cFile oFile = tdFunction.Insert_File(sFile);
			// Insert_File stores the content, and Insert_File_Desc lists it under the record and
			// folder as "Brief".
			tdFunction.Insert_File_Desc(oP.sObjekt, oP.iIdTree, "Brief", oFile.sExtension, oFile.sSize, oFile.sObjekt);

			wObjekt oR = new wObjekt(1, null);
			oR.Load_Objekt(oP.sObjekt);
			tr = Field<Infragistics.Win.UltraWinTree.UltraTree>(oR, "tr_doku");
			Assert.Equal(sFolder, tr.Nodes[0].Nodes[0].Key);
			Call(oR, "Init_DokuTable", sFolder);
			SourceGrid2.Grid tbDoku = Field<SourceGrid2.Grid>(oR, "tb_doku");
			Assert.Equal(2, tbDoku.RowsCount);
			Assert.Equal("Brief", tbDoku[1, 1].Value);

			string sOut = sFile + ".out";
			tdFunction.set_Buffer_in_File(((cFile)tbDoku[1, 0].Tag).sObjekt, sOut);
			Assert.Equal("Inhalt des Dokuments", File.ReadAllText(sOut));

			tdFunction.Delete_File(((cFile)tbDoku[1, 0].Tag).sObjekt);
			Call(oR, "Init_DokuTable", sFolder);
			// Only row 0 is left once the file is deleted.
			Assert.Equal(1, tbDoku.RowsCount);
			File.Delete(sFile);
			File.Delete(sOut);
		}

		[Fact]
		public void MassImport_FilesGoToOwnerAndFolder()
		{
			string sOwner = NewPerson(NewName(), "Max");
			string sDir = Path.Combine(Path.GetTempPath(), NewName());
			Directory.CreateDirectory(sDir);
			File.WriteAllText(Path.Combine(sDir, "angebot.txt"), "Angebot");
			wMassImport oImport = new wMassImport();
			Call(oImport, "Init_Table", sDir, true);
			SourceGrid2.Grid tb = Field<SourceGrid2.Grid>(oImport, "tb_doku");
			Assert.Equal(2, tb.RowsCount);
			// The name column shows the file name without its extension.
			Assert.Equal("angebot", tb[1, 3].Value);

			// The path comes from the row's Tag, and 3 is the folder, looked up below as "3".
			Assert.True((bool)Call(oImport, "Import_Datei", (string)tb[1, 0].Tag, sOwner, 3, (string)tb[1, 3].Value));
			DataTable dt = tdFunction.get_TreeFiles(sOwner, "3").Tables[0];
			Assert.Equal(1, dt.Rows.Count);
			Assert.Equal("angebot", dt.Rows[0]["sName"].ToString().Trim());
			// File.WriteAllText wrote UTF-8, so the stored bytes decode back to "Angebot".
			Assert.Equal("Angebot", System.Text.Encoding.UTF8.GetString(tdFunction.get_File(dt.Rows[0]["sFObjekt"].ToString().Trim())));
			Directory.Delete(sDir, true);
		}
	}
}
