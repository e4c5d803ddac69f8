/*
 * A search dialog for person or firm records that lists matches in a grid and hands the chosen
 * record back to its caller. Choosing an entry in the option set sets iObjektTyp, fills the column
 * combo box and rebuilds the grid. Init_Table writes the header row, with a fifth column normally
 * or an Email column when bEmail is set, and then calls the loader for the current type. Each
 * loader queries tdFunction.get_Objekte and appends one row per result, keeping the cObjekt in the
 * Tag of column 0. Double-clicking a row copies that record into sObjekt, sObjektName, oSelObjekt
 * and, in email mode, sEmail. Other buttons rerun the search, delete the selected record or export
 * the grid to a temporary HTML file.
 */
using iAnywhere.Data.AsaClient;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using de.obtenix.database;
using de.obtenix.tools;
using de.obtenix.store;

namespace de.obtenix.store
{
	/// <summary>
	/// Beschreibung für wSelektion.
	/// </summary>
	public class wSelektion : System.Windows.Forms.Form
	{
        /// <summary>
        /// When true, Init_Table builds a four-column layout whose last column is an email combo
        /// box, and the double-click handler copies the chosen address into sEmail.
        /// </summary>
        private bool _bEmail = false;
        /// <summary>
        /// Set only by the one-argument constructor. When true, double-clicking opens a wObjekt
        /// window and leaves this form open, and Dispose really disposes the form instead of
        /// closing or hiding it.
        /// </summary>
        private bool _bSingle = false;
        //
        private string _sObjekt = "";
        private string _sEmail = "";
        private string _sObjektName = "";
        /// <summary>
        /// Stays -1 until rbg_objekte_ValueChanged sets it to 1 for persons or 2 for firms. While
        /// it is -1, Init_Table writes headers only and loads no rows.
        /// </summary>
        private int _ObjektTyp = -1;
        //
        public wMain oMain;
        /// <summary>
        /// Holds the cObjekt taken from the Tag of the last double-clicked row.
        /// </summary>
        private de.obtenix.tools.cObjekt _oSelObjekt = new cObjekt();
        //

        public String sObjekt
        {
            get { return _sObjekt; }
            set { _sObjekt = value; }
        }
        public de.obtenix.tools.cObjekt oSelObjekt
        {
            get { return _oSelObjekt; }
            set { _oSelObjekt = value; }
        }
        public String sObjektName
        {
            get { return _sObjektName; }
            set { _sObjektName = value; }
        }
        //
        public String sEmail
        {
            get { return _sEmail; }
            set { _sEmail = value; }
        }
        //
        public int iObjektTyp
        {
            get { return _ObjektTyp; }
            set { _ObjektTyp = value; }
        }
        //
        private Infragistics.Win.Misc.UltraExpandableGroupBox gbo_objekte;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet rbg_objekte;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private System.Windows.Forms.ComboBox cb_spalten;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        public SourceGrid2.Grid tb_sel;
        public System.Windows.Forms.TextBox tf_auswahl;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton4;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
		private System.ComponentModel.Container components = null;

        public wSelektion()
		{
            //
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            // Choosing the first item ("Personen") fires rbg_objekte_ValueChanged, so the column
            // list and the grid are filled before the form is shown.
            rbg_objekte.CheckedIndex = 0;
		}

