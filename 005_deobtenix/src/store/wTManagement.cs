/*
 * Shows one employee's appointments, follow-ups (Wiedervorlagen) and reports (Bericht) on three
 * tabs of a single window, each tab with its own employee combo box and date control. The
 * constructor fills the combo boxes from tdFunction.get_Mitarbeiter and builds the planning grid
 * in code, while Load_Termine, Load_WV and Load_Berichte each clear their view and refill it from
 * tdFunction queries. In the follow-up and report grids, the Tag of the first cell in a row holds
 * the record id, which the double-click, edit and delete handlers read back. Toolbar clicks open
 * forms for new entries, export the grid of the selected tab to a temporary HTML file, or import a
 * vCalendar text file by scanning its lines and saving one appointment per VEVENT block.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using de.obtenix.tools;
using de.obtenix.database;
using de.obtenix.dbnet.library;
using de.tools.planning;
using SourceLibrary;
using SourceLibrary.Utility;
using SourceLibrary.Windows.Forms;
using SourceLibrary.ComponentModel.Validator;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;

namespace de.obtenix.store {
	public class wTManagement : System.Windows.Forms.Form {

		/// <summary>
		/// Main window reference, set from outside; it is passed on to every wTermin and
		/// wWiedervorlage opened here, and its Load_WV is called after a delete.
		/// </summary>
		public de.obtenix.store.wMain oMain;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel wTManagement_Fill_Panel_1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent and placed in pa_termin;
		/// the appointment delete handler reads the id from the Tag of its grid's FocusCell.
		/// </summary>
		public de.tools.planning.pPlanningGrid tb_termin;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private System.Windows.Forms.Panel pa_termin;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo udVon;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo udBis;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		/// <summary>
		/// Employee whose appointments are shown; it is filled with the same items and in the same
		/// order as cb_ma_wv, so one index selects the same person in both.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_ma;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private Infragistics.Win.Misc.UltraButton ultraButton5;
		private Infragistics.Win.Misc.UltraButton ultraButton6;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ut_TM;
		private System.Windows.Forms.ComboBox cb_ma_wv;
		private SourceGrid2.Grid tb_wv;
		/// <summary>
		/// Status icons; Set_WV and Set_Berichte index this list directly with
		/// cWiedervorlage.iStatus.
		/// </summary>
		private System.Windows.Forms.ImageList imgWV;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtWV;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		/// <summary>
		/// Holds an extra "alle" entry at index 0 ahead of the employees, so its indices are one
		/// higher than those of cb_ma and cb_ma_wv; Set_Berichte also looks up employee names in
		/// its items.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_ma_bericht;
		private SourceGrid2.Grid tb_bericht;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtBericht;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first because it creates the controls and wires the change
		/// handlers, which fire during the combo setup below.
		/// </summary>
		public wTManagement() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
			// Init Mitarbeiter
			ArrayList al=tdFunction.get_Mitarbeiter();
			// Counts the position in cb_ma and cb_ma_wv, which have no "alle" entry; that is why
			// it isn't used for cb_ma_bericht.
			int iZeiger=0;
			// Pseudo-employee for the report filter; when it is selected, Load_Berichte passes its
			// sObjekt "*" as the employee key.
			cObjekt coAlle=new cObjekt();
			coAlle.sObjekt="*";
			coAlle.iObjektTyp=1;
			coAlle.sName="alle";

			try{
				cb_ma_bericht.Items.Add(coAlle);
				foreach(cObjekt cob in al){
					cb_ma.Items.Add(cob);
					cb_ma_wv.Items.Add(cob);
					cb_ma_bericht.Items.Add(cob);
					// Preselects the logged-in user; if the user isn't in the list, both combos
					// stay without a selection.
					if(cob.sObjekt==wMain.oUser.sObjekt){
						cb_ma.SelectedIndex=iZeiger;
						cb_ma_wv.SelectedIndex=iZeiger;
					}
					iZeiger++;
				}
				// Setting SelectedIndex raises the change handlers wired in InitializeComponent,
				// so reports and follow-ups load here. The appointment reload triggered by cb_ma
				// runs before tb_termin exists and ends in Load_Termine's catch. Any exception
				// from these reloads reaches the catch below, which shows the hint and hides the
				// window.
				cb_ma_bericht.SelectedIndex=0;
			}
			catch(Exception){
				MessageBox.Show(this,"Bitte einen Mitarbeiter anlegen. Personenakte -> Stammblatt -> Mitarbeiter abhaken","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Hide();
			}
			
			

			// Init Planung
			try{
				// The grid has to exist and sit in pa_termin before oObjekt is set from the
				// current cb_ma selection, which may be null.
				tb_termin = new pPlanningGrid();
				this.pa_termin.Controls.Add(tb_termin);
				
				tb_termin.oObjekt=(cObjekt)cb_ma.SelectedItem;
				
				//
				// planningGrid1
				//
				this.tb_termin.Dock = System.Windows.Forms.DockStyle.Fill;
				// With Dock set to Fill, the grid fills pa_termin, and the layout then overrides
				// this Location and Size.
				this.tb_termin.Location = new System.Drawing.Point(191, 0);
				this.tb_termin.Name = "planningGrid1";
				this.tb_termin.Size = new System.Drawing.Size(501, 388);
				this.tb_termin.TabIndex = 3;
			}
			catch(Exception){
				MessageBox.Show(this,"Bitte tragen Sie unter Ihrer Personenakte -> Systembenutzer -> Kalendereinstellungen Ihre Daten ein","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Hide();
			}
		}

		/// <summary>
		/// Rebuilds cb_ma and cb_ma_wv from the current employee list, leaving cb_ma_bericht as it
		/// is, and reloads all three tabs. Each SelectedIndex assignment in the loop already raises
		/// a change handler, so appointments and follow-ups also load once before the explicit
		/// calls below.
		/// </summary>
		public void Update_Direct(){
			cb_ma_wv.Items.Clear();
			cb_ma.Items.Clear();
			ArrayList al=tdFunction.get_Mitarbeiter();
			int iZeiger=0;

			foreach(cObjekt cob in al){
				cb_ma.Items.Add(cob);
				cb_ma_wv.Items.Add(cob);
				if(cob.sObjekt==wMain.oUser.sObjekt){
					cb_ma.SelectedIndex=iZeiger;
					cb_ma_wv.SelectedIndex=iZeiger;
				}
				iZeiger++;
			}

			// Termine
			try{
				Load_Termine();
			}
			catch(Exception){
				MessageBox.Show(this,"Bitte stellen Sie in der Personenakte unter System die notwendigen Parameter ein. Danke","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}

			// Wiedervorlagen
			Load_WV();

			// Bericht
			Load_Berichte();
		}

			
		/// <summary>
		/// Resets tb_wv to a single fixed header row with seven columns: date, time, status icon,
		/// percent, title, subject and connection data. Set_WV appends rows at RowsCount, so this
		/// must run before it, or new rows would land under the old ones.
		/// </summary>
		private void Init_WV(){
			//
			// Grid Eigenschaften
			//
			tb_wv.Redim(0,0);
			tb_wv.BorderStyle = BorderStyle.FixedSingle;
			tb_wv.AutoStretchColumnsToFitWidth=true;
			// The first four columns keep fixed widths; the last three stretch to fill the
			// remaining width.
			tb_wv.ColumnsCount=7;
			tb_wv.FixedRows=1;
			tb_wv.Rows.Insert(0);
			tb_wv.Selection.SelectionMode=SourceGrid2.GridSelectionMode.Row;

			// Spalte Datum
			tb_wv[0,0]=new SourceGrid2.Cells.Real.ColumnHeader("Datum");
			tb_wv[0,0].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[0].Width=70;
			tb_wv.Columns[0].AutoSizeMode=SourceGrid2.AutoSizeMode.None;

			// Spalte Zeit
			tb_wv[0,1]=new SourceGrid2.Cells.Real.ColumnHeader("Zeit");
			tb_wv[0,1].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[1].Width=50;
			tb_wv.Columns[1].AutoSizeMode=SourceGrid2.AutoSizeMode.None;
			
			// Spalte Zustand
			tb_wv[0,2]=new SourceGrid2.Cells.Real.ColumnHeader("Status");
			tb_wv[0,2].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[2].Width=50;
			tb_wv.Columns[2].AutoSizeMode=SourceGrid2.AutoSizeMode.None;
			
			// Spalte Prozent
			tb_wv[0,3]=new SourceGrid2.Cells.Real.ColumnHeader("%");
			tb_wv[0,3].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[3].Width=30;
			tb_wv.Columns[3].AutoSizeMode=SourceGrid2.AutoSizeMode.None;
			
			// Spalte Titel
			tb_wv[0,4]=new SourceGrid2.Cells.Real.ColumnHeader("Titel");
			tb_wv[0,4].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[4].Width=150;
			tb_wv.Columns[4].AutoSizeMode=SourceGrid2.AutoSizeMode.StretchToFit;

			// Spalte Betrifft
			tb_wv[0,5]=new SourceGrid2.Cells.Real.ColumnHeader("Betrifft");
			tb_wv[0,5].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[5].Width=150;
			tb_wv.Columns[5].AutoSizeMode=SourceGrid2.AutoSizeMode.StretchToFit;

			// Spalte Verbindungsdaten
			tb_wv[0,6]=new SourceGrid2.Cells.Real.ColumnHeader("Verbindungsdaten");
			tb_wv[0,6].VisualModel=taDesign.tbHeadLine;
			tb_wv.Columns[6].Width=150;
			tb_wv.Columns[6].AutoSizeMode=SourceGrid2.AutoSizeMode.StretchToFit;
		}

		/// <summary>
		/// Resets tb_bericht to a single header row with eight columns: date, time, completion
		/// date, completion time, employee, status icon, percent and title. Unlike the follow-up
		/// grid, columns 4 and 7 keep the grid's default auto-size mode.
		/// </summary>
		private void Init_Bericht(){
			//
			// Grid Eigenschaften
			//
			tb_bericht.Redim(0,0);
			tb_bericht.BorderStyle = BorderStyle.FixedSingle;
			tb_bericht.AutoStretchColumnsToFitWidth=true;
			tb_bericht.ColumnsCount=8;
			tb_bericht.FixedRows=1;
			tb_bericht.Rows.Insert(0);
			tb_bericht.Selection.SelectionMode=SourceGrid2.GridSelectionMode.Row;

			// Spalte Datum
			tb_bericht[0,0]=new SourceGrid2.Cells.Real.ColumnHeader("Datum");
			tb_bericht[0,0].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[0].Width=70;
			tb_bericht.Columns[0].AutoSizeMode=SourceGrid2.AutoSizeMode.None;

			// Spalte Zeit
			tb_bericht[0,1]=new SourceGrid2.Cells.Real.ColumnHeader("Zeit");
			tb_bericht[0,1].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[1].Width=50;
			tb_bericht.Columns[1].AutoSizeMode=SourceGrid2.AutoSizeMode.None;

			// Spalte Zugriff
			tb_bericht[0,2]=new SourceGrid2.Cells.Real.ColumnHeader("Zugriff");
			tb_bericht[0,2].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[2].Width=70;
			tb_bericht.Columns[2].AutoSizeMode=SourceGrid2.AutoSizeMode.None;

			// Spalte Zeit
			tb_bericht[0,3]=new SourceGrid2.Cells.Real.ColumnHeader("Zeit");
			tb_bericht[0,3].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[3].Width=50;
			tb_bericht.Columns[3].AutoSizeMode=SourceGrid2.AutoSizeMode.None;

			// Spalte Mitarbeiter
			tb_bericht[0,4]=new SourceGrid2.Cells.Real.ColumnHeader("Mitarbeiter");
			tb_bericht[0,4].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[4].Width=120;

			// Spalte Zustand
			tb_bericht[0,5]=new SourceGrid2.Cells.Real.ColumnHeader("Status");
			tb_bericht[0,5].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[5].Width=50;
			tb_bericht.Columns[5].AutoSizeMode=SourceGrid2.AutoSizeMode.None;
			
			// Spalte Prozent
			tb_bericht[0,6]=new SourceGrid2.Cells.Real.ColumnHeader("%");
			tb_bericht[0,6].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[6].Width=30;
			tb_bericht.Columns[6].AutoSizeMode=SourceGrid2.AutoSizeMode.None;
			
			// Spalte Titel
			tb_bericht[0,7]=new SourceGrid2.Cells.Real.ColumnHeader("Titel");
			tb_bericht[0,7].VisualModel=taDesign.tbHeadLine;
			tb_bericht.Columns[7].Width=150;
		}

				
		/// <summary>
		/// Rebuilds the report grid from two queries for the selected employee or "*". The first
		/// uses the chosen date with flag false, and the second uses the day before with flag true;
		/// if dtBericht shows the 10th, the second query gets the 9th. Both result lists are
		/// appended in that order, and there is no catch here, so a failure propagates to the
		/// calling handler.
		/// </summary>
		public void Load_Berichte(){
			Init_Bericht();
			
			// Eigene Berichte
			ArrayList al=tdFunction.get_Berichte(((cObjekt)cb_ma_bericht.SelectedItem).sObjekt, (DateTime)dtBericht.Value,false,0);
			Set_Berichte(al);

			// fremde Berichte
			DateTime dtEnd=((DateTime)dtBericht.Value).AddDays(-1);
			al=tdFunction.get_Berichte(((cObjekt)cb_ma_bericht.SelectedItem).sObjekt, dtEnd,true,0);
			Set_Berichte(al);

		}

		/// <summary>
		/// Appends one row per cWiedervorlage. The record id goes into the Tag of both date cells,
		/// columns 0 and 2, and the report handlers read it back from column 0.
		/// </summary>
		private void Set_Berichte(ArrayList al){
			int iZeiger;

			// WVs
			foreach(cWiedervorlage cWV in al){
				
				iZeiger=tb_bericht.RowsCount;
				tb_bericht.Rows.Insert(iZeiger);
				tb_bericht[iZeiger,0]=new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(taTimes.getDayString(cWV.dtDatum)));
				tb_bericht[iZeiger,0].Tag=cWV.sObjekt;

				tb_bericht[iZeiger,1]=new SourceGrid2.Cells.Real.Cell(taTimes.get_TimeString(cWV.dtDatum.Hour,cWV.dtDatum.Minute));

				tb_bericht[iZeiger,2]=new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(taTimes.getDayString(cWV.dtAbschluss)));
				tb_bericht[iZeiger,2].Tag=cWV.sObjekt;

				tb_bericht[iZeiger,3]=new SourceGrid2.Cells.Real.Cell(taTimes.get_TimeString(cWV.dtAbschluss.Hour,cWV.dtAbschluss.Minute));

				// Resolves the employee name by a linear scan of cb_ma_bericht for an entry whose
				// sObjekt equals sFObjekt. The cell stays empty when no entry matches; the "alle"
				// entry matches only an sFObjekt of "*".
				string sMa="";
				for(int k=0;k<this.cb_ma_bericht.Items.Count;k++){
					if(cWV.sFObjekt==((cObjekt)this.cb_ma_bericht.Items[k]).sObjekt){
						sMa=((cObjekt)this.cb_ma_bericht.Items[k]).ToString();
						break;
					}
				}

				tb_bericht[iZeiger,4]=new SourceGrid2.Cells.Real.Cell(sMa);
				
				SourceGrid2.VisualModels.MultiImages mi = new SourceGrid2.VisualModels.MultiImages( false);
				// iStatus is used directly as the image index, so it must lie within the range of
				// imgWV.
				Image im=this.imgWV.Images[cWV.iStatus];
				mi.SubImages.Add( new SourceGrid2.PositionedImage( im, SourceLibrary.Drawing.ContentAlignment.MiddleCenter ) );
				tb_bericht[iZeiger,5]=new SourceGrid2.Cells.Real.Cell("");
				tb_bericht[iZeiger,5].VisualModel=mi;

				// Unlike Set_WV, the percentage is written without a format string.
				tb_bericht[iZeiger,6]=new SourceGrid2.Cells.Real.Cell(cWV.iStatusPro.ToString());
				tb_bericht[iZeiger,6].VisualModel.TextAlignment=SourceLibrary.Drawing.ContentAlignment.MiddleRight;

				tb_bericht[iZeiger,7]=new SourceGrid2.Cells.Real.Cell(cWV.sTitel);
				tb_bericht[iZeiger,7].VisualModel.TextAlignment=SourceLibrary.Drawing.ContentAlignment.MiddleLeft;

			}
		}
		/// <summary>
		/// Rebuilds the follow-up grid from two tdFunction.get_Wiedervorlagen calls, with and
		/// without the extra argument 0, both for the selected employee and dtWV. If anything
		/// fails, including a null SelectedItem when no employee is chosen, the hint is shown and
		/// the window is hidden.
		/// </summary>
		public void Load_WV(){				
			
			SourceGrid2.Utility.CreateDataModel(typeof(string));
			Init_WV();
			try{
				// Eigene Termine
				ArrayList al=tdFunction.get_Wiedervorlagen(((cObjekt)cb_ma_wv.SelectedItem).sObjekt,(DateTime)this.dtWV.Value);
				Set_WV(al);

				// fremde Termine
				al=tdFunction.get_Wiedervorlagen(((cObjekt)cb_ma_wv.SelectedItem).sObjekt,(DateTime)this.dtWV.Value,0);
				Set_WV(al);
			}
			catch(Exception){
				MessageBox.Show(this,"Bitte tragen Sie sich unter Personenakte -> Stammblatt als Mitarbeiter ein","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Hide();
			}
			
		}

		/// <summary>
		/// Appends one row per follow-up. Columns 0 to 4 come from the record, and columns 5 and 6
		/// come from the objects linked to it, one line per linked object.
		/// </summary>
		private void Set_WV(ArrayList al){
			int iZeiger;

			// WVs
			foreach(cWiedervorlage cWV in al){
				
				iZeiger=tb_wv.RowsCount;
				tb_wv.Rows.Insert(iZeiger);
				// Open items show their due time (dtDatum) and finished ones their completion time
				// (dtAbschluss). Status 0 or 1 gives dtDatum, and status 2 or higher gives
				// dtAbschluss.
				if(cWV.iStatus<2){
					tb_wv[iZeiger,0]=new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(taTimes.getDayString(cWV.dtDatum)));
					tb_wv[iZeiger,0].Tag=cWV.sObjekt;
					tb_wv[iZeiger,1]=new SourceGrid2.Cells.Real.Cell(taTimes.get_TimeString(cWV.dtDatum.Hour,cWV.dtDatum.Minute));
				}
				else{
					tb_wv[iZeiger,0]=new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(taTimes.getDayString(cWV.dtAbschluss)));
					tb_wv[iZeiger,0].Tag=cWV.sObjekt;
					tb_wv[iZeiger,1]=new SourceGrid2.Cells.Real.Cell(taTimes.get_TimeString(cWV.dtAbschluss.Hour,cWV.dtAbschluss.Minute));
				}
				
				SourceGrid2.VisualModels.MultiImages mi = new SourceGrid2.VisualModels.MultiImages( false);
				Image im=this.imgWV.Images[cWV.iStatus];
				mi.SubImages.Add( new SourceGrid2.PositionedImage( im, SourceLibrary.Drawing.ContentAlignment.MiddleCenter ) );
				tb_wv[iZeiger,2]=new SourceGrid2.Cells.Real.Cell("");
				tb_wv[iZeiger,2].VisualModel=mi;
				// "##0" writes the integer without padding, so 5 becomes "5" and 0 stays "0".
				tb_wv[iZeiger,3]=new SourceGrid2.Cells.Real.Cell(cWV.iStatusPro.ToString("##0"));
				tb_wv[iZeiger,3].VisualModel.TextAlignment=SourceLibrary.Drawing.ContentAlignment.MiddleRight;
				
				tb_wv[iZeiger,4]=new SourceGrid2.Cells.Real.Cell(cWV.sTitel);
				tb_wv[iZeiger,4].VisualModel.TextAlignment=SourceLibrary.Drawing.ContentAlignment.MiddleLeft;

				// Verbindung
				ArrayList alCom=tdFunction.get_Wiedervorlagen_Betrifft_Verb(cWV.sObjekt);

				// The first linked object fills columns 5 and 6 of the row just made; each further
				// one appends a row with only those two columns. A follow-up with three linked
				// objects therefore takes three rows, and the last two have no id Tag in column 0.
				// With no linked objects, columns 5 and 6 stay empty.
				for(int k=0;k<alCom.Count;k++){
					cObjekt co=(cObjekt)alCom[k];
					if(k>0){
						iZeiger=tb_wv.RowsCount;
						tb_wv.Rows.Insert(iZeiger);
					}

					string Text="";
					// The preset value is the first connection entry's text, or an empty string
					// when the object has no connections.
					if(co.alKom.Count>0){
						Text=co.alKom[0].ToString();
					}

					//Betrifft
					tb_wv[iZeiger,5]=new SourceGrid2.Cells.Real.Cell(co.sName);

					//Verbindungsdaten
					ArrayList alKomm=new ArrayList();
					foreach(cVerbindung cVk in co.alKom){
						alKomm.Add(cVk.ToString());
					}

					// Lookup cell with options
					SourceGrid2.VisualModels.Common visComboBox1 = new SourceGrid2.VisualModels.Common( true );
					
					// Builds a drop-down editor listing every connection of the object, editable
					// on a single click; the cell starts with Text as its value, and nothing here
					// writes a picked value back.
					SourceGrid2.DataModels.IDataModel cbmTaskStatus = new SourceGrid2.DataModels.EditorComboBox(typeof(string),alKomm, false);
					cbmTaskStatus.EditableMode = SourceGrid2.EditableMode.SingleClick;
					cbmTaskStatus.EnableEdit = true;

					((IValidator)cbmTaskStatus).DefaultValue = Text;

					tb_wv[iZeiger,6]=new SourceGrid2.Cells.Real.Cell(((IValidator)cbmTaskStatus).DefaultValue, cbmTaskStatus, visComboBox1);

				}
			}
		}
		/// <summary>
		/// Clears the planning grid, loads the selected employee's appointments between udVon and
		/// udBis, then redraws through LoadPlanning. Any exception, such as a missing selection or
		/// a tb_termin that isn't created yet, ends silently here, leaving the grid cleared or
		/// partly filled.
		/// </summary>
		public void Load_Termine(){               
			try{
				// Termine
				tb_termin.Appointments.Clear();

				DateTime dt1=(DateTime)udVon.Value;
				DateTime dt2=(DateTime)udBis.Value;
				//Erster Tag 00:00 Uhr, letzter Tag 23:59 Uhr

				string sVon=taTimes.getDayString(dt1)+"0000";
				string sBis=taTimes.getDayString(dt2)+"2359";
				// Eigene Termine
				ArrayList al=tdFunction.get_Termine(((cObjekt)cb_ma.SelectedItem).sObjekt,sVon,sBis);
				// Each cTerminView becomes one appointment carrying its text, start, end, sObjekt
				// and colour.
				foreach(cTerminView ct in al){
					tb_termin.Appointments.Add(new AppointmentBase(ct.sText,ct.dtVon,ct.dtBis,ct.sObjekt,ct.oColor));
				}
				
				LoadPlanning();
			}
			catch(Exception){}
		}
		/// <summary>
		/// Sets the visible window from hour wMain.iTVBeginn on the first day to hour wMain.iTVEnde
		/// on the last day. With 8 and 18 and a range of the 3rd to the 5th, it spans the 3rd at
		/// 08:00 to the 5th at 18:00. An hour outside 0 to 23 makes the DateTime constructor throw,
		/// which shows the error dialog.
		/// </summary>
		private void LoadPlanning(){
			try{
				DateTime dt1=(DateTime)udVon.Value;
				DateTime dt2=(DateTime)udBis.Value;
				DateTime dtVon=new DateTime(dt1.Year,dt1.Month,dt1.Day,wMain.iTVBeginn,0,0);
				DateTime dtBis=new DateTime(dt2.Year,dt2.Month,dt2.Day,wMain.iTVEnde,0,0);
				// The user's iTimeSteps setting is converted to minutes by taSmall before it
				// reaches the grid.
				int iTimeSteps=taSmall.get_TimeStep_in_Minute(wMain.oUser.iTimeSteps);
				tb_termin.LoadPlanning(dtVon,dtBis,iTimeSteps);
			}
			catch(Exception ex){
				SourceLibrary.Windows.Forms.ErrorDialog.Show(this, ex, "Error" );
			}
		}

		/// <summary>
		/// Disposing this form, as closing a non-modal form does, only hides it; the instance and
		/// its controls are kept, so the same window can be shown again.
		/// </summary>
		protected override void Dispose(bool disposing) {
			this.Hide();

		}


		#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(de.obtenix.store.wTManagement));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("TimeManager");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neuer Termin");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neue Wiedervorlage");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("drucken");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btImport");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neuer Termin");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neue Wiedervorlage");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neue Aufgabe");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("löschen");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("drucken");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_btImport");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pa_termin = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
			this.cb_ma = new System.Windows.Forms.ComboBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.udBis = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
			this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.udVon = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tb_wv = new SourceGrid2.Grid();
			this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
			this.cb_ma_wv = new System.Windows.Forms.ComboBox();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			this.dtWV = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tb_bericht = new SourceGrid2.Grid();
			this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.cb_ma_bericht = new System.Windows.Forms.ComboBox();
			this.dtBericht = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wTManagement_Fill_Panel_1 = new System.Windows.Forms.Panel();
			this.ut_TM = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.imgWV = new System.Windows.Forms.ImageList(this.components);
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udBis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udVon)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
			this.ultraExpandableGroupBox2.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtWV)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
			this.ultraExpandableGroupBox3.SuspendLayout();
			this.ultraExpandableGroupBoxPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtBericht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.wTManagement_Fill_Panel_1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ut_TM)).BeginInit();
			this.ut_TM.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.pa_termin);
			this.ultraTabPageControl1.Controls.Add(this.ultraExpandableGroupBox1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(99, 1);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(644, 584);
			// 
			// pa_termin
			// 
			this.pa_termin.BackColor = System.Drawing.Color.Transparent;
			this.pa_termin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pa_termin.Location = new System.Drawing.Point(0, 64);
			this.pa_termin.Name = "pa_termin";
			this.pa_termin.Size = new System.Drawing.Size(644, 520);
			this.pa_termin.TabIndex = 3;
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(578, 64);
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(644, 64);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 2;
			this.ultraExpandableGroupBox1.Text = "Termine";
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_ma);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.udBis);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.udVon);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(640, 40);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// ultraButton3
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.ultraButton3.Appearance = appearance1;
			this.ultraButton3.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton3.Location = new System.Drawing.Point(392, 16);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(24, 24);
			this.ultraButton3.TabIndex = 102;
			this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
			// 
			// cb_ma
			// 
			this.cb_ma.Location = new System.Drawing.Point(184, 16);
			this.cb_ma.Name = "cb_ma";
			this.cb_ma.Size = new System.Drawing.Size(160, 21);
			this.cb_ma.TabIndex = 100;
			this.cb_ma.SelectedValueChanged += new System.EventHandler(this.cb_ma_SelectedValueChanged);
			// 
			// ultraButton2
			// 
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.ultraButton2.Appearance = appearance2;
			this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton2.Location = new System.Drawing.Point(352, 16);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(24, 24);
			this.ultraButton2.TabIndex = 99;
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// udBis
			// 
			this.udBis.BackColor = System.Drawing.SystemColors.Window;
			this.udBis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.udBis.CalendarInfo = this.ultraCalendarInfo1;
			this.udBis.CalendarLook = this.ultraCalendarLook1;
			dateButton1.Caption = "heute";
			this.udBis.DateButtons.Add(dateButton1);
			this.udBis.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortUppercase;
			this.udBis.FlatMode = true;
			this.udBis.Location = new System.Drawing.Point(96, 16);
			this.udBis.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.LongUppercase;
			this.udBis.Name = "udBis";
			this.udBis.NonAutoSizeHeight = 24;
			this.udBis.Size = new System.Drawing.Size(80, 21);
			this.udBis.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Day;
			this.udBis.TabIndex = 6;
			this.udBis.WeekNumbersVisible = true;
			this.udBis.ValueChanged += new System.EventHandler(this.udBis_ValueChanged);
			// 
			// ultraCalendarInfo1
			// 
			this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
			this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
			this.ultraCalendarInfo1.LogicalDayDuration = System.TimeSpan.Parse("18:02:00");
			this.ultraCalendarInfo1.LogicalDayOffset = System.TimeSpan.Parse("09:48:00");
			// 
			// ultraCalendarLook1
			// 
			this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2003;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(96, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "bis";
			// 
			// udVon
			// 
			this.udVon.BackColor = System.Drawing.SystemColors.Window;
			this.udVon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.udVon.CalendarInfo = this.ultraCalendarInfo1;
			this.udVon.CalendarLook = this.ultraCalendarLook1;
			dateButton2.Caption = "heute";
			this.udVon.DateButtons.Add(dateButton2);
			this.udVon.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortUppercase;
			this.udVon.FlatMode = true;
			this.udVon.Location = new System.Drawing.Point(8, 16);
			this.udVon.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.LongUppercase;
			this.udVon.Name = "udVon";
			this.udVon.NonAutoSizeHeight = 24;
			this.udVon.Size = new System.Drawing.Size(80, 21);
			this.udVon.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Day;
			this.udVon.TabIndex = 3;
			this.udVon.WeekNumbersVisible = true;
			this.udVon.ValueChanged += new System.EventHandler(this.udVon_ValueChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "von";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.tb_wv);
			this.ultraTabPageControl2.Controls.Add(this.ultraExpandableGroupBox2);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(644, 609);
			// 
			// tb_wv
			// 
			this.tb_wv.AutoSizeMinHeight = 10;
			this.tb_wv.AutoSizeMinWidth = 10;
			this.tb_wv.AutoStretchColumnsToFitWidth = false;
			this.tb_wv.AutoStretchRowsToFitHeight = false;
			this.tb_wv.BackColor = System.Drawing.Color.Transparent;
			this.tb_wv.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_wv.CustomSort = false;
			this.tb_wv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_wv.GridToolTipActive = true;
			this.tb_wv.Location = new System.Drawing.Point(0, 64);
			this.tb_wv.Name = "tb_wv";
			this.tb_wv.Size = new System.Drawing.Size(644, 545);
			this.tb_wv.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_wv.TabIndex = 4;
			this.tb_wv.DoubleClick += new System.EventHandler(this.tb_wv_DoubleClick);
			// 
			// ultraExpandableGroupBox2
			// 
			this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(588, 64);
			this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
			this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(644, 64);
			this.ultraExpandableGroupBox2.SupportThemes = false;
			this.ultraExpandableGroupBox2.TabIndex = 3;
			this.ultraExpandableGroupBox2.Text = "Wiedervorlagen";
			this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton5);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_ma_wv);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton6);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.dtWV);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(640, 40);
			this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
			// 
			// ultraButton5
			// 
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.ultraButton5.Appearance = appearance3;
			this.ultraButton5.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton5.Location = new System.Drawing.Point(304, 16);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(24, 24);
			this.ultraButton5.TabIndex = 102;
			this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
			// 
			// cb_ma_wv
			// 
			this.cb_ma_wv.Location = new System.Drawing.Point(96, 16);
			this.cb_ma_wv.Name = "cb_ma_wv";
			this.cb_ma_wv.Size = new System.Drawing.Size(160, 21);
			this.cb_ma_wv.TabIndex = 100;
			this.cb_ma_wv.SelectedIndexChanged += new System.EventHandler(this.cb_ma_wv_SelectedIndexChanged);
			// 
			// ultraButton6
			// 
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.ultraButton6.Appearance = appearance4;
			this.ultraButton6.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton6.Location = new System.Drawing.Point(264, 16);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(24, 24);
			this.ultraButton6.TabIndex = 99;
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			// 
			// dtWV
			// 
			this.dtWV.BackColor = System.Drawing.SystemColors.Window;
			this.dtWV.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.dtWV.CalendarInfo = this.ultraCalendarInfo1;
			this.dtWV.CalendarLook = this.ultraCalendarLook1;
			dateButton3.Caption = "heute";
			this.dtWV.DateButtons.Add(dateButton3);
			this.dtWV.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortUppercase;
			this.dtWV.FlatMode = true;
			this.dtWV.Location = new System.Drawing.Point(8, 16);
			this.dtWV.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.LongUppercase;
			this.dtWV.Name = "dtWV";
			this.dtWV.NonAutoSizeHeight = 24;
			this.dtWV.Size = new System.Drawing.Size(80, 21);
			this.dtWV.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Day;
			this.dtWV.TabIndex = 6;
			this.dtWV.WeekNumbersVisible = true;
			this.dtWV.Validated += new System.EventHandler(this.dtWV_Validated);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "bis";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.tb_bericht);
			this.ultraTabPageControl3.Controls.Add(this.ultraExpandableGroupBox3);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(644, 609);
			// 
			// tb_bericht
			// 
			this.tb_bericht.AutoSizeMinHeight = 10;
			this.tb_bericht.AutoSizeMinWidth = 10;
			this.tb_bericht.AutoStretchColumnsToFitWidth = false;
			this.tb_bericht.AutoStretchRowsToFitHeight = false;
			this.tb_bericht.BackColor = System.Drawing.Color.Transparent;
			this.tb_bericht.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_bericht.CustomSort = false;
			this.tb_bericht.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_bericht.GridToolTipActive = true;
			this.tb_bericht.Location = new System.Drawing.Point(0, 64);
			this.tb_bericht.Name = "tb_bericht";
			this.tb_bericht.Size = new System.Drawing.Size(644, 545);
			this.tb_bericht.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_bericht.TabIndex = 1;
			this.tb_bericht.DoubleClick += new System.EventHandler(this.tb_bericht_DoubleClick);
			// 
			// ultraExpandableGroupBox3
			// 
			this.ultraExpandableGroupBox3.BackColor = System.Drawing.Color.Transparent;
			this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(240, 80);
			this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
			this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(644, 64);
			this.ultraExpandableGroupBox3.SupportThemes = false;
			this.ultraExpandableGroupBox3.TabIndex = 0;
			this.ultraExpandableGroupBox3.Text = "Bericht";
			this.ultraExpandableGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.label4);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraButton1);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraButton4);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.cb_ma_bericht);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.dtBericht);
			this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(640, 40);
			this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 16);
			this.label4.TabIndex = 102;
			this.label4.Text = "bis";
			// 
			// ultraButton1
			// 
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.ultraButton1.Appearance = appearance5;
			this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton1.Location = new System.Drawing.Point(304, 16);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(24, 24);
			this.ultraButton1.TabIndex = 105;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
			// 
			// ultraButton4
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.ultraButton4.Appearance = appearance6;
			this.ultraButton4.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton4.Location = new System.Drawing.Point(264, 16);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(24, 24);
			this.ultraButton4.TabIndex = 104;
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// cb_ma_bericht
			// 
			this.cb_ma_bericht.Location = new System.Drawing.Point(96, 16);
			this.cb_ma_bericht.Name = "cb_ma_bericht";
			this.cb_ma_bericht.Size = new System.Drawing.Size(160, 21);
			this.cb_ma_bericht.TabIndex = 101;
			this.cb_ma_bericht.SelectedIndexChanged += new System.EventHandler(this.cb_ma_bericht_SelectedIndexChanged);
			// 
			// dtBericht
			// 
			this.dtBericht.BackColor = System.Drawing.SystemColors.Window;
			this.dtBericht.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.dtBericht.CalendarInfo = this.ultraCalendarInfo1;
			this.dtBericht.CalendarLook = this.ultraCalendarLook1;
			dateButton4.Caption = "heute";
			this.dtBericht.DateButtons.Add(dateButton4);
			this.dtBericht.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.ShortUppercase;
			this.dtBericht.FlatMode = true;
			this.dtBericht.Location = new System.Drawing.Point(8, 16);
			this.dtBericht.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.LongUppercase;
			this.dtBericht.Name = "dtBericht";
			this.dtBericht.NonAutoSizeHeight = 24;
			this.dtBericht.Size = new System.Drawing.Size(80, 21);
			this.dtBericht.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Day;
			this.dtBericht.TabIndex = 103;
			this.dtBericht.WeekNumbersVisible = true;
			this.dtBericht.Validated += new System.EventHandler(this.dtBericht_Validated);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this.wTManagement_Fill_Panel_1;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "TimeManager";
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			buttonTool6.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance7;
			buttonTool7.SharedProps.Caption = "neuer Termin";
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool8.SharedProps.Caption = "neue Wiedervorlage";
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool9.SharedProps.Caption = "neue Aufgabe";
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance10;
			buttonTool10.SharedProps.Caption = "löschen";
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance11;
			buttonTool11.SharedProps.Caption = "drucken";
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance12;
			buttonTool12.SharedProps.Caption = "Import";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// wTManagement_Fill_Panel_1
			// 
			this.wTManagement_Fill_Panel_1.Controls.Add(this.ut_TM);
			this.wTManagement_Fill_Panel_1.Controls.Add(this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left);
			this.wTManagement_Fill_Panel_1.Controls.Add(this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right);
			this.wTManagement_Fill_Panel_1.Controls.Add(this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top);
			this.wTManagement_Fill_Panel_1.Controls.Add(this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom);
			this.wTManagement_Fill_Panel_1.Cursor = System.Windows.Forms.Cursors.Default;
			this.wTManagement_Fill_Panel_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wTManagement_Fill_Panel_1.Location = new System.Drawing.Point(0, 0);
			this.wTManagement_Fill_Panel_1.Name = "wTManagement_Fill_Panel_1";
			this.wTManagement_Fill_Panel_1.Size = new System.Drawing.Size(744, 646);
			this.wTManagement_Fill_Panel_1.TabIndex = 0;
			// 
			// ut_TM
			// 
			this.ut_TM.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ut_TM.Controls.Add(this.ultraTabPageControl1);
			this.ut_TM.Controls.Add(this.ultraTabPageControl2);
			this.ut_TM.Controls.Add(this.ultraTabPageControl3);
			this.ut_TM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ut_TM.Location = new System.Drawing.Point(0, 60);
			this.ut_TM.Name = "ut_TM";
			appearance13.BackColor = System.Drawing.Color.White;
			appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
			this.ut_TM.SelectedTabAppearance = appearance13;
			this.ut_TM.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ut_TM.Size = new System.Drawing.Size(744, 586);
			this.ut_TM.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.StateButtons;
			this.ut_TM.TabIndex = 2;
			this.ut_TM.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTiles;
			this.ut_TM.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
			appearance14.BackColor = System.Drawing.Color.White;
			appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
			appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
			ultraTab1.ActiveAppearance = appearance14;
			appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
			ultraTab1.Appearance = appearance15;
			appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			ultraTab1.SelectedAppearance = appearance16;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Termine";
			appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
			ultraTab2.ActiveAppearance = appearance17;
			appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
			ultraTab2.Appearance = appearance18;
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Wiedervorlage";
			appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
			ultraTab3.ActiveAppearance = appearance19;
			appearance20.Image = ((object)(resources.GetObject("appearance20.Image")));
			ultraTab3.Appearance = appearance20;
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Bericht";
			this.ut_TM.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.ut_TM.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
			this.ut_TM.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(644, 584);
			// 
			// _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left
			// 
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.Name = "_wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left";
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 586);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right
			// 
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(744, 60);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.Name = "_wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right";
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 586);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top
			// 
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.Name = "_wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top";
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(744, 60);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom
			// 
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 646);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.Name = "_wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom";
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(744, 0);
			this._wTManagement_Fill_Panel_1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// imgWV
			// 
			this.imgWV.ImageSize = new System.Drawing.Size(16, 16);
			this.imgWV.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWV.ImageStream")));
			this.imgWV.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// wTManagement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(744, 646);
			this.Controls.Add(this.wTManagement_Fill_Panel_1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wTManagement";
			this.Text = "TimeManager";
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udBis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udVon)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtWV)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
			this.ultraExpandableGroupBox3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtBericht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.wTManagement_Fill_Panel_1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ut_TM)).EndInit();
			this.ut_TM.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		
		
		/// <summary>
		/// Refresh button of the appointments tab.
		/// </summary>
		private void ultraButton2_Click(object sender, System.EventArgs e) {

			try{
				Load_Termine();
			}
			catch(Exception){
				MessageBox.Show(this,"Bitte stellen Sie in der Personenakte unter System die notwendigen Parameter ein. Danke","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Dispatches on the tool key; a key with no case here does nothing when clicked.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
            switch (e.Tool.Key) {
                case "neuer Termin":
                    // The new form becomes a sibling MDI child under this window's MdiParent and
                    // shares oMain.
                    wTermin frm = new wTermin();
                    frm.New_Termin();
                    frm.MdiParent = this.MdiParent;
                    frm.oMain = oMain;
                    frm.Show();
                    break;
                case "neue Wiedervorlage":
                    wWiedervorlage frm1 = new wWiedervorlage();
                    frm1.New_Termin();
                    frm1.MdiParent = this.MdiParent;
                    frm1.oMain = oMain;
                    frm1.Show();
                    break;
                case "drucken":
                    // Printing exports the grid of the selected tab: index 0 is the planning
                    // grid's inner grid, 1 is tb_wv and 2 is tb_bericht. Each branch overwrites
                    // the same tmpSourceGridExport.htm in the temp folder, with images also
                    // written there, then opens it through Shell.OpenFile.
                    if (ut_TM.SelectedTab.Index == 0) {
                        try {
                            string HtmlFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tmpSourceGridExport.htm");
                            using (System.IO.FileStream stream = new System.IO.FileStream(HtmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
                                this.tb_termin.grid.ExportHTML(new SourceGrid2.HTMLExport(SourceGrid2.ExportHTMLMode.Border | SourceGrid2.ExportHTMLMode.Colors | SourceGrid2.ExportHTMLMode.Images | SourceGrid2.ExportHTMLMode.MergedSpanCells | SourceGrid2.ExportHTMLMode.MergedInternalSpanCells | SourceGrid2.ExportHTMLMode.RichText, System.IO.Path.GetTempPath(), "", stream));

                                stream.Close();
                            }
                            Shell.OpenFile(HtmlFile);
                        }
                        catch (Exception ex) {
                            ErrorDialog.Show(this, ex, "HTML Export Error");
                        }
                    }
                    else if (ut_TM.SelectedTab.Index == 1) {
                        //WV
                        try {
                            string HtmlFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tmpSourceGridExport.htm");
                            using (System.IO.FileStream stream = new System.IO.FileStream(HtmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
                                this.tb_wv.ExportHTML(new SourceGrid2.HTMLExport(SourceGrid2.ExportHTMLMode.Border | SourceGrid2.ExportHTMLMode.Colors | SourceGrid2.ExportHTMLMode.Images | SourceGrid2.ExportHTMLMode.MergedSpanCells | SourceGrid2.ExportHTMLMode.MergedInternalSpanCells | SourceGrid2.ExportHTMLMode.RichText, System.IO.Path.GetTempPath(), "", stream));

                                stream.Close();
                            }
                            Shell.OpenFile(HtmlFile);
                        }
                        catch (Exception ex) {
                            ErrorDialog.Show(this, ex, "HTML Export Error");
                        }
                    }
                    else if (ut_TM.SelectedTab.Index == 2) {
                        //Bericht
                        try {
                            string HtmlFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tmpSourceGridExport.htm");
                            using (System.IO.FileStream stream = new System.IO.FileStream(HtmlFile, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
                                this.tb_bericht.ExportHTML(new SourceGrid2.HTMLExport(SourceGrid2.ExportHTMLMode.Border | SourceGrid2.ExportHTMLMode.Colors | SourceGrid2.ExportHTMLMode.Images | SourceGrid2.ExportHTMLMode.MergedSpanCells | SourceGrid2.ExportHTMLMode.MergedInternalSpanCells | SourceGrid2.ExportHTMLMode.RichText, System.IO.Path.GetTempPath(), "", stream));

                                stream.Close();
                            }
                            Shell.OpenFile(HtmlFile);
                        }
                        catch (Exception ex) {
                            ErrorDialog.Show(this, ex, "HTML Export Error");
                        }
                    }
                    break;
                // Import reads the whole file first and only then parses it; Import_File refreshes
                // the appointments itself.
                case "_btImport":
                    Import_File();
                    break;
            }
		}

		/// <summary>
		/// Compares both dates at day precision, as integers parsed from their taTimes.getDayString
		/// text, and pulls Bis up to Von when Von is later. The resulting udBis change runs the
		/// handler below, which then finds the dates equal and stops.
		/// </summary>
		private void udVon_ValueChanged(object sender, System.EventArgs e) {
			long  iVon=System.Convert.ToInt64(taTimes.getDayString((DateTime)udVon.Value));
			long iBis=System.Convert.ToInt64(taTimes.getDayString((DateTime)udBis.Value));
			if(iVon>iBis){
				udBis.Value=udVon.Value;
			}
		}

		/// <summary>
		/// Mirror of udVon_ValueChanged: when Bis is earlier than Von, Von is moved down to it.
		/// </summary>
		private void udBis_ValueChanged(object sender, System.EventArgs e) {
			long  iVon=System.Convert.ToInt64(taTimes.getDayString((DateTime)udVon.Value));
			long iBis=System.Convert.ToInt64(taTimes.getDayString((DateTime)udBis.Value));
			if(iVon>iBis){
				udVon.Value=udBis.Value;
			}
		}

		/// <summary>
		/// Deletes the appointment in the planning grid's focused cell, using its Tag as id and its
		/// Value as the text in the prompt. The reload goes through the static wMain.oTimeM rather
		/// than this instance. With no focused cell, the exception is ignored.
		/// </summary>
		private void ultraButton3_Click(object sender, System.EventArgs e) {
			try{
				string sId=(string)tb_termin.grid.FocusCell.Tag;
				string sText=(string)tb_termin.grid.FocusCell.Value;
				if(MessageBox.Show(this,"Soll der Termin: "+sText+" gelöscht werden?","Löschen",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes){
					tdFunction.Delete_Termin(sId);
					wMain.oTimeM.Load_Termine();
				}
			}
			catch(Exception){}
		}

        /// <summary>
        /// Also fires while the constructor fills cb_ma, before tb_termin exists.
        /// </summary>
        private void cb_ma_SelectedValueChanged(object sender, System.EventArgs e) {
			try{
				Load_Termine();
			}
			catch(Exception){}
		}

		/// <summary>
		/// Opens the follow-up whose id is in column 0 of the first selected row, as a modal
		/// dialog, then reloads the grid. With no selection, or on a continuation row without a
		/// column-0 cell, the exception is ignored.
		/// </summary>
		private void tb_wv_DoubleClick(object sender, System.EventArgs e) {

            try {
                int iZeile = this.tb_wv.Selection.SelectedRows[0].Index;
                string sId = (string)tb_wv[iZeile, 0].Tag;

                wWiedervorlage cWv = new wWiedervorlage();
                cWv.oMain = this.oMain;
                cWv.Load_WV(sId);
                cWv.ShowDialog();
                Load_WV();
            }
            catch (Exception) { }
		}

		/// <summary>
		/// Changing the report employee filter, including choosing "alle", reloads the report grid.
		/// </summary>
		private void cb_ma_bericht_SelectedIndexChanged(object sender, System.EventArgs e) {
			Load_Berichte();		
		}

		/// <summary>
		/// Refresh button of the follow-up tab.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e) {
			Load_WV();		
		}

		private void ultraButton4_Click(object sender, System.EventArgs e) {
			Load_Berichte();		
		}

		/// <summary>
		/// Same flow as tb_wv_DoubleClick, but for the report grid.
		/// </summary>
		private void tb_bericht_DoubleClick(object sender, System.EventArgs e) {
            try {
				int iZeile=this.tb_bericht.Selection.SelectedRows[0].Index;
				string sId=(string)tb_bericht[iZeile,0].Tag;
				
				wWiedervorlage cWv=new wWiedervorlage();
				cWv.oMain=this.oMain;
				cWv.Load_WV(sId);
				cWv.ShowDialog();
				Load_Berichte();
			}
			catch(Exception){}
		}

		/// <summary>
		/// Deletes the selected follow-up after a prompt that shows the title from column 4. It
		/// then reloads both this grid and the main window's follow-up list.
		/// </summary>
		private void ultraButton5_Click(object sender, System.EventArgs e) {
			try{
				int iZeile=this.tb_wv.Selection.SelectedRows[0].Index;
				string sId=(string)tb_wv[iZeile,0].Tag;

				if(MessageBox.Show(this,"Soll "+((string)tb_wv[iZeile,4].Value)+" gelöscht werden?","Löschen",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes){
					tdFunction.Delete_Wiedervorlage(sId, true);
					Load_WV();
					oMain.Load_WV();
				}
			}
			catch(Exception){}
		}

		/// <summary>
		/// Same as the follow-up delete, but the prompt shows the title from column 7 of the report
		/// grid.
		/// </summary>
		private void ultraButton1_Click_1(object sender, System.EventArgs e) {
			try{
				int iZeile=this.tb_bericht.Selection.SelectedRows[0].Index;
				string sId=(string)tb_bericht[iZeile,0].Tag;

				if(MessageBox.Show(this,"Soll "+((string)tb_bericht[iZeile,7].Value)+" gelöscht werden?","Löschen",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes){
					tdFunction.Delete_Wiedervorlage(sId, true);
					Load_Berichte();
					oMain.Load_WV();
				}
			}
			catch(Exception){}
		}

		private void cb_ma_wv_SelectedIndexChanged(object sender, System.EventArgs e) {
			Load_WV();
		}

		/// <summary>
		/// Validated runs when focus leaves the date control, not on every value change, so
		/// stepping through dates doesn't reload each time.
		/// </summary>
		private void dtWV_Validated(object sender, System.EventArgs e) {
			Load_WV();		
		}

		private void dtBericht_Validated(object sender, System.EventArgs e) {
			Load_Berichte();		
		}

		/// <summary>
		/// Reads every line of the chosen file into al; a cancelled dialog leaves al empty, and
		/// nothing further happens. The loop below skips lines until one contains BEGIN:VCALENDAR,
		/// then hands the next index to Search_Event, which returns the index after that calendar's
		/// END:VCALENDAR. Events saved before a parse failure stay saved, and the failure shows a
		/// "Formatfehler" message.
		/// </summary>
		private void Import_File(){
			ArrayList al=new ArrayList();

			// Dateien und Ordner ausgeben
			OpenFileDialog cv_open = new OpenFileDialog ();
			cv_open.Filter = "vCalendar (*.vcf)|*.vcs";
			if(cv_open.ShowDialog()==DialogResult.OK){
				System.IO.StreamReader cv_Stream_Reader= System.IO.File.OpenText(cv_open.FileName);
				string cv_tmp_string=null;

				while((cv_tmp_string=cv_Stream_Reader.ReadLine())!=null)
					al.Add(cv_tmp_string);	
				cv_Stream_Reader.Close();
			}

			//bearbeiten
			try{
				if(al.Count>0){					
					bool bEnd=false;
					int iZeiger=0;
					while(!bEnd){
						// For the lines BEGIN:VCALENDAR, VERSION, BEGIN:VEVENT, SUMMARY:A,
						// END:VEVENT, END:VCALENDAR, this passes 1 on. Search_Event skips index 1,
						// finds the event at 2, and get_Event reads 3 and returns 5. Search_Event
						// sees END:VCALENDAR at 5 and returns 6, which equals Count and ends the
						// loop.
						if(((string)al[iZeiger]).IndexOf("BEGIN:VCALENDAR")>-1){
							iZeiger++;
							iZeiger=Search_Event(al,iZeiger);
							if(iZeiger>=al.Count){
								bEnd=true;
							}
						}
						else{
							iZeiger++;
							if(iZeiger>=al.Count){
								bEnd=true;
							}
						}
					}

					// Termine neu anzeigen
					try{
						Load_Termine();
					}
					catch(Exception){
						MessageBox.Show(this,"Bitte stellen Sie in der Personenakte unter System die notwendigen Parameter ein. Danke","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
			}
			catch(Exception exs){
				MessageBox.Show(this,"Formatfehler:"+exs.ToString(),"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Sucht BEGIN:VEVENT
		/// </summary>
		private int Search_Event(ArrayList al, int iZeiger){

			// END:VCALENDAR is only recognised on the line right after an END:VEVENT. Other lines
			// are skipped, so a calendar without that layout runs past the end of the list and
			// throws.
			bool bEnd=false;
			while(!bEnd){
				if(((string)al[iZeiger]).IndexOf("BEGIN:VEVENT")>-1){
					iZeiger++;
					iZeiger=get_Event(al, iZeiger);
					if(((string)al[iZeiger]).IndexOf("END:VCALENDAR")>-1){
						bEnd=true;
					}
				}
				else{
					iZeiger++;
				}

			}
			// Steps past the END:VCALENDAR line so the caller resumes with the line after it.
			iZeiger++;
			return iZeiger;

		}


		/// <summary>
		/// PRüft einzelne Eigenschaften
		/// </summary>
		private int get_Event(ArrayList al, int iZeiger){
			// Uses an unshown wTermin form as the data holder: it is primed as a new appointment,
			// the logged-in user is added through Add_Row, its fields are filled from the event's
			// properties, and then it is saved and disposed. The form is never shown.
			wTermin cT=new wTermin();
            cT.oMain = oMain;
			cT.New_Termin();

			cObjekt coMitarbeiter=new cObjekt();
			coMitarbeiter.sObjekt=wMain.oUser.sObjekt;
			cT.Add_Row(coMitarbeiter,false,0,"");

			bool bEnd=false;
			while(!bEnd){
				if(((string)al[iZeiger]).IndexOf("END:VEVENT")>-1){
					bEnd=true;
				}
				else{
					string sRow=(string)al[iZeiger];
					
					// The property name is the text before the first colon; sPart2 is everything
					// after it, so a value such as "Call at 10:30" keeps its colon. The
					// quoted-printable branches instead decode only asSplit[1], the text up to the
					// next colon.
					string[] asSplit=sRow.Split(':');
					if(asSplit.Length>1){
						string sPart2=sRow.Substring(asSplit[0].Length+1,sRow.Length-asSplit[0].Length-1);
						// The name must equal DTSTART exactly, so a parameterised name such as
						// DTSTART;TZID=... is ignored.
						if(asSplit[0]=="DTSTART"){
							// A value of the form yyyymmddThhmmss splits at 'T'. The date part
							// gets "0000" appended for get_DateTime, and the first four time
							// digits go to TransTime_to_HHSMM; a value without 'T' throws and ends
							// the import.
							string[] asZeit=sPart2.Split('T');
							cT.udVon.Value=taTimes.get_DateTime(asZeit[0]+"0000");
							cT.cb_zeit_von.Text=taSmall.TransTime_to_HHSMM(asZeit[1].Substring(0,4));
						}
						if(asSplit[0]=="DTEND"){
							string[] asZeit=sPart2.Split('T');
							cT.udBis.Value=taTimes.get_DateTime(asZeit[0]+"0000");
							cT.cb_zeit_bis.Text=taSmall.TransTime_to_HHSMM(asZeit[1].Substring(0,4));
						}
						// Matched by substring, so a name carrying parameters such as
						// SUMMARY;ENCODING=QUOTED-PRINTABLE is still found. The second ;-segment
						// is checked without regard to case.
						if(asSplit[0].IndexOf("SUMMARY")>-1){
							string[] asSummary=asSplit[0].Split(';');
							// A plain "SUMMARY:text" line has asSummary.Length 1 and takes the
							// value as it stands.
							if(asSummary.Length>0){
								if(asSummary.Length>1 && asSummary[1].ToUpper()=="ENCODING=QUOTED-PRINTABLE"){
									cT.tf_termin.Text=taSmall.Convert_SonderZeichen(asSplit[1]);
								}
								else{
									cT.tf_termin.Text=sPart2;
								}
							}
						}
						// Same quoted-printable handling as SUMMARY, filling the location combo.
						if(asSplit[0].IndexOf("LOCATION")>-1){
							string[] asSumCat=asSplit[0].Split(';');
							if(asSumCat.Length>0){
								if(asSumCat.Length>1 && asSumCat[1].ToUpper()=="ENCODING=QUOTED-PRINTABLE"){
									cT.cb_ort.Text=taSmall.Convert_SonderZeichen(asSplit[1]);
								}
								else{
									cT.cb_ort.Text=sPart2;
								}
							}
						}
						// Same handling again, filling the description box.
						if(asSplit[0].IndexOf("DESCRIPTION")>-1){
							string[] asDesc=asSplit[0].Split(';');
							if(asDesc.Length>0){
								if(asDesc.Length>1 && asDesc[1].ToUpper()=="ENCODING=QUOTED-PRINTABLE"){
									cT.rt_desc.Text=taSmall.Convert_SonderZeichen(asSplit[1]);
								}
								else{
									cT.rt_desc.Text=sPart2;
								}
							}
						}
					}
				}
				// Runs on the END:VEVENT line too, so the returned index points to the line after
				// it, where Search_Event checks for END:VCALENDAR.
				iZeiger++;
			}
			
			// Termin speichern
			cT.Save_Termin();
			cT.Dispose();

			return iZeiger;
		}
	}
}
