/*
 * Runs a three-page wizard that reads the markers in a document file, lets the user map each one
 * to a database field, and saves the result as a form record. On the first page the user picks a
 * file, and CheckFile enables Next only when that file exists. Entering the second page runs
 * Scan_Formular, which reads text, table and image markers into alFelder, alTables and alPic and
 * then rebuilds both grids through Init_Texte and Init_Tabe. If Load_TextFelder was called first,
 * _bLoad makes that scan preselect the mappings already stored under sObjekt. Finish deletes any
 * earlier rows for that id and then inserts the form, one field row per mapped marker, and the
 * file through tdFunction.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using System.IO;
using SourceGrid2;

namespace de.obtenix.store
{
	public class wFormularwesen : System.Windows.Forms.Form
	{
        private Crownwood.DotNetMagic.Controls.WizardPage wizardPage1;
        private Label label1;
        private TextBox tf_datei;
        private Label label2;
        public WizardControl wco_form;
        private Crownwood.DotNetMagic.Controls.WizardPage wizardPage3;
        private Crownwood.DotNetMagic.Controls.WizardPage wizardPage4;
        private Label label8;
        public TextBox tf_name;
        private Label label9;
        private Label label10;
        private TextBox tf_datum;
        private Button button4;
        private RichTextBox ta_beschreibung;
        private Panel panel1;
        private ButtonWithStyle buttonWithStyle1;
        private SourceGrid2.Grid tb_tabellen;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Splitter splitter1;
        private SourceGrid2.Grid tb_texte;
        private SourceGrid2.Grid tb_tab;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ugb_tab;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ugb_texte;

		#region local function variables
		
		/// <summary>
		/// Set by Load_TextFelder and read once by the next Scan_Formular, which resets it to
		/// false; while it is true the scan copies stored mappings into the grids.
		/// </summary>
		private bool _bLoad = false;
		/// <summary>
		/// Id of the form record. When it is empty, finish asks get_New_Id for a new one; otherwise
		/// finish deletes the form, field and file rows under this id before inserting them again.
		/// </summary>
		private string _sObjekt = "";
		/// <summary>
		/// Extension of the chosen file, including its leading dot (for example ".doc"), set by
		/// CheckFile or Load_TextFelder and saved with the form record.
		/// </summary>
		private string _sExt = "";
		
		#region local get set
		public string sObjekt
		{
			get
			{
				return _sObjekt;
			}
			set
			{
				_sObjekt = value;
			}
		}
		
		public string sExt
		{
			get
			{
				return _sExt;
			}
			set
			{
				_sExt = value;
			}
		}
		
		#endregion
		#endregion
		
		#region extern function variables 
		/// <summary>
		/// The initializer creates an overview form, and the constructor then replaces it with the
		/// one passed in; its Init_Formulare runs after a successful save.
		/// </summary>
		public wFormularUebersicht _oFormularUebersicht = new wFormularUebersicht();
		
		#region extern get set
		public wFormularUebersicht oFormularUebersicht
		{
			get
			{
				return _oFormularUebersicht;
			}
			set
			{
				_oFormularUebersicht = value;
			}
		}
		#endregion
		
		#endregion
		
		#region temp. variablen & objekte
		
		/// <summary>
		/// Text markers, one cFormular each, filled by Scan_Formular and read by Init_Texte.
		/// </summary>
		ArrayList alFelder = new ArrayList();
		/// <summary>
		/// One ArrayList of cFormular per document table; index 0 holds document table 1.
		/// </summary>
		ArrayList alTables = new ArrayList();
		/// <summary>
		/// Image marker strings; Init_Tabe reads them as strings, not as cFormular.
		/// </summary>
		ArrayList alPic = new ArrayList();
		/// <summary>
		/// Database entries offered in every mapping combo box.
		/// </summary>
		ArrayList list_db = new ArrayList();
		#endregion
		
		
		private System.ComponentModel.Container components = null;

		public wFormularwesen( wFormularUebersicht __oFU )
		{
			#region local function variables

            oFormularUebersicht = __oFU;


			#endregion

            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Each page is selected in turn and then the first page again, so the wizard opens on
			// the file choice page.
			for(int i = 0; i < wco_form.WizardPages.Count; i++)
				((Crownwood.DotNetMagic.Controls.TabPage)wco_form.WizardPages[ i ]).Selected = true;
			((Crownwood.DotNetMagic.Controls.TabPage)wco_form.WizardPages[0]).Selected = true;
			
			// All three buttons start disabled. CheckFile or a successful scan enables Next, and a
			// non-empty name enables Finish.
			wco_form.EnableFinishButton = Status.No;

			wco_form.EnableBackButton = Status.No;
			wco_form.EnableNextButton = Status.No;
			
				// Datenbankinhalt laden
				list_db = de.obtenix.tools.taFormular.get_DB_Inhalt();
				// ArrayList.Sort compares the elements through IComparable and throws if they do
				// not implement it.
				list_db.Sort();
				
			// Defaults to today in the current culture's short format; finish converts it with
			// TransDate_to_JJJJMMTT.
			this.tf_datum.Text = DateTime.Now.ToShortDateString();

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
		
		#region Vom Windows Form wdesigner generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wFormularwesen));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.wco_form = new Crownwood.DotNetMagic.Controls.WizardControl();
            this.wizardPage4 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.button4 = new System.Windows.Forms.Button();
            this.tf_datum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ta_beschreibung = new System.Windows.Forms.RichTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tf_name = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.wizardPage1 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tf_datei = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.wizardPage3 = new Crownwood.DotNetMagic.Controls.WizardPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ugb_tab = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_tab = new SourceGrid2.Grid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ugb_texte = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_texte = new SourceGrid2.Grid();
            this.tb_tabellen = new SourceGrid2.Grid();
            this.buttonWithStyle1 = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.wizardPage4.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_tab)).BeginInit();
            this.ugb_tab.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_texte)).BeginInit();
            this.ugb_texte.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wco_form
            // 
            this.wco_form.BackColor = System.Drawing.SystemColors.Control;
            this.wco_form.ButtonBackText = "< Zurück";
            this.wco_form.ButtonCancelText = "Abbrechen";
            this.wco_form.ButtonCloseText = "Schliessen";
            this.wco_form.ButtonFinishText = "Beenden";
            this.wco_form.ButtonHelpText = "Hilfe";
            this.wco_form.ButtonNextText = "Weiter >";
            this.wco_form.ButtonUpdateText = "Aktualisieren";
            this.wco_form.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // wco_form.HeaderPanel
            // 
            this.wco_form.HeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.wco_form.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wco_form.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.wco_form.HeaderPanel.Name = "_panelTop";
            this.wco_form.HeaderPanel.Size = new System.Drawing.Size(418, 49);
            this.wco_form.HeaderPanel.TabIndex = 1;
            this.wco_form.Location = new System.Drawing.Point(0, 0);
            this.wco_form.Name = "wco_form";
            this.wco_form.Picture = ((System.Drawing.Image)(resources.GetObject("wco_form.Picture")));
            this.wco_form.SelectedIndex = 0;
            this.wco_form.Size = new System.Drawing.Size(418, 464);
            this.wco_form.TabIndex = 0;
            this.wco_form.Title = "FormularWizard";
            // 
            // wco_form.TrailerPanel
            // 
            this.wco_form.TrailerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wco_form.TrailerPanel.Location = new System.Drawing.Point(0, 416);
            this.wco_form.TrailerPanel.Name = "_panelBottom";
            this.wco_form.TrailerPanel.Size = new System.Drawing.Size(418, 48);
            this.wco_form.TrailerPanel.TabIndex = 2;
            this.wco_form.WizardPages.AddRange(new Crownwood.DotNetMagic.Controls.WizardPage[] {
            this.wizardPage1,
            this.wizardPage3,
            this.wizardPage4});
            this.wco_form.CancelClick += new System.EventHandler(this.wco_form_CancelClick);
            this.wco_form.FinishClick += new System.EventHandler(this.wco_form_FinishClick);
            // 
            // wizardPage4
            // 
            this.wizardPage4.BackColor = System.Drawing.SystemColors.Control;
            this.wizardPage4.CaptionTitle = "(Page Title)";
            this.wizardPage4.Controls.Add(this.button4);
            this.wizardPage4.Controls.Add(this.tf_datum);
            this.wizardPage4.Controls.Add(this.label10);
            this.wizardPage4.Controls.Add(this.ta_beschreibung);
            this.wizardPage4.Controls.Add(this.label9);
            this.wizardPage4.Controls.Add(this.tf_name);
            this.wizardPage4.Controls.Add(this.label8);
            this.wizardPage4.FullPage = false;
            this.wizardPage4.InactiveBackColor = System.Drawing.Color.Empty;
            this.wizardPage4.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.wizardPage4.InactiveTextColor = System.Drawing.Color.Empty;
            this.wizardPage4.Location = new System.Drawing.Point(0, 0);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.SelectBackColor = System.Drawing.Color.Empty;
            this.wizardPage4.Selected = false;
            this.wizardPage4.SelectTextBackColor = System.Drawing.Color.Empty;
            this.wizardPage4.SelectTextColor = System.Drawing.Color.Empty;
            this.wizardPage4.Size = new System.Drawing.Size(418, 367);
            this.wizardPage4.SubTitle = "Dokument beschreiben";
            this.wizardPage4.TabIndex = 3;
            this.wizardPage4.ToolTip = "Page";
            this.wizardPage4.Visible = false;
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(104, 152);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(21, 21);
            this.button4.TabIndex = 6;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tf_datum
            // 
            this.tf_datum.Location = new System.Drawing.Point(24, 152);
            this.tf_datum.MaxLength = 10;
            this.tf_datum.Name = "tf_datum";
            this.tf_datum.Size = new System.Drawing.Size(80, 21);
            this.tf_datum.TabIndex = 5;
            this.tf_datum.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(24, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 16);
            this.label10.TabIndex = 4;
            this.label10.Text = "Erstellungsdatum";
            // 
            // ta_beschreibung
            // 
            this.ta_beschreibung.Location = new System.Drawing.Point(24, 80);
            this.ta_beschreibung.Name = "ta_beschreibung";
            this.ta_beschreibung.Size = new System.Drawing.Size(312, 48);
            this.ta_beschreibung.TabIndex = 3;
            this.ta_beschreibung.Text = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(24, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "Beschreibung";
            // 
            // tf_name
            // 
            this.tf_name.Location = new System.Drawing.Point(24, 32);
            this.tf_name.Name = "tf_name";
            this.tf_name.Size = new System.Drawing.Size(312, 21);
            this.tf_name.TabIndex = 1;
            this.tf_name.Text = "";
            this.tf_name.TextChanged += new System.EventHandler(this.tf_name_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(24, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Name";
            // 
            // wizardPage1
            // 
            this.wizardPage1.BackColor = System.Drawing.SystemColors.Control;
            this.wizardPage1.CaptionTitle = "(Page Title)";
            this.wizardPage1.Controls.Add(this.ultraButton1);
            this.wizardPage1.Controls.Add(this.label2);
            this.wizardPage1.Controls.Add(this.tf_datei);
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.FullPage = false;
            this.wizardPage1.InactiveBackColor = System.Drawing.Color.Empty;
            this.wizardPage1.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.wizardPage1.InactiveTextColor = System.Drawing.Color.Empty;
            this.wizardPage1.Location = new System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.SelectBackColor = System.Drawing.Color.Empty;
            this.wizardPage1.SelectTextBackColor = System.Drawing.Color.Empty;
            this.wizardPage1.SelectTextColor = System.Drawing.Color.Empty;
            this.wizardPage1.Size = new System.Drawing.Size(418, 367);
            this.wizardPage1.StartFocus = this.wizardPage1;
            this.wizardPage1.SubTitle = "Dokument auswählen";
            this.wizardPage1.TabIndex = 0;
            this.wizardPage1.Title = "Formularwizard";
            this.wizardPage1.ToolTip = "Page";
            this.wizardPage1.Visible = false;
            this.wizardPage1.Enter += new System.EventHandler(this.wizardPage1_Enter);
            // 
            // ultraButton1
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.ultraButton1.Appearance = appearance1;
            this.ultraButton1.Location = new System.Drawing.Point(272, 112);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(24, 24);
            this.ultraButton1.TabIndex = 3;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Datei";
            // 
            // tf_datei
            // 
            this.tf_datei.Location = new System.Drawing.Point(24, 112);
            this.tf_datei.Name = "tf_datei";
            this.tf_datei.Size = new System.Drawing.Size(248, 21);
            this.tf_datei.TabIndex = 1;
            this.tf_datei.Text = "";
            this.tf_datei.TextChanged += new System.EventHandler(this.tf_datei_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bitte wählen Sie das gewünschte Dokument aus.";
            // 
            // wizardPage3
            // 
            this.wizardPage3.BackColor = System.Drawing.SystemColors.Control;
            this.wizardPage3.CaptionTitle = "(Page Title)";
            this.wizardPage3.Controls.Add(this.panel1);
            this.wizardPage3.FullPage = false;
            this.wizardPage3.InactiveBackColor = System.Drawing.Color.Empty;
            this.wizardPage3.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.wizardPage3.InactiveTextColor = System.Drawing.Color.Empty;
            this.wizardPage3.Location = new System.Drawing.Point(0, 0);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.SelectBackColor = System.Drawing.Color.Empty;
            this.wizardPage3.Selected = false;
            this.wizardPage3.SelectTextBackColor = System.Drawing.Color.Empty;
            this.wizardPage3.SelectTextColor = System.Drawing.Color.Empty;
            this.wizardPage3.Size = new System.Drawing.Size(418, 367);
            this.wizardPage3.SubTitle = "Felder der Datenbank zuordnen";
            this.wizardPage3.TabIndex = 2;
            this.wizardPage3.ToolTip = "Page";
            this.wizardPage3.Visible = false;
            this.wizardPage3.Enter += new System.EventHandler(this.wizardPage3_Enter);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ugb_tab);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.ugb_texte);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 367);
            this.panel1.TabIndex = 5;
            // 
            // ugb_tab
            // 
            // 
            // ugb_tab.Panel.Controls
            // 
            this.ugb_tab.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ugb_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_tab.ExpandedSize = new System.Drawing.Size(794, 28);
            this.ugb_tab.Location = new System.Drawing.Point(0, 240);
            this.ugb_tab.Name = "ugb_tab";
            this.ugb_tab.Size = new System.Drawing.Size(418, 127);
            this.ugb_tab.SupportThemes = false;
            this.ugb_tab.TabIndex = 4;
            this.ugb_tab.Text = "Tabellen: zuordnet n von x";
            this.ugb_tab.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Excel;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tb_tab);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(414, 103);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // tb_tab
            // 
            this.tb_tab.AutoSizeMinHeight = 10;
            this.tb_tab.AutoSizeMinWidth = 10;
            this.tb_tab.AutoStretchColumnsToFitWidth = false;
            this.tb_tab.AutoStretchRowsToFitHeight = false;
            this.tb_tab.BackColor = System.Drawing.Color.Transparent;
            this.tb_tab.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_tab.CustomSort = false;
            this.tb_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_tab.GridToolTipActive = true;
            this.tb_tab.Location = new System.Drawing.Point(0, 0);
            this.tb_tab.Name = "tb_tab";
            this.tb_tab.Size = new System.Drawing.Size(414, 103);
            this.tb_tab.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_tab.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 232);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(418, 8);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // ugb_texte
            // 
            // 
            // ugb_texte.Panel.Controls
            // 
            this.ugb_texte.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ugb_texte.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugb_texte.ExpandedSize = new System.Drawing.Size(794, 312);
            this.ugb_texte.Location = new System.Drawing.Point(0, 0);
            this.ugb_texte.Name = "ugb_texte";
            this.ugb_texte.Size = new System.Drawing.Size(418, 232);
            this.ugb_texte.SupportThemes = false;
            this.ugb_texte.TabIndex = 3;
            this.ugb_texte.Text = "Texte: zuordnet n von x";
            this.ugb_texte.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Excel;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tb_texte);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(414, 208);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // tb_texte
            // 
            this.tb_texte.AutoSizeMinHeight = 10;
            this.tb_texte.AutoSizeMinWidth = 10;
            this.tb_texte.AutoStretchColumnsToFitWidth = false;
            this.tb_texte.AutoStretchRowsToFitHeight = false;
            this.tb_texte.BackColor = System.Drawing.Color.Transparent;
            this.tb_texte.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_texte.CustomSort = false;
            this.tb_texte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_texte.GridToolTipActive = true;
            this.tb_texte.Location = new System.Drawing.Point(0, 0);
            this.tb_texte.Name = "tb_texte";
            this.tb_texte.Size = new System.Drawing.Size(414, 208);
            this.tb_texte.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_texte.TabIndex = 0;
            // 
            // tb_tabellen
            // 
            this.tb_tabellen.AutoSizeMinHeight = 10;
            this.tb_tabellen.AutoSizeMinWidth = 10;
            this.tb_tabellen.AutoStretchColumnsToFitWidth = false;
            this.tb_tabellen.AutoStretchRowsToFitHeight = false;
            this.tb_tabellen.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_tabellen.CustomSort = false;
            this.tb_tabellen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_tabellen.GridToolTipActive = true;
            this.tb_tabellen.Location = new System.Drawing.Point(0, 21);
            this.tb_tabellen.Name = "tb_tabellen";
            this.tb_tabellen.Size = new System.Drawing.Size(672, 276);
            this.tb_tabellen.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_tabellen.TabIndex = 2;
            // 
            // buttonWithStyle1
            // 
            this.buttonWithStyle1.Location = new System.Drawing.Point(0, -29);
            this.buttonWithStyle1.Name = "buttonWithStyle1";
            this.buttonWithStyle1.Size = new System.Drawing.Size(674, 305);
            this.buttonWithStyle1.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.buttonWithStyle1.TabIndex = 7;
            this.buttonWithStyle1.Text = "<<";
            // 
            // wFormularwesen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(418, 464);
            this.Controls.Add(this.wco_form);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "wFormularwesen";
            this.Text = "FormularWizard";
            this.wizardPage4.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_tab)).EndInit();
            this.ugb_tab.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_texte)).EndInit();
            this.ugb_texte.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Wizard Formular

		private void wizardPage1_Enter(object sender, System.EventArgs e)
		{
			// Back is disabled on the first page because there is nothing before it.
			wco_form.EnableBackButton = Status.No;
		}
		/// <summary>
		/// Each visit re-reads the document and rebuilds both grids, so choices made on an earlier
		/// visit are lost. Next stays disabled until the scan finishes without an exception.
		/// </summary>
		private void wizardPage3_Enter(object sender, System.EventArgs e)
		{
			wco_form.EnableBackButton = Status.Yes;
			wco_form.EnableNextButton = Status.No;
			
			Scan_Formular();
		}
		#endregion

		#region Initialisation
		/// <summary>
		/// Row 0 is the fixed header, so marker rows start at 1; the finish loop and the load loop
		/// also start at 1.
		/// </summary>
		public void Init_Texte()
		{
			tb_texte.Redim(0, 0);
			tb_texte.BorderStyle = BorderStyle.FixedSingle;
			tb_texte.ColumnsCount = 2;
			tb_texte.FixedRows = 1;
			tb_texte.AutoStretchColumnsToFitWidth = true;
			tb_texte.Rows.Insert(0);
			tb_texte.Selection.SelectionMode = GridSelectionMode.Row;

			tb_texte[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("Dokument");
			tb_texte[0,0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_texte.Columns[0].Width = 140;
			tb_texte.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;

			tb_texte[0,1] = new SourceGrid2.Cells.Real.ColumnHeader("Datenbank");
			tb_texte[0,1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_texte.Columns[1].Width = 140;
			tb_texte.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;

			// Label-Text
			ugb_texte.Text = "zugeordnet n von " + alFelder.Count.ToString();

			int iRow;

			// Markers with a null sVariable get no row, but the label above counts all of
			// alFelder.
			foreach( de.obtenix.tools.cFormular oFormular in alFelder)
			{
				if( oFormular.sVariable != null)
				{
					// Größe des Grids anpassen
					iRow = tb_texte.RowsCount;
					// New rows are appended at the current end, after the header and earlier
					// markers.
					tb_texte.Rows.Insert(iRow);

					tb_texte[iRow,0] = new SourceGrid2.Cells.Real.Cell(oFormular.sVariable);

					// Every row gets its own combo cell and data model from Feld_Zelle.
					tb_texte[iRow,1] = Feld_Zelle();
				}
			}

			// DataGrid verfeinern
			tb_texte.AutoSize();
		}

		/// <summary>
		/// The cell in which a marker is mapped to a field of list_db, for the texts and the tables.
		/// </summary>
		private SourceGrid2.Cells.Real.Cell Feld_Zelle()
		{
			// A single click opens the editor. The starting value is a freshly constructed
			// cFormular, and finish skips any row whose value has an empty sName.
			SourceGrid2.VisualModels.Common oVisualModel = new SourceGrid2.VisualModels.Common(true);
			SourceGrid2.DataModels.IDataModel oDataModel = new SourceGrid2.DataModels.EditorComboBox(typeof(de.obtenix.tools.cFormular), list_db, false);

			oDataModel.EditableMode = SourceGrid2.EditableMode.SingleClick;
			oDataModel.EnableEdit = true;
			oDataModel.DefaultValue = (new de.obtenix.tools.cFormular());

			return new SourceGrid2.Cells.Real.Cell(oDataModel.DefaultValue, oDataModel, oVisualModel);
		}

		/// <summary>
		/// One row per picture marker (Tabelle 0) and per column marker of each table (Tabelle 1..n),
		/// each mapped like the texts to a field of get_DB_Inhalt.
		/// </summary>
		public void Init_Tabe()
		{
			// Column 1 holds the table number as an int: 0 for images, and alTables index + 1 for
			// tables. Finish saves it as iPos, and the load step matches on it. For example, 2
			// images plus tables with 3 and 1 markers give 6 rows after the header, numbered
			// 0,0,1,1,1,2.
			tb_tab.Redim(0, 0);
			tb_tab.BorderStyle = BorderStyle.FixedSingle;
			tb_tab.ColumnsCount = 3;
			tb_tab.FixedRows = 1;
			tb_tab.AutoStretchColumnsToFitWidth = true;
			tb_tab.Rows.Insert(0);
			tb_tab.Selection.SelectionMode = GridSelectionMode.Row;

			tb_tab[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("Dokument");
			tb_tab[0,0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_tab[0,1] = new SourceGrid2.Cells.Real.ColumnHeader("Tabelle");
			tb_tab[0,1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_tab[0,2] = new SourceGrid2.Cells.Real.ColumnHeader("Datenbank");
			tb_tab[0,2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

			foreach( string sBild in alPic)
			{
				if( sBild != null)
					Add_TabZeile( sBild, 0 );
			}
			for( int iTab = 0; iTab < alTables.Count; iTab++)
			{
				foreach( de.obtenix.tools.cFormular oTab in (ArrayList)alTables[iTab])
				{
					// Table markers with empty text get no row.
					if( oTab.sVariable.Length > 0)
						Add_TabZeile( oTab.sVariable, iTab + 1 );
				}
			}

			// Label-Text
			ugb_tab.Text = "Tabellen: zugeordnet n von " + (tb_tab.RowsCount - 1).ToString();

			tb_tab.AutoSize();
		}

		private void Add_TabZeile( string sVariable, int iTabelle )
		{
			// Appends after the last row, so rows keep the order images, table 1, table 2 and so
			// on.
			int iRow = tb_tab.RowsCount;
			tb_tab.Rows.Insert(iRow);

			tb_tab[iRow,0] = new SourceGrid2.Cells.Real.Cell(sVariable);
			tb_tab[iRow,1] = new SourceGrid2.Cells.Real.Cell(iTabelle);
			tb_tab[iRow,2] = Feld_Zelle();
		}
		#endregion
		
		private void button4_Click(object sender, System.EventArgs e)
		{
			// Opens the date picker without blocking and hands it tf_datum as tf_back.
			wMonat f = new wMonat(  );
			f.tf_back = tf_datum;
			f.Show();
		}
		
		#region DB
		private void wco_form_FinishClick(object sender, System.EventArgs e)
		{
			#region local temp. variablen & objekte
			Cursor = Cursors.WaitCursor;
			#endregion
			
			// Finish needs a name. If it is empty, nothing is written and an error box is shown.
			if( this.tf_name.Text.Length > 0 )
			{
				// Nummernvergabe
				if( this.sObjekt.Trim().Length == 0 )
                    sObjekt = de.obtenix.database.tdFunction.get_New_Id("0000", 0);
				else
				{
					// For an existing id, the old form, field rows and file are removed first, so
					// the inserts below can reuse the same id.
					de.obtenix.database.tdFunction.Delete_Formular( this.sObjekt );
					de.obtenix.database.tdFunction.Delete_Formular_Felder( this.sObjekt );
					
					de.obtenix.database.tdFunction.Delete_File( this.sObjekt );
				}
				
				// Formular anlegen
				de.obtenix.database.tdFunction.Insert_Formular(
					this.sObjekt
					, this.tf_name.Text.Trim()
					, this.ta_beschreibung.Text.Trim()
					, wMain.oUser.sObjekt
					, de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT( this.tf_datum.Text.Trim() )
					, this.sExt
					);
				
				// Formularfelder Texte
				for( int iRow = 1; iRow < tb_texte.RowsCount; iRow++)
				{
					// Rows that were never edited still hold the default cFormular from
					// Feld_Zelle.
					de.obtenix.tools.cFormular oTemp = (de.obtenix.tools.cFormular)tb_texte[iRow,1].Value;
					
					if( oTemp.sName.Length > 0 )
					{
						// The marker from column 0 is set on the selected object, so the field row
						// links this marker to that entry's table and column.
						oTemp.sVariable = (string)tb_texte[iRow,0].Value;
						
						de.obtenix.database.tdFunction.Insert_Formular_Felder(
							this.sObjekt
							, oTemp.sGruppe
							, oTemp.sVariable
							, oTemp.iPos
							, oTemp.sDBTabelle
							, oTemp.sDBSpalte
							, oTemp.sName
						);
					}
				}

				// Formularfelder Bilder und Tabellen: iPos is the table number, 0 for a picture
				for( int iRow = 1; iRow < tb_tab.RowsCount; iRow++)
				{
					// Table rows pass the marker and table number straight from columns 0 and 1;
					// only group, table, column and name come from the selection.
					de.obtenix.tools.cFormular oTemp = (de.obtenix.tools.cFormular)tb_tab[iRow,2].Value;
					
					if( oTemp.sName.Length > 0 )
					{
						de.obtenix.database.tdFunction.Insert_Formular_Felder(
							this.sObjekt
							, oTemp.sGruppe
							, (string)tb_tab[iRow,0].Value
							, (int)tb_tab[iRow,1].Value
							, oTemp.sDBTabelle
							, oTemp.sDBSpalte
							, oTemp.sName
						);
					}
				}
				
				// On success the overview list is refreshed and the wizard closed. On failure the
				// form and field rows just inserted are deleted, and the wizard stays open.
				if(de.obtenix.database.tdFunction.Insert_File( sObjekt, this.tf_datei.Text.Trim()))
				{
					MessageBox.Show(this, "Erstellung erfolgreich", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
	
					oFormularUebersicht.Init_Formulare();
					
					Dispose();
				}
				else
				{
					MessageBox.Show(this, "Es trat ein Fehler auf", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
	
					de.obtenix.database.tdFunction.Delete_Formular( this.sObjekt );
					de.obtenix.database.tdFunction.Delete_Formular_Felder( this.sObjekt );
				}
				
				Cursor = Cursors.Default;
			}
			else
			{
				Cursor = Cursors.Default;
				MessageBox.Show(this, "Bitte tragen sie einen Namen ein", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		
		#region Parser
		/// <summary>
		/// Reads the document through taWordLib in three passes (texts, tables, images) and passes
		/// the same unplaced ProgressBar to each read.
		/// </summary>
		void Scan_Formular()
		{
			#region local temp. variablen & objekte
			
			ProgressBar op = new ProgressBar();
			
			Cursor = Cursors.WaitCursor;
			
			de.obtenix.tools.taWordLib de_taWorld = new de.obtenix.tools.taWordLib( tf_datei.Text.Trim() );
			
			#endregion

			// einlesen der Dokumenteninhalte
			// Texte
			try
			{
				string[] sParam = de_taWorld.GetTextParameters( op );
				
				this.alFelder.Clear();
				
				de.obtenix.tools.cFormular oMyFormular;
				
				foreach( string sZeile in sParam)
				{
					oMyFormular = new de.obtenix.tools.cFormular();
					oMyFormular.sVariable = sZeile;
					
					this.alFelder.Add( oMyFormular );
				}

				// Tabellen
				alTables.Clear();

				int iCounter, count;
				ArrayList myTemp;
				
				de.obtenix.tools.cFormular oTab;
				
				// Document tables are numbered from 1. Two tables call SetTable(1) and SetTable(2)
				// and fill alTables[0] and alTables[1].
				for( iCounter = de_taWorld.GetTableCount(), count = 1 ; count <= iCounter ; count++ )
				{
					de_taWorld.SetTable( count );
					
					myTemp = new System.Collections.ArrayList();
					
					foreach( string sZeile in de_taWorld.GetTableParameters(op) )
					{
						oTab = new de.obtenix.tools.cFormular();
						
						oTab.sVariable = sZeile;
					
						myTemp.Add( oTab );
					}
					
					alTables.Add( myTemp );
				}

				// Graphiken
				{
					string[] sParam3 = de_taWorld.GetImageParameters( op );
					
					// Initialisierung
					this.alPic.Clear();
					
					de.obtenix.tools.cFormular oBild;
					
					foreach( string sZeile in sParam3)
					{
						oBild = new de.obtenix.tools.cFormular();
					
						oBild.sVariable = sZeile;
						
						this.alPic.Add( sZeile );
					}
					
					/////////////////////////////////////////////////////////
					// Button aktivieren
					wco_form.EnableNextButton = Status.Yes;
					/////////////////////////////////////////////////////////
					
					de_taWorld.Quit( false );
				}

			}
			catch( Exception oi)
			{
				// On any failure the document is closed, ignoring errors from the close itself,
				// and the exception text is shown. Next stays disabled, but the grids are still
				// rebuilt below from whatever the lists hold.
				try
				{
					de_taWorld.Quit( false );
				}
				catch( Exception ) {}
				
				MessageBox.Show( oi.ToString() );
			}
			

			Init_Texte();
			Init_Tabe();

			// Text rows match on the marker alone, table rows on the marker and the table number
			// (iPos). Every row with a matching marker receives the stored entry.
			if( this._bLoad )
			{
				// Initialwerte aus der Datenbank holen .
				ArrayList myTemp = de.obtenix.database.tdFunction.get_Formular_Felder( sObjekt );
				
				foreach( de.obtenix.tools.cFormular oFormular in myTemp)
				{
					for( int iRow = 1; iRow < tb_texte.RowsCount ; iRow++)
					{
						if( (string)tb_texte[iRow,0].Value == oFormular.sVariable)
						{
							tb_texte[iRow,1].Value = oFormular;
						}
					}
					for( int iRow = 1; iRow < tb_tab.RowsCount ; iRow++)
					{
						if( (string)tb_tab[iRow,0].Value == oFormular.sVariable && (int)tb_tab[iRow,1].Value == oFormular.iPos)
						{
							tb_tab[iRow,2].Value = oFormular;
						}
					}
				}
				
			}

			// Reset here so that later visits to the page start without preselected mappings.
			_bLoad = false;
			Cursor = Cursors.Default;
		}
		#endregion
		
		#region Wizard Buttons

		private void wco_form_CancelClick(object sender, System.EventArgs e)
		{
			// Cancel closes the wizard without writing anything.
			Dispose();
		}
		#endregion
		
		#region Dateikopplung

		public void Load_TextFelder( string __sObjekt, string __sExt)
		{
			sObjekt = __sObjekt;
			sExt = __sExt;
			
			// Write_File returns the path that goes into tf_datei. Setting the text fires
			// CheckFile, which enables Next if the file exists and sets sExt again from the file's
			// extension.
			this.tf_datei.Text = de.obtenix.database.tdFunction.Write_File( sObjekt, sExt );
			
			wco_form.WizardPages[1].Selected = true;
			
			_bLoad = true;
		}
		
		#endregion

		#region Dateiwahl
		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog myFile = new System.Windows.Forms.OpenFileDialog();
			
			// If the dialog is cancelled, FileName is empty. CheckFile then fails to build a
			// FileInfo and disables Next.
			myFile.ShowDialog(this);
			
			// Name der ausgewählten Datei anzeigen
			tf_datei.Text = myFile.FileName;
		}
		private void tf_datei_TextChanged(object sender, System.EventArgs e)
		{
			CheckFile();
		}
		private void CheckFile()
		{
			FileInfo fiOFile;
			try
			{
				// An invalid path throws here, and a valid but missing path fails the Exists
				// check. Both disable Next.
				fiOFile = new System.IO.FileInfo( tf_datei.Text.Trim() );
			}
			catch( Exception )
			{
				wco_form.EnableNextButton = Status.No;
				return;
			}
			
			if( !fiOFile.Exists )
			{
				wco_form.EnableNextButton = Status.No;
				return;
			}
			
			wco_form.EnableNextButton = Status.Yes;
			
			this.sExt = fiOFile.Extension;
		}

		#endregion

		private void tf_name_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing the name again does not disable Finish, but the finish handler checks the
			// length once more.
			if( tf_name.Text.Length > 0)
			{
				wco_form.EnableFinishButton = Status.Yes;
				wco_form.FinishButton.Text = "Erstellen";
			}
		}

	}//EoC
}//EoN
