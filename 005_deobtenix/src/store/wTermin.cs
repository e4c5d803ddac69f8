/*
 * Drives one appointment edit window: the constructor fills the pick lists and builds the
 * participant grid, then New_Termin or Load_Termin fills the fields, and the "speichern" toolbar
 * button runs Save_Termin. Save_Termin checks the dates and participants, writes the main record,
 * one row per participant and two text blocks under the id in sObjekt, then refreshes the main
 * window's lists and calls Dispose. The grid tb_tn always has a header in row 0, and participant
 * rows from 1 carry the person, a notification type and a confirmation flag. Notification types
 * are stored as their position in alNTyp. Dispose only hides the form unless bShouldDispose is
 * set, so the same instance can be shown again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für wTermin.
	/// </summary>
	public class wTermin : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set by the caller before saving, because Save_Termin calls oMain.Load_Termine;
		/// it is also handed to every wObjekt window this form opens.
		/// </summary>
		public wMain oMain;
		/// <summary>
		/// False by default, so closing or saving only hides the form instead of releasing it.
		/// </summary>
		private bool _bShouldDispose = false;
		/// <summary>
		/// Id of the appointment record; empty for a new one, and Save_Termin treats a 16-character
		/// value as an existing record to replace.
		/// </summary>
		public string sObjekt
		{
			get {return _sObjekt;}
			set{_sObjekt = value;}
		}
		/// <summary>
		/// Holds the option index read from urb_status at save time: 0 "aktuell", 1 "anuliert", 2
		/// "erledigt".
		/// </summary>
		public int iStatus
		{
			get {return _iStatus;}
			set{_iStatus = value;}
		}
		public bool bShouldDispose
		{
			set {_bShouldDispose = value;}
			get	{return _bShouldDispose;}
		}
		private string _sObjekt = "";
		/// <summary>
		/// Notification types whose list positions are what gets stored per participant, so their
		/// order must not change.
		/// </summary>
		private System.Collections.ArrayList alNTyp = new ArrayList();
		/// <summary>
		/// Visual model shared by every notification cell in column 1 of the grid.
		/// </summary>
		private SourceGrid2.VisualModels.Common vmProperty = new SourceGrid2.VisualModels.Common( false );
		private int _iStatus = 0;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel wTermin_Fill_Panel;
		public System.Windows.Forms.TextBox tf_termin;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraButton ultraButton13;
		private Infragistics.Win.Misc.UltraButton ultraButton12;
		private Infragistics.Win.Misc.UltraButton ultraButton11;
		private SourceGrid2.Grid tb_tn;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cb_erinn_wert;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.Label label9;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucp_rahmen;
		private System.Windows.Forms.Label label10;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.Misc.UltraButton ultraButton14;
		private System.Windows.Forms.ComboBox cb_ma;
		private System.Windows.Forms.Button bt_ersteller;
		public System.Windows.Forms.ComboBox cb_ort;
		public System.Windows.Forms.ComboBox cb_zeit_von;
		public System.Windows.Forms.ComboBox cb_zeit_bis;
		private System.Windows.Forms.ComboBox cb_signal;
		public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo udVon;
		public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo udBis;
		private System.Windows.Forms.NumericUpDown nm_erinn_zahl;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTermin_Fill_Panel_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTermin_Fill_Panel_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTermin_Fill_Panel_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		public System.Windows.Forms.RichTextBox rt_desc;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.RichTextBox rt_ab;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ugTN;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		private System.Windows.Forms.TextBox tf_abericht;
		private System.Windows.Forms.Label label6;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet urb_status;
		private System.ComponentModel.IContainer components;
		
		public wTermin()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			
			// Gives "Email" index 0 and "Aufgabe" index 1; swapping them would remap every saved
			// participant.
			alNTyp.Add("Email");
			alNTyp.Add("Aufgabe");
			
			// Must run before any Add_Row, since it sets the three columns and the header row that
			// the row code and Save_Termin rely on.
			Init_TN_Table();

			//Teilnehmer
			System.Collections.ArrayList al = de.obtenix.database.tdFunction.get_Mitarbeiter();
			// Every item is cast to cObjekt, so a list holding any other type throws here.
			foreach (de.obtenix.tools.cObjekt oO in al)
			{
				this.cb_ma.Items.Add(oO);	
			}

			//Ortsangabe
			this.cb_ort = de.obtenix.database.tdFunction.get_Combo_Defaults(15,this.cb_ort);
			
			//Time
			this.cb_zeit_von = de.obtenix.tools.taSmall.get_TimeSteps(this.cb_zeit_von);
			this.cb_zeit_bis = de.obtenix.tools.taSmall.get_TimeSteps(this.cb_zeit_bis);
			
			//Signal
			this.cb_signal = de.obtenix.database.tdFunction.get_Combo_Defaults(16,this.cb_signal);
			
			//Zeit
			this.cb_erinn_wert = de.obtenix.tools.taObjekte.get_ComboTimeTyp(this.cb_erinn_wert);
			
			// Replaces the fixed design-time date with today for both the start and end pickers.
			this.udVon.Value = System.DateTime.Now;
			this.udBis.Value = System.DateTime.Now;
		}
		/// <summary> Laden eines neuen Termins </summary>
		public void New_Termin()
		{
			//ERSTELLER=USER
			this.bt_ersteller.Text = wMain.oUser.sName;
			// The Tag holds the creator's object id; Save_Termin stores it, and bt_ersteller_Click
			// opens it.
			this.bt_ersteller.Tag = wMain.oUser.sObjekt;
			
			// Selects the first status option, "aktuell".
			this.urb_status.CheckedIndex = 0;
		}
		/// <summary> Laden eines vorhandenen Termins </summary>
		public void Load_Termin(string __sObjekt)
		{
			// Set first so a later Save_Termin replaces this record under the same id.
			sObjekt = __sObjekt;
			System.Data.DataSet ds;
			System.Data.DataRow row;
			
			// Single quotes are doubled so the id stays inside the SQL string literal.
			ds = wMain.oDbC.getDataSet("SELECT * FROM st_termin WHERE sObjekt = '"+sObjekt.Replace("'","''")+"'");
			// If no row matches, the fields keep their current values; if several rows match, the
			// last one wins.
			for(int i1 = 0; i1 < ds.Tables.Count; i1++)
			{
				for(int i2=0; i2 < ds.Tables[i1].Rows.Count; i2++)
				{
					row = ds.Tables[i1].Rows[i2];
					
					//Daten laden
					this.tf_termin.Text = row["sTitel"].ToString().Trim();
					this.bt_ersteller.Tag = row["sEObjekt"].ToString().Trim();
					this.bt_ersteller.Text = de.obtenix.database.tdFunction.get_ObjektName((string)this.bt_ersteller.Tag);
					
					// Start and end are stored as numbers of 12 digits: 8 date digits, then 4 time
					// digits, as built by Save_Termin; fewer digits make the Substring calls
					// throw.
					string dVon = System.Convert.ToString((long)row["biVon"]);
					string dBis = System.Convert.ToString((long)row["biBis"]);
					
					// For example 200509141030 gives the date part "20050914" here and the time
					// part "1030" below.
					this.udVon.Value = de.obtenix.tools.taSmall.TransDate_to_TTPMMPJJJJ(dVon.Substring(0,8));
					this.udBis.Value = de.obtenix.tools.taSmall.TransDate_to_TTPMMPJJJJ(dBis.Substring(0,8));
					
					this.cb_zeit_von.Text = de.obtenix.tools.taSmall.TransTime_to_HHSMM(dVon.Substring(8,4));
					this.cb_zeit_bis.Text = de.obtenix.tools.taSmall.TransTime_to_HHSMM(dBis.Substring(8,4));
					

					//Erinnerung
					string erinn = row["sTErinnerung"].ToString().Trim();
					// Stored as "count#unit index", e.g. "15#2" sets the number to 15 and selects
					// the third unit; "3#-1" clears the unit selection; text without '#' leaves
					// both controls unchanged.
					string[] erinns = erinn.Split(new char[]{'#'});
					if (erinns.Length > 1)
					{
						this.nm_erinn_zahl.Value = System.Convert.ToInt32(erinns[0]);
						this.cb_erinn_wert.SelectedIndex = System.Convert.ToInt32(erinns[1]);
					}
					
					//Signal
					string signal = row["sSignalObjekt"].ToString().Trim();
					// Matches on sFObjekt; if nothing matches, the previous selection stays.
					foreach(de.obtenix.tools.cDefault oD in this.cb_signal.Items)
					{
						if (oD.sFObjekt == signal)
						{
							this.cb_signal.SelectedItem = oD;
							break;
						}
					}
					
					//Color
					string sWin32 = row["sColor"].ToString().Trim();
					// The color is kept as a Win32 color number in text form; empty or non-numeric
					// text throws.
					this.ucp_rahmen.ColorWin32 = System.Convert.ToInt32(sWin32);
					
					//Ort
					this.cb_ort.Text = row["sOrt"].ToString().Trim();
					
					//Status
					this.urb_status.CheckedIndex = (int)row["iStatus"];
				}
			}
			
			//TN
			ds = wMain.oDbC.getDataSet("SELECT sTNObjekt, iBenachrichtigen, iZusage FROM st_termin_tn WHERE sObjekt = '"+sObjekt.Replace("'","''")+"'");
			// Rebuilds the participant rows from st_termin_tn, appending to whatever the grid
			// already holds.
			for(int i1 = 0; i1 < ds.Tables.Count; i1++)
			{
				for(int i2=0; i2 < ds.Tables[i1].Rows.Count; i2++)
				{
					row = ds.Tables[i1].Rows[i2];

					de.obtenix.tools.cObjekt oO = de.obtenix.database.tdFunction.get_Objekt(row["sTNObjekt"].ToString().Trim());
					// -1 means no notification type; any other value is used as an index into
					// alNTyp and must be 0 or 1.
					int iBenachrichtigen = (int)row["iBenachrichtigen"];
					string sBenachrichtugen = "";
					if (iBenachrichtigen > -1)
					{
						sBenachrichtugen = (string)alNTyp[iBenachrichtigen];
					}

					bool bZusage = false;
					int iZusage = (int)row["iZusage"];
					// Only the value 1 counts as confirmed; any other value loads an unchecked
					// box.
					if (iZusage == 1)
					{
						bZusage = true;
					}

					// Rows loaded from the database get Tag 1, while rows added through the
					// buttons get 0.
					this.Add_Row(oO, bZusage, 1, sBenachrichtugen);
				}
			}		
			// Text block kinds 3 (description) and 4 (closing report) are the same ones
			// Save_Termin writes.
			this.rt_desc.Text = de.obtenix.database.tdFunction.get_TextBlock(sObjekt,3);
			this.rt_ab.Text = de.obtenix.database.tdFunction.get_TextBlock(sObjekt,4);
			// Shows only the report's first line in the short field, the same way
			// rt_ab_TextChanged does.
			if (this.rt_ab.Text.Length > 0)
			{
				this.tf_abericht.Text = this.rt_ab.Lines[0];
			}
			else
			{
				this.tf_abericht.Text = this.rt_ab.Text;
			}
		}
		
		/// <summary>
		/// Only when bShouldDispose is true are the components and the form released; otherwise the
		/// call, including the one at the end of Save_Termin, just hides the window and keeps its
		/// state.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (bShouldDispose)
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
			else
				Hide();
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wTermin));
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Termin");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.rt_desc = new System.Windows.Forms.RichTextBox();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.rt_ab = new System.Windows.Forms.RichTextBox();
			this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wTermin_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ugTN = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tb_tn = new SourceGrid2.Grid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraButton14 = new Infragistics.Win.Misc.UltraButton();
			this.cb_ma = new System.Windows.Forms.ComboBox();
			this.ultraButton13 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton12 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton11 = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.label6 = new System.Windows.Forms.Label();
			this.tf_abericht = new System.Windows.Forms.TextBox();
			this.urb_status = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.cb_signal = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.ucp_rahmen = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.label9 = new System.Windows.Forms.Label();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.nm_erinn_zahl = new System.Windows.Forms.NumericUpDown();
			this.cb_erinn_wert = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cb_ort = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.bt_ersteller = new System.Windows.Forms.Button();
			this.cb_zeit_von = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.udVon = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
			this.tf_termin = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.udBis = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.label2 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cb_zeit_bis = new System.Windows.Forms.ComboBox();
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.wTermin_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
			this.ultraExpandableGroupBox3.SuspendLayout();
			this.ultraExpandableGroupBoxPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugTN)).BeginInit();
			this.ugTN.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
			this.ultraExpandableGroupBox4.SuspendLayout();
			this.ultraExpandableGroupBoxPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.urb_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
			this.ultraExpandableGroupBox2.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucp_rahmen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_erinn_zahl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udVon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udBis)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.rt_desc);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(96, 1);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(699, 265);
			// 
			// rt_desc
			// 
			this.rt_desc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rt_desc.Location = new System.Drawing.Point(0, 0);
			this.rt_desc.Name = "rt_desc";
			this.rt_desc.Size = new System.Drawing.Size(699, 265);
			this.rt_desc.TabIndex = 0;
			this.rt_desc.Text = "";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.rt_ab);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(699, 265);
			// 
			// rt_ab
			// 
			this.rt_ab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rt_ab.Location = new System.Drawing.Point(0, 0);
			this.rt_ab.Name = "rt_ab";
			this.rt_ab.Size = new System.Drawing.Size(699, 265);
			this.rt_ab.TabIndex = 0;
			this.rt_ab.Text = "";
			this.rt_ab.TextChanged += new System.EventHandler(this.rt_ab_TextChanged);
			// 
			// ultraCalendarLook1
			// 
			this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2003;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this.wTermin_Fill_Panel;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "Termin";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool3});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												  ultraToolbar1});
			appearance72.Image = ((object)(resources.GetObject("appearance1.Image")));
			buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance72;
			buttonTool6.SharedPropsInternal.Caption = "speichern";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																											buttonTool6});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// wTermin_Fill_Panel
			// 
			this.wTermin_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox3);
			this.wTermin_Fill_Panel.Controls.Add(this.panel1);
			this.wTermin_Fill_Panel.Controls.Add(this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left);
			this.wTermin_Fill_Panel.Controls.Add(this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right);
			this.wTermin_Fill_Panel.Controls.Add(this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top);
			this.wTermin_Fill_Panel.Controls.Add(this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.wTermin_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wTermin_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wTermin_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.wTermin_Fill_Panel.Name = "wTermin_Fill_Panel";
			this.wTermin_Fill_Panel.Size = new System.Drawing.Size(800, 606);
			this.wTermin_Fill_Panel.TabIndex = 0;
			// 
			// ultraExpandableGroupBox3
			// 
			this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(352, 120);
			this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 315);
			this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
			this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(800, 291);
			this.ultraExpandableGroupBox3.SupportThemes = false;
			this.ultraExpandableGroupBox3.TabIndex = 23;
			this.ultraExpandableGroupBox3.Text = "Inhalt";
			this.ultraExpandableGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraTabControl1);
			this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(796, 267);
			this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.BackColor = System.Drawing.Color.Transparent;
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			appearance76.BackColor = System.Drawing.Color.White;
			appearance76.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(218)), ((System.Byte)(162)));
			this.ultraTabControl1.SelectedTabAppearance = appearance76;
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(796, 267);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
			this.ultraTabControl1.TabIndex = 19;
			this.ultraTabControl1.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Beschreibung";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Abschlussbericht";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																										ultraTab1,
																										ultraTab2});
			this.ultraTabControl1.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(699, 265);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ugTN);
			this.panel1.Controls.Add(this.ultraExpandableGroupBox4);
			this.panel1.Controls.Add(this.ultraExpandableGroupBox2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 35);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 280);
			this.panel1.TabIndex = 17;
			// 
			// ugTN
			// 
			this.ugTN.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ugTN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugTN.ExpandedSize = new System.Drawing.Size(352, 280);
			this.ugTN.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
			this.ugTN.Location = new System.Drawing.Point(368, 80);
			this.ugTN.Name = "ugTN";
			this.ugTN.Size = new System.Drawing.Size(432, 200);
			this.ugTN.SupportThemes = false;
			this.ugTN.TabIndex = 15;
			this.ugTN.Text = "Teilnehmer";
			this.ugTN.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tb_tn);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.panel2);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 18);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(428, 180);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// tb_tn
			// 
			this.tb_tn.AutoSizeMinHeight = 10;
			this.tb_tn.AutoSizeMinWidth = 10;
			this.tb_tn.AutoStretchColumnsToFitWidth = false;
			this.tb_tn.AutoStretchRowsToFitHeight = false;
			this.tb_tn.BackColor = System.Drawing.Color.Transparent;
			this.tb_tn.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_tn.CustomSort = false;
			this.tb_tn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_tn.GridToolTipActive = true;
			this.tb_tn.Location = new System.Drawing.Point(0, 40);
			this.tb_tn.Name = "tb_tn";
			this.tb_tn.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_tn.Size = new System.Drawing.Size(428, 140);
			this.tb_tn.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.ultraButton14);
			this.panel2.Controls.Add(this.cb_ma);
			this.panel2.Controls.Add(this.ultraButton13);
			this.panel2.Controls.Add(this.ultraButton12);
			this.panel2.Controls.Add(this.ultraButton11);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(428, 40);
			this.panel2.TabIndex = 0;
			// 
			// ultraButton14
			// 
			appearance37.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.ultraButton14.Appearance = appearance37;
			this.ultraButton14.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton14.Location = new System.Drawing.Point(312, 8);
			this.ultraButton14.Name = "ultraButton14";
			this.ultraButton14.Size = new System.Drawing.Size(24, 24);
			this.ultraButton14.TabIndex = 143;
			this.ultraButton14.Click += new System.EventHandler(this.ultraButton14_Click);
			// 
			// cb_ma
			// 
			this.cb_ma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_ma.Location = new System.Drawing.Point(152, 8);
			this.cb_ma.Name = "cb_ma";
			this.cb_ma.Size = new System.Drawing.Size(160, 21);
			this.cb_ma.TabIndex = 14;
			// 
			// ultraButton13
			// 
			appearance75.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.ultraButton13.Appearance = appearance75;
			this.ultraButton13.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton13.Location = new System.Drawing.Point(72, 8);
			this.ultraButton13.Name = "ultraButton13";
			this.ultraButton13.Size = new System.Drawing.Size(24, 24);
			this.ultraButton13.TabIndex = 13;
			this.ultraButton13.Click += new System.EventHandler(this.ultraButton13_Click);
			// 
			// ultraButton12
			// 
			appearance119.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.ultraButton12.Appearance = appearance119;
			this.ultraButton12.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton12.Location = new System.Drawing.Point(40, 8);
			this.ultraButton12.Name = "ultraButton12";
			this.ultraButton12.Size = new System.Drawing.Size(24, 24);
			this.ultraButton12.TabIndex = 12;
			this.ultraButton12.Click += new System.EventHandler(this.ultraButton12_Click);
			// 
			// ultraButton11
			// 
			appearance122.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.ultraButton11.Appearance = appearance122;
			this.ultraButton11.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton11.Location = new System.Drawing.Point(8, 8);
			this.ultraButton11.Name = "ultraButton11";
			this.ultraButton11.Size = new System.Drawing.Size(24, 24);
			this.ultraButton11.TabIndex = 11;
			this.ultraButton11.Click += new System.EventHandler(this.ultraButton11_Click);
			// 
			// ultraExpandableGroupBox4
			// 
			this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel4);
			this.ultraExpandableGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(168, 56);
			this.ultraExpandableGroupBox4.Location = new System.Drawing.Point(368, 0);
			this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
			this.ultraExpandableGroupBox4.Size = new System.Drawing.Size(432, 80);
			this.ultraExpandableGroupBox4.SupportThemes = false;
			this.ultraExpandableGroupBox4.TabIndex = 17;
			this.ultraExpandableGroupBox4.Text = "Status";
			this.ultraExpandableGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel4
			// 
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.label6);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tf_abericht);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.urb_status);
			this.ultraExpandableGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
			this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(428, 56);
			this.ultraExpandableGroupBoxPanel4.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(88, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 16);
			this.label6.TabIndex = 46;
			this.label6.Text = "Abschhlussbericht";
			// 
			// tf_abericht
			// 
			this.tf_abericht.Location = new System.Drawing.Point(88, 24);
			this.tf_abericht.Name = "tf_abericht";
			this.tf_abericht.Size = new System.Drawing.Size(328, 20);
			this.tf_abericht.TabIndex = 45;
			this.tf_abericht.Text = "";
			this.tf_abericht.Leave += new System.EventHandler(this.tf_abericht_Leave);
			// 
			// urb_status
			// 
			this.urb_status.BackColor = System.Drawing.Color.Transparent;
			this.urb_status.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.urb_status.FlatMode = true;
			this.urb_status.ItemAppearance = appearance49;
			valueListItem6.DataValue = "Default Item";
			valueListItem6.DisplayText = "aktuell";
			valueListItem7.DataValue = "ValueListItem1";
			valueListItem7.DisplayText = "anuliert";
			valueListItem8.DataValue = "ValueListItem2";
			valueListItem8.DisplayText = "erledigt";
			this.urb_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					valueListItem6,
																					valueListItem7,
																					valueListItem8});
			this.urb_status.Location = new System.Drawing.Point(8, 8);
			this.urb_status.Name = "urb_status";
			this.urb_status.Size = new System.Drawing.Size(72, 48);
			this.urb_status.TabIndex = 44;
			// 
			// ultraExpandableGroupBox2
			// 
			this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(368, 280);
			this.ultraExpandableGroupBox2.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
			this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
			this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(368, 280);
			this.ultraExpandableGroupBox2.SupportThemes = false;
			this.ultraExpandableGroupBox2.TabIndex = 16;
			this.ultraExpandableGroupBox2.Text = "Daten";
			this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton2);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_signal);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label10);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ucp_rahmen);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label9);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton1);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.nm_erinn_zahl);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_erinn_wert);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label8);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_ort);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label7);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.bt_ersteller);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_zeit_von);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label5);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.udVon);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tf_termin);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label4);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.udBis);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.button2);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label3);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_zeit_bis);
			this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 18);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(364, 260);
			this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
			// 
			// ultraButton2
			// 
			appearance77.Image = ((object)(resources.GetObject("appearance8.Image")));
			this.ultraButton2.Appearance = appearance77;
			this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton2.Location = new System.Drawing.Point(200, 184);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(24, 24);
			this.ultraButton2.TabIndex = 43;
			// 
			// cb_signal
			// 
			this.cb_signal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_signal.Location = new System.Drawing.Point(8, 184);
			this.cb_signal.Name = "cb_signal";
			this.cb_signal.Size = new System.Drawing.Size(160, 21);
			this.cb_signal.TabIndex = 42;
			this.cb_signal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_signal_KeyDown);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(240, 128);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 16);
			this.label10.TabIndex = 41;
			this.label10.Text = "Farbe";
			// 
			// ucp_rahmen
			// 
			this.ucp_rahmen.Color = System.Drawing.Color.Empty;
			this.ucp_rahmen.DefaultColor = System.Drawing.SystemColors.Info;
			this.ucp_rahmen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.ucp_rahmen.Location = new System.Drawing.Point(240, 144);
			this.ucp_rahmen.Name = "ucp_rahmen";
			this.ucp_rahmen.Size = new System.Drawing.Size(40, 21);
			this.ucp_rahmen.TabIndex = 9;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(8, 168);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 16);
			this.label9.TabIndex = 39;
			this.label9.Text = "Signal";
			// 
			// ultraButton1
			// 
			appearance50.Image = ((object)(resources.GetObject("appearance9.Image")));
			this.ultraButton1.Appearance = appearance50;
			this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton1.Location = new System.Drawing.Point(168, 184);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(24, 24);
			this.ultraButton1.TabIndex = 8;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// nm_erinn_zahl
			// 
			this.nm_erinn_zahl.Location = new System.Drawing.Point(8, 144);
			this.nm_erinn_zahl.Name = "nm_erinn_zahl";
			this.nm_erinn_zahl.Size = new System.Drawing.Size(56, 20);
			this.nm_erinn_zahl.TabIndex = 6;
			this.nm_erinn_zahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cb_erinn_wert
			// 
			this.cb_erinn_wert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_erinn_wert.Location = new System.Drawing.Point(72, 144);
			this.cb_erinn_wert.Name = "cb_erinn_wert";
			this.cb_erinn_wert.Size = new System.Drawing.Size(160, 21);
			this.cb_erinn_wert.TabIndex = 7;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(176, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 16);
			this.label8.TabIndex = 27;
			this.label8.Text = "Ort";
			// 
			// cb_ort
			// 
			this.cb_ort.Location = new System.Drawing.Point(176, 104);
			this.cb_ort.Name = "cb_ort";
			this.cb_ort.Size = new System.Drawing.Size(184, 21);
			this.cb_ort.TabIndex = 5;
			this.cb_ort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_ort_KeyDown);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(176, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 16);
			this.label7.TabIndex = 18;
			this.label7.Text = "Ersteller";
			// 
			// bt_ersteller
			// 
			this.bt_ersteller.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_ersteller.Location = new System.Drawing.Point(176, 64);
			this.bt_ersteller.Name = "bt_ersteller";
			this.bt_ersteller.Size = new System.Drawing.Size(184, 21);
			this.bt_ersteller.TabIndex = 17;
			this.bt_ersteller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_ersteller.Click += new System.EventHandler(this.bt_ersteller_Click);
			// 
			// cb_zeit_von
			// 
			this.cb_zeit_von.Location = new System.Drawing.Point(96, 64);
			this.cb_zeit_von.Name = "cb_zeit_von";
			this.cb_zeit_von.Size = new System.Drawing.Size(64, 21);
			this.cb_zeit_von.TabIndex = 2;
			this.cb_zeit_von.Validating += new System.ComponentModel.CancelEventHandler(this.cb_zeit_von_Validating);
			this.cb_zeit_von.Leave += new System.EventHandler(this.cb_zeit_von_Leave);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(8, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "Wiederholung";
			this.label5.Visible = false;
			// 
			// udVon
			// 
			this.udVon.BackColor = System.Drawing.SystemColors.Window;
			this.udVon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003;
			this.udVon.CalendarInfo = this.ultraCalendarInfo1;
			this.udVon.CalendarLook = this.ultraCalendarLook1;
			dateButton1.Caption = "heute";
			this.udVon.DateButtons.Add(dateButton1);
			this.udVon.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.AbbreviatedName;
			this.udVon.FlatMode = true;
			this.udVon.Location = new System.Drawing.Point(8, 64);
			this.udVon.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.MonthName;
			this.udVon.Name = "udVon";
			this.udVon.NonAutoSizeHeight = 24;
			this.udVon.Size = new System.Drawing.Size(80, 21);
			this.udVon.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Day;
			this.udVon.TabIndex = 1;
			this.udVon.Value = new System.DateTime(2005, 9, 14, 0, 0, 0, 0);
			this.udVon.WeekNumbersVisible = true;
			this.udVon.Leave += new System.EventHandler(this.udVon_Leave);
			// 
			// ultraCalendarInfo1
			// 
			this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
			this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
			this.ultraCalendarInfo1.LogicalDayDuration = System.TimeSpan.Parse("18:02:00");
			this.ultraCalendarInfo1.LogicalDayOffset = System.TimeSpan.Parse("09:48:00");
			// 
			// tf_termin
			// 
			this.tf_termin.Location = new System.Drawing.Point(8, 24);
			this.tf_termin.Name = "tf_termin";
			this.tf_termin.Size = new System.Drawing.Size(352, 20);
			this.tf_termin.TabIndex = 0;
			this.tf_termin.Text = "";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 9;
			this.label4.Text = "Erinnerung vorher";
			// 
			// udBis
			// 
			this.udBis.BackColor = System.Drawing.SystemColors.Window;
			this.udBis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003;
			this.udBis.CalendarInfo = this.ultraCalendarInfo1;
			this.udBis.CalendarLook = this.ultraCalendarLook1;
			dateButton2.Caption = "heute";
			this.udBis.DateButtons.Add(dateButton2);
			this.udBis.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.AbbreviatedName;
			this.udBis.FlatMode = true;
			this.udBis.Location = new System.Drawing.Point(8, 104);
			this.udBis.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.MonthName;
			this.udBis.Name = "udBis";
			this.udBis.NonAutoSizeHeight = 24;
			this.udBis.Size = new System.Drawing.Size(80, 21);
			this.udBis.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Day;
			this.udBis.TabIndex = 3;
			this.udBis.Value = new System.DateTime(2005, 9, 14, 0, 0, 0, 0);
			this.udBis.WeekNumbersVisible = true;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "von";
			// 
			// button2
			// 
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button2.Location = new System.Drawing.Point(8, 224);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(352, 21);
			this.button2.TabIndex = 10;
			this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "bis";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Termin";
			// 
			// cb_zeit_bis
			// 
			this.cb_zeit_bis.Location = new System.Drawing.Point(96, 104);
			this.cb_zeit_bis.Name = "cb_zeit_bis";
			this.cb_zeit_bis.Size = new System.Drawing.Size(64, 21);
			this.cb_zeit_bis.TabIndex = 4;
			this.cb_zeit_bis.Validating += new System.ComponentModel.CancelEventHandler(this.cb_zeit_bis_Validating);
			// 
			// _wTermin_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_wTermin_Fill_Panel_Toolbars_Dock_Area_Left";
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 571);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wTermin_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(800, 35);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_wTermin_Fill_Panel_Toolbars_Dock_Area_Right";
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 571);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wTermin_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_wTermin_Fill_Panel_Toolbars_Dock_Area_Top";
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 35);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 606);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 0);
			this._wTermin_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// wTermin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(800, 606);
			this.Controls.Add(this.wTermin_Fill_Panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wTermin";
			this.Text = "Termin";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.wTermin_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
			this.ultraExpandableGroupBox3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugTN)).EndInit();
			this.ugTN.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
			this.ultraExpandableGroupBox4.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.urb_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucp_rahmen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_erinn_zahl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udVon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udBis)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Cuts the start time text to its first five characters, e.g. "10:30 Uhr" becomes "10:30".
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.cb_zeit_von.Text.Length > 5)
			{
				this.cb_zeit_von.Text = this.cb_zeit_von.Text.Substring(0,5);
			}
		}

		/// <summary>
		/// Opens wWiederholung as a modal dialog; nothing is read back from it.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			de.obtenix.store.wWiederholung oWiederholung = new wWiederholung();
			oWiederholung.ShowDialog();
		}

		private void ultraButton12_Click(object sender, System.EventArgs e)
		{
			wSelektion oSel = new wSelektion();
			oSel.ShowDialog();
			// An empty sObjekt after the dialog closes means nothing was chosen, so no row is
			// added.
			if (oSel.sObjekt.Length > 0)
			{
				de.obtenix.tools.cObjekt oO = oSel.oSelObjekt;
				this.Add_Row(oO, false, 0, "");
			}
		}
		
		/// <summary>
		/// Appends one participant row: column 0 holds the person, column 1 an editable
		/// notification combo preset to sBenach ("" for none), column 2 the confirmation checkbox;
		/// Save_Termin reads these same three columns.
		/// </summary>
		public void Add_Row(de.obtenix.tools.cObjekt oO, bool bBest, int iNewInsert, string sBenach)
		{
			SourceGrid2.DataModels.IDataModel dmObj = SourceGrid2.Utility.CreateDataModel( typeof( string ) );
			dmObj.EditableMode = SourceGrid2.EditableMode.Default;
			dmObj.EnableEdit = true;
			// The row count before inserting is the new row's index, so with only the header
			// present the first participant lands in row 1.
			int iRow = this.tb_tn.RowsCount;
			this.tb_tn.Rows.Insert(iRow);
			tb_tn[iRow,0] = new SourceGrid2.Cells.Real.Cell(oO);
			tb_tn[iRow,0].Tag = iNewInsert;

			// Combo editor over alNTyp that opens on a single click.
			SourceGrid2.DataModels.IDataModel dmNTyp = new SourceGrid2.DataModels.EditorComboBox( typeof( string ), alNTyp,false);
			dmNTyp.EditableMode = SourceGrid2.EditableMode.SingleClick;
			dmNTyp.EnableEdit = true;
			dmNTyp.DefaultValue = sBenach;
	
			tb_tn[iRow,1] = new SourceGrid2.Cells.Real.Cell(dmNTyp.DefaultValue,dmNTyp,vmProperty);
			
			this.tb_tn[iRow, 2] = new SourceGrid2.Cells.Real.CheckBox(bBest);
		}
		/// <summary>
		/// Clears the grid and rebuilds the fixed header row; Save_Termin's "fewer than 2 rows"
		/// test and its loop from row 1 both assume exactly one header row.
		/// </summary>
		private void Init_TN_Table()
		{
			this.tb_tn.Redim(0,0);
			this.tb_tn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_tn.ColumnsCount = 3;
			this.tb_tn.FixedRows = 1;
			this.tb_tn.AutoStretchColumnsToFitWidth = true;
			this.tb_tn.Rows.Insert(0);
			this.tb_tn.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

			tb_tn[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Teilnehmer");
			tb_tn[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			this.tb_tn.Columns[0].Width = 130;
			tb_tn[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Nachricht");
			tb_tn[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			this.tb_tn.Columns[1].Width = 115;
			tb_tn[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Bestätigt");
			this.tb_tn.Columns[2].Width = 70;
			this.tb_tn.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_tn[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
		}

		/// <summary>
		/// With nothing selected, the cast yields null and reading sObjekt throws; the empty catch
		/// turns that into doing nothing. There is no check against people already in the grid.
		/// </summary>
		private void ultraButton14_Click(object sender, System.EventArgs e)
		{
			try
			{
				de.obtenix.tools.cObjekt oO = (de.obtenix.tools.cObjekt)this.cb_ma.SelectedItem;
				if (oO.sObjekt.Length > 0)
				{
					this.Add_Row(oO, false, 0, "");
				}
			}
			catch (System.Exception)
			{}
		}

		private void ultraButton13_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Removes the first selected row; with no selection the index access throws and is
				// ignored.
				this.tb_tn.Rows.Remove(this.tb_tn.Selection.SelectedRows[0].Index);
			}
			catch (System.Exception)
			{}
		}

		private void bt_ersteller_Click(object sender, System.EventArgs e)
		{
			// The Tag must have been set by New_Termin or Load_Termin; an empty id opens nothing.
			if(((string)this.bt_ersteller.Tag).Length > 0)
			{
				wObjekt oObj = new wObjekt(de.obtenix.database.tdFunction.get_ObjektTyp((string)this.bt_ersteller.Tag),oMain);
				oObj.Load_Objekt((string)this.bt_ersteller.Tag);
				oObj.MdiParent = this.MdiParent;
				oObj.Show();
			}
		}

		private void cb_ort_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 opens the editor for list 15 as a modal dialog and then reloads the place combo.
			if (System.Windows.Forms.Keys.F2 == e.KeyData)
			{
				int iObj = 15;
				wComboDefault oWC = new wComboDefault(iObj);
				oWC.ShowDialog();
				cb_ort = de.obtenix.database.tdFunction.get_Combo_Defaults(iObj,cb_ort);
			}
		}

		/// <summary>
		/// Creates a new object of type 1 in a modal wObjekt window; its id and name fields are
		/// read after the dialog returns, and an empty id means it was cancelled.
		/// </summary>
		private void ultraButton11_Click(object sender, System.EventArgs e)
		{
			wObjekt oNeu = new wObjekt(1,oMain);
			oNeu.bShoudDispose = false;
			oNeu.ShowDialog();
			if (oNeu.sObjekt.Length > 0)
			{
				de.obtenix.tools.cObjekt oO = new de.obtenix.tools.cObjekt();
				oO.sObjekt = oNeu.sObjekt;
				oO.iObjektTyp = oNeu.iObjektTyp;
				oO.sName = oNeu.tf_pa_name.Text.Trim();
				oO.sVorname = oNeu.tf_pa_vorname.Text.Trim();
				this.Add_Row(oO, false, 0, "");
			}
		}

		private void cb_zeit_von_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Normalises the typed start time through Check_Time; the event is never cancelled, so
			// focus always moves on.
			this.cb_zeit_von.Text = de.obtenix.tools.taSmall.Check_Time(this.cb_zeit_von.Text.Trim());
		}

		private void cb_zeit_bis_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.cb_zeit_bis.Text = de.obtenix.tools.taSmall.Check_Time(this.cb_zeit_bis.Text.Trim());
		}

		/// <summary>
		/// Plays the sound for the chosen signal; with no selection the null cast throws and the
		/// catch ignores it.
		/// </summary>
		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			try 
			{
				de.obtenix.tools.cDefault oD = (de.obtenix.tools.cDefault)this.cb_signal.SelectedItem;
				de.obtenix.database.tdFunction.Call_File_Sound(oD.sFObjekt);
			}
			catch (System.Exception)
			{}
		}

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				// Only the "speichern" tool is handled; other tool keys do nothing.
				case "speichern" :
					this.Save_Termin();
					break;
			}
		}

		public void Save_Termin()
		{
			//Status
			iStatus = urb_status.CheckedIndex;

			// Date digits followed by time digits, the layout Load_Termin splits at position 8;
			// since both widths are fixed, comparing them as numbers orders them by time.
			// ToShortDateString uses the current culture, and the converter has to accept that
			// format.
			string dFrom = de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(((System.DateTime)this.udVon.Value).ToShortDateString()) + de.obtenix.tools.taSmall.TransTime_to_HHMM(this.cb_zeit_von.Text);
			string dTo = de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(((System.DateTime)this.udBis.Value).ToShortDateString()) + de.obtenix.tools.taSmall.TransTime_to_HHMM(this.cb_zeit_bis.Text);

			// A start after the end is rejected; equal values are allowed. Text that is not all
			// digits makes Convert.ToInt64 throw.
			if (Convert.ToInt64(dFrom) > Convert.ToInt64(dTo))
			{
				MessageBox.Show(this,"Termin nicht korrekt","Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// RowsCount includes the header row, so below 2 means no participant at all.
			if (this.tb_tn.RowsCount < 2)
			{
				MessageBox.Show(this,"Teilnehmer nicht eingetragen","Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			string sSignal = "";
			if (this.cb_signal.SelectedItem != null)
			{
				sSignal = ((de.obtenix.tools.cDefault)this.cb_signal.SelectedItem).sFObjekt;
			}
			
			int iDuration = 0;
			if (this.cb_erinn_wert.SelectedItem != null)
			{
				de.obtenix.tools.cTimeStep oTS = (de.obtenix.tools.cTimeStep)this.cb_erinn_wert.SelectedItem;
				// The offset is negative so the reminder comes before the start; e.g. unit value
				// 60 and count 15 give -900.
				iDuration = oTS.iValue * (int)this.nm_erinn_zahl.Value * -1;
			}
			
			string dErinn = de.obtenix.tools.taTimes.AddTime(dFrom,0,0,0,0,iDuration);
			
			// An existing record is deleted and reinserted under the same id; any other length
			// gets a new id from get_New_Id.
			if (sObjekt.Trim().Length == 16)
			{
				de.obtenix.database.tdFunction.Delete_Termin(sObjekt);
			}
			else
			{
				//Neuen Termin in DB eintragen
				sObjekt = de.obtenix.database.tdFunction.get_New_Id("0000",0);
			}

			// Stays -1 with no unit selected, which Load_Termin reads back as a cleared selection.
			int iIndex = -1;
			if (this.cb_erinn_wert.SelectedIndex > -1)
			{
				iIndex = this.cb_erinn_wert.SelectedIndex;
			}
			de.obtenix.database.tdFunction.Insert_Termin(sObjekt,this.tf_termin.Text.Trim(),(string)this.bt_ersteller.Tag, dFrom, dTo, dErinn, this.nm_erinn_zahl.Value.ToString()+"#"+iIndex.ToString() ,sSignal, -1,"",this.ucp_rahmen.ColorWin32.ToString(),this.cb_ort.Text.Trim(), iStatus);
			int iBenach;
			de.obtenix.tools.cObjekt oO; 
			int iZusage;
			// Starts at 1 to skip the header row.
			for (iBenach = 1; iBenach < this.tb_tn.RowsCount; iBenach++)
			{
				oO = (de.obtenix.tools.cObjekt)this.tb_tn[iBenach, 0].Value;
				iZusage = 0;
				if ((bool)this.tb_tn[iBenach, 2].Value == true)
				{
					iZusage = 1;
				}
				
				// The notification text in column 1 is mapped back to its alNTyp index, with -1
				// for empty or unknown text.
				de.obtenix.database.tdFunction.Insert_Termin_TN(sObjekt,oO.sObjekt,dFrom, dTo, dErinn, get_Benachricht_Index((string)this.tb_tn[iBenach, 1].Value),iZusage,"", iStatus);
			}
			
			de.obtenix.database.tdFunction.Insert_TextBlock(sObjekt,this.rt_desc.Text.Trim(),3);
			de.obtenix.database.tdFunction.Insert_TextBlock(sObjekt,this.rt_ab.Text.Trim(),4);
			
			
			// Both appointment lists are reloaded before Dispose, which only hides the form unless
			// bShouldDispose is set.
			oMain.Load_Termine();
			wMain.oTimeM.Load_Termine();
			this.Dispose();
		}
		/// <summary>
		/// Linear search of alNTyp; returns -1 when nothing matches, including for "".
		/// </summary>
		private int get_Benachricht_Index(string sValue)
		{
			for (int i=0; i < this.alNTyp.Count; i++)
			{
				if (sValue == (string)this.alNTyp[i])
					return i;
			}
			return -1;
		}

		private void rt_ab_TextChanged(object sender, System.EventArgs e)
		{
			if (this.rt_ab.Text.Length > 0)
			{
				// Lines[0] exists here because the text is not empty.
				this.tf_abericht.Text = this.rt_ab.Lines[0];
			}
			else
			{
				this.tf_abericht.Text = this.rt_ab.Text;
			}
		}

		/// <summary>
		/// Writes the edited first line back into the full report and keeps the remaining lines;
		/// e.g. lines "Alt","B","C" with short text "Neu" become "Neu\rB\rC\r". Setting rt_ab.Text
		/// fires rt_ab_TextChanged, which refreshes the short field again.
		/// </summary>
		private void tf_abericht_Leave(object sender, System.EventArgs e)
		{
			if (this.rt_ab.Lines.Length > 1)
			{
				System.Text.StringBuilder sbText = new System.Text.StringBuilder();;
				int i = 0;
				foreach(string sLine in this.rt_ab.Lines)
				{
					if (i > 0)
					{
						sbText.Append(sLine + '\r');
					}
					i++;
				}
				this.rt_ab.Text = this.tf_abericht.Text+'\r'+sbText.ToString();
			}
			else
			{
				// With one line or none, the short text replaces the whole report.
				this.rt_ab.Text = this.tf_abericht.Text;
			}
		}

		private void cb_signal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Check_Update_Combo(e,16,cb_signal);
		}
		private void Check_Update_Combo(System.Windows.Forms.KeyEventArgs e, int iId, ComboBox cb)
		{
			// F2 opens the list editor for iId as a modal dialog and then reloads the list.
			if (System.Windows.Forms.Keys.F2 == e.KeyData)
			{
				wComboDefault oWC = new wComboDefault(iId);
				oWC.ShowDialog();
				cb = de.obtenix.database.tdFunction.get_Combo_Defaults(iId,cb);
			}
			if (System.Windows.Forms.Keys.F1 == e.KeyData)
			{
				// F1 opens the help window without blocking, as a child of the same MDI parent.
				wHilfe oH = new wHilfe(1);
				oH.MdiParent = this.MdiParent;
				oH.Show();
			}
		}

		private void udVon_Leave(object sender, System.EventArgs e)
		{
			// Leaving the start date copies it to the end date, overwriting any end date already
			// set.
			this.udBis.Value = this.udVon.Value;
		}

		private void cb_zeit_von_Leave(object sender, System.EventArgs e)
		{
			
			this.cb_zeit_von.Text = de.obtenix.tools.taSmall.Check_Time(this.cb_zeit_von.Text.Trim());
			string sVon = this.cb_zeit_von.Text;
			
			
			// Only a time of the form "hh:mm" proceeds; non-numeric parts or an hour above 23 make
			// the conversions below throw.
			if (sVon.Split(new char[]{':'}).Length == 2)
			{
				string[] sVons = this.cb_zeit_von.Text.Split(new char[]{':'});
				System.DateTime dVon = (System.DateTime)this.udVon.Value;
				System.DateTime dDat = new DateTime(dVon.Year, dVon.Month, dVon.Day, Convert.ToInt32(sVons[0]), Convert.ToInt32(sVons[1]), 0);
				int iTimeSteps = de.obtenix.tools.taSmall.get_TimeStep_in_Minute(wMain.oUser.iTimeSteps);	
				// The end is the start plus the user's time step, e.g. 10:30 with a 30-minute step
				// gives 11:00, and 23:45 gives 00:15 on the next day, so udBis moves forward a day
				// as well.
				System.DateTime dNeu = dDat.AddMinutes(iTimeSteps);
				this.udBis.Value = dNeu;
				this.cb_zeit_bis.Text = dNeu.ToShortTimeString();
			}
		}
	}
}
