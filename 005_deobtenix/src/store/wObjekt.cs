/*
 * Builds the record window that shows either a person or a company, chosen by the type number
 * passed to the constructor. The constructor stores the main window and the type, creates the
 * controls, then configures the main tab control: type 2 hides tab 0, fills the company combo
 * boxes and sets the title "Unternehmensakte"; type 1 hides tab 1, fills the person combo boxes
 * and sets the title "Personenakte". It then fills the combo boxes shared by both kinds, hides
 * tabs 2 and 3, masks the two password boxes and prepares the history, bank, relation and vacation
 * lists. Afterwards callers read and set the plain properties, and sObjektName builds a display
 * name from whatever the name fields currently hold.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;


using System.Security.Cryptography;

using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.UltraWinSchedule;

using de.obtenix.tools;
using de.obtenix.database;

using System.Data.Odbc;
using iAnywhere.Data.AsaClient;


namespace de.obtenix.store
{
	/// <summary>
	/// Summary description for wObjekt.
	/// </summary>
	public partial class wObjekt : System.Windows.Forms.Form
	{
		#region Events

		#region FormEvents

		#endregion

		#endregion

		#region fields

		/// <summary>
		/// Panel that fills the form's client area and hosts the docked content below the toolbars.
		/// </summary>
		private System.Windows.Forms.Panel w_Objekt_Fill_Panel;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox picPortrait;
		/// <summary>
		/// Public, so code outside the form can read or set the check state directly.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor chb_mitarbeiter;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor chb_benutzer;

		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Starts as true, while bNodeChange below starts as false; both flags are set only by
		/// their initialisers in this part of the class.
		/// </summary>
		private	bool bHide = true;
		private bool bNodeChange=false;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private System.Windows.Forms.ImageList img16;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label52;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;

		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;

		private Infragistics.Win.Misc.UltraButton ultraButton5;
		private Infragistics.Win.Misc.UltraButton ultraButton6;

		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraButton ultraButton8;

		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label32;
		private Infragistics.Win.Misc.UltraButton ultraButton7;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.Misc.UltraButton ultraButton9;
		private Infragistics.Win.Misc.UltraButton ultraButton10;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		/// <summary>
		/// ListView whose six columns are the columnHeader40 to columnHeader48 fields that follow.
		/// </summary>
		private System.Windows.Forms.ListView tb_rg;
		private System.Windows.Forms.ColumnHeader columnHeader40;
		private System.Windows.Forms.ColumnHeader columnHeader41;
		private System.Windows.Forms.ColumnHeader columnHeader45;
		private System.Windows.Forms.ColumnHeader columnHeader46;
		private System.Windows.Forms.ColumnHeader columnHeader47;
		private System.Windows.Forms.ColumnHeader columnHeader48;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox5;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.Label label38;

		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox6;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
		private Infragistics.Win.Misc.UltraButton ultraButton11;
		private Infragistics.Win.Misc.UltraButton ultraButton12;
		private Infragistics.Win.Misc.UltraButton ultraButton13;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.ComboBox cb_famstatus;
		private System.Windows.Forms.ComboBox cb_famstatus_sec;
		private Infragistics.Win.Misc.UltraButton ultraButton14;
		private System.Windows.Forms.TextBox tf_self;
		private System.Windows.Forms.TextBox tf_perbez;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox7;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
		private System.Windows.Forms.ToolTip toolTip1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.Panel ultraExpandableGroupBoxPanel5_Fill_Panel;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox8;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel8;
		/// <summary>
		/// Tree whose toolbar dock areas are the _w_Objekt_Fill_Panel toolbar areas declared just
		/// below.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree tr_doku;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel w_Objekt_Fill_Panel_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox9;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;

		/// <summary>
		/// Created with the form so the list is empty, never null, from the moment construction
		/// starts.
		/// </summary>
		private System.Collections.ArrayList alAP=new System.Collections.ArrayList();


		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Public user-name box; the two key boxes after it are set to show a bullet per typed
		/// character in the constructor.
		/// </summary>
		public System.Windows.Forms.TextBox tf_benutzer;
		public System.Windows.Forms.TextBox tf_kw;
		public System.Windows.Forms.TextBox tf_kw2;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox10;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox11;

		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel11;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ListView tb_gruppen;
		private System.Windows.Forms.ComboBox cb_gruppen;
		private Infragistics.Win.Misc.UltraButton ultraButton17;
		private Infragistics.Win.Misc.UltraButton ultraButton18;
		private System.Windows.Forms.Panel panel5;
		private Infragistics.Win.Misc.UltraButton ultraButton19;
		private Infragistics.Win.Misc.UltraButton ultraButton20;
		private System.Windows.Forms.ComboBox cb_rechte;
		private System.Windows.Forms.ListView listView2;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox12;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel12;
		private System.Windows.Forms.Panel panel6;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox13;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel13;
		private System.Windows.Forms.Panel panel7;
		/// <summary>
		/// Main tab control of the form: the constructor hides tab 0 for companies, tab 1 for
		/// persons, and tabs 2 and 3 for every type, so only the remaining tabs and the
		/// type-specific one stay visible.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uc_main;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox14;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel14;

		/// <summary>
		/// Starts as true at construction; no code in this part of the class changes it.
		/// </summary>
		private bool _bTableReloaded=true;

		/// <summary>
		/// Tree node field, null until something assigns it.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTreeNode _aktivNode;



		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox15;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel15;
		private Infragistics.Win.Misc.UltraButton ultraButton21;
		private Infragistics.Win.Misc.UltraButton ultraButton22;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label20;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraButton ultraButton23;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraButton ultraButton24;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;

		/// <summary>
		/// Backing store for sObjekt, starting as an empty string rather than null.
		/// </summary>
		private string _sObjekt="";
		/// <summary>
		/// Backing store for iIdTree, 0 until a caller sets the property.
		/// </summary>
		private int _iIdTree=0;
		/// <summary>
		/// Backing store for iObjektTyp; -1 is the value before the constructor stores the real
		/// type, so it matches neither the person (1) nor the company (2) branch.
		/// </summary>
		private int _iObjektTyp=-1;


		private bool _bAnmChange=false;


		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox16;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel16;

		/// <summary>
		/// Backing store for bShoudDispose, true by default.
		/// </summary>
		private bool _bShoudDispose=true;
		private Infragistics.Win.Misc.UltraButton ultraButton25;
		private Infragistics.Win.Misc.UltraButton ultraButton27;
		private Infragistics.Win.Misc.UltraButton ultraButton28;

        #region Paramter-Tab

        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ucTM;
        /// <summary>
        /// Public person combo boxes in this region are refilled in the constructor with defaults
        /// when the type is 1.
        /// </summary>
        public System.Windows.Forms.ComboBox cb_pa_abteilung;
        private System.Windows.Forms.ComboBox cb_pa_nation;
        public System.Windows.Forms.ComboBox cb_pa_famstand;
        public System.Windows.Forms.ComboBox cb_pa_land;
        private System.Windows.Forms.TextBox tf_pa_webadresse;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tf_pa_vorname;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tf_pa_name;
        private System.Windows.Forms.Button bt_pa_firma;
        public System.Windows.Forms.ComboBox cb_pa_ort;
        public System.Windows.Forms.TextBox tf_pa_plz;
        public System.Windows.Forms.ComboBox cb_pa_beruf;

        public System.Windows.Forms.TextBox tf_pa_strasse;
        public System.Windows.Forms.ComboBox cb_pa_geschlecht;
        private System.Windows.Forms.NumericUpDown nm_pa_kids;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox tf_pa_hsnr;
        private System.Windows.Forms.TextBox tf_pa_KMNr;
        public System.Windows.Forms.TextBox tf_pa_sonstiges;
        private Infragistics.Win.Misc.UltraButton ultraButton26;
        private Infragistics.Win.Misc.UltraButton ultraButton29;
        private System.Windows.Forms.Label label29;
        private Infragistics.Win.Misc.UltraButton ultraButton30;
        #endregion

        #region Anreden-Tab

        public System.Windows.Forms.ComboBox cb_pa_titel;
        public System.Windows.Forms.ComboBox cb_pa_status;
        public System.Windows.Forms.ComboBox cb_pa_vtyp;
        public System.Windows.Forms.TextBox tf_pa_vtext;
        private System.Windows.Forms.TextBox tf_pa_email;
		private Infragistics.Win.Misc.UltraButton ultraButton31;

        #endregion

        #region Finanzen-Tab
        private System.Windows.Forms.ComboBox cb_bank;
        private System.Windows.Forms.ComboBox cb_kto_typ;
        private System.Windows.Forms.Button bt_kto_inhaber;
        private System.Windows.Forms.ComboBox cb_bank_ort;
        private System.Windows.Forms.TextBox tf_blz;
        private System.Windows.Forms.TextBox tf_kto;
        #endregion


        #region FirmenTab
        private System.Windows.Forms.ComboBox cb_fa_adressquelle;
        /// <summary>
        /// Company combo boxes in this region are refilled with defaults in the constructor only
        /// when the type is 2.
        /// </summary>
        public System.Windows.Forms.ComboBox cb_fa_land;
        private System.Windows.Forms.TextBox tf_fa_webadresse;
        public System.Windows.Forms.ComboBox cb_fa_ort;
        public System.Windows.Forms.TextBox tf_fa_plz;

        public System.Windows.Forms.TextBox tf_fa_strasse;
        private System.Windows.Forms.TextBox tf_fa_kn;
        public System.Windows.Forms.ComboBox cb_fa_form;
        public System.Windows.Forms.TextBox tf_fa_zusatz;
        public System.Windows.Forms.TextBox tf_fa_firma;
        private System.Windows.Forms.TextBox tf_fa_debitornr;
        private System.Windows.Forms.TextBox tf_fa_kuerzel;
        public System.Windows.Forms.TextBox tf_fa_hsnr;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cb_fa_status;
        public System.Windows.Forms.ComboBox cb_fa_vtyp;
        public System.Windows.Forms.TextBox tf_fa_vtext;
        #endregion



		private Infragistics.Win.UltraWinEditors.UltraPictureBox picLogo;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjekt_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjekt_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjekt_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjekt_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ucDoku;

		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox17;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel17;
		private System.Windows.Forms.ComboBox cb_kal_abstaende;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;


		#endregion
		/// <summary>
		/// Grids from the SourceGrid2 library, each listing rows for one area of the record.
		/// </summary>
		private SourceGrid2.Grid tb_pa_vdaten;
		private SourceGrid2.Grid tb_pa_emails;
		private SourceGrid2.Grid tb_fam;
		private SourceGrid2.Grid tb_fa_vdaten;
		private SourceGrid2.Grid tb_fa_ap;
		private SourceGrid2.Grid tb_bank;

        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.NumericUpDown nm_kal_beginn;
        private System.Windows.Forms.NumericUpDown nm_kal_ende;
        private Infragistics.Win.Misc.UltraButton ultraButton16;
        /// <summary>
        /// These dt_ fields are plain TextBoxes, not date pickers, so any date they hold is just
        /// text.
        /// </summary>
        private System.Windows.Forms.TextBox dt_pa_kuma;
        private System.Windows.Forms.TextBox dt_pa_geb;
        private Infragistics.Win.Misc.UltraButton ultraButton32;
        private System.Windows.Forms.TextBox dt_pa_jahrestag;
        private Infragistics.Win.Misc.UltraButton ultraButton33;
        private System.Windows.Forms.TextBox dt_pa_sonstiges;
        private Infragistics.Win.Misc.UltraButton ultraButton34;
        private System.Windows.Forms.TextBox dt_fa_gr;
        private Infragistics.Win.Misc.UltraButton ultraButton35;
        private System.Windows.Forms.TextBox dt_fa_seit;
        private Infragistics.Win.Misc.UltraButton ultraButton36;

        private SourceGrid2.Grid tb_hist;
        private System.Windows.Forms.ComboBox cb_history;
        private Infragistics.Win.Misc.UltraButton ultraButton15;
        private SourceGrid2.Grid tb_doku;


		#region Änderungshistorie

        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;

        #endregion

        #region DokuTab

		#endregion

        #region FirmenTab
        private Infragistics.Win.Misc.UltraButton ultraButton37;
		private Infragistics.Win.Misc.UltraButton ultraButton38;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox18;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel18;
        #endregion

		private Infragistics.Win.Misc.UltraExpandableGroupBox ugb_tage;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel19;
		private SourceGrid2.Grid tb_zeit_monat;
		private SourceGrid2.Grid tb_zeit_tage;

        #region ZeitenTab

		/// <summary>
		/// Prefilled by the constructor with today's date in the current culture's short date
		/// format.
		/// </summary>
		private System.Windows.Forms.TextBox dt_zeit;
		private System.Windows.Forms.TextBox tf_zeit_von;
		private System.Windows.Forms.TextBox tf_zeit_bis;
		private System.Windows.Forms.NumericUpDown nm_zeit_pause;
		private System.Windows.Forms.NumericUpDown nm_zeit_pausemin;
		private System.Windows.Forms.TextBox tf_zeit_gesamt;
		#endregion

		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ugb_money;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel20;

        #region EntlohnungsTab
        private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox tf_money_gehalt;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
        #endregion


		private System.Windows.Forms.Label label43;
		/// <summary>
		/// Its Tag is set to an empty string in the constructor, so code reading the Tag finds a
		/// string instead of null.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nm_money_urlaub;
		private System.Windows.Forms.RadioButton rb_sfim;
		private System.Windows.Forms.RadioButton rb_sjg;
		private System.Windows.Forms.NumericUpDown nm_money_atw;
        private System.Windows.Forms.NumericUpDown nm_money_siw;
        private System.Windows.Forms.NumericUpDown nm_money_sim;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox tf_money_aktStd;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TextBox tf_money_aktUrlaub;
		private Infragistics.Win.Misc.UltraButton ultraButton39;


		#region UrlaubsTab
        private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private Infragistics.Win.Misc.UltraButton ultraButton40;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.ComboBox cb_urlaub_vont;
		private System.Windows.Forms.ComboBox cb_urlaub_bist;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private Infragistics.Win.Misc.UltraButton ultraButton41;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.ComboBox cb_urlaub_grund;
		private System.Windows.Forms.NumericUpDown nm_urlaub_tage;
		private System.Windows.Forms.TextBox tf_urlaub_bis;
		private System.Windows.Forms.TextBox tf_urlaub_von;
		private SourceGrid2.Grid tb_urlaub;
		#endregion

        #region InstanceVar

        /// <summary>
        /// Main application window handed to the constructor; it is stored before
        /// InitializeComponent runs.
        /// </summary>
        private wMain oMain;

		#endregion

		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel21;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ugb_ma_header;
		private System.Windows.Forms.Splitter splitter3;
		private Infragistics.Win.Misc.UltraButton ultraButton42;
		/// <summary>
		/// Designer container for non-control components; Dispose releases it when it exists.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Creates the form for one record type, where 1 is a person and 2 is a company; with any
		/// other value neither branch runs, so tabs 0 and 1 both stay visible, the type-specific
		/// combo boxes keep their designer contents and the title stays as the designer set it.
		/// </summary>
		public wObjekt(int __iObjektTyp, wMain _oMain)
		{
			oMain = _oMain;
			// The type is stored before the controls exist because the setup branches below read
			// it through the property.
			iObjektTyp=__iObjektTyp;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			((Control)nm_money_urlaub).Tag="";



			((Control)dt_zeit).Text = DateTime.Now.ToShortDateString();

			#region TabSetup
			//Grundeinstellungen
			if (iObjektTyp == 2) 
				{
				((UltraTabControlBase)uc_main).Tabs[0].Visible  = false;
				
				// Each get_Combo_Defaults call takes a numeric list key and the combo box and
				// returns a combo box that replaces the field, so the field refers to whatever the
				// helper returns; the same key is reused across combos, for example 3 for the
				// company, person and bank place fields and 4 for both country fields.
				cb_fa_adressquelle=tdFunction .get_Combo_Defaults(12,cb_fa_adressquelle );
				cb_fa_form=tdFunction .get_Combo_Defaults(13,cb_fa_form );
				cb_fa_land=tdFunction .get_Combo_Defaults(4,cb_fa_land );
				cb_fa_ort=tdFunction .get_Combo_Defaults(3,cb_fa_ort );
				cb_fa_status=tdFunction .get_Combo_Defaults(14,cb_fa_status );
				cb_fa_vtyp=tdFunction .get_Combo_Defaults(8,cb_fa_vtyp );
				this.Text = "Unternehmensakte";
				// Connection and contact-person lists are prepared only after the company combo
				// boxes have been filled.
				Init_Verbindung_FA();
				Init_AP();
				}

			else if (iObjektTyp == 1) 
				{
				((UltraTabControlBase)uc_main).Tabs[1].Visible  = false;
				
				// Person branch: nine combo boxes are filled with keys 0 to 8, each key used once
				// here, before the connection and e-mail lists are prepared.
				cb_pa_beruf=tdFunction .get_Combo_Defaults(6,cb_pa_beruf );
				cb_pa_abteilung=tdFunction .get_Combo_Defaults(7,cb_pa_abteilung);
				cb_pa_famstand=tdFunction .get_Combo_Defaults(2,cb_pa_famstand);
				cb_pa_land=tdFunction .get_Combo_Defaults(4,cb_pa_land);
				cb_pa_nation=tdFunction .get_Combo_Defaults(5,cb_pa_nation);
				cb_pa_ort=tdFunction .get_Combo_Defaults(3,cb_pa_ort);
				cb_pa_status=tdFunction .get_Combo_Defaults(1,cb_pa_status);
				cb_pa_titel=tdFunction .get_Combo_Defaults(0,cb_pa_titel );
				cb_pa_vtyp=tdFunction .get_Combo_Defaults(8,cb_pa_vtyp );
				this.Text = "Personenakte";
				Init_Verbindung();
				Init_Email();
				}


			// From here on the setup runs for every record type, including values other than 1 and
			// 2.
			cb_bank=tdFunction.get_Combo_Defaults(9,cb_bank );				
			cb_kto_typ=tdFunction.get_Combo_Defaults(10,cb_kto_typ );				
			cb_bank_ort=tdFunction.get_Combo_Defaults(3,cb_bank_ort );				
				
			// Both family status combo boxes use the same key 11, so they start with the same
			// default entries.
			cb_famstatus=tdFunction.get_Combo_Defaults(11,cb_famstatus );				
			cb_famstatus_sec=tdFunction.get_Combo_Defaults(11,cb_famstatus_sec );	

			// The time-step list is filled by taObjekte rather than tdFunction, and its return
			// value likewise replaces the field.
			cb_kal_abstaende=taObjekte.get_ComboTimeStep (cb_kal_abstaende );
			// Index 3 is selected only when at least four items exist; with three items (indexes 0
			// to 2) setting 3 would throw ArgumentOutOfRangeException, so the combo stays
			// unselected instead.
			if(cb_kal_abstaende.Items.Count>3)
				{
				((ListControl)cb_kal_abstaende).SelectedIndex=3;
				}

			
			cb_history=taObjekte.get_ComboHistory (cb_history );

			// Unlike the numeric keys above, the vacation reasons are requested with the text form
			// of taObjekte.eObjektTyp.iUrlaub.
			cb_urlaub_grund=tdFunction.get_DefaultsUrlaub(cb_urlaub_grund ,taObjekte.eObjektTyp.iUrlaub.ToString() );				
				
				
			((UltraTabControlBase)uc_main).Tabs[2].Visible  = false;		
			((UltraTabControlBase)uc_main).Tabs[3].Visible  = false;		
			// Masks both key boxes with a bullet so the typed characters are not shown.
			tf_kw.PasswordChar ='●';
			tf_kw2.PasswordChar ='●';
			// Tabs 2 and 3 have just been hidden for every record type. The history, bank,
			// relation and vacation lists are still prepared even though their tabs may not be visible.
			Init_History ();
			Init_Bank ();		
			Init_Beziehung ();
			Init_Urlaub ();

			// The from-day and to-day combo boxes are filled from the same day-calculation list.
			cb_urlaub_vont=taObjekte.get_ComboTagBerechnung (cb_urlaub_vont );
			cb_urlaub_bist=taObjekte.get_ComboTagBerechnung (cb_urlaub_bist );

			// The first entry is selected only when the list is non-empty, since index 0 on an
			// empty combo box would throw.
			if(cb_urlaub_vont.Items.Count>0){((ListControl)cb_urlaub_vont).SelectedIndex=0;}
			if(cb_urlaub_bist.Items.Count>0){((ListControl)cb_urlaub_bist).SelectedIndex=0;}

			#endregion
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When called from Dispose(), disposing is true and the component container is
			// released; from a finalizer it is false and only the base class cleanup runs.
			if( disposing )
			{
				// components can be null when the designer added no non-control components.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Form call disposes the child controls and the window handle.
			base.Dispose( disposing );
		}



		/// <summary>
		/// Stores a string set from outside; unlike sObjektName it is not derived from the
		/// controls.
		/// </summary>
		public string sObjekt
		{
			get
			{
				return _sObjekt ;
			}
			set
			{
				_sObjekt  = value;

			}
		}

		/// <summary>
		/// Setting this after construction only stores the number; the tab visibility, combo
		/// contents and title chosen in the constructor are not redone.
		/// </summary>
		public int iObjektTyp
		{
			get
			{
				return _iObjektTyp ;
			}
			set
			{
				_iObjektTyp   = value;

			}
		}
		/// <summary>
		/// Plain flag that callers can read and set; it starts as true.
		/// </summary>
		public bool bShoudDispose
		{
			get
			{
				return _bShoudDispose ;
			}
			set
			{
				_bShoudDispose   = value;

			}
		}

		/// <summary>
		/// Plain integer that callers set; it reads 0 until then.
		/// </summary>
		public int iIdTree
		{
			get
			{
				return _iIdTree ;
			}
			set
			{
				_iIdTree   = value;

			}
		}

		/// <summary>
		/// Read-only display name built fresh on every read from the current text of the name
		/// controls, so it reflects unsaved edits.
		/// </summary>
		public string sObjektName
		{
			get
			{
				
				// Person records: with last name "Doe" and first name "Jane" the result is "Doe,
				// Jane"; with only one of them filled the comma is left out.
				if (iObjektTyp==1)
				{
					// Both trimmed texts must be non-empty for the comma form; whitespace-only
					// input counts as empty.
					if(((Control)tf_pa_name).Text.Trim ().Length>0 & ((Control)tf_pa_vorname ).Text.Trim ().Length>0)
					{
						return ((Control)tf_pa_name).Text.Trim ()+", "+((Control)tf_pa_vorname).Text.Trim () ;
					}
					// Reached when at least one part is empty, so the joined text is just the
					// filled part, for example "Doe", or an empty string when both are blank.
					return Convert.ToString(((Control)tf_pa_name ).Text.Trim()+((Control)tf_pa_vorname ).Text.Trim()).Trim() ;
				}
				// Any type other than 1 uses the company name plus the legal-form combo text; name
				// "X" with form "Y" gives "X Y", and with an empty form the trailing space is
				// trimmed to give "X".
				return Convert.ToString(((Control)tf_fa_firma ).Text.Trim()+" "+((Control)cb_fa_form ).Text).Trim();
			
			}
			
		}
	}
}