        /// <summary>
        /// The Int32 argument is never read; it only tells this overload apart from the bool-only
        /// one. bEmail is set after InitializeComponent but before CheckedIndex, so the first grid
        /// build already uses the email layout.
        /// </summary>
        public wSelektion(Boolean __bEmail, Int32 _dummy)
		{
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            bEmail = __bEmail;
            rbg_objekte.CheckedIndex = 0;
            tf_auswahl.Focus();
        }
        //
        public Boolean bEmail
        {
            get { return _bEmail; }
            set { _bEmail = value; }
        }
        //
        public wSelektion(Boolean __bSingle)
        {
            // Assigned before InitializeComponent. bEmail keeps its default of false here, so
            // single mode always uses the five-column layout.
            _bSingle = __bSingle;
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            rbg_objekte.CheckedIndex = 0;
            tf_auswahl.Focus();
        }
        //
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only single mode reaches base.Dispose. The other two branches keep the object alive,
            // so a caller can still read sObjekt, oSelObjekt or sEmail after the dialog has ended.
            if (_bSingle)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            else if (Modal)
            {
                // Hiding a modal dialog ends it on Mono too, but leaves the other windows disabled
                this.Close();
            }
            else
            {
                // A non-modal, non-single form is only hidden, and it can be shown again with its
                // last results.
                this.Hide();
            }
		}
        //
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wSelektion));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.gbo_objekte = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.rbg_objekte = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tf_auswahl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_spalten = new System.Windows.Forms.ComboBox();
            this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tb_sel = new SourceGrid2.Grid();
            ((System.ComponentModel.ISupportInitialize)(this.gbo_objekte)).BeginInit();
            this.gbo_objekte.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbg_objekte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
            this.ultraExpandableGroupBox2.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbo_objekte
            // 
            this.gbo_objekte.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.gbo_objekte.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbo_objekte.ExpandedSize = new System.Drawing.Size(616, 72);
            this.gbo_objekte.Location = new System.Drawing.Point(0, 0);
            this.gbo_objekte.Name = "gbo_objekte";
            this.gbo_objekte.Size = new System.Drawing.Size(616, 72);
            this.gbo_objekte.SupportThemes = false;
            this.gbo_objekte.TabIndex = 0;
            this.gbo_objekte.Text = "Objekt";
            this.gbo_objekte.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.rbg_objekte);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(612, 48);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // rbg_objekte
            // 
            this.rbg_objekte.BackColor = System.Drawing.Color.Transparent;
            this.rbg_objekte.ItemAppearance = appearance1;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Personen";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Firmen";
            this.rbg_objekte.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rbg_objekte.Location = new System.Drawing.Point(8, 8);
            this.rbg_objekte.Name = "rbg_objekte";
            this.rbg_objekte.Size = new System.Drawing.Size(120, 32);
            this.rbg_objekte.TabIndex = 2;
            this.rbg_objekte.ValueChanged += new System.EventHandler(this.rbg_objekte_ValueChanged);
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(616, 80);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 72);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(616, 80);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 1;
            this.ultraExpandableGroupBox1.Text = "Auswahlkriterien";
            this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton3);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton4);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton2);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ultraButton1);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label2);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tf_auswahl);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.cb_spalten);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(612, 56);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // ultraButton3
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.ultraButton3.Appearance = appearance2;
            this.ultraButton3.Location = new System.Drawing.Point(448, 24);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(24, 24);
            this.ultraButton3.TabIndex = 104;
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraButton4
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.ultraButton4.Appearance = appearance3;
            this.ultraButton4.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton4.Location = new System.Drawing.Point(576, 24);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(24, 24);
            this.ultraButton4.TabIndex = 100;
            this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
            // 
            // ultraButton2
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.ultraButton2.Appearance = appearance4;
            this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton2.Location = new System.Drawing.Point(416, 24);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(24, 24);
            this.ultraButton2.TabIndex = 98;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraButton1
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.ultraButton1.Appearance = appearance5;
            this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton1.Location = new System.Drawing.Point(384, 24);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(24, 24);
            this.ultraButton1.TabIndex = 97;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(168, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "* Platzhalter";
            // 
            // tf_auswahl
            // 
            this.tf_auswahl.Location = new System.Drawing.Point(168, 24);
            this.tf_auswahl.Name = "tf_auswahl";
            this.tf_auswahl.Size = new System.Drawing.Size(216, 20);
            this.tf_auswahl.TabIndex = 0;
            this.tf_auswahl.Text = "";
            this.tf_auswahl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tf_auswahl_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Auswahl";
            // 
            // cb_spalten
            // 
            this.cb_spalten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_spalten.Location = new System.Drawing.Point(8, 24);
            this.cb_spalten.Name = "cb_spalten";
            this.cb_spalten.Size = new System.Drawing.Size(152, 21);
            this.cb_spalten.TabIndex = 1;
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(616, 214);
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 152);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(616, 214);
            this.ultraExpandableGroupBox2.SupportThemes = false;
            this.ultraExpandableGroupBox2.TabIndex = 2;
            this.ultraExpandableGroupBox2.Text = "Ergebnis";
            this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tb_sel);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(612, 190);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // tb_sel
            // 
            this.tb_sel.AutoSizeMinHeight = 10;
            this.tb_sel.AutoSizeMinWidth = 10;
            this.tb_sel.AutoStretchColumnsToFitWidth = false;
            this.tb_sel.AutoStretchRowsToFitHeight = false;
            this.tb_sel.BackColor = System.Drawing.Color.Transparent;
            this.tb_sel.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_sel.CustomSort = false;
            this.tb_sel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_sel.GridToolTipActive = true;
            this.tb_sel.Location = new System.Drawing.Point(0, 0);
            this.tb_sel.Name = "tb_sel";
            this.tb_sel.Size = new System.Drawing.Size(612, 190);
            this.tb_sel.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_sel.TabIndex = 0;
            this.tb_sel.DoubleClick += new System.EventHandler(this.tb_sel_DoubleClick);
            // 
            // wSelektion
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(616, 366);
            this.Controls.Add(this.ultraExpandableGroupBox2);
            this.Controls.Add(this.ultraExpandableGroupBox1);
            this.Controls.Add(this.gbo_objekte);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wSelektion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selektion";
            ((System.ComponentModel.ISupportInitialize)(this.gbo_objekte)).EndInit();
            this.gbo_objekte.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbg_objekte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
            this.ultraExpandableGroupBox2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Any text other than "Firmen" counts as persons. iObjektTyp must be set before
        /// Init_Table, because Init_Table picks the loader by it. cb_spalten must be filled first,
        /// because the loaders read its SelectedItem.
        /// </summary>
        private void rbg_objekte_ValueChanged(object sender, System.EventArgs e)
        {
            // The group box caption follows the chosen object type.
            gbo_objekte.Text = rbg_objekte.Text;
            if (rbg_objekte.Text == "Firmen")
            {
                iObjektTyp = 2;
                Init_Firmen();
                Init_Table();
            }
            else
            {
                iObjektTyp = 1;
                Init_Personen();
                Init_Table();
            }
        }
        //
        private void Init_Firmen()
        {
            // The list is cleared first, so switching types does not add the new columns to the
            // old ones.
            cb_spalten.Items.Clear();
            ArrayList oAR = new ArrayList();
            oAR.Add(new cSelektion("sGeb_Gr", "Gründung"));
            oAR.Add(new cSelektion("sKuerzel", "Kürzel"));
            oAR.Add(new cSelektion("sKMNr", "Kundennummer"));
            oAR.Add(new cSelektion("sPlz", "Postleitzahl"));
            oAR.Add(new cSelektion("sOrt", "Ort"));
            oAR.Add(new cSelektion("sStrasse", "Straße"));
            oAR.Add(new cSelektion("sName", "Unternehmung"));
            foreach (cSelektion oSel in oAR)
            {
                cb_spalten.Items.Add(oSel);
            }
            // Index 6 is the last item added, "Unternehmung" (sName), so firms are searched by
            // name by default.
            cb_spalten.SelectedIndex = 6;
        }
        //
        private void Init_Personen()
        {
            cb_spalten.Items.Clear();
            ArrayList oAR = new ArrayList();
            oAR.Add(new cSelektion("sGeb_Gr", "Geburtstag"));
            oAR.Add(new cSelektion("sKMNr", "Kunden -, Mitarbeiternummer"));
            oAR.Add(new cSelektion("sName", "Nachname"));
            oAR.Add(new cSelektion("sPlz", "Postleitzahl"));
            oAR.Add(new cSelektion("sOrt", "Ort"));
            oAR.Add(new cSelektion("sStrasse", "Straße"));
            oAR.Add(new cSelektion("sVorname", "Vorname"));
            foreach (cSelektion oSel in oAR)
            {
                cb_spalten.Items.Add(oSel);
            }
            // Index 2 is "Nachname" (sName), so persons are also searched by name by default.
            cb_spalten.SelectedIndex = 2;
        }
        //
        private void Init_Table()
        {
            // Both branches discard all rows with Redim(0, 0), insert row 0 as the fixed header
            // row and then call the type loader. The loader fills data rows from index 1 onward.
            if (!bEmail)
            {
                tb_sel.Redim(0, 0);
                tb_sel.BorderStyle = BorderStyle.FixedSingle;
                tb_sel.ColumnsCount = 5;
                tb_sel.FixedRows = 1;
                tb_sel.AutoSizeMinWidth = 50;
                tb_sel.AutoStretchColumnsToFitWidth = true;
                tb_sel.Rows.Insert(0);
                tb_sel.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

                tb_sel[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
                tb_sel[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[0].Width = 150;
                // Column 1 has its own header per type because it shows the founding date for
                // firms and the birth date for persons.
                if (rbg_objekte.Text == "Firmen")
                {
                    tb_sel[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Gründung");
                    tb_sel[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                }
                else
                {
                    tb_sel[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Geburtsdatum");
                    tb_sel[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                }
                tb_sel.Columns[1].Width = 90;

                tb_sel[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Straße");
                tb_sel[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[2].Width = 150;

                tb_sel[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("PLZ");
                tb_sel[0, 3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[3].Width = 50;
                // With AutoSizeMode.None, the narrow PLZ column keeps its 50 pixels and is not
                // widened by column stretching.
                tb_sel.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

                tb_sel[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("Ort");
                tb_sel[0, 4].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[4].Width = 150;

                // The loader is chosen by iObjektTyp, not by the option set text. Any other value
                // leaves just the header row.
                if (iObjektTyp == 2)
                {
                    Init_Table_Firma();
                }
                else if (iObjektTyp == 1)
                {
                    Init_Table_Personen();
                }
            }
            else
            {
                // The email layout uses four columns with fixed widths. Column 3 will hold an
                // editable combo box of addresses.
                tb_sel.Redim(0, 0);
                tb_sel.BorderStyle = BorderStyle.FixedSingle;
                tb_sel.ColumnsCount = 4;
                tb_sel.FixedRows = 1;
                tb_sel.AutoSizeMinWidth = 50;
                tb_sel.AutoStretchColumnsToFitWidth = true;
                tb_sel.Rows.Insert(0);
                tb_sel.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

                tb_sel[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
                tb_sel.Columns[0].Width = 150;
                tb_sel.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
                tb_sel[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

                tb_sel[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Straße");
                tb_sel[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[1].Width = 150;
                tb_sel.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

                tb_sel[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Ort");
                tb_sel[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[2].Width = 150;
                tb_sel.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

                tb_sel[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Email");
                tb_sel[0, 3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
                tb_sel.Columns[3].Width = 150;
                tb_sel.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

                if (iObjektTyp == 2)
                {
                    Init_Table_Firma();
                }
                else if (iObjektTyp == 1)
                {
                    Init_Table_Personen();
                }
            }
        }
        //
        private void Init_Table_Firma()
        {
            // Every exception is swallowed. A failing query leaves only the header, and a failure
            // partway through leaves the rows added so far.
            try
            {
                int iRow = 0;
                //
                ArrayList oCol = tdFunction.get_Objekte(2, ((cSelektion)cb_spalten.SelectedItem).sSpalte, tf_auswahl.Text.Trim().Replace("*", "%"));
                // ArrayList.Sort orders the results by the IComparable implementation of cObjekt.
                oCol.Sort();
                
                if (!bEmail)
                {
                    foreach (cObjekt oOb in oCol)
                    {
                        // iRow starts at 0 and is raised before each insert, so the first result
                        // lands in row 1 below the header.
                        iRow++;
                        // The type is stamped on each object, because callers reading oSelObjekt
                        // get the object itself.
                        oOb.iObjektTyp = 2;

                        tb_sel.Rows.Insert(iRow);
                        tb_sel[iRow, 0] = new SourceGrid2.Cells.Real.Cell(oOb.ToString());
                        // Double-click and delete read the record back from this Tag. Its sObjekt
                        // is the key they use.
                        tb_sel[iRow, 0].Tag = oOb;

                        tb_sel[iRow, 1] = new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(oOb.sGeburtstag));
                        tb_sel[iRow, 2] = new SourceGrid2.Cells.Real.Cell(oOb.sStrasse + " " + oOb.sKMNr);
                        tb_sel[iRow, 3] = new SourceGrid2.Cells.Real.Cell(oOb.sPlz);
                        tb_sel[iRow, 4] = new SourceGrid2.Cells.Real.Cell(oOb.sOrt);
                    }
                }
                else
                {
                    foreach (cObjekt oOb in oCol)
                    {
                        iRow++;
                        oOb.iObjektTyp = 2;

                        tb_sel.Rows.Insert(iRow);
                        tb_sel[iRow, 0] = new SourceGrid2.Cells.Real.Cell(oOb.ToString());
                        tb_sel[iRow, 0].Tag = oOb;

                        tb_sel[iRow, 1] = new SourceGrid2.Cells.Real.Cell(oOb.sStrasse + " " + oOb.sKMNr);
                        tb_sel[iRow, 2] = new SourceGrid2.Cells.Real.Cell(oOb.sOrt);
                        //
                        ArrayList oAR = tdFunction.get_Emails(oOb.sObjekt);
                        //
                        String sE = "";
                        // The first address becomes the preselected value. With no addresses the
                        // cell starts as an empty string.
                        if (oAR.Count > 0)
                        {
                            sE = oAR[0].ToString();
                        }
                        //
                        SourceGrid2.VisualModels.Common v = new SourceGrid2.VisualModels.Common(true);
                        // The combo box offers every address of the record and opens on a single
                        // click. Its current value is what the double-click handler reads from
                        // column 3.
                        SourceGrid2.DataModels.IDataModel editor = new SourceGrid2.DataModels.EditorComboBox(typeof(string), oAR, false);
                        editor.EditableMode = SourceGrid2.EditableMode.SingleClick;
                        editor.EnableEdit = true;
                        editor.DefaultValue = sE;

                        tb_sel[iRow, 3] = new SourceGrid2.Cells.Real.Cell(editor.DefaultValue, editor, v);
                    }
                }
            }
            catch (Exception)
            {
            }
            return;
        }
        //
        private void Init_Table_Personen()
        {
            // Persons are loaded as firms are, except that a birthday search gets extra handling,
            // and row objects are produced with get_Name instead of ToString.
            try
            {
                int iRow = 0;
                //
                ArrayList oCol = new ArrayList();
                //
                if (((cSelektion)cb_spalten.SelectedItem).sSpalte == "sGeb_Gr")
                {
                    // For a birthday search, '*' becomes '%' and dots are removed before the
                    // query. For example, "12.05.*" becomes "12.05.%" and then "1205%".
                    String sA = tf_auswahl.Text.Trim().Replace("*", "%");
                    sA = sA.Trim().Replace(".", "");
                    oCol = tdFunction.get_Objekte(1, ((cSelektion)cb_spalten.SelectedItem).sSpalte, sA);
                }
                else
                {
                    oCol = tdFunction.get_Objekte(1, ((cSelektion)cb_spalten.SelectedItem).sSpalte, tf_auswahl.Text.Trim().Replace("*", "%"));
                }
                
                if (!bEmail)
                {
                    foreach (cObjekt oOb in oCol)
                    {
                        // iSortTyp is set to 1 before sorting only in the non-email branch. The
                        // email branch sorts with whatever value the objects already carry.
                        oOb.iSortTyp = 1;
                    }

                    oCol.Sort();

                    foreach (cObjekt oOb in oCol)
                    {
                        Boolean okay = true;
                        // A birthday search filters the results a second time. The birthday,
                        // formatted by taSmall.TransDate_to_TTPMMPJJJJ, must contain the input
                        // with '*' removed. For "12.05.*" that is the substring "12.05.".
                        if (((cSelektion)cb_spalten.SelectedItem).sSpalte == "sGeb_Gr")
                        {
                            okay = false;
                            String SS = taSmall.TransDate_to_TTPMMPJJJJ(oOb.sGeburtstag); 
                            if (SS.IndexOf(tf_auswahl.Text.Trim().Replace("*", "")) > -1)
                            {
                                okay = true;
                            }
                        }
                        if (okay)
                        {
                            iRow++;
                            // iRow grows only for rows that pass the filter, so the grid has no
                            // gaps.
                            oOb.iObjektTyp = 1;

                            tb_sel.Rows.Insert(iRow);
                            tb_sel[iRow, 0] = new SourceGrid2.Cells.Real.Cell(oOb.get_Name());
                            tb_sel[iRow, 0].Tag = oOb;

                            tb_sel[iRow, 1] = new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(oOb.sGeburtstag));
                            tb_sel[iRow, 2] = new SourceGrid2.Cells.Real.Cell(oOb.sStrasse + " " + oOb.sHsNr);
                            tb_sel[iRow, 3] = new SourceGrid2.Cells.Real.Cell(oOb.sPlz);
                            tb_sel[iRow, 4] = new SourceGrid2.Cells.Real.Cell(oOb.sOrt);
                        }
                    }
                }
                else
                {
                    // This sort runs without setting iSortTyp first, unlike the non-email branch
                    // above.
                    oCol.Sort();

                    foreach (cObjekt oOb in oCol)
                    {
                        Boolean okay = true;
                        // The same birthday filter as in the non-email branch.
                        if (((cSelektion)cb_spalten.SelectedItem).sSpalte == "sGeb_Gr")
                        {
                            okay = false;
                            String SS = taSmall.TransDate_to_TTPMMPJJJJ(oOb.sGeburtstag);
                            if (SS.IndexOf(tf_auswahl.Text.Trim().Replace("*", "")) > -1)
                            { 
                                okay = true;
                            }
                        }
                        if (okay)
                        {
                            iRow++;
                            oOb.iObjektTyp = 1;

                            tb_sel.Rows.Insert(iRow);
                            tb_sel[iRow, 0] = new SourceGrid2.Cells.Real.Cell(oOb.get_Name());
                            tb_sel[iRow, 0].Tag = oOb;
                            
                            tb_sel[iRow, 1] = new SourceGrid2.Cells.Real.Cell(oOb.sStrasse + " " + oOb.sKMNr);
                            tb_sel[iRow, 2] = new SourceGrid2.Cells.Real.Cell(oOb.sOrt);
                            //
                            ArrayList oAR = tdFunction.get_Emails(oOb.sObjekt);
                            //
                            String sE = "";
                            // The first address is preselected, or an empty string if there is
                            // none, as in the firm loader.
                            if (oAR.Count > 0)
                            {
                                sE = oAR[0].ToString();
                            }
                            //
                            SourceGrid2.VisualModels.Common v = new SourceGrid2.VisualModels.Common(true);
                            SourceGrid2.DataModels.IDataModel editor = new SourceGrid2.DataModels.EditorComboBox(typeof(string), oAR, false);
                            editor.EditableMode = SourceGrid2.EditableMode.SingleClick;
                            editor.EnableEdit = true;
                            editor.DefaultValue = sE;

                            tb_sel[iRow, 3] = new SourceGrid2.Cells.Real.Cell(editor.DefaultValue, editor, v);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return;
        }
        //
        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            // Reruns the search with the current column and input text.
            Init_Table();
        }
        //
        private void tb_sel_DoubleClick(object sender, System.EventArgs e)
        {
            // With no selected row, SelectedRows[0] throws and the catch swallows it. The
            // non-single form is still disposed below, and the result properties keep their
            // previous values.
            try
            {
                int iRow = tb_sel.Selection.SelectedRows[0].Index;
                sObjekt = ((cObjekt)tb_sel[iRow, 0].Tag).sObjekt;
                // Column 0 holds the text shown for the record, which comes from ToString for
                // firms and get_Name for persons.
                sObjektName = (string)tb_sel[iRow, 0].Value;

                oSelObjekt = (cObjekt)tb_sel[iRow, 0].Tag;

                if (_bSingle)
                {
                    // The detail window opens as a child of the same MDI parent. Its position is
                    // set after Show.
                    wObjekt oOb = new wObjekt(iObjektTyp, oMain);
                    oOb.MdiParent = this.MdiParent;
                    oOb.Load_Objekt(sObjekt);
                    oOb.Show();
                    oOb.Location = new System.Drawing.Point(20, 20);
                }

                if (bEmail)
                {
                    // Reads whichever address is currently chosen in the column 3 combo box, by
                    // default the first one found.
                    sEmail = (string)tb_sel[iRow, 3].Value;
                }
            }
            catch (Exception)
            {
            }
            // Goes through the overridden Dispose, which closes a modal form and hides a non-modal
            // one. The caller can then read the result properties.
            if (!_bSingle)
            {
                this.Dispose();
            }
        }

        private void tf_auswahl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Char 13 is the Enter key, so pressing Enter in the input field runs the search.
            if (e.KeyChar == 13) Init_Table();
        }

        private void ultraButton2_Click(object sender, System.EventArgs e)
        {
            Init_Table();
        }

        /// <summary>
        /// Deletes the selected record with all its dependent data, after asking for confirmation.
        /// Errors, including having no selected row, are swallowed.
        /// </summary>
        private void ultraButton4_Click(object sender, System.EventArgs e)
        {
            try
            {
                int iRow = tb_sel.Selection.SelectedRows[0].Index;

                String sID = ((cObjekt)tb_sel[iRow, 0].Tag).sObjekt;
                String sObjektName = (string)tb_sel[iRow, 0].Value;

                // The record whose sObjekt equals wMain.oUser.sObjekt cannot be deleted; the user
                // only gets a message.
                if (sID == wMain.oUser.sObjekt)
                {
                    MessageBox.Show(this, "Akte kann nicht gelöscht werden, sie ist in Bearbeitung", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (MessageBox.Show(this, "Soll " + sObjektName + " gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Dependent data is removed first and the object row itself last, at 800.
                        tdFunction.Delete_VDaten(sID);
                        tdFunction.Delete_Quick(sID);
                        tdFunction.Delete_Email(sID);
                        tdFunction.Delete_Beziehungen(sID);
                        tdFunction.Delete_Benutzer(sID);
                        tdFunction.Delete_Bank(sID);
                        // The detail table and the quick list of the main window are chosen by
                        // iObjektTyp, which follows the current option set choice.
                        if (iObjektTyp == 2)
                        {
                            tdFunction.Delete_Objekt_FA_Detail(sID);
                            oMain.Init_QuickFirma();
                        }
                        else if (iObjektTyp == 1)
                        {
                            tdFunction.Delete_Objekt_PA_Detail(sID);
                            oMain.Init_QuickPerson();
                        }
                        tdFunction.Delete_Objekt(sID);
                        // The grid is rebuilt with the same criteria, so the deleted row
                        // disappears.
                        Init_Table();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the grid as HTML to a fixed file in the temp folder and opens that file with the
        /// shell.
        /// </summary>
        private void ultraButton3_Click(object sender, System.EventArgs e)
        {
            try
            {

                // Attempt to create file that we are going to write to
                String navFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tmpSourceGridExport.htm");
                // FileMode.Create overwrites the previous export each time.
                using (System.IO.FileStream fs = new System.IO.FileStream(navFileName, FileMode.Create, FileAccess.Write))
                {
                    // The temp path is passed as the export directory, next to the HTML file.
                    tb_sel.ExportHTML(new SourceGrid2.HTMLExport(
                        SourceGrid2.ExportHTMLMode.Default,
                        System.IO.Path.GetTempPath(),
                        "",
                        fs)
                        );

                    fs.Close();
                }
                //
                SourceLibrary.Utility.Shell.OpenFile(navFileName);

            }
            catch (Exception eX)
            {
                // Unlike the other handlers, this one shows export errors in a dialog instead of
                // ignoring them.
                SourceLibrary.Windows.Forms.ErrorDialog.Show(this, eX, "HTML Export Error");

            }
        }

    }
}
