/*
 * Fills the controls of this object form from the data sets that tdFunction returns for the object
 * key in sObjekt, and writes the salary tab back. Each loader that fills a grid first calls an
 * Init_ method, which empties the grid and rebuilds its header row; one row is then appended per
 * data row. Single-value fields are simply assigned inside the row loops, so when a query returns
 * several rows, the last row of the last table decides what is shown. Load_Gehalt keeps the stored
 * holiday string in nm_money_urlaub.Tag, and Save_Gehalt builds the string it saves from that Tag.
 */
using System;
using System.IO;
using System.Web;
using System.Net.Sockets;
using System.Net.Mail;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Schema;
using System.Collections;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Word;
using iAnywhere.Data.AsaClient;
using MineLin.Mail;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.BehaviorModels;
using SourceLibrary;
using de.obtenix.database;
using de.obtenix.tools;

namespace de.obtenix.store
{
	public partial class wObjekt : System.Windows.Forms.Form {
		
		/// <summary>
		/// Loads the company view: master data, company details, contact entries, contact persons
		/// and the logo, in that order. The grids are reset by their Init_ methods before rows are
		/// appended, so calling this again does not duplicate rows.
		/// </summary>
		private void Load_Firma() {
			// laden
			alAP.Clear();
			DataSet ds = tdFunction.get_Objekt_Main(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];
					// Reading iStatus needs the column to hold an int; the value itself is not
					// used for the company view.
					int iStatus = (int)row["iStatus"];			
					tf_fa_firma.Text 				= row["sName"].ToString().Trim();
					tf_fa_zusatz.Text 				= row["sNamenszusatz"].ToString().Trim();
					tf_fa_strasse.Text				= row["sStrasse"].ToString().Trim();	
					tf_fa_hsnr.Text 				= row["sHsNr"].ToString().Trim(); 
					tf_fa_plz.Text 					= row["sPlz"].ToString().Trim();
					cb_fa_ort.Text 					= row["sOrt"].ToString().Trim();
					tf_fa_webadresse.Text 			= row["sWebAdresse"].ToString().Trim();
					dt_fa_gr.Text 					= taSmall.TransDate_to_TTPMMPJJJJ(row["sGeb_Gr"].ToString().Trim());
					// The imDokuTree column must hold a byte array, because the direct cast throws
					// for any other value.
					Set_DokuTree((byte[])row["imDokuTree"]);
					tf_fa_kn.Text 					= row["sKMNr"].ToString().Trim(); 
					dt_fa_seit.Text 				= taSmall.TransDate_to_TTPMMPJJJJ(row["sDatumKM"].ToString().Trim());
					cb_fa_land.Text					= row["sLand"].ToString().Trim();
					// Falls back to 0 whenever the cast fails, for example when the column holds
					// DBNull instead of an int.
					try { iIdTree	= (int)row["iTreeNode"]; } catch (Exception ex) { iIdTree = 0; }
					// Nodes[0] requires the document tree to have at least one node once
					// Set_DokuTree has run.
					tr_doku.Nodes[0].Selected = true;
				}
			}
			ds = tdFunction.get_Objekt_FA_Detail(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];
					cb_fa_form.Text					= row["sForm"].ToString().Trim();
					cb_fa_status.Text				= row["sStatus"].ToString().Trim();
					tf_fa_kuerzel.Text				= row["sKuerzel"].ToString().Trim();
					tf_fa_debitornr.Text			= row["sKundennummer"].ToString().Trim();
					cb_fa_adressquelle.Text			= row["sAdressquelle"].ToString().Trim();
				}
			}
			// Resets tb_fa_vdaten to its single header row, so the appended contact rows start at
			// row index 1.
			Init_Verbindung_FA();
			// Any exception while reading or inserting ends the loop silently, and the rows added
			// up to that point stay in the grid.
			try {
				ds = tdFunction.get_Objekt_Verbindung(sObjekt);
				for (int i=0; i<ds.Tables.Count; i++) {
					for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
						DataRow row = ds.Tables[i].Rows[j];		
						// Appending at RowsCount puts each new row after the header and after all
						// earlier rows, keeping the order of the data set.
						int rows = tb_fa_vdaten.RowsCount;
						tb_fa_vdaten.Rows.Insert(rows);
						tb_fa_vdaten[rows, 0] = new SourceGrid2.Cells.Real.Cell(row["sTyp"].ToString().Trim());
						tb_fa_vdaten[rows, 1] = new SourceGrid2.Cells.Real.Cell(row["sValue"].ToString().Trim());
					}
				}
			}
			catch (Exception ex) {}
			ds = tdFunction.get_Objekt_APs(sObjekt);
			ArrayList al = new ArrayList();
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];		
					cAP ap			= new cAP();
					ap.sObjekt		= row["sObjekt"].ToString().Trim();
					ap.sAbteilung	= row["sAbteilung"].ToString().Trim();
					// The displayed name is fetched by a separate lookup on the contact person's
					// own object key, so there is one extra query per row.
					ap.sName		= tdFunction.get_ObjektName(ap.sObjekt);
					al.Add(ap);
				}
			}
			alAP.Sort();
			Init_AP();
			// Rows are written from al in the order get_Objekt_APs returned them.
			foreach (cAP ap in al) {
				int rows = tb_fa_ap.RowsCount;
				tb_fa_ap.Rows.Insert(rows);
				tb_fa_ap[rows, 0] = new SourceGrid2.Cells.Real.Cell(ap.sAbteilung);
				// The cell tag keeps the contact person's object key next to the visible
				// department text.
				tb_fa_ap[rows, 0].Tag = ap.sObjekt;
				tb_fa_ap[rows, 1] = new SourceGrid2.Cells.Real.Cell(ap.sName);
			}
			// Logo
			try {
				// Copies the picture bytes into a memory stream and rewinds it, because
				// Image.FromStream reads from the current position, and right after Write that
				// position is at the end of the data.
				byte[] m_Foto = tdFunction.get_Objekt_Portrait_Logo(sObjekt);
				MemoryStream ms = new MemoryStream(m_Foto.Length);
				ms.Write(m_Foto, 0, System.Convert.ToInt32(m_Foto.Length));
				ms.Seek(0, System.IO.SeekOrigin.Begin);
				this.picLogo.Image = System.Drawing.Image.FromStream(ms);
			}
			catch(Exception ex) {}
		}
		
		/// <summary>
		/// Loads the person view: master data, personal details, email addresses, contact entries
		/// and portrait, and the login and calendar defaults when the user box is checked. The tab
		/// control is switched back to its first tab at the end.
		/// </summary>
		private void Load_Person() {
			// laden
			DataSet ds = tdFunction.get_Objekt_Main(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];
					int iStatus = (int)row["iStatus"];						
					tf_pa_name.Text 				= row["sName"].ToString().Trim();  
					tf_pa_vorname.Text 				= row["sVorname"].ToString().Trim();  			
					tf_pa_strasse.Text				= row["sStrasse"].ToString().Trim();			
					tf_pa_hsnr.Text 				= row["sHsNr"].ToString().Trim();  
					tf_pa_plz.Text 					= row["sPlz"].ToString().Trim();  		
					cb_pa_ort.Text 					= row["sOrt"].ToString().Trim(); 
					tf_pa_webadresse.Text 			= row["sWebAdresse"].ToString().Trim();  
					dt_pa_geb.Text 					= taSmall.TransDate_to_TTPMMPJJJJ(row["sGeb_Gr"].ToString().Trim());
					Set_DokuTree((byte[])row["imDokuTree"]);					
					tf_pa_KMNr.Text 				= row["sKMNr"].ToString().Trim();  
					dt_pa_kuma.Text 				= taSmall.TransDate_to_TTPMMPJJJJ(row["sDatumKM"].ToString().Trim());  					
					cb_pa_land.Text					= row["sLand"].ToString().Trim();					
					try { iIdTree	= (int)row["iTreeNode"]; } catch (Exception ex) { iIdTree = 0; }
					// Status 1 marks an employee, 2 a user, and 3 both. Any other value leaves
					// both check boxes in their current state, because neither is ever unchecked
					// here.
					switch (iStatus) {
						case 1:
							chb_mitarbeiter.Checked = true;
							break;
						case 2:
							chb_benutzer.Checked = true;
							break;
						case 3:
							chb_mitarbeiter.Checked = true;
							chb_benutzer.Checked = true;
							break;
					}
					tr_doku.Nodes[0].Selected = true;
				}
			}
			ds = tdFunction.get_Objekt_PA_Detail(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {								
					DataRow row = ds.Tables[i].Rows[j];
					// iGeschlecht is used directly as the list index, so it must be -1 or a valid
					// index of cb_pa_geschlecht. Otherwise setting SelectedIndex throws.
					cb_pa_geschlecht.SelectedIndex 	= (int)row["iGeschlecht"];
					cb_pa_status.Text 				= row["sStatus"].ToString().Trim();  
					cb_pa_titel.Text 				= row["sTitel"].ToString().Trim();  
					cb_pa_famstand.Text 			= row["sFamStand"].ToString().Trim();  
					int u = 0;
					// A child count that is not an int, such as DBNull, keeps u at 0.
					try { u = (int)row["iKinder"]; } catch (Exception ex) {}
					nm_pa_kids.Value 				= System.Convert.ToDecimal(u);
					dt_pa_sonstiges.Text 			= taSmall.TransDate_to_TTPMMPJJJJ(row["sDatumSonstiges"].ToString().Trim()); ;
					tf_pa_sonstiges.Text 			= row["sSonstiges"].ToString().Trim();  					
					cb_pa_beruf.Text 				= row["sBeruf"].ToString().Trim();  
					bt_pa_firma.Tag	 				= row["sUnternehmung"].ToString().Trim();  
					cb_pa_abteilung.Text 			= row["sAbteilung"].ToString().Trim();  
					dt_pa_jahrestag.Text 			= taSmall.TransDate_to_TTPMMPJJJJ(row["sJahrestag"].ToString().Trim());  
					cb_pa_nation.Text				= row["sNation"].ToString().Trim();  					
					bt_pa_firma.Text				= tdFunction.get_ObjektName((string)bt_pa_firma.Tag);					
				}
			}
			Init_Email();
			ds = tdFunction.get_Email(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];
					int rows = tb_pa_emails.RowsCount;
					tb_pa_emails.Rows.Insert(rows);
					tb_pa_emails[rows, 0] = new SourceGrid2.Cells.Real.Cell(row["sEmail"].ToString().Trim());
				}
			}
			Init_Verbindung();
			try {
				ds = tdFunction.get_Objekt_Verbindung(sObjekt);
				for (int i=0; i<ds.Tables.Count; i++) {
					for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
						DataRow row = ds.Tables[i].Rows[j];		
						int rows = tb_pa_vdaten.RowsCount;
						tb_pa_vdaten.Rows.Insert(rows);
						tb_pa_vdaten[rows, 0] = new SourceGrid2.Cells.Real.Cell(row["sTyp"].ToString().Trim());
						tb_pa_vdaten[rows, 1] = new SourceGrid2.Cells.Real.Cell(row["sValue"].ToString().Trim());
					}
				}
			}
			catch (Exception ex) {}
			try {
				byte[] m_Foto = tdFunction.get_Objekt_Portrait_Logo(sObjekt);
				MemoryStream ms = new MemoryStream(m_Foto.Length);
				ms.Write(m_Foto, 0, System.Convert.ToInt32(m_Foto.Length));
				ms.Seek(0, System.IO.SeekOrigin.Begin);
				this.picPortrait.Image = System.Drawing.Image.FromStream(ms);
			}
			catch(Exception ex) {}
			// The check box may have been set by the status switch above, so the login data is
			// loaded only for objects marked as users.
			if (chb_benutzer.Checked) {
				tf_benutzer.Text	= tdFunction.get_Objekt_Benutzer(sObjekt);			
				// A non-empty login name fills both password boxes with a fixed mask, and the
				// stored password is never shown.
				if (tf_benutzer.Text.Trim().Length > 0) {
					tf_kw.Text		= "**********";
					tf_kw2.Text		= "**********";
				}
				_bAnmChange = false;
				// The three defaults are read by index 0, 1 and 2. The first exception skips the
				// rest, and values already set are kept.
				try {						
					cb_kal_abstaende.SelectedIndex	= tdFunction.get_iDefault(sObjekt, 0);
					nm_kal_beginn.Value				= System.Convert.ToDecimal(tdFunction.get_iDefault(sObjekt, 1));
					nm_kal_ende.Value				= System.Convert.ToDecimal(tdFunction.get_iDefault(sObjekt, 2));
				}
				catch (Exception ex) {}				
			}
			this.uc_main.SelectedTab = this.uc_main.Tabs[0];
		}
		
		/// <summary>
		/// Copies the salary record into the salary tab. An iStdStatus of 1 selects rb_sfim and 2
		/// selects rb_sjg; any other value leaves both radio buttons unchanged.
		/// </summary>
		private void Load_Gehalt() {
			DataSet ds = tdFunction.get_Objekt_Gehalt(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row 			= ds.Tables[i].Rows[j];
					tf_money_gehalt.Text 	= row["sGehalt"].ToString().Trim();  
					int u 					= (int)row["iStdStatus"];
					if (u == 1) {
						rb_sfim.Checked = true;
					}
					else if (u == 2) {
						rb_sjg.Checked = true;
					}
					decimal urlaub 			= 0;
					try {
						string temp			= row["sUrlaub"].ToString().Trim();
						// The complete stored string is kept in the Tag before it is parsed, so
						// Save_Gehalt works on all of it, not just the value for the current year.
						nm_money_urlaub.Tag	= temp;
						// Selects the piece whose key is the current year, using '#' and ':' as
						// separators. If the lookup or the conversion fails, urlaub stays 0.
						urlaub				= System.Convert.ToDecimal(taSmall.get_Piece(temp, DateTime.Now.Year.ToString(), '#', ':', 1));
					}
					catch (Exception ex) {}
					nm_money_urlaub.Value 	= urlaub;
					// These conversions sit outside any try, so an empty or non-numeric text
					// throws FormatException. Values outside a control's Minimum and Maximum throw
					// ArgumentOutOfRangeException.
					nm_money_sim.Value 		= System.Convert.ToDecimal(row["sStdiM"].ToString().Trim());  
					nm_money_siw.Value 		= System.Convert.ToDecimal(row["sStdiW"].ToString().Trim());  
					nm_money_atw.Value 		= System.Convert.ToDecimal((int)row["iATW"]);  
					tf_money_aktUrlaub.Text	= System.Convert.ToString((int)row["iAktUrlaub"]);					
				}
			}
		}
				
		/// <summary>
		/// Writes the salary tab back, mapping the radio buttons to the same status codes
		/// Load_Gehalt reads: 1, 2, or 0 when neither is checked.
		/// </summary>
		private void Save_Gehalt() {
			int iStdStatus = 0;
			if (rb_sfim.Checked) {
				iStdStatus = 1;
			}
			else if (rb_sjg.Checked) {
				iStdStatus = 2;
			}
			// This is the string Load_Gehalt stored. If Load_Gehalt never ran, the Tag is null and
			// null is passed on.
			string urlaube = (string)nm_money_urlaub.Tag;
			// Writes the holiday value under the current year's key with the same separators used
			// for reading. The decimal is turned into text with the current culture's separator.
			urlaube = taSmall.Add_Piece(urlaube, DateTime.Now.Year.ToString(), nm_money_urlaub.Value.ToString(), '#', ':', 1);
			// The remaining holiday, shown with one decimal by Load_Urlaub, is stored as a whole number.
			tdFunction.Insert_Objekt_Gehalt(sObjekt, tf_money_gehalt.Text, iStdStatus, urlaube, nm_money_sim.Value.ToString(), nm_money_siw.Value.ToString(), System.Convert.ToInt32(nm_money_atw.Value), tf_money_aktStd.Text, System.Convert.ToInt32(System.Convert.ToDecimal(tf_money_aktUrlaub.Text)));
		}
		
		/// <summary>
		/// Rebuilds the bank grid with one row per account. The owner's object key goes into the
		/// Tag of column 0, and the owner's name is looked up for column 5.
		/// </summary>
		private void Load_Bank() {
			Init_Bank();
			DataSet ds = tdFunction.get_Objekt_Banken(sObjekt);	
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];
					int rows = tb_bank.RowsCount;
					tb_bank.Rows.Insert(rows);
					tb_bank[rows, 0] = new SourceGrid2.Cells.Real.Cell(row["sTyp"].ToString().Trim());
					tb_bank[rows, 1] = new SourceGrid2.Cells.Real.Cell(row["sKonto"].ToString().Trim());
					tb_bank[rows, 2] = new SourceGrid2.Cells.Real.Cell(row["sBankleitzahl"].ToString().Trim());
					tb_bank[rows, 3] = new SourceGrid2.Cells.Real.Cell(row["sBank"].ToString().Trim());	
					tb_bank[rows, 4] = new SourceGrid2.Cells.Real.Cell(row["sOrt"].ToString().Trim());
					string inhaber = row["sInhaber"].ToString().Trim();
					// When there is no owner, column 5 gets an empty cell and column 0 keeps no
					// Tag, so code reading the Tag has to expect null.
					if (inhaber.Trim().Length > 0) {
						tb_bank[rows, 0].Tag = inhaber; 
						tb_bank[rows, 5] = new SourceGrid2.Cells.Real.Cell(tdFunction.get_ObjektName(inhaber));
					}
					else {
						tb_bank[rows, 5] = new SourceGrid2.Cells.Real.Cell("");
					}
				}
			}		
		}
		
		/// <summary>
		/// Rebuilds the relationship grid. For each relationship, the related object is loaded in
		/// full to get its name and address.
		/// </summary>
		private void Load_Beziehungen() {
			Init_Beziehung();
			DataSet ds = tdFunction.get_Objekt_Beziehungen(sObjekt);
			for (int i=0; i<ds.Tables.Count; i++) {
				for (int j=0; j<ds.Tables[i].Rows.Count; j++) {
					DataRow row = ds.Tables[i].Rows[j];
					string oText = row["sOText"].ToString().Trim();
					string bObjekt = row["sBObjekt"].ToString().Trim();
					string bText = row["sBText"].ToString().Trim();
					cObjekt  o = tdFunction.get_Objekt(bObjekt);
					int rows = tb_fam.RowsCount;
					tb_fam.Rows.Insert(rows);
					tb_fam[rows, 0] = new SourceGrid2.Cells.Real.Cell(oText);
					// The key is taken from the loaded object, not from the sBObjekt text, and
					// stored in the Tag of the first cell.
					tb_fam[rows, 0].Tag = o.sObjekt;
					tb_fam[rows, 1] = new SourceGrid2.Cells.Real.Cell(o.get_Name());
					tb_fam[rows, 2] = new SourceGrid2.Cells.Real.Cell(bText);
					// Street and house number share one column, joined by a single space. If both
					// are empty, the cell holds only that space.
					tb_fam[rows, 3] = new SourceGrid2.Cells.Real.Cell(o.sStrasse + " " + o.sHsNr);
					tb_fam[rows, 4] = new SourceGrid2.Cells.Real.Cell(o.sPlz);
					tb_fam[rows, 5] = new SourceGrid2.Cells.Real.Cell(o.sOrt);					
				}
			}
		}
	
		/// <summary>
		/// Clears the bank grid with Redim(0,0) and rebuilds it with six columns. Row 0 becomes a
		/// fixed header row, and clicks select whole rows.
		/// </summary>
		private void Init_Bank() {
			tb_bank.Redim(0,0);
			tb_bank.BorderStyle = BorderStyle.FixedSingle;
			tb_bank.ColumnsCount = 6;
			tb_bank.FixedRows = 1;
			tb_bank.AutoStretchColumnsToFitWidth = true;
			tb_bank.Rows.Insert(0);
			tb_bank.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_bank[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Typ");
			tb_bank[0, 0].VisualModel = taDesign.tbHeadLine;
			tb_bank.Columns[0].Width = 50;
			tb_bank[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Kontonummer");
			tb_bank[0, 1].VisualModel = taDesign.tbHeadLine;			
			tb_bank.Columns[1].Width = 80;
			tb_bank[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Bankleitzahl");
			tb_bank[0, 2].VisualModel = taDesign.tbHeadLine;		
			tb_bank.Columns[2].Width = 135;
			tb_bank[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Bank");
			tb_bank[0, 3].VisualModel = taDesign.tbHeadLine;		
			tb_bank.Columns[3].Width = 82;
			tb_bank[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("Ort");
			tb_bank[0, 4].VisualModel = taDesign.tbHeadLine;		
			tb_bank.Columns[4].Width = 112;
			tb_bank[0, 5] = new SourceGrid2.Cells.Real.ColumnHeader("Inhaber");
			tb_bank[0, 5].VisualModel = taDesign.tbHeadLine;		
			tb_bank.Columns[5].Width = 124;
		}
		
		/// <summary>
		/// Resets the relationship grid in the same way, with six columns, a fixed header row and
		/// whole-row selection.
		/// </summary>
		private void Init_Beziehung() {
			tb_fam.Redim(0,0);
			tb_fam.BorderStyle = BorderStyle.FixedSingle;
			tb_fam.ColumnsCount = 6;
			tb_fam.FixedRows = 1;
			tb_fam.AutoStretchColumnsToFitWidth = true;
			tb_fam.Rows.Insert(0);
			tb_fam.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_fam[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Aktiv");
			tb_fam[0, 0].VisualModel = taDesign.tbHeadLine;
			tb_fam.Columns[0].Width = 70;
			tb_fam[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Name, Vorname");
			tb_fam[0, 1].VisualModel = taDesign.tbHeadLine;			
			tb_fam.Columns[1].Width = 132;
			tb_fam[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Liste");
			tb_fam[0, 2].VisualModel = taDesign.tbHeadLine;		
			tb_fam.Columns[2].Width = 91;
			tb_fam[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Straße");
			tb_fam[0, 3].VisualModel = taDesign.tbHeadLine;		
			tb_fam.Columns[3].Width = 117;
			tb_fam[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("PLZ");
			tb_fam[0, 4].VisualModel = taDesign.tbHeadLine;		
			// Takes the PLZ column out of automatic sizing, so it keeps its width of 60 while the
			// other columns are stretched to the grid's width.
			tb_fam.Columns[4].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_fam.Columns[4].Width = 60;
			tb_fam[0, 5] = new SourceGrid2.Cells.Real.ColumnHeader("Ort");
			tb_fam[0, 5].VisualModel = taDesign.tbHeadLine;		
			tb_fam.Columns[5].Width = 100;
		}	
	
		/// <summary>
		/// Resets the company contact-entry grid to two columns with a fixed header row. The header
		/// constructor receives its visual model directly.
		/// </summary>
		private void Init_Verbindung_FA() {
			tb_fa_vdaten.Redim(0,0);
			tb_fa_vdaten.BorderStyle = BorderStyle.FixedSingle;
			tb_fa_vdaten.ColumnsCount = 2;
			tb_fa_vdaten.FixedRows = 1;
			tb_fa_vdaten.AutoStretchColumnsToFitWidth = true;
			tb_fa_vdaten.Rows.Insert(0);
			tb_fa_vdaten.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_fa_vdaten[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Type", taDesign.tbHeadLine, null);
			tb_fa_vdaten.Columns[0].Width = 80;	
			tb_fa_vdaten[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Nummer", taDesign.tbHeadLine, null);
			tb_fa_vdaten.Columns[1].Width = 182;
		}
		/// <summary>
		/// Resets the contact person grid to a department column and a name column with a fixed
		/// header row, before Load_Firma appends rows.
		/// </summary>
		private void Init_AP() {
			tb_fa_ap.Redim(0,0);
			tb_fa_ap.BorderStyle = BorderStyle.FixedSingle;
			tb_fa_ap.ColumnsCount = 2;
			tb_fa_ap.FixedRows = 1;
			tb_fa_ap.AutoStretchColumnsToFitWidth = true;
			tb_fa_ap.Rows.Insert(0);
			tb_fa_ap.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			tb_fa_ap[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Abteilung", taDesign.tbHeadLine, null);
			tb_fa_ap.Columns[0].Width = 100;	
			tb_fa_ap[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Name", taDesign.tbHeadLine, null);
			tb_fa_ap.Columns[1].Width = 150;
		}
	}
}
