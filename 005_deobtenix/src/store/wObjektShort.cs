/*
 * Quick-entry dialog that takes either a person or a company, with two name boxes and an address,
 * and saves it through a new wObjekt form. The option set switches the labels, the window title
 * and the gender row between the two modes, and the same name boxes serve both modes. On save, the
 * fields are copied into a wObjekt built with the matching type number and Save_Direkt is called.
 * On success the result is stored in sObjekt, which callers read after the dialog ends, along with
 * sName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für wObjektShort.
	/// </summary>
	public class wObjektShort : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main window handed in by the constructor and passed on to each wObjekt created on save.
		/// </summary>
		private wMain oMain;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel wObjektShort_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjektShort_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjektShort_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjektShort_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wObjektShort_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet rbg_objekte;
		public System.Windows.Forms.TextBox tf_pa_hsnr;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.ComboBox cb_pa_ort;
		public System.Windows.Forms.TextBox tf_pa_plz;
		public System.Windows.Forms.TextBox tf_pa_strasse;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor tf_pa_vorname;
		private Infragistics.Win.Misc.UltraLabel lb_name2;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor tf_pa_name;
		private Infragistics.Win.Misc.UltraLabel lb_name;
		public System.Windows.Forms.ComboBox cb_pa_geschlecht;
		private Infragistics.Win.Misc.UltraLabel lb_geschlecht;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public wObjektShort(wMain _oMain)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			oMain = _oMain;
		}

		/// <summary>
		/// Stays empty until a save succeeds, so an empty value after the dialog ends means nothing
		/// was stored.
		/// </summary>
		private string _sObjekt = "";
		public string sObjekt 
		{
			get { return _sObjekt;}
			set { _sObjekt = value;}
		}
        /// <summary>
        /// Builds "Nachname, Vorname" from the two boxes: "Muster" and "Max" give "Muster, Max", a
        /// first name alone gives just that name, and two empty boxes give an empty string. In
        /// company mode the boxes hold Namenszusatz and Unternehmung, so the result becomes
        /// "Namenszusatz, Unternehmung".
        /// </summary>
        public string sName
        {
            get
            {
                string _sName = this.tf_pa_name.Text.Trim();

                if (this.tf_pa_vorname.Text.Length > 0)
                {
                    if (_sName.Length > 0)
                    {
                        _sName = _sName + ", " + this.tf_pa_vorname.Text.Trim();
                    }
                    else
                    {
                        _sName = this.tf_pa_vorname.Text.Trim();
                    }
                }

                return _sName;
            }
        }

		/// <summary>
		/// Disposing only hides the form and does not call the base Dispose, so its controls and
		/// their values stay readable by the caller.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			this.Hide();
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Akte");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wObjektShort));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wObjektShort_Fill_Panel = new System.Windows.Forms.Panel();
			this.cb_pa_geschlecht = new System.Windows.Forms.ComboBox();
			this.lb_geschlecht = new Infragistics.Win.Misc.UltraLabel();
			this.tf_pa_vorname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lb_name2 = new Infragistics.Win.Misc.UltraLabel();
			this.tf_pa_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lb_name = new Infragistics.Win.Misc.UltraLabel();
			this.tf_pa_hsnr = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.cb_pa_ort = new System.Windows.Forms.ComboBox();
			this.tf_pa_plz = new System.Windows.Forms.TextBox();
			this.tf_pa_strasse = new System.Windows.Forms.TextBox();
			this.rbg_objekte = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this._wObjektShort_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wObjektShort_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wObjektShort_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wObjektShort_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.wObjektShort_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tf_pa_vorname)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tf_pa_name)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbg_objekte)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingLocation = new System.Drawing.Point(155, 277);
			ultraToolbar1.FloatingSize = new System.Drawing.Size(102, 54);
			ultraToolbar1.Text = "Akte";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							   buttonTool12});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												  ultraToolbar1});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool29.SharedProps.Caption = "speichern";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										   buttonTool29});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// wObjektShort_Fill_Panel
			// 
			this.wObjektShort_Fill_Panel.Controls.Add(this.cb_pa_geschlecht);
			this.wObjektShort_Fill_Panel.Controls.Add(this.lb_geschlecht);
			this.wObjektShort_Fill_Panel.Controls.Add(this.tf_pa_vorname);
			this.wObjektShort_Fill_Panel.Controls.Add(this.lb_name2);
			this.wObjektShort_Fill_Panel.Controls.Add(this.tf_pa_name);
			this.wObjektShort_Fill_Panel.Controls.Add(this.lb_name);
			this.wObjektShort_Fill_Panel.Controls.Add(this.tf_pa_hsnr);
			this.wObjektShort_Fill_Panel.Controls.Add(this.label28);
			this.wObjektShort_Fill_Panel.Controls.Add(this.label17);
			this.wObjektShort_Fill_Panel.Controls.Add(this.label19);
			this.wObjektShort_Fill_Panel.Controls.Add(this.label18);
			this.wObjektShort_Fill_Panel.Controls.Add(this.cb_pa_ort);
			this.wObjektShort_Fill_Panel.Controls.Add(this.tf_pa_plz);
			this.wObjektShort_Fill_Panel.Controls.Add(this.tf_pa_strasse);
			this.wObjektShort_Fill_Panel.Controls.Add(this.rbg_objekte);
			this.wObjektShort_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wObjektShort_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wObjektShort_Fill_Panel.Location = new System.Drawing.Point(0, 35);
			this.wObjektShort_Fill_Panel.Name = "wObjektShort_Fill_Panel";
			this.wObjektShort_Fill_Panel.Size = new System.Drawing.Size(296, 251);
			this.wObjektShort_Fill_Panel.TabIndex = 0;
			// 
			// cb_pa_geschlecht
			// 
			this.cb_pa_geschlecht.ItemHeight = 13;
			this.cb_pa_geschlecht.Items.AddRange(new object[] {
																  "weiblich",
																  "männlich"});
			this.cb_pa_geschlecht.Location = new System.Drawing.Point(8, 104);
			this.cb_pa_geschlecht.Name = "cb_pa_geschlecht";
			this.cb_pa_geschlecht.Size = new System.Drawing.Size(136, 21);
			this.cb_pa_geschlecht.TabIndex = 156;
			// 
			// lb_geschlecht
			// 
			this.lb_geschlecht.BackColor = System.Drawing.Color.Transparent;
			this.lb_geschlecht.Location = new System.Drawing.Point(8, 88);
			this.lb_geschlecht.Name = "lb_geschlecht";
			this.lb_geschlecht.Size = new System.Drawing.Size(72, 16);
			this.lb_geschlecht.TabIndex = 157;
			this.lb_geschlecht.Text = "Geschlecht";
			// 
			// tf_pa_vorname
			// 
			this.tf_pa_vorname.Location = new System.Drawing.Point(8, 64);
			this.tf_pa_vorname.Name = "tf_pa_vorname";
			this.tf_pa_vorname.Size = new System.Drawing.Size(136, 21);
			this.tf_pa_vorname.TabIndex = 153;
			// 
			// lb_name2
			// 
			this.lb_name2.BackColor = System.Drawing.Color.Transparent;
			this.lb_name2.Location = new System.Drawing.Point(152, 48);
			this.lb_name2.Name = "lb_name2";
			this.lb_name2.Size = new System.Drawing.Size(72, 16);
			this.lb_name2.TabIndex = 155;
			this.lb_name2.Text = "Nachname";
			// 
			// tf_pa_name
			// 
			this.tf_pa_name.Location = new System.Drawing.Point(152, 64);
			this.tf_pa_name.Name = "tf_pa_name";
			this.tf_pa_name.Size = new System.Drawing.Size(136, 21);
			this.tf_pa_name.TabIndex = 154;
			// 
			// lb_name
			// 
			this.lb_name.BackColor = System.Drawing.Color.Transparent;
			this.lb_name.Location = new System.Drawing.Point(8, 48);
			this.lb_name.Name = "lb_name";
			this.lb_name.Size = new System.Drawing.Size(72, 16);
			this.lb_name.TabIndex = 152;
			this.lb_name.Text = "Vorname";
			// 
			// tf_pa_hsnr
			// 
			this.tf_pa_hsnr.Location = new System.Drawing.Point(240, 144);
			this.tf_pa_hsnr.Name = "tf_pa_hsnr";
			this.tf_pa_hsnr.Size = new System.Drawing.Size(48, 20);
			this.tf_pa_hsnr.TabIndex = 145;
			this.tf_pa_hsnr.Text = "";
			// 
			// label28
			// 
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label28.Location = new System.Drawing.Point(240, 128);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(40, 16);
			this.label28.TabIndex = 151;
			this.label28.Text = "HsNr";
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label17.Location = new System.Drawing.Point(8, 208);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(96, 16);
			this.label17.TabIndex = 148;
			this.label17.Text = "Ort";
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label19.Location = new System.Drawing.Point(8, 128);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(96, 16);
			this.label19.TabIndex = 150;
			this.label19.Text = "Straße";
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label18.Location = new System.Drawing.Point(8, 168);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(96, 16);
			this.label18.TabIndex = 149;
			this.label18.Text = "PLZ";
			// 
			// cb_pa_ort
			// 
			this.cb_pa_ort.ItemHeight = 13;
			this.cb_pa_ort.Location = new System.Drawing.Point(8, 224);
			this.cb_pa_ort.Name = "cb_pa_ort";
			this.cb_pa_ort.Size = new System.Drawing.Size(280, 21);
			this.cb_pa_ort.TabIndex = 147;
			// 
			// tf_pa_plz
			// 
			this.tf_pa_plz.Location = new System.Drawing.Point(8, 184);
			this.tf_pa_plz.Name = "tf_pa_plz";
			this.tf_pa_plz.Size = new System.Drawing.Size(112, 20);
			this.tf_pa_plz.TabIndex = 146;
			this.tf_pa_plz.Text = "";
			// 
			// tf_pa_strasse
			// 
			this.tf_pa_strasse.Location = new System.Drawing.Point(8, 144);
			this.tf_pa_strasse.Name = "tf_pa_strasse";
			this.tf_pa_strasse.Size = new System.Drawing.Size(224, 20);
			this.tf_pa_strasse.TabIndex = 144;
			this.tf_pa_strasse.Text = "";
			// 
			// rbg_objekte
			// 
			this.rbg_objekte.ItemAppearance = appearance2;
			valueListItem4.DataValue = "Default Item";
			valueListItem4.DisplayText = "Personen";
			valueListItem5.DataValue = "ValueListItem1";
			valueListItem5.DisplayText = "Firmen";
			this.rbg_objekte.Items.Add(valueListItem4);
			this.rbg_objekte.Items.Add(valueListItem5);
			this.rbg_objekte.Location = new System.Drawing.Point(8, 8);
			this.rbg_objekte.Name = "rbg_objekte";
			this.rbg_objekte.Size = new System.Drawing.Size(120, 32);
			this.rbg_objekte.TabIndex = 1;
			this.rbg_objekte.ValueChanged += new System.EventHandler(this.rbg_objekte_ValueChanged);
			// 
			// _wObjektShort_Toolbars_Dock_Area_Left
			// 
			this._wObjektShort_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjektShort_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjektShort_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wObjektShort_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjektShort_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._wObjektShort_Toolbars_Dock_Area_Left.Name = "_wObjektShort_Toolbars_Dock_Area_Left";
			this._wObjektShort_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 251);
			this._wObjektShort_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wObjektShort_Toolbars_Dock_Area_Right
			// 
			this._wObjektShort_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjektShort_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjektShort_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wObjektShort_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjektShort_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(296, 35);
			this._wObjektShort_Toolbars_Dock_Area_Right.Name = "_wObjektShort_Toolbars_Dock_Area_Right";
			this._wObjektShort_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 251);
			this._wObjektShort_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wObjektShort_Toolbars_Dock_Area_Top
			// 
			this._wObjektShort_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjektShort_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjektShort_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wObjektShort_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjektShort_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wObjektShort_Toolbars_Dock_Area_Top.Name = "_wObjektShort_Toolbars_Dock_Area_Top";
			this._wObjektShort_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(296, 35);
			this._wObjektShort_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wObjektShort_Toolbars_Dock_Area_Bottom
			// 
			this._wObjektShort_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjektShort_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjektShort_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wObjektShort_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjektShort_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 286);
			this._wObjektShort_Toolbars_Dock_Area_Bottom.Name = "_wObjektShort_Toolbars_Dock_Area_Bottom";
			this._wObjektShort_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(296, 0);
			this._wObjektShort_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// wObjektShort
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 286);
			this.Controls.Add(this.wObjektShort_Fill_Panel);
			this.Controls.Add(this._wObjektShort_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._wObjektShort_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._wObjektShort_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._wObjektShort_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wObjektShort";
			this.Text = "Personenakte";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.wObjektShort_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tf_pa_vorname)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tf_pa_name)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbg_objekte)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        
		/// <summary>
		/// Compares the shown text of the chosen option, so anything other than "Firmen", including
		/// no selection at all, falls back to the person layout.
		/// </summary>
		private void rbg_objekte_ValueChanged(object sender, System.EventArgs e)
		{		
			if (this.rbg_objekte.Text == "Firmen")
			{
				this.lb_name.Text = "Unternehmung";
				this.lb_name2.Text = "Namenszusatz";

				this.Text  = "Unternehmensakte";

				this.lb_geschlecht.Visible = false;
				this.cb_pa_geschlecht.Visible = false;
			}
			else
			{
				this.lb_name.Text = "Vorname";
				this.lb_name2.Text = "Nachname";
				
				this.Text  = "Personenakte";

				this.lb_geschlecht.Visible = true;
				this.cb_pa_geschlecht.Visible = true;
			}
		}
		/// <summary>
		/// Only the "speichern" tool key is handled; any other key does nothing.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{	
			switch(e.Tool.Key)
			{
				case "speichern":					
					if (this.rbg_objekte.Text == "Firmen")
					{
						// 2 is the constructor argument used for the company record and 1 for the
						// person record. The two name boxes hold "Unternehmung" and "Namenszusatz" here.
						wObjekt oObjekt = new wObjekt(2,this.oMain);
						// The left box, labelled Unternehmung in this mode, is tf_pa_vorname, so
						// it becomes the firm name and the right box becomes the addition.
						oObjekt.tf_fa_firma.Text = this.tf_pa_vorname.Text;
						oObjekt.tf_fa_zusatz.Text = this.tf_pa_name.Text;
						oObjekt.tf_fa_strasse.Text = this.tf_pa_strasse.Text;
						oObjekt.tf_fa_hsnr.Text = this.tf_pa_hsnr.Text;
						oObjekt.tf_fa_plz.Text = this.tf_pa_plz.Text;
						oObjekt.cb_fa_ort.Text = this.cb_pa_ort.Text;
						
						oObjekt.bShoudDispose = false;
						// sObjekt changes only when the save reports success; on failure it keeps
						// its earlier value.
						if (oObjekt.Save_Direkt())
						{
							this.sObjekt = oObjekt.sObjekt;
						}
					}
					else
					{
						wObjekt oObjekt = new wObjekt(1,this.oMain);
						oObjekt.tf_pa_name.Text = this.tf_pa_name.Text;
						oObjekt.tf_pa_vorname.Text = this.tf_pa_vorname.Text;
						oObjekt.tf_pa_strasse.Text = this.tf_pa_strasse.Text;
						oObjekt.tf_pa_hsnr.Text = this.tf_pa_hsnr.Text;
						oObjekt.tf_pa_plz.Text = this.tf_pa_plz.Text;
						oObjekt.cb_pa_ort.Text = this.cb_pa_ort.Text;
						// Copies the position rather than the text: 0 is weiblich, 1 is männlich,
						// and -1 passes through when nothing was picked.
						oObjekt.cb_pa_geschlecht.SelectedIndex = this.cb_pa_geschlecht.SelectedIndex;
						
						oObjekt.bShoudDispose = false;
						if (oObjekt.Save_Direkt())
						{
							this.sObjekt = oObjekt.sObjekt;
						}
					}

					// The dialog hides whether or not the save succeeded. Callers read sObjekt
					// afterwards to tell which happened. Close only hides the modal dialog; Hide would leave
					// the other windows disabled on Mono.
					this.Close();
					break;
			}
		}
	}
}
