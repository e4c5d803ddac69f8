/*
 * Builds and fills the object form's grids, writes a company or person record and its dependent
 * rows to the database, and handles the form's combo-box keys and grid edit buttons. The Init
 * methods reset a grid to one header row, and the load and add handlers then append data rows
 * after it. Save_Firma and Save_Person write the main st_objekt row first, creating the id when
 * sObjekt is empty, so every later write can use that id. Each child table is then replaced by
 * deleting its rows and reinserting the current grid rows. Both save paths end in Save_Daten.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using SourceGrid2;
using SourceLibrary;

namespace de.obtenix.store
{
	public partial class wObjekt : Form
	{
		#region "Init"

		/// <summary>
		/// Redim(0, 0) removes every row and column, so this can run again before each reload
		/// without leaving old rows behind. Row 0 becomes the fixed header, and data rows are
		/// appended below it.
		/// </summary>
		private void Init_History()
		{
			tb_hist.Redim(0, 0);
			tb_hist.BorderStyle = BorderStyle.FixedSingle;
			tb_hist.ColumnsCount = 4;
			tb_hist.FixedRows = 1;
			tb_hist.Rows.Insert(0);
			tb_hist.Selection.SelectionMode = GridSelectionMode.Row;
			tb_hist.AutoStretchColumnsToFitWidth = true;

			tb_hist[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Typ");
			tb_hist[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_hist.Columns[0].Width = 100;
			tb_hist.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_hist[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Datum");
			tb_hist[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_hist.Columns[1].Width = 70;
			tb_hist.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_hist[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Zeit");
			tb_hist[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_hist.Columns[2].Width = 50;
			tb_hist.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_hist[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Text");
			tb_hist[0, 3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			// The fixed widths add up to 100 + 70 + 50 + 335 = 555 pixels; only this text column
			// is allowed to stretch when the grid is wider than that.
			tb_hist.Columns[3].Width = 335;
			tb_hist.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;

		}

		/// <summary>
		/// Same reset pattern as Init_History: one fixed header row and one column, so email data
		/// rows start at index 1, which is where Save_Person begins reading.
		/// </summary>
		private void Init_Email()
		{
			tb_pa_emails.Redim(0, 0);
			tb_pa_emails.BorderStyle = BorderStyle.FixedSingle;
			tb_pa_emails.ColumnsCount = 1;
			tb_pa_emails.FixedRows = 1;
			tb_pa_emails.AutoStretchColumnsToFitWidth = true;
			tb_pa_emails.Rows.Insert(0);
			tb_pa_emails.Selection.SelectionMode = GridSelectionMode.Row;

			tb_pa_emails[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Email", de.obtenix.tools.taDesign.tbHeadLine, null);
			tb_pa_emails.Columns[0].Width = 256;
		}

		/// <summary>
		/// Two columns, type and number. ultraButton5_Click appends rows in the same column order,
		/// and Save_Person reads them back in that order.
		/// </summary>
		private void Init_Verbindung()
		{
			tb_pa_vdaten.Redim(0,0);
			tb_pa_vdaten.BorderStyle = BorderStyle.FixedSingle;
			tb_pa_vdaten.ColumnsCount = 2;
			tb_pa_vdaten.FixedRows = 1;
			tb_pa_vdaten.AutoStretchColumnsToFitWidth = true;
			tb_pa_vdaten.Rows.Insert(0);
			tb_pa_vdaten.Selection.SelectionMode = GridSelectionMode.Row;

			tb_pa_vdaten[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Type", de.obtenix.tools.taDesign.tbHeadLine, null);
			tb_pa_vdaten.Columns[0].Width = 80;
			tb_pa_vdaten[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Nummer", de.obtenix.tools.taDesign.tbHeadLine, null);
			tb_pa_vdaten.Columns[1].Width = 182;
		}

		#endregion "Init"

		#region "Lade"

		private void Load_History()
		{
			// The grid is reset on every call, so switching the filter never mixes its rows with
			// those of the previous selection.
			Init_History();
			string sType;

			// Rows are loaded only when the trimmed id is longer than 10 characters. A new,
			// unsaved object with an empty id leaves just the header row.
			if (sObjekt.Trim().Length > 10)
			{
				ArrayList alT = new ArrayList();
				// The index in cb_history picks the source. Index 0 threads one list through all
				// four queries so they add to the same collection, while indexes 1 to 4 each run a
				// single query. Any other index leaves the list empty.
				switch (cb_history.SelectedIndex)
				{
					case 0:
						alT = de.obtenix.database.tdFunction.get_Wiedervorlagen(sObjekt, new ArrayList());
						alT = de.obtenix.database.tdFunction.get_Termine(sObjekt, alT);
						alT = de.obtenix.database.tdFunction.get_Emails(sObjekt, alT);
						alT = de.obtenix.database.tdFunction.get_Texte(sObjekt, alT);
						break;
					case 1:
						alT = de.obtenix.database.tdFunction.get_Emails(sObjekt, alT);
						break;
					case 2:
						alT = de.obtenix.database.tdFunction.get_Termine(sObjekt,alT);
						break;
					case 3:
						alT = de.obtenix.database.tdFunction.get_Texte(sObjekt, alT);
						break;
					case 4:
						alT = de.obtenix.database.tdFunction.get_Wiedervorlagen(sObjekt, new ArrayList());
						break;
				}
				// ArrayList.Sort orders the entries through their own IComparable implementation,
				// so the display order comes from cHistory's comparison and not from the order of
				// the queries.
				alT.Sort();

				foreach (de.obtenix.tools.cHistory cHist in alT)
				{
					// New rows go at RowsCount, which is one past the last row, so each entry is
					// appended below the header and the rows added before it.
					int i = tb_hist.RowsCount;
					tb_hist.Rows.Insert(i);
					sType = "";
					// Only the codes 3, 5, 6, 7 and 8 get a label. An entry with any other code
					// still gets a row, but its type cell stays empty.
					switch (cHist.iTyp)
					{
						case 3: sType = "Termin"; break;
						case 7: sType = "Wiedervorlage"; break;
						case 8: sType = "Text"; break;
						case 6: sType = "Email an"; break;
						case 5: sType = "Email von"; break;
					}
					tb_hist[i, 0] = new SourceGrid2.Cells.Real.Cell(sType);
					// The entry object is kept on the first cell, so a handler for a selected row
					// can get back the full record and not just the displayed text.
					tb_hist[i, 0].Tag = cHist;
					tb_hist[i, 1] = new SourceGrid2.Cells.Real.Cell(cHist.dtVon.ToShortDateString());
					tb_hist[i, 2] = new SourceGrid2.Cells.Real.Cell(cHist.dtVon.ToShortTimeString());
					tb_hist[i, 3] = new SourceGrid2.Cells.Real.Cell(cHist.sText);
				}
				tb_hist.AutoSize();
			}

		}

		#endregion "Lade"

		#region "Speicher"

		private void Save_Firma()
		{
			String sSql = "";
			// Despite its name, this flag is set only on the update path. There it appends sObjekt
			// as the last parameter to fill the WHERE placeholder, while on the insert path the id
			// goes in first.
			Boolean bInsert = false;
			// A company is always written with type 2 and status 0. Save_Person uses type 1 and a
			// status built from its check boxes.
			int iTyp = 2;
			int iStatus = 0;
			ArrayList alParam = new ArrayList();

			if (sObjekt.Length == 0)
			{
				// A new id is fetched before any write, because the detail, link, logo and contact
				// rows below all need it as their key.
				sObjekt = de.obtenix.database.tdFunction.get_New_Id("0000",0);

				sSql = "INSERT INTO st_objekt (sObjekt, iTyp, iStatus, sName, sVorname, sNamenszusatz, sStrasse, sHsNr, sPlz, sOrt, sWebAdresse, sGeb_Gr, imDokuTree, sKMNr, sDatumKM, sLand) VALUES  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
				alParam.Add(new de.obtenix.database.cDbClass("sObjekt", sObjekt));
			}
			else
			{
				sSql = "UPDATE st_objekt SET iTyp = ?, iStatus = ?, sName = ?, sVorname = ?, sNamenszusatz = ?, sStrasse = ?, sHsNr = ?, sPlz = ?, sOrt = ?, sWebAdresse = ?, sGeb_Gr = ?, imDokuTree = ?, sKMNr = ?, sDatumKM = ?, sLand = ? WHERE sObjekt = ?";
				bInsert = true;
			}
			// The parameters are positional, so their order must match the placeholders: sObjekt,
			// then iTyp through sLand for INSERT, and iTyp through sLand, then sObjekt for UPDATE.
			alParam.Add(new de.obtenix.database.cDbClass("iTyp",iTyp));
			alParam.Add(new de.obtenix.database.cDbClass("iStatus",iStatus));
			alParam.Add(new de.obtenix.database.cDbClass("sName", tf_fa_firma.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sVorname", ""));
			alParam.Add(new de.obtenix.database.cDbClass("sNamenszusatz", tf_fa_zusatz.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sStrasse", tf_fa_strasse.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sHsNr", tf_fa_hsnr.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sPlz", tf_fa_plz.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sOrt", cb_fa_ort.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sWebAdresse", tf_fa_webadresse.Text.Trim()));
			// Dates from the pickers are passed through TransDate_to_JJJJMMTT before storage, as
			// the other date columns are.
			alParam.Add(new de.obtenix.database.cDbClass("sGeb_Gr", de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(dt_fa_gr.Text)));
			alParam.Add(new de.obtenix.database.cDbClass("imDokuTree", get_DokuTree()));
			alParam.Add(new de.obtenix.database.cDbClass("sKMNr", tf_fa_kn.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sDatumKM", de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(dt_fa_seit.Text)));
			alParam.Add(new de.obtenix.database.cDbClass("sLand", cb_fa_land.Text.Trim()));
			if (bInsert) { alParam.Add(new de.obtenix.database.cDbClass("sObjekt", sObjekt)); }
			wMain.oDbC.Do_Sql(sSql, alParam);

			// Deleting and then reinserting the detail row lets one statement serve both a new and
			// an existing company.
			de.obtenix.database.tdFunction.Delete_Objekt_FA_Detail(sObjekt);
			sSql = "INSERT INTO st_objekt_fa_detail (sObjekt, sForm, sKuerzel, sKundennummer, sAdressquelle, sStatus) VALUES (?,?,?,?,?,?)";
			alParam = new ArrayList();
			alParam.Add(new de.obtenix.database.cDbClass("sObjekt", sObjekt));
			alParam.Add(new de.obtenix.database.cDbClass("sForm", cb_fa_form.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sKuerzel", tf_fa_kuerzel.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sKundennummer", tf_fa_debitornr.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sAdressquelle", cb_fa_adressquelle.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sStatus", cb_fa_status.Text.Trim()));
			wMain.oDbC.Do_Sql(sSql, alParam);

			de.obtenix.database.tdFunction.Delete_VDaten(sObjekt);
			// The loop starts at 1 to skip the header row, and each row's cell values are cast to
			// String.
			for (int i = 1; i < tb_fa_vdaten.RowsCount; i++)
			{
				de.obtenix.database.tdFunction.Insert_VDaten(sObjekt, (String)tb_fa_vdaten[i, 0].Value, (String)tb_fa_vdaten[i, 1].Value);
			}

			// Any exception while storing or deleting the logo is caught and dropped, so the
			// contact-person links and Save_Daten still run.
			try
			{
				if (picLogo.Image != null)
				{
					// The image is encoded as JPEG into memory, rewound to the start, and copied
					// whole into a byte array for the database call.
					MemoryStream ms = new MemoryStream();
					picLogo.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
					ms.Seek(0, SeekOrigin.Begin);

					Byte[] buff = new byte[ms.Length];
					ms.Read(buff, 0, Convert.ToInt32(ms.Length));

					de.obtenix.database.tdFunction.Insert_Portrait_Logo(sObjekt, buff);
					ms.Close();
				}
				else
				{
					de.obtenix.database.tdFunction.Delete_Objekt_Logo(sObjekt);
				}
			}
			catch (Exception)
			{
			}

			// The links of every id in alAP are cleared first, and then every row still in
			// tb_fa_ap is linked to this company. A person removed from the grid therefore ends up
			// unlinked, and one still listed ends up linked again.
			foreach (String sTemp in alAP)
			{
				de.obtenix.database.tdFunction.Update_Objekt_AP(sTemp, "", "");
			}
			for (int i = 1; i < tb_fa_ap.RowsCount; i++)
			{
				// The person's id is taken from the cell Tag and the display name from the cell
				// Value.
				String sObjektID = (String)tb_fa_ap[i, 0].Tag;
				String sName = (String)tb_fa_ap[i, 0].Value;
				de.obtenix.database.tdFunction.Update_Objekt_AP(sObjektID, sObjekt, sName);
			}

			Save_Daten();
		}

		public void Save_Person()
		{
			Boolean bInsert = false;
			String sSql = "";
			ArrayList alParam = new ArrayList();
			int iTyp = 1;
			int iStatus = 0;
			// The status is a sum of flags: user adds 2 and employee adds 1. For example, both
			// checked gives 0 + 2 + 1 = 3, and only employee gives 1.
			if (chb_benutzer.Checked)
			{
				iStatus = iStatus + 2;
			}
			if (chb_mitarbeiter.Checked)
			{
				iStatus++;
			}

			if (sObjekt.Length == 0)
			{
				sObjekt = de.obtenix.database.tdFunction.get_New_Id("0000",0);

				// Unlike the company statement, this one also writes iTreeNode, so it has 17
				// placeholders and the parameter list below ends with iIdTree.
				sSql = "INSERT INTO st_objekt (sObjekt, iTyp, iStatus, sName, sVorname, sNamenszusatz, sStrasse, sHsNr, sPlz, sOrt, sWebAdresse, sGeb_Gr, imDokuTree, sKMNr, sDatumKM, sLand, iTreeNode) VALUES  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
				alParam.Add(new de.obtenix.database.cDbClass("sObjekt", sObjekt));
			}
			else
			{
				// As in Save_Firma, the flag set here adds sObjekt after iTreeNode to fill the
				// WHERE placeholder.
				sSql = "UPDATE st_objekt SET iTyp = ?, iStatus = ?, sName = ?, sVorname = ?, sNamenszusatz = ?, sStrasse = ?, sHsNr = ?, sPlz = ?, sOrt = ?, sWebAdresse = ?, sGeb_Gr = ?, imDokuTree = ?, sKMNr = ?, sDatumKM = ?, sLand = ?, iTreeNode = ? WHERE sObjekt = ?";
				bInsert = true;
			}

			alParam.Add(new de.obtenix.database.cDbClass("iTyp",iTyp));
			alParam.Add(new de.obtenix.database.cDbClass("iStatus",iStatus));
			alParam.Add(new de.obtenix.database.cDbClass("sName", tf_pa_name.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sVorname", tf_pa_vorname.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sNamenszusatz", ""));
			alParam.Add(new de.obtenix.database.cDbClass("sStrasse", tf_pa_strasse.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sHsNr", tf_pa_hsnr.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sPlz", tf_pa_plz.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sOrt", cb_pa_ort.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sWebAdresse", tf_pa_webadresse.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sGeb_Gr", de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(dt_pa_geb.Text)));
			alParam.Add(new de.obtenix.database.cDbClass("imDokuTree", get_DokuTree()));
			alParam.Add(new de.obtenix.database.cDbClass("sKMNr", tf_pa_KMNr.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sDatumKM", de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(dt_pa_kuma.Text)));
			alParam.Add(new de.obtenix.database.cDbClass("sLand", cb_pa_land.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("iTreeNode", iIdTree));
			if (bInsert) { alParam.Add(new de.obtenix.database.cDbClass("sObjekt", sObjekt)); }
			wMain.oDbC.Do_Sql(sSql, alParam);

			de.obtenix.database.tdFunction.Delete_Objekt_PA_Detail(sObjekt);
			sSql = "INSERT INTO st_objekt_pa_detail (sObjekt, iGeschlecht, sStatus, sTitel, sFamStand, iKinder, sDatumSonstiges, sSonstiges, sBeruf, sUnternehmung, sAbteilung, sJahrestag, sNation) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?)";
			alParam = new ArrayList();
			alParam.Add(new de.obtenix.database.cDbClass("sObjekt", sObjekt));
			// The gender is stored as the combo's selected index, not its text, so the order of
			// the combo's items decides the stored value.
			alParam.Add(new de.obtenix.database.cDbClass("iGeschlecht",cb_pa_geschlecht.SelectedIndex));
			alParam.Add(new de.obtenix.database.cDbClass("sStatus", cb_pa_status.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sTitel", cb_pa_titel.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sFamStand", cb_pa_famstand.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("iKinder", Convert.ToInt32(nm_pa_kids.Value)));
			alParam.Add(new de.obtenix.database.cDbClass("sDatumSonstiges", de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(dt_pa_sonstiges.Text)));
			alParam.Add(new de.obtenix.database.cDbClass("sSonstiges", tf_pa_sonstiges.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sBeruf", cb_pa_beruf.Text.Trim()));
			// The company reference comes from the button's Tag, which is cast to String, and not
			// from any visible text.
			alParam.Add(new de.obtenix.database.cDbClass("sUnternehmung", (String)bt_pa_firma.Tag));
			alParam.Add(new de.obtenix.database.cDbClass("sAbteilung", cb_pa_abteilung.Text.Trim()));
			alParam.Add(new de.obtenix.database.cDbClass("sJahrestag", de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(dt_pa_jahrestag.Text)));
			alParam.Add(new de.obtenix.database.cDbClass("sNation", cb_pa_nation.Text.Trim()));
			wMain.oDbC.Do_Sql(sSql, alParam);
			
			// Emails and contact numbers use the same delete-then-reinsert pattern, reading from
			// row 1 so the header is skipped.
			de.obtenix.database.tdFunction.Delete_Email(sObjekt);
			for (int i =1; i < tb_pa_emails.RowsCount; i++)
			{
				de.obtenix.database.tdFunction.Insert_Emails(sObjekt, (String)tb_pa_emails[i, 0].Value);
			}

			de.obtenix.database.tdFunction.Delete_VDaten(sObjekt);
			for (int i = 1; i < tb_pa_vdaten.RowsCount; i++)
			{
				de.obtenix.database.tdFunction.Insert_VDaten(sObjekt, (String)tb_pa_vdaten[i, 0].Value, (String)tb_pa_vdaten[i, 1].Value);
			}

			// This differs from the company path: the stream is created before the null check and
			// closed after either branch. Exceptions are caught and dropped here too.
			try
			{
				MemoryStream ms = new MemoryStream();
				if (picPortrait.Image != null)
				{
					picPortrait.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
					ms.Seek(0, SeekOrigin.Begin);

					Byte[] buff = new byte[ms.Length];
					ms.Read(buff, 0, Convert.ToInt32(ms.Length));

					de.obtenix.database.tdFunction.Insert_Portrait_Logo(sObjekt, buff);
				}
				else
				{
					de.obtenix.database.tdFunction.Delete_Objekt_Logo(sObjekt);
				}
				ms.Close();
			}
			catch (Exception)
			{
			}

			// The calendar defaults are stored under keys 0, 1 and 2 only for users, and the old
			// defaults are deleted first, so each key is written once.
			if (chb_benutzer.Checked)
			{
				de.obtenix.database.tdFunction.Delete_Default(sObjekt);
				de.obtenix.database.tdFunction.Insert_Defaults(sObjekt, 0, cb_kal_abstaende.SelectedIndex );
				de.obtenix.database.tdFunction.Insert_Defaults(sObjekt, 1, Convert.ToInt32(nm_kal_beginn.Value));
				de.obtenix.database.tdFunction.Insert_Defaults(sObjekt, 2, Convert.ToInt32(nm_kal_ende.Value));

				// When the form shows the signed-in user, the values are also copied into wMain,
				// so the running session uses the new calendar range without a reload.
				if (sObjekt == wMain.oUser.sObjekt)
				{
					wMain.iTVBeginn = Convert.ToInt32(nm_kal_beginn.Value);
					wMain.iTVEnde = Convert.ToInt32(nm_kal_ende.Value);
				}
			}
			// Salary data is saved only for persons marked as employees.
			if (chb_mitarbeiter.Checked)
			{
				Save_Gehalt();
			}

			Save_Daten();
		}

		/// <summary>
		/// Shared final step for both object types. It replaces the bank and relationship rows for
		/// sObjekt, so it must run after sObjekt has been set.
		/// </summary>
		private void Save_Daten()
		{
			String sTemp;
			de.obtenix.database.tdFunction.Delete_Bank(sObjekt);
			for (int i = 1; i < tb_bank.RowsCount; i++)
			{
				String sBank = (String)tb_bank[i, 0].Value;
				String sKonto = (String)tb_bank[i, 1].Value;
				String sBlz = (String)tb_bank[i, 2].Value;
				String sGueltig = (String)tb_bank[i, 3].Value;
				String sTyp = (String)tb_bank[i, 4].Value;
				// The Tag of the bank name cell is passed as the last argument along with the five
				// displayed columns.
				sTemp = (String)tb_bank[i, 0].Tag;
				de.obtenix.database.tdFunction.Insert_Bank(sObjekt, sBank, sKonto, sBlz, sGueltig, sTyp, sTemp);
			}

			de.obtenix.database.tdFunction.Delete_Beziehungen(sObjekt);
			for (int i = 1; i < tb_fam.RowsCount; i++)
			{
				// Only columns 0 and 2 are read. The related object's id comes from the Tag of
				// column 0, and column 1 is not saved.
				String sName = (String)tb_fam[i, 0].Value;
				String sId = (String)tb_fam[i, 0].Tag;
				String sTyp = (String)tb_fam[i, 2].Value;
				de.obtenix.database.tdFunction.Insert_Beziehung(sObjekt, sName, sId, sTyp);
			}
		}

		#endregion "Speicher"

		#region "Functions"

		/// <summary>
		/// Serialises the whole document tree into a byte array for the imDokuTree column.
		/// Set_DokuTree performs the reverse step.
		/// </summary>
		private byte[] get_DokuTree()
		{
			MemoryStream oStream = new MemoryStream();
			tr_doku.SaveAsBinary(oStream);
			oStream.Seek(0, SeekOrigin.Begin);

			Byte[] buff = new byte[oStream.Length];
			oStream.Read(buff, 0, Convert.ToInt32(oStream.Length));

			return buff;
		}

		private void Set_DokuTree(byte[] buffer)
		{
			// The nodes are cleared before loading, so the loaded tree replaces the current one
			// instead of being added to it.
			tr_doku.Nodes.Clear();
			MemoryStream oStream = new MemoryStream(buffer.Length);
			oStream.Write(buffer, 0, Convert.ToInt32(buffer.Length));
			oStream.Seek(0, SeekOrigin.Begin);
			tr_doku.LoadFromBinary(oStream); 
		}

		/// <summary>
		/// On F2 the dialog for list iId opens modally, and only after it closes is the list
		/// reloaded through get_Combo_Defaults. The returned value is assigned only to the local
		/// parameter. KeyData includes modifier keys, so Shift+F2 or Ctrl+F1 matches neither
		/// branch.
		/// </summary>
		private void Check_Update_Combo(KeyEventArgs e, int iId, ComboBox cb)
		{
			if (Keys.F2 == e.KeyData)
			{
				wComboDefault oDefault = new wComboDefault(iId);
				oDefault.ShowDialog();
				cb = de.obtenix.database.tdFunction.get_Combo_Defaults(iId,cb);
			}
			else if(Keys.F1 == e.KeyData)
			{
				// The help window opens without blocking and becomes a child of the same MDI
				// parent as this form.
				wHilfe oHelp = new wHilfe(1);
				oHelp.MdiParent = this.MdiParent;
				oHelp.Show();
			}
		}		

		#endregion "Functions"

		#region "Control"

		private void cb_pa_titel_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 0, cb_pa_titel);
		}

		private void cb_pa_status_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 1, cb_pa_status);
		}

		private void cb_pa_famstand_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 2, cb_pa_famstand);
		}

		private void cb_pa_beruf_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 6, cb_pa_beruf);
		}

		private void cb_pa_nation_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 5, cb_pa_nation);
		}

		/// <summary>
		/// The place combos on the person, bank and company tabs all use list 3, so editing that
		/// list through any of them changes the same set of values.
		/// </summary>
		private void cb_pa_ort_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 3, cb_pa_ort);
		}

		private void cb_pa_land_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 4, cb_pa_land);
		}

		private void cb_pa_vtyp_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 8, cb_pa_vtyp);
		}

		private void cb_pa_abteilung_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 7, cb_pa_abteilung);
		}

		private void cb_bank_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 9, cb_bank);
		}

		private void cb_kto_typ_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 10, cb_kto_typ);
		}

		private void cb_bank_ort_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 3, cb_bank_ort);
		}

		private void cb_famstatus_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 11, cb_famstatus);
		}

		private void cb_fa_form_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 13, cb_fa_form);
		}

		private void cb_fa_status_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 14, cb_fa_status);
		}

		private void cb_fa_ort_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 3, cb_fa_ort);
		}

		private void cb_fa_land_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 4, cb_fa_land);
		}

		private void cb_fa_adressquelle_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 12, cb_fa_adressquelle);
		}

		/// <summary>
		/// This handler refreshes cb_fa_vtyp with list 8, the same list that cb_pa_vtyp uses.
		/// </summary>
		private void cb_fa_verbindung_KeyDown(object sender, KeyEventArgs e)
		{
			Check_Update_Combo(e, 8, cb_fa_vtyp);
		}

		/// <summary>
		/// Adds a contact-number row only when the number text is not blank. The type is taken from
		/// cb_pa_vtyp as it stands, even if it is empty.
		/// </summary>
		private void ultraButton5_Click(object sender, EventArgs e)
		{
			if (tf_pa_vtext.Text.Trim().Length > 0)
			{
				Int32 iRows = tb_pa_vdaten.RowsCount;
				tb_pa_vdaten.Rows.Insert(iRows);
				tb_pa_vdaten[iRows, 0] = new SourceGrid2.Cells.Real.Cell(cb_pa_vtyp.Text.Trim());
				tb_pa_vdaten[iRows, 1] = new SourceGrid2.Cells.Real.Cell(tf_pa_vtext.Text.Trim());
			}
		}

		/// <summary>
		/// Appends the trimmed address below the existing rows only when it is not blank, and
		/// Save_Person writes these rows later.
		/// </summary>
		private void ultraButton3_Click(object sender, EventArgs e)
		{
			if (tf_pa_email.Text.Trim().Length > 0)
			{
				Int32 iRows = tb_pa_emails.RowsCount;
				tb_pa_emails.Rows.Insert(iRows);
				tb_pa_emails[iRows, 0] = new SourceGrid2.Cells.Real.Cell(tf_pa_email.Text.Trim());
			}
		}

		/// <summary>
		/// Removes the first selected row. With no selection, indexing SelectedRows[0] throws, and
		/// the catch leaves the grid unchanged.
		/// </summary>
		private void ultraButton6_Click(object sender, EventArgs e)
		{
			try
			{
				Int32 iRows = tb_pa_vdaten.Selection.SelectedRows[0].Index;
				tb_pa_vdaten.Rows.Remove(iRows);
			}
			catch (Exception)
			{
			}
		}

		#endregion "Control"
	}
}
