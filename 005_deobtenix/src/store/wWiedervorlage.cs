/*
 * Provides a form for creating or editing one follow-up record: title, date and time, creator,
 * assigned person, project, task, status, percent done, report recipient, a list of related
 * objects and two text blocks. The constructor fills the person, time, project and task combos.
 * Before the form is shown, a caller runs either New_Termin for a new record or Load_WV for a
 * stored one. The toolbar's save tool runs Save, which checks the input and writes everything
 * through tdFunction. Save then refreshes the lists in oMain and wMain.oTimeM and closes the form,
 * so oMain must be set before saving.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using de.obtenix.tools;
using de.obtenix.database;

namespace de.obtenix.store
{
	public class wWiedervorlage : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the checked index of urg_status (0 aktuell, 1 anuliert, 2 erledigt); Save assigns
		/// it before writing.
		/// </summary>
		public int iStatus
		{
			get {return _iStatus;}
			set{_iStatus=value;}
		}

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel wAktivitaet_Fill_Panel;
		private System.Windows.Forms.Panel wAktivitaet_Fill_Panel_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private System.Windows.Forms.Splitter splitter1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private System.Windows.Forms.ComboBox cb_projekt;
		private System.Windows.Forms.ComboBox cb_ma;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cb_aufgabe;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button bt_ersteller;
		public System.Windows.Forms.ComboBox cb_zeit_von;
		public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo udVon;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.RichTextBox rt_desc;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.RichTextBox rt_ab;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraButton ultraButton13;
		private Infragistics.Win.Misc.UltraButton ultraButton12;
		private Infragistics.Win.Misc.UltraButton ultraButton11;
		private Infragistics.Win.UltraWinScrollBar.UltraScrollBar pb_status;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tf_status;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cb_ma_bericht;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet urg_status;
		private System.Windows.Forms.TextBox tf_titel;
		private SourceGrid2.Grid tb_tn;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

		private int _iStatus=0;

		/// <summary>
		/// Id of the edited record; empty for a new one. Save treats a 16-character trimmed value
		/// as an existing record.
		/// </summary>
		public string sObjekt
		{
			get {return _sObjekt;}
			set{_sObjekt=value;}
		}
		private string _sObjekt="";

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Must be assigned by the opener; Save and ultraButton11_Click dereference it.
		/// </summary>
		public wMain oMain;

		public wWiedervorlage()
		{
			InitializeComponent();
			// Must run before any Add_Row, because data rows start below the header row created
			// here.
			Init_TN_Table();
			

			// Both person combos receive the same objects, which Load_WV later matches by their
			// sObjekt.
			System.Collections.ArrayList al_mit = tdFunction.get_Mitarbeiter();
			foreach(cObjekt o in al_mit)
			{
				cb_ma.Items.Add(o);
				cb_ma_bericht.Items.Add(o);
			}
			
			cb_zeit_von=taSmall.get_TimeSteps(cb_zeit_von);
			// Ids 17 and 18 select the project and task default lists; the F2 handlers reload the
			// same ids.
			cb_projekt=tdFunction.get_Combo_Defaults(17,cb_projekt);
			cb_aufgabe=tdFunction.get_Combo_Defaults(18,cb_aufgabe);


		}
		/// <summary>
		/// Sets the creator to the logged-in user; Save reads the id back from bt_ersteller.Tag as
		/// a string.
		/// </summary>
		public void New_Termin()
		{
			this.bt_ersteller.Text=wMain.oUser.sName;
			this.bt_ersteller.Tag=wMain.oUser.sObjekt;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Aktivität");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wWiedervorlage));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem u_li1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem u_li2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem u_li3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.rt_desc = new System.Windows.Forms.RichTextBox();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.rt_ab = new System.Windows.Forms.RichTextBox();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wAktivitaet_Fill_Panel = new System.Windows.Forms.Panel();
			this.wAktivitaet_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tb_tn = new SourceGrid2.Grid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ultraButton13 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton12 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton11 = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.cb_ma_bericht = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.urg_status = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.tf_status = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.pb_status = new Infragistics.Win.UltraWinScrollBar.UltraScrollBar();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.cb_aufgabe = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cb_projekt = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.bt_ersteller = new System.Windows.Forms.Button();
			this.cb_zeit_von = new System.Windows.Forms.ComboBox();
			this.udVon = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.tf_titel = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cb_ma = new System.Windows.Forms.ComboBox();
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.wAktivitaet_Fill_Panel.SuspendLayout();
			this.wAktivitaet_Fill_Panel_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
			this.ultraExpandableGroupBox3.SuspendLayout();
			this.ultraExpandableGroupBoxPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
			this.ultraExpandableGroupBox4.SuspendLayout();
			this.ultraExpandableGroupBoxPanel4.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
			this.ultraExpandableGroupBox2.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.urg_status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udVon)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.rt_desc);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(96, 1);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(539, 249);
			// 
			// rt_desc
			// 
			this.rt_desc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rt_desc.Location = new System.Drawing.Point(0, 0);
			this.rt_desc.Name = "rt_desc";
			this.rt_desc.Size = new System.Drawing.Size(539, 249);
			this.rt_desc.TabIndex = 9;
			this.rt_desc.Text = "";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.rt_ab);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(539, 249);
			// 
			// rt_ab
			// 
			this.rt_ab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rt_ab.Location = new System.Drawing.Point(0, 0);
			this.rt_ab.Name = "rt_ab";
			this.rt_ab.Size = new System.Drawing.Size(539, 249);
			this.rt_ab.TabIndex = 0;
			this.rt_ab.Text = "";
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this.wAktivitaet_Fill_Panel;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "Aktivität";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   ButtonTool2});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												  ultraToolbar1});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			ButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance1;
			ButtonTool1.SharedProps.Caption = "speichern";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										  ButtonTool1});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// wAktivitaet_Fill_Panel
			// 
			this.wAktivitaet_Fill_Panel.Controls.Add(this.wAktivitaet_Fill_Panel_Fill_Panel);
			this.wAktivitaet_Fill_Panel.Controls.Add(this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left);
			this.wAktivitaet_Fill_Panel.Controls.Add(this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right);
			this.wAktivitaet_Fill_Panel.Controls.Add(this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top);
			this.wAktivitaet_Fill_Panel.Controls.Add(this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.wAktivitaet_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wAktivitaet_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wAktivitaet_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.wAktivitaet_Fill_Panel.Name = "wAktivitaet_Fill_Panel";
			this.wAktivitaet_Fill_Panel.Size = new System.Drawing.Size(640, 574);
			this.wAktivitaet_Fill_Panel.TabIndex = 0;
			// 
			// wAktivitaet_Fill_Panel_Fill_Panel
			// 
			this.wAktivitaet_Fill_Panel_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox3);
			this.wAktivitaet_Fill_Panel_Fill_Panel.Controls.Add(this.panel1);
			this.wAktivitaet_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wAktivitaet_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wAktivitaet_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 35);
			this.wAktivitaet_Fill_Panel_Fill_Panel.Name = "wAktivitaet_Fill_Panel_Fill_Panel";
			this.wAktivitaet_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(640, 539);
			this.wAktivitaet_Fill_Panel_Fill_Panel.TabIndex = 0;
			// 
			// ultraExpandableGroupBox3
			// 
			this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(496, 243);
			this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 264);
			this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
			this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(640, 275);
			this.ultraExpandableGroupBox3.SupportThemes = false;
			this.ultraExpandableGroupBox3.TabIndex = 1;
			this.ultraExpandableGroupBox3.Text = "Inhalt";
			this.ultraExpandableGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraTabControl1);
			this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(636, 251);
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
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(218)), ((System.Byte)(162)));
			this.ultraTabControl1.SelectedTabAppearance = appearance2;
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(636, 251);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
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
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(539, 249);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.ultraExpandableGroupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(640, 264);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ultraExpandableGroupBox4);
			this.panel2.Controls.Add(this.ultraExpandableGroupBox2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(323, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(317, 264);
			this.panel2.TabIndex = 2;
			// 
			// ultraExpandableGroupBox4
			// 
			this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel4);
			this.ultraExpandableGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(301, 240);
			this.ultraExpandableGroupBox4.Location = new System.Drawing.Point(0, 120);
			this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
			this.ultraExpandableGroupBox4.Size = new System.Drawing.Size(317, 144);
			this.ultraExpandableGroupBox4.SupportThemes = false;
			this.ultraExpandableGroupBox4.TabIndex = 3;
			this.ultraExpandableGroupBox4.Text = "Betrifft";
			this.ultraExpandableGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel4
			// 
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tb_tn);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.panel3);
			this.ultraExpandableGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
			this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(313, 120);
			this.ultraExpandableGroupBoxPanel4.TabIndex = 0;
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
			this.tb_tn.Size = new System.Drawing.Size(313, 80);
			this.tb_tn.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_tn.TabIndex = 2;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.Controls.Add(this.ultraButton13);
			this.panel3.Controls.Add(this.ultraButton12);
			this.panel3.Controls.Add(this.ultraButton11);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(313, 40);
			this.panel3.TabIndex = 1;
			// 
			// ultraButton13
			// 
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.ultraButton13.Appearance = appearance3;
			this.ultraButton13.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton13.Location = new System.Drawing.Point(72, 8);
			this.ultraButton13.Name = "ultraButton13";
			this.ultraButton13.Size = new System.Drawing.Size(24, 24);
			this.ultraButton13.TabIndex = 13;
			this.ultraButton13.Click += new System.EventHandler(this.ultraButton13_Click);
			// 
			// ultraButton12
			// 
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.ultraButton12.Appearance = appearance4;
			this.ultraButton12.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton12.Location = new System.Drawing.Point(40, 8);
			this.ultraButton12.Name = "ultraButton12";
			this.ultraButton12.Size = new System.Drawing.Size(24, 24);
			this.ultraButton12.TabIndex = 12;
			this.ultraButton12.Click += new System.EventHandler(this.ultraButton12_Click);
			// 
			// ultraButton11
			// 
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.ultraButton11.Appearance = appearance5;
			this.ultraButton11.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton11.Location = new System.Drawing.Point(8, 8);
			this.ultraButton11.Name = "ultraButton11";
			this.ultraButton11.Size = new System.Drawing.Size(24, 24);
			this.ultraButton11.TabIndex = 11;
			this.ultraButton11.Click += new System.EventHandler(this.ultraButton11_Click);
			// 
			// ultraExpandableGroupBox2
			// 
			this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(200, 185);
			this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
			this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(317, 120);
			this.ultraExpandableGroupBox2.SupportThemes = false;
			this.ultraExpandableGroupBox2.TabIndex = 0;
			this.ultraExpandableGroupBox2.Text = "Status";
			this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton4);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_ma_bericht);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label8);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.urg_status);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tf_status);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label6);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.pb_status);
			this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(313, 96);
			this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
			// 
			// ultraButton4
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.ultraButton4.Appearance = appearance6;
			this.ultraButton4.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton4.Location = new System.Drawing.Point(256, 24);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(24, 24);
			this.ultraButton4.TabIndex = 152;
			// 
			// cb_ma_bericht
			// 
			this.cb_ma_bericht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_ma_bericht.Location = new System.Drawing.Point(96, 24);
			this.cb_ma_bericht.Name = "cb_ma_bericht";
			this.cb_ma_bericht.Size = new System.Drawing.Size(160, 21);
			this.cb_ma_bericht.TabIndex = 8;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(96, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(58, 16);
			this.label8.TabIndex = 23;
			this.label8.Text = "Bericht an";
			// 
			// urg_status
			// 
			this.urg_status.BackColor = System.Drawing.Color.Transparent;
			this.urg_status.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.urg_status.CheckedIndex = 0;
			this.urg_status.FlatMode = true;
			this.urg_status.ItemAppearance = appearance7;
			u_li1.DataValue = "Default Item";
			u_li1.DisplayText = "aktuell";
			u_li2.DataValue = "ValueListItem1";
			u_li2.DisplayText = "anuliert";
			u_li3.DataValue = "ValueListItem2";
			u_li3.DisplayText = "erledigt";
			this.urg_status.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					u_li1,
																					u_li2,
																					u_li3});
			this.urg_status.Location = new System.Drawing.Point(8, 8);
			this.urg_status.Name = "urg_status";
			this.urg_status.Size = new System.Drawing.Size(64, 48);
			this.urg_status.TabIndex = 7;
			this.urg_status.Text = "aktuell";
			this.urg_status.ValueChanged += new System.EventHandler(this.urg_status_ValueChanged);
			// 
			// tf_status
			// 
			this.tf_status.BackColor = System.Drawing.SystemColors.Control;
			this.tf_status.Location = new System.Drawing.Point(96, 64);
			this.tf_status.Name = "tf_status";
			this.tf_status.ReadOnly = true;
			this.tf_status.Size = new System.Drawing.Size(40, 20);
			this.tf_status.TabIndex = 5;
			this.tf_status.Text = "0 %";
			this.tf_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(96, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(58, 16);
			this.label6.TabIndex = 4;
			this.label6.Text = "Status";
			// 
			// pb_status
			// 
			this.pb_status.Location = new System.Drawing.Point(144, 64);
			this.pb_status.Name = "pb_status";
			this.pb_status.NonAutoSize = new System.Drawing.Size(208, 16);
			this.pb_status.ScrollBarInfo.Enabled = true;
			this.pb_status.ScrollBarInfo.LargeChange = 1;
			this.pb_status.ScrollBarInfo.SetFocusOnClick = true;
			this.pb_status.Size = new System.Drawing.Size(136, 16);
			this.pb_status.TabIndex = 0;
			this.pb_status.ValueChanged += new System.EventHandler(this.pb_status_ValueChanged);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(320, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 264);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(232, 240);
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(320, 264);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 0;
			this.ultraExpandableGroupBox1.Text = "Details";
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_aufgabe);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label5);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_projekt);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label4);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label7);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.bt_ersteller);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_zeit_von);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.udVon);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_titel);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_ma);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(316, 240);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// ultraButton3
			// 
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			this.ultraButton3.Appearance = appearance8;
			this.ultraButton3.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton3.Location = new System.Drawing.Point(168, 184);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(24, 24);
			this.ultraButton3.TabIndex = 151;
			// 
			// ultraButton2
			// 
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			this.ultraButton2.Appearance = appearance9;
			this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton2.Location = new System.Drawing.Point(168, 144);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(24, 24);
			this.ultraButton2.TabIndex = 150;
			// 
			// cb_aufgabe
			// 
			this.cb_aufgabe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_aufgabe.Location = new System.Drawing.Point(8, 184);
			this.cb_aufgabe.Name = "cb_aufgabe";
			this.cb_aufgabe.Size = new System.Drawing.Size(160, 21);
			this.cb_aufgabe.TabIndex = 6;
			this.cb_aufgabe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_aufgabe_KeyDown);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(8, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 148;
			this.label5.Text = "Aufgabe";
			// 
			// cb_projekt
			// 
			this.cb_projekt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_projekt.Location = new System.Drawing.Point(8, 144);
			this.cb_projekt.Name = "cb_projekt";
			this.cb_projekt.Size = new System.Drawing.Size(160, 21);
			this.cb_projekt.TabIndex = 5;
			this.cb_projekt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_projekt_KeyDown);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 16);
			this.label4.TabIndex = 146;
			this.label4.Text = "Produkt / Projekt";
			// 
			// ultraButton1
			// 
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.ultraButton1.Appearance = appearance10;
			this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton1.Location = new System.Drawing.Point(168, 104);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(24, 24);
			this.ultraButton1.TabIndex = 145;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 144;
			this.label3.Text = "für";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 23;
			this.label2.Text = "am";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(168, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 16);
			this.label7.TabIndex = 22;
			this.label7.Text = "Ersteller";
			// 
			// bt_ersteller
			// 
			this.bt_ersteller.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_ersteller.Location = new System.Drawing.Point(176, 64);
			this.bt_ersteller.Name = "bt_ersteller";
			this.bt_ersteller.Size = new System.Drawing.Size(128, 21);
			this.bt_ersteller.TabIndex = 3;
			this.bt_ersteller.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cb_zeit_von
			// 
			this.cb_zeit_von.Location = new System.Drawing.Point(104, 64);
			this.cb_zeit_von.Name = "cb_zeit_von";
			this.cb_zeit_von.Size = new System.Drawing.Size(64, 21);
			this.cb_zeit_von.TabIndex = 2;
			this.cb_zeit_von.Leave += new System.EventHandler(this.cb_zeit_von_Leave);
			// 
			// udVon
			// 
			this.udVon.BackColor = System.Drawing.SystemColors.Window;
			this.udVon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			dateButton1.Caption = "heute";
			this.udVon.DateButtons.AddRange(new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton[] {
																												 dateButton1});
			this.udVon.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.SingleLetter;
			this.udVon.FlatMode = true;
			this.udVon.Location = new System.Drawing.Point(8, 64);
			this.udVon.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.MonthNameAndYear;
			this.udVon.Name = "udVon";
			this.udVon.NonAutoSizeHeight = 24;
			this.udVon.Size = new System.Drawing.Size(88, 21);
			this.udVon.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Weeks;
			this.udVon.TabIndex = 1;
			this.udVon.WeekNumbersVisible = true;
			// 
			// tf_titel
			// 
			this.tf_titel.Location = new System.Drawing.Point(8, 24);
			this.tf_titel.Name = "tf_titel";
			this.tf_titel.Size = new System.Drawing.Size(296, 20);
			this.tf_titel.TabIndex = 0;
			this.tf_titel.Text = "";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Aktivität";
			// 
			// cb_ma
			// 
			this.cb_ma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_ma.Location = new System.Drawing.Point(8, 104);
			this.cb_ma.Name = "cb_ma";
			this.cb_ma.Size = new System.Drawing.Size(160, 21);
			this.cb_ma.TabIndex = 4;
			// 
			// _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left";
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 539);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(640, 35);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right";
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 539);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top";
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(640, 35);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 574);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(640, 0);
			this._wAktivitaet_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// wWiedervorlage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 574);
			this.Controls.Add(this.wAktivitaet_Fill_Panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wWiedervorlage";
			this.Text = "Wiedervorlage";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.wAktivitaet_Fill_Panel.ResumeLayout(false);
			this.wAktivitaet_Fill_Panel_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
			this.ultraExpandableGroupBox3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
			this.ultraExpandableGroupBox4.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.urg_status)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udVon)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Only the "speichern" tool key is handled; other keys do nothing.
			switch(e.Tool.Key)
			{
				case "speichern":
					this.Save();
					break;
			}
		}
		public void Load_WV(string __sObjekt)
		{
			this.sObjekt=__sObjekt;
			cWiedervorlage twv = tdFunction.get_Wiedervorlage(this.sObjekt);
			this.tf_titel.Text= twv.sTitel;
			this.udVon.Value=twv.dtDatum;
			this.cb_zeit_von.Text = taTimes.get_TimeString(twv.dtDatum.Hour,twv.dtDatum.Minute);
			this.bt_ersteller.Tag=twv.sEObjekt;
			this.bt_ersteller.Text=tdFunction.get_ObjektName(twv.sEObjekt);
			
			// Linear search by object id; if no person matches, the selection stays unchanged.
			for (int i=0;i<cb_ma.Items.Count;i++)
			{
				if (((cObjekt)cb_ma.Items[i]).sObjekt==twv.sFObjekt)
				{
					this.cb_ma.SelectedIndex=i;
					break;
				}
			}
			
			
			this.cb_projekt.Text= twv.sProjekt;
			this.cb_aufgabe.Text= twv.sAufgabe;
			
			// Setting index 2 fires urg_status_ValueChanged, which forces the percent to 100. The
			// next line then overwrites it with the stored percent, so a stored 60 with status 2
			// shows 60.
			this.urg_status.CheckedIndex=twv.iStatus;
			// This fires pb_status_ValueChanged, which writes "60 %" into tf_status, the text Save
			// parses back.
			this.pb_status.Value=twv.iStatusPro;

			for (int i=0;i<cb_ma_bericht.Items.Count;i++)
			{
				if (((cObjekt)cb_ma_bericht.Items[i]).sObjekt==twv.sBObjekt)
				{
					this.cb_ma_bericht.SelectedIndex=i;
					break;
				}
			}
		
			// Rows are appended after existing ones, so loading twice into the same form
			// duplicates them.
			ArrayList al_betrifft = tdFunction.get_Wiedervorlagen_Betrifft(twv.sObjekt);
			foreach(cObjekt o in al_betrifft)
			{
				this.Add_Row(o,false,0);
			}

			// Block type 3 holds the description and type 4 the closing report, matching the
			// Insert_TextBlock calls in Save.
			this.rt_desc.Text=tdFunction.get_TextBlock(this.sObjekt,3);
			this.rt_ab.Text=tdFunction.get_TextBlock(this.sObjekt,4);
		}

		private void Save()
		{
			this.iStatus=urg_status.CheckedIndex;
			string datetime;
			long ilDatetime;

			DateTime dtVon = (DateTime)udVon.Value;
			datetime=taSmall.TransDate_to_JJJJMMTT(dtVon.ToShortDateString()) +
				taSmall.TransTime_to_HHMM(this.cb_zeit_von.Text);


			// Only the length is checked; Convert.ToInt64 below still throws on non-digit
			// characters.
			if (datetime.Length<12)
			{
				MessageBox.Show(this,"Datum fehlerhaft","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if (this.cb_ma.SelectedItem==null)
			{
				MessageBox.Show(this,"keine Person für die Wiedervorlage vorhanden","Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			// An existing record is deleted and reinserted under the same id; otherwise a fresh id
			// is requested. Both happen only after validation has passed.
			if (this.sObjekt.Trim().Length==16)
			{
				tdFunction.Delete_Wiedervorlage(this.sObjekt,false);
			}
			else
			{
				this.sObjekt=tdFunction.get_New_Id("0000",0);
			}
			
			string[] tmp_time=this.cb_zeit_von.Text.Trim().Split(':');

			
			ilDatetime=Convert.ToInt64(datetime);
			
			string bObjekt="";
			if (this.cb_ma_bericht.SelectedItem!=null)
			{
				bObjekt=((cObjekt)this.cb_ma_bericht.SelectedItem).sObjekt;
			}


			string sProjekt="";
			if (this.cb_projekt.Text.Trim().Length>0)
			{
				sProjekt = this.cb_projekt.Text.Trim();
			}
				
			string sAufgabe="";
			if (this.cb_aufgabe.Text.Trim().Length>0)
			{
				sAufgabe = this.cb_aufgabe.Text.Trim();
			}

			this.iStatus=urg_status.CheckedIndex;
			
			// tf_status always reads "N %", so the part before the space is the percent, e.g. "45
			// %" gives 45.
			string[] sa_sp = this.tf_status.Text.Trim().Split(' ');
			int ip=Convert.ToInt32(sa_sp[0]);

			tdFunction.Insert_Wiedervorlage(this.sObjekt,
				ilDatetime,
				this.tf_titel.Text.Trim(),
				(string)bt_ersteller.Tag,
				((cObjekt)this.cb_ma.SelectedItem).sObjekt,
				this.iStatus,
				ip,
				bObjekt,
				sProjekt,
				sAufgabe);

			
			// Related rows are replaced wholesale: all are deleted, then each grid row from 1
			// onward (row 0 is the header) is reinserted with the record's date, title and status.
			tdFunction.Delete_Wiedervorlage_BE(this.sObjekt);
			for (int i=1;i<tb_tn.RowsCount;i++)
			{
				// Cell values hold the cObjekt passed to Add_Row, so the cast recovers its id.
				string temp_sObjet=((cObjekt)tb_tn[i,0].Value).sObjekt;
				tdFunction.Insert_Wiedervorlage_BE(this.sObjekt,
					temp_sObjet,
					ilDatetime,
					this.tf_titel.Text.Trim(),
					this.iStatus);
			}


			tdFunction.Insert_TextBlock(this.sObjekt,this.rt_desc.Text.Trim(),3);
			tdFunction.Insert_TextBlock(this.sObjekt,this.rt_ab.Text.Trim(),4);


			// Refreshes the lists in both other windows before closing, so they show the saved
			// state.
			oMain.Load_WV();
			oMain.Load_Berichte();
			wMain.oTimeM.Load_WV();
			wMain.oTimeM.Load_Berichte();
			this.Close();
		}

		private void pb_status_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps tf_status in the "N %" form that Save splits on a space.
			this.tf_status.Text=pb_status.Value.ToString()+" %";
		}

	
		private void ultraButton11_Click(object sender, System.EventArgs e)
		{
			// Opens the object dialog; a non-empty id afterward means an object was chosen or
			// created, and its name fields are copied into a new cObjekt.
			wObjekt w = new wObjekt(1,this.oMain);
			w.bShoudDispose=false;
			w.ShowDialog();
			if (w.sObjekt.Length>0)
			{
				cObjekt o = new cObjekt();
				o.sObjekt=w.sObjekt;
				o.iObjektTyp=w.iObjektTyp;
				o.sName=w.tf_pa_name.Text.Trim();
				o.sVorname=w.tf_pa_vorname.Text.Trim();

				this.Add_Row(o,false,0);
			}
		}

		private void ultraButton12_Click(object sender, System.EventArgs e)
		{
			// Adds the object picked in the selection dialog when its id is non-empty.
			wSelektion ws = new wSelektion();
			ws.ShowDialog();
			if (ws.sObjekt.Length>0)
			{
				cObjekt o = ws.oSelObjekt;
				this.Add_Row(o,false,0);
			}
		}
		
		private void ultraButton13_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no selected row the index access throws and the catch ignores it, so
				// nothing is removed.
				tb_tn.Rows.Remove(this.tb_tn.Selection.SelectedRows[0].Index);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Appends one row at the end, storing the object itself as the cell value and iNewInsert
		/// in the cell's Tag.
		/// </summary>
		public void Add_Row(cObjekt oO, bool bBest, int iNewInsert)
		{
			int i = tb_tn.RowsCount;

			tb_tn.Rows.Insert(i);
			tb_tn[i,0]=new SourceGrid2.Cells.Real.Cell(oO);
			tb_tn[i,0].Tag=iNewInsert;

		}
		private void Init_TN_Table()
		{
			// Resets the grid to a single column with one fixed header row titled "Name", selected
			// by whole rows.
			tb_tn.Redim(0,0);
			tb_tn.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			tb_tn.ColumnsCount=1;
			tb_tn.FixedRows=1;
			tb_tn.AutoStretchColumnsToFitWidth=true;
			tb_tn.Rows.Insert(0);
			tb_tn.Selection.SelectionMode=SourceGrid2.GridSelectionMode.Row;

			tb_tn[0,0]=new SourceGrid2.Cells.Real.ColumnHeader("Name");
			tb_tn[0,0].VisualModel=taDesign.tbHeadLine;
		}

		private void cb_projekt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Check_Update_Combo(e,17,cb_projekt);
		}
		
		private void Check_Update_Combo(System.Windows.Forms.KeyEventArgs e,int iId,System.Windows.Forms.ComboBox cb)
		{
			// F2 opens the editor for default list iId, then reloads the combo's items from that
			// list.
			if (Keys.F2==e.KeyData)
			{
				wComboDefault cd = new wComboDefault(iId);
				cd.ShowDialog();
				cb=tdFunction.get_Combo_Defaults(iId,cb);
			}
		}

		private void cb_aufgabe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Check_Update_Combo(e,18,cb_aufgabe);
		}

		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// Clears the assigned person; Save then refuses to write until one is chosen again.
			this.cb_ma.SelectedItem=null;
		}

		private void urg_status_ValueChanged(object sender, System.EventArgs e)
		{
			// Choosing "erledigt" (index 2) sets the percent to 100, which also updates tf_status.
			if (urg_status.CheckedIndex==2)
			{
				pb_status.Value=100;
			}
		}

		private void cb_zeit_von_Leave(object sender, System.EventArgs e)
		{
			// Normalizes typed time text when focus leaves the field, before Save converts it.
			this.cb_zeit_von.Text = taSmall.Check_Time(this.cb_zeit_von.Text.Trim());
		}

		

	}
}
