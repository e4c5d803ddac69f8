/*
 * Keeps the list of vacation default values, each a text plus a calculation flag of 0 or 1
 * (checkbox chb_berechnung), all stored under the object type iUrlaub. Selecting an entry copies
 * its text and flag into the input fields. Adding first deletes any entry with the same trimmed
 * text and then inserts it again, so it also updates an entry's flag. After every add or delete,
 * Init_Urlaub reloads cb_werte from tdFunction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für wComboUrlaub.
	/// </summary>
	public class wComboUrlaub : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.Misc.UltraButton ultraButton5;
		private Infragistics.Win.Misc.UltraButton ultraButton21;
		private System.Windows.Forms.ComboBox cb_werte;
		public System.Windows.Forms.TextBox tf_value;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chb_berechnung;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public wComboUrlaub()
		{
			InitializeComponent();
			Init_Urlaub();
		}

		private void Init_Urlaub()
		{
			// The returned box replaces cb_werte; the object type is passed as the string form of
			// the enum value.
			cb_werte=tdFunction.get_DefaultsUrlaub(cb_werte,taObjekte.eObjektTyp.iUrlaub.ToString());
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wComboDefault));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.label1 = new System.Windows.Forms.Label();
			this.cb_werte = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tf_value = new System.Windows.Forms.TextBox();
			this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton21 = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.chb_berechnung = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 117;
			this.label1.Text = "Werte";
			// 
			// cb_werte
			// 
			this.cb_werte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_werte.ItemHeight = 13;
			this.cb_werte.Location = new System.Drawing.Point(80, 8);
			this.cb_werte.Name = "cb_werte";
			this.cb_werte.Size = new System.Drawing.Size(224, 21);
			this.cb_werte.TabIndex = 118;
			this.cb_werte.SelectedIndexChanged += new System.EventHandler(this.cb_werte_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 119;
			this.label2.Text = "neuer Wert";
			// 
			// tf_value
			// 
			this.tf_value.Location = new System.Drawing.Point(80, 32);
			this.tf_value.Name = "tf_value";
			this.tf_value.Size = new System.Drawing.Size(224, 20);
			this.tf_value.TabIndex = 145;
			this.tf_value.Text = "";
			// 
			// ultraButton5
			// 
			appearance1.Image = ((System.Drawing.Image)(resources.GetObject("appearance1.Image")));
			this.ultraButton5.Appearance = appearance1;
			this.ultraButton5.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton5.Location = new System.Drawing.Point(304, 32);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(24, 24);
			this.ultraButton5.TabIndex = 146;
			this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
			// 
			// ultraButton21
			// 
			appearance2.Image = ((System.Drawing.Image)(resources.GetObject("appearance2.Image")));
			this.ultraButton21.Appearance = appearance2;
			this.ultraButton21.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton21.Location = new System.Drawing.Point(304, 8);
			this.ultraButton21.Name = "ultraButton21";
			this.ultraButton21.Size = new System.Drawing.Size(24, 24);
			this.ultraButton21.TabIndex = 147;
			this.ultraButton21.Click += new System.EventHandler(this.ultraButton21_Click);
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(320, 80);
			this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBoxExpanded;
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(336, 86);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 151;
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.chb_berechnung);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_werte);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_value);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton21);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton5);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 4);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(332, 80);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// chb_berechnung
			// 
			this.chb_berechnung.BackColor = System.Drawing.Color.Transparent;
			this.chb_berechnung.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chb_berechnung.Location = new System.Drawing.Point(8, 56);
			this.chb_berechnung.Name = "chb_berechnung";
			this.chb_berechnung.Size = new System.Drawing.Size(86, 16);
			this.chb_berechnung.TabIndex = 148;
			this.chb_berechnung.Text = "Berechnung";
			// 
			// wComboUrlaub
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(336, 86);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wComboDefault";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Combobox Urlaub";
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//Hinzufügen
		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			if (tf_value.Text.Trim().Length>0)
			{
				int iBerechnung=0;
				if (chb_berechnung.Checked) iBerechnung=1;

				// Deleting by the trimmed text before the insert stops a second entry with the
				// same text; the insert itself passes the untrimmed text.
				tdFunction.Delete_DefaultsUrlaub(taObjekte.eObjektTyp.iUrlaub.ToString(),tf_value.Text.Trim());
				tdFunction.Insert_DefaultsUrlaub(taObjekte.eObjektTyp.iUrlaub.ToString(),0,tf_value.Text,iBerechnung);
				tf_value.Text="";
				chb_berechnung.Checked=false;

				Init_Urlaub();
			}
		}

		//Loeschen
		private void ultraButton21_Click(object sender, System.EventArgs e)
		{
			if (cb_werte.Text.Trim().Length>0)
			{
				cUrlaub cl_urlaub=(cUrlaub)cb_werte.SelectedItem;
				// Entries are deleted by the sText of the selected cUrlaub, not by the text shown
				// in the box.
				tdFunction.Delete_DefaultsUrlaub(taObjekte.eObjektTyp.iUrlaub.ToString(),((cUrlaub)cb_werte.SelectedItem).sText);
				Init_Urlaub();

				tf_value.Text="";
				chb_berechnung.Checked=false;
			}
		}

		private void cb_werte_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Assumes the selection is a cUrlaub; a flag of exactly 1 checks the box, and any
			// other value clears it.
			tf_value.Text=((cUrlaub)cb_werte.SelectedItem).sText;
			if (((cUrlaub)cb_werte.SelectedItem).iBerechnung==1)
			{
				chb_berechnung.Checked=true;
			}
			else chb_berechnung.Checked=false;
		}

	}
}
