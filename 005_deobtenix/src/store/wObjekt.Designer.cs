namespace de.obtenix.store
{
    public partial class wObjekt : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wObjekt));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox12 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel12 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ugb_tage = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel19 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_zeit_tage = new SourceGrid2.Grid();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.ultraExpandableGroupBox18 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel18 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_zeit_monat = new SourceGrid2.Grid();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.tf_zeit_gesamt = new System.Windows.Forms.TextBox();
            this.nm_zeit_pausemin = new System.Windows.Forms.NumericUpDown();
            this.nm_zeit_pause = new System.Windows.Forms.NumericUpDown();
            this.ultraButton38 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton37 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.tf_zeit_bis = new System.Windows.Forms.TextBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.tf_zeit_von = new System.Windows.Forms.TextBox();
            this.dt_zeit = new System.Windows.Forms.TextBox();
            this.ultraButton15 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox13 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel13 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_urlaub = new SourceGrid2.Grid();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ultraButton42 = new Infragistics.Win.Misc.UltraButton();
            this.cb_urlaub_grund = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.ultraButton41 = new Infragistics.Win.Misc.UltraButton();
            this.label50 = new System.Windows.Forms.Label();
            this.nm_urlaub_tage = new System.Windows.Forms.NumericUpDown();
            this.cb_urlaub_bist = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cb_urlaub_vont = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tf_urlaub_bis = new System.Windows.Forms.TextBox();
            this.ultraButton40 = new Infragistics.Win.Misc.UltraButton();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.tf_urlaub_von = new System.Windows.Forms.TextBox();
            this.ultraButton39 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugb_money = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel20 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.nm_money_sim = new System.Windows.Forms.NumericUpDown();
            this.nm_money_siw = new System.Windows.Forms.NumericUpDown();
            this.nm_money_atw = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.rb_sjg = new System.Windows.Forms.RadioButton();
            this.rb_sfim = new System.Windows.Forms.RadioButton();
            this.nm_money_urlaub = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.tf_money_gehalt = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_pa_emails = new SourceGrid2.Grid();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tf_pa_email = new System.Windows.Forms.TextBox();
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_pa_vdaten = new SourceGrid2.Grid();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
            this.cb_pa_vtyp = new System.Windows.Forms.ComboBox();
            this.tf_pa_vtext = new System.Windows.Forms.TextBox();
            this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
            this.ultraExpandableGroupBox5 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraExpandableGroupBoxPanel5_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraButton34 = new Infragistics.Win.Misc.UltraButton();
            this.dt_pa_sonstiges = new System.Windows.Forms.TextBox();
            this.ultraButton33 = new Infragistics.Win.Misc.UltraButton();
            this.dt_pa_jahrestag = new System.Windows.Forms.TextBox();
            this.ultraButton32 = new Infragistics.Win.Misc.UltraButton();
            this.dt_pa_geb = new System.Windows.Forms.TextBox();
            this.dt_pa_kuma = new System.Windows.Forms.TextBox();
            this.ultraButton16 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton26 = new Infragistics.Win.Misc.UltraButton();
            this.cb_pa_status = new System.Windows.Forms.ComboBox();
            this.cb_pa_titel = new System.Windows.Forms.ComboBox();
            this.tf_pa_hsnr = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.nm_pa_kids = new System.Windows.Forms.NumericUpDown();
            this.cb_pa_geschlecht = new System.Windows.Forms.ComboBox();
            this.cb_pa_abteilung = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tf_pa_sonstiges = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.chb_benutzer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_pa_nation = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.cb_pa_famstand = new System.Windows.Forms.ComboBox();
            this.cb_pa_land = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.chb_mitarbeiter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.picPortrait = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tf_pa_webadresse = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tf_pa_vorname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.tf_pa_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.bt_pa_firma = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraButton8 = new Infragistics.Win.Misc.UltraButton();
            this.label15 = new System.Windows.Forms.Label();
            this.tf_pa_KMNr = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cb_pa_ort = new System.Windows.Forms.ComboBox();
            this.tf_pa_plz = new System.Windows.Forms.TextBox();
            this.cb_pa_beruf = new System.Windows.Forms.ComboBox();
            this.tf_pa_strasse = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox16 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel16 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_fa_ap = new SourceGrid2.Grid();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ultraButton25 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton27 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton28 = new Infragistics.Win.Misc.UltraButton();
            this.ultraExpandableGroupBox15 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel15 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_fa_vdaten = new SourceGrid2.Grid();
            this.panel10 = new System.Windows.Forms.Panel();
            this.ultraButton21 = new Infragistics.Win.Misc.UltraButton();
            this.cb_fa_vtyp = new System.Windows.Forms.ComboBox();
            this.tf_fa_vtext = new System.Windows.Forms.TextBox();
            this.ultraButton22 = new Infragistics.Win.Misc.UltraButton();
            this.ultraExpandableGroupBox14 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel14 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraButton36 = new Infragistics.Win.Misc.UltraButton();
            this.dt_fa_seit = new System.Windows.Forms.TextBox();
            this.ultraButton35 = new Infragistics.Win.Misc.UltraButton();
            this.dt_fa_gr = new System.Windows.Forms.TextBox();
            this.cb_fa_status = new System.Windows.Forms.ComboBox();
            this.tf_fa_hsnr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cb_fa_adressquelle = new System.Windows.Forms.ComboBox();
            this.cb_fa_land = new System.Windows.Forms.ComboBox();
            this.tf_fa_webadresse = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cb_fa_ort = new System.Windows.Forms.ComboBox();
            this.tf_fa_plz = new System.Windows.Forms.TextBox();
            this.tf_fa_strasse = new System.Windows.Forms.TextBox();
            this.ultraButton23 = new Infragistics.Win.Misc.UltraButton();
            this.picLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraButton24 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.tf_fa_kn = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_fa_form = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tf_fa_zusatz = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tf_fa_firma = new System.Windows.Forms.TextBox();
            this.tf_fa_debitornr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tf_fa_kuerzel = new System.Windows.Forms.TextBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ugb_ma_header = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel21 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.tf_money_aktStd = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tf_money_aktUrlaub = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox17 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel17 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.nm_kal_ende = new System.Windows.Forms.NumericUpDown();
            this.nm_kal_beginn = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.cb_kal_abstaende = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.ultraExpandableGroupBox11 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel11 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.listView2 = new System.Windows.Forms.ListView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ultraButton19 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton20 = new Infragistics.Win.Misc.UltraButton();
            this.cb_rechte = new System.Windows.Forms.ComboBox();
            this.ultraExpandableGroupBox10 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel10 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_gruppen = new System.Windows.Forms.ListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraButton18 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton17 = new Infragistics.Win.Misc.UltraButton();
            this.cb_gruppen = new System.Windows.Forms.ComboBox();
            this.ultraExpandableGroupBox9 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel9 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraButton31 = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tf_kw2 = new System.Windows.Forms.TextBox();
            this.tf_kw = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tf_benutzer = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_rg = new System.Windows.Forms.ListView();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tb_bank = new SourceGrid2.Grid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraButton29 = new Infragistics.Win.Misc.UltraButton();
            this.cb_bank = new System.Windows.Forms.ComboBox();
            this.cb_kto_typ = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraButton7 = new Infragistics.Win.Misc.UltraButton();
            this.bt_kto_inhaber = new System.Windows.Forms.Button();
            this.ultraButton9 = new Infragistics.Win.Misc.UltraButton();
            this.cb_bank_ort = new System.Windows.Forms.ComboBox();
            this.tf_blz = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tf_kto = new System.Windows.Forms.TextBox();
            this.ultraButton10 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tb_fam = new SourceGrid2.Grid();
            this.ultraExpandableGroupBox6 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraButton30 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton14 = new Infragistics.Win.Misc.UltraButton();
            this.cb_famstatus_sec = new System.Windows.Forms.ComboBox();
            this.cb_famstatus = new System.Windows.Forms.ComboBox();
            this.tf_perbez = new System.Windows.Forms.TextBox();
            this.tf_self = new System.Windows.Forms.TextBox();
            this.ultraButton13 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton12 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton11 = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tb_hist = new SourceGrid2.Grid();
            this.ultraExpandableGroupBox7 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_history = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraExpandableGroupBox8 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel8 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_doku = new SourceGrid2.Grid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tr_doku = new Infragistics.Win.UltraWinTree.UltraTree();
            this.img16 = new System.Windows.Forms.ImageList(this.components);
            this.w_Objekt_Fill_Panel = new System.Windows.Forms.Panel();
            this.w_Objekt_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
            this.uc_main = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ucTM = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ucDoku = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._wObjekt_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wObjekt_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wObjekt_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wObjekt_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox12)).BeginInit();
            this.ultraExpandableGroupBox12.SuspendLayout();
            this.ultraExpandableGroupBoxPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_tage)).BeginInit();
            this.ugb_tage.SuspendLayout();
            this.ultraExpandableGroupBoxPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox18)).BeginInit();
            this.ultraExpandableGroupBox18.SuspendLayout();
            this.ultraExpandableGroupBoxPanel18.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_zeit_pausemin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_zeit_pause)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox13)).BeginInit();
            this.ultraExpandableGroupBox13.SuspendLayout();
            this.ultraExpandableGroupBoxPanel13.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_urlaub_tage)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_money)).BeginInit();
            this.ugb_money.SuspendLayout();
            this.ultraExpandableGroupBoxPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_money_sim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_money_siw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_money_atw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_money_urlaub)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox5)).BeginInit();
            this.ultraExpandableGroupBox5.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_pa_kids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tf_pa_vorname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tf_pa_name)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox16)).BeginInit();
            this.ultraExpandableGroupBox16.SuspendLayout();
            this.ultraExpandableGroupBoxPanel16.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox15)).BeginInit();
            this.ultraExpandableGroupBox15.SuspendLayout();
            this.ultraExpandableGroupBoxPanel15.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox14)).BeginInit();
            this.ultraExpandableGroupBox14.SuspendLayout();
            this.ultraExpandableGroupBoxPanel14.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ma_header)).BeginInit();
            this.ugb_ma_header.SuspendLayout();
            this.ultraExpandableGroupBoxPanel21.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox17)).BeginInit();
            this.ultraExpandableGroupBox17.SuspendLayout();
            this.ultraExpandableGroupBoxPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_kal_ende)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_kal_beginn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox11)).BeginInit();
            this.ultraExpandableGroupBox11.SuspendLayout();
            this.ultraExpandableGroupBoxPanel11.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox10)).BeginInit();
            this.ultraExpandableGroupBox10.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox9)).BeginInit();
            this.ultraExpandableGroupBox9.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
            this.ultraExpandableGroupBox4.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
            this.ultraExpandableGroupBox3.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox6)).BeginInit();
            this.ultraExpandableGroupBox6.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox7)).BeginInit();
            this.ultraExpandableGroupBox7.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox8)).BeginInit();
            this.ultraExpandableGroupBox8.SuspendLayout();
            this.ultraExpandableGroupBoxPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tr_doku)).BeginInit();
            this.w_Objekt_Fill_Panel.SuspendLayout();
            this.w_Objekt_Fill_Panel_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uc_main)).BeginInit();
            this.uc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDoku)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.ultraExpandableGroupBox12);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(591, 455);
            // 
            // ultraExpandableGroupBox12
            // 
            this.ultraExpandableGroupBox12.BackColor = System.Drawing.Color.Transparent;
            this.ultraExpandableGroupBox12.Controls.Add(this.ultraExpandableGroupBoxPanel12);
            this.ultraExpandableGroupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox12.ExpandedSize = new System.Drawing.Size(751, 623);
            this.ultraExpandableGroupBox12.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox12.Name = "ultraExpandableGroupBox12";
            this.ultraExpandableGroupBox12.Size = new System.Drawing.Size(591, 455);
            this.ultraExpandableGroupBox12.SupportThemes = false;
            this.ultraExpandableGroupBox12.TabIndex = 0;
            this.ultraExpandableGroupBox12.Text = "Erfassung";
            this.ultraExpandableGroupBox12.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel12
            // 
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.ugb_tage);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.splitter3);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.ultraExpandableGroupBox18);
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.panel6);
            this.ultraExpandableGroupBoxPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel12.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel12.Name = "ultraExpandableGroupBoxPanel12";
            this.ultraExpandableGroupBoxPanel12.Size = new System.Drawing.Size(587, 431);
            this.ultraExpandableGroupBoxPanel12.TabIndex = 0;
            // 
            // ugb_tage
            // 
            this.ugb_tage.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ugb_tage.Controls.Add(this.ultraExpandableGroupBoxPanel19);
            this.ugb_tage.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugb_tage.ExpandedSize = new System.Drawing.Size(591, 176);
            this.ugb_tage.Location = new System.Drawing.Point(0, 280);
            this.ugb_tage.Name = "ugb_tage";
            this.ugb_tage.Size = new System.Drawing.Size(587, 136);
            this.ugb_tage.SupportThemes = false;
            this.ugb_tage.TabIndex = 2;
            this.ugb_tage.Text = "Tage";
            this.ugb_tage.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel19
            // 
            this.ultraExpandableGroupBoxPanel19.Controls.Add(this.tb_zeit_tage);
            this.ultraExpandableGroupBoxPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel19.Location = new System.Drawing.Point(1, 22);
            this.ultraExpandableGroupBoxPanel19.Name = "ultraExpandableGroupBoxPanel19";
            this.ultraExpandableGroupBoxPanel19.Size = new System.Drawing.Size(585, 112);
            this.ultraExpandableGroupBoxPanel19.TabIndex = 0;
            // 
            // tb_zeit_tage
            // 
            this.tb_zeit_tage.AutoSizeMinHeight = 10;
            this.tb_zeit_tage.AutoSizeMinWidth = 10;
            this.tb_zeit_tage.AutoStretchColumnsToFitWidth = false;
            this.tb_zeit_tage.AutoStretchRowsToFitHeight = false;
            this.tb_zeit_tage.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_zeit_tage.CustomSort = false;
            this.tb_zeit_tage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_zeit_tage.GridToolTipActive = true;
            this.tb_zeit_tage.Location = new System.Drawing.Point(0, 0);
            this.tb_zeit_tage.Name = "tb_zeit_tage";
            this.tb_zeit_tage.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_zeit_tage.Size = new System.Drawing.Size(585, 112);
            this.tb_zeit_tage.TabIndex = 0;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.White;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 272);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(587, 8);
            this.splitter3.TabIndex = 4;
            this.splitter3.TabStop = false;
            // 
            // ultraExpandableGroupBox18
            // 
            this.ultraExpandableGroupBox18.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ultraExpandableGroupBox18.Controls.Add(this.ultraExpandableGroupBoxPanel18);
            this.ultraExpandableGroupBox18.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox18.ExpandedSize = new System.Drawing.Size(587, 216);
            this.ultraExpandableGroupBox18.Location = new System.Drawing.Point(0, 56);
            this.ultraExpandableGroupBox18.Name = "ultraExpandableGroupBox18";
            this.ultraExpandableGroupBox18.Size = new System.Drawing.Size(587, 216);
            this.ultraExpandableGroupBox18.SupportThemes = false;
            this.ultraExpandableGroupBox18.TabIndex = 1;
            this.ultraExpandableGroupBox18.Text = "Monate";
            this.ultraExpandableGroupBox18.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel18
            // 
            this.ultraExpandableGroupBoxPanel18.Controls.Add(this.tb_zeit_monat);
            this.ultraExpandableGroupBoxPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel18.Location = new System.Drawing.Point(1, 22);
            this.ultraExpandableGroupBoxPanel18.Name = "ultraExpandableGroupBoxPanel18";
            this.ultraExpandableGroupBoxPanel18.Size = new System.Drawing.Size(585, 192);
            this.ultraExpandableGroupBoxPanel18.TabIndex = 0;
            // 
            // tb_zeit_monat
            // 
            this.tb_zeit_monat.AutoSizeMinHeight = 10;
            this.tb_zeit_monat.AutoSizeMinWidth = 10;
            this.tb_zeit_monat.AutoStretchColumnsToFitWidth = false;
            this.tb_zeit_monat.AutoStretchRowsToFitHeight = false;
            this.tb_zeit_monat.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_zeit_monat.CustomSort = false;
            this.tb_zeit_monat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_zeit_monat.GridToolTipActive = true;
            this.tb_zeit_monat.Location = new System.Drawing.Point(0, 0);
            this.tb_zeit_monat.Name = "tb_zeit_monat";
            this.tb_zeit_monat.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_zeit_monat.Size = new System.Drawing.Size(585, 192);
            this.tb_zeit_monat.TabIndex = 0;
            this.tb_zeit_monat.Click += new System.EventHandler(this.tb_zeit_monat_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ultraLabel15);
            this.panel6.Controls.Add(this.tf_zeit_gesamt);
            this.panel6.Controls.Add(this.nm_zeit_pausemin);
            this.panel6.Controls.Add(this.nm_zeit_pause);
            this.panel6.Controls.Add(this.ultraButton38);
            this.panel6.Controls.Add(this.ultraButton37);
            this.panel6.Controls.Add(this.ultraLabel14);
            this.panel6.Controls.Add(this.tf_zeit_bis);
            this.panel6.Controls.Add(this.ultraLabel13);
            this.panel6.Controls.Add(this.ultraLabel12);
            this.panel6.Controls.Add(this.tf_zeit_von);
            this.panel6.Controls.Add(this.dt_zeit);
            this.panel6.Controls.Add(this.ultraButton15);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(587, 56);
            this.panel6.TabIndex = 0;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Location = new System.Drawing.Point(352, 8);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel15.TabIndex = 162;
            this.ultraLabel15.Text = "Zeit in Stunden";
            // 
            // tf_zeit_gesamt
            // 
            this.tf_zeit_gesamt.Location = new System.Drawing.Point(352, 24);
            this.tf_zeit_gesamt.Name = "tf_zeit_gesamt";
            this.tf_zeit_gesamt.ReadOnly = true;
            this.tf_zeit_gesamt.Size = new System.Drawing.Size(80, 20);
            this.tf_zeit_gesamt.TabIndex = 151;
            this.tf_zeit_gesamt.Text = "";
            this.tf_zeit_gesamt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nm_zeit_pausemin
            // 
            this.nm_zeit_pausemin.Location = new System.Drawing.Point(304, 24);
            this.nm_zeit_pausemin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nm_zeit_pausemin.Name = "nm_zeit_pausemin";
            this.nm_zeit_pausemin.Size = new System.Drawing.Size(40, 20);
            this.nm_zeit_pausemin.TabIndex = 150;
            this.nm_zeit_pausemin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_zeit_pausemin.Leave += new System.EventHandler(this.nm_zeit_pausemin_Leave);
            // 
            // nm_zeit_pause
            // 
            this.nm_zeit_pause.Location = new System.Drawing.Point(256, 24);
            this.nm_zeit_pause.Name = "nm_zeit_pause";
            this.nm_zeit_pause.Size = new System.Drawing.Size(40, 20);
            this.nm_zeit_pause.TabIndex = 149;
            this.nm_zeit_pause.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_zeit_pause.Leave += new System.EventHandler(this.nm_zeit_pause_Leave);
            // 
            // ultraButton38
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.ultraButton38.Appearance = appearance1;
            this.ultraButton38.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton38.Location = new System.Drawing.Point(544, 22);
            this.ultraButton38.Name = "ultraButton38";
            this.ultraButton38.Size = new System.Drawing.Size(24, 24);
            this.ultraButton38.TabIndex = 158;
            this.toolTip1.SetToolTip(this.ultraButton38, "löschen");
            this.ultraButton38.Click += new System.EventHandler(this.ultraButton38_Click);
            // 
            // ultraButton37
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.ultraButton37.Appearance = appearance2;
            this.ultraButton37.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton37.Location = new System.Drawing.Point(432, 22);
            this.ultraButton37.Name = "ultraButton37";
            this.ultraButton37.Size = new System.Drawing.Size(24, 24);
            this.ultraButton37.TabIndex = 152;
            this.toolTip1.SetToolTip(this.ultraButton37, "speichern");
            this.ultraButton37.Click += new System.EventHandler(this.ultraButton37_Click);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Location = new System.Drawing.Point(256, 8);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel14.TabIndex = 154;
            this.ultraLabel14.Text = "Pause /Std/Min";
            // 
            // tf_zeit_bis
            // 
            this.tf_zeit_bis.Location = new System.Drawing.Point(192, 24);
            this.tf_zeit_bis.Name = "tf_zeit_bis";
            this.tf_zeit_bis.Size = new System.Drawing.Size(56, 20);
            this.tf_zeit_bis.TabIndex = 148;
            this.tf_zeit_bis.Text = "";
            this.tf_zeit_bis.Leave += new System.EventHandler(this.tf_zeit_bis_Leave);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel13.Location = new System.Drawing.Point(192, 8);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel13.TabIndex = 150;
            this.ultraLabel13.Text = "bis";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Location = new System.Drawing.Point(120, 8);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel12.TabIndex = 149;
            this.ultraLabel12.Text = "von";
            // 
            // tf_zeit_von
            // 
            this.tf_zeit_von.Location = new System.Drawing.Point(120, 24);
            this.tf_zeit_von.Name = "tf_zeit_von";
            this.tf_zeit_von.Size = new System.Drawing.Size(56, 20);
            this.tf_zeit_von.TabIndex = 147;
            this.tf_zeit_von.Text = "";
            this.tf_zeit_von.Leave += new System.EventHandler(this.tf_zeit_von_Leave);
            // 
            // dt_zeit
            // 
            this.dt_zeit.Location = new System.Drawing.Point(8, 24);
            this.dt_zeit.Name = "dt_zeit";
            this.dt_zeit.Size = new System.Drawing.Size(80, 20);
            this.dt_zeit.TabIndex = 146;
            this.dt_zeit.Text = "";
            this.dt_zeit.Leave += new System.EventHandler(this.dt_zeit_Leave);
            // 
            // ultraButton15
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.ultraButton15.Appearance = appearance3;
            this.ultraButton15.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton15.Location = new System.Drawing.Point(88, 24);
            this.ultraButton15.Name = "ultraButton15";
            this.ultraButton15.Size = new System.Drawing.Size(21, 21);
            this.ultraButton15.TabIndex = 155;
            this.ultraButton15.Click += new System.EventHandler(this.ultraButton15_Click);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.ultraExpandableGroupBox13);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(591, 455);
            // 
            // ultraExpandableGroupBox13
            // 
            this.ultraExpandableGroupBox13.BackColor = System.Drawing.Color.Transparent;
            this.ultraExpandableGroupBox13.Controls.Add(this.ultraExpandableGroupBoxPanel13);
            this.ultraExpandableGroupBox13.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox13.ExpandedSize = new System.Drawing.Size(751, 96);
            this.ultraExpandableGroupBox13.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox13.Name = "ultraExpandableGroupBox13";
            this.ultraExpandableGroupBox13.Size = new System.Drawing.Size(591, 296);
            this.ultraExpandableGroupBox13.SupportThemes = false;
            this.ultraExpandableGroupBox13.TabIndex = 1;
            this.ultraExpandableGroupBox13.Text = "Erfassung";
            this.ultraExpandableGroupBox13.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel13
            // 
            this.ultraExpandableGroupBoxPanel13.Controls.Add(this.tb_urlaub);
            this.ultraExpandableGroupBoxPanel13.Controls.Add(this.panel7);
            this.ultraExpandableGroupBoxPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel13.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel13.Name = "ultraExpandableGroupBoxPanel13";
            this.ultraExpandableGroupBoxPanel13.Size = new System.Drawing.Size(587, 272);
            this.ultraExpandableGroupBoxPanel13.TabIndex = 0;
            // 
            // tb_urlaub
            // 
            this.tb_urlaub.AutoSizeMinHeight = 10;
            this.tb_urlaub.AutoSizeMinWidth = 10;
            this.tb_urlaub.AutoStretchColumnsToFitWidth = false;
            this.tb_urlaub.AutoStretchRowsToFitHeight = false;
            this.tb_urlaub.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_urlaub.CustomSort = false;
            this.tb_urlaub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_urlaub.GridToolTipActive = true;
            this.tb_urlaub.Location = new System.Drawing.Point(0, 80);
            this.tb_urlaub.Name = "tb_urlaub";
            this.tb_urlaub.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_urlaub.Size = new System.Drawing.Size(587, 192);
            this.tb_urlaub.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ultraButton42);
            this.panel7.Controls.Add(this.cb_urlaub_grund);
            this.panel7.Controls.Add(this.label51);
            this.panel7.Controls.Add(this.ultraButton41);
            this.panel7.Controls.Add(this.label50);
            this.panel7.Controls.Add(this.nm_urlaub_tage);
            this.panel7.Controls.Add(this.cb_urlaub_bist);
            this.panel7.Controls.Add(this.label49);
            this.panel7.Controls.Add(this.cb_urlaub_vont);
            this.panel7.Controls.Add(this.label48);
            this.panel7.Controls.Add(this.tf_urlaub_bis);
            this.panel7.Controls.Add(this.ultraButton40);
            this.panel7.Controls.Add(this.label47);
            this.panel7.Controls.Add(this.label46);
            this.panel7.Controls.Add(this.tf_urlaub_von);
            this.panel7.Controls.Add(this.ultraButton39);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(587, 80);
            this.panel7.TabIndex = 0;
            // 
            // ultraButton42
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ultraButton42.Appearance = appearance4;
            this.ultraButton42.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton42.Location = new System.Drawing.Point(536, 48);
            this.ultraButton42.Name = "ultraButton42";
            this.ultraButton42.Size = new System.Drawing.Size(24, 24);
            this.ultraButton42.TabIndex = 207;
            this.toolTip1.SetToolTip(this.ultraButton42, "löschen");
            this.ultraButton42.Click += new System.EventHandler(this.ultraButton42_Click);
            // 
            // cb_urlaub_grund
            // 
            this.cb_urlaub_grund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_urlaub_grund.Items.AddRange(new object[] {
            "voll",
            "halb"});
            this.cb_urlaub_grund.Location = new System.Drawing.Point(440, 24);
            this.cb_urlaub_grund.Name = "cb_urlaub_grund";
            this.cb_urlaub_grund.Size = new System.Drawing.Size(120, 21);
            this.cb_urlaub_grund.TabIndex = 205;
            this.cb_urlaub_grund.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_urlaub_grund_KeyDown);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(440, 8);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(48, 16);
            this.label51.TabIndex = 161;
            this.label51.Text = "Grund";
            // 
            // ultraButton41
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.ultraButton41.Appearance = appearance5;
            this.ultraButton41.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton41.Location = new System.Drawing.Point(560, 24);
            this.ultraButton41.Name = "ultraButton41";
            this.ultraButton41.Size = new System.Drawing.Size(24, 24);
            this.ultraButton41.TabIndex = 206;
            this.toolTip1.SetToolTip(this.ultraButton41, "speichern");
            this.ultraButton41.Click += new System.EventHandler(this.ultraButton41_Click);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(376, 8);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(48, 16);
            this.label50.TabIndex = 159;
            this.label50.Text = "Tage";
            // 
            // nm_urlaub_tage
            // 
            this.nm_urlaub_tage.DecimalPlaces = 1;
            this.nm_urlaub_tage.Location = new System.Drawing.Point(376, 24);
            this.nm_urlaub_tage.Name = "nm_urlaub_tage";
            this.nm_urlaub_tage.ReadOnly = true;
            this.nm_urlaub_tage.Size = new System.Drawing.Size(56, 20);
            this.nm_urlaub_tage.TabIndex = 204;
            this.nm_urlaub_tage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cb_urlaub_bist
            // 
            this.cb_urlaub_bist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_urlaub_bist.Items.AddRange(new object[] {
            "voll",
            "halb"});
            this.cb_urlaub_bist.Location = new System.Drawing.Point(296, 24);
            this.cb_urlaub_bist.Name = "cb_urlaub_bist";
            this.cb_urlaub_bist.Size = new System.Drawing.Size(72, 21);
            this.cb_urlaub_bist.TabIndex = 203;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
