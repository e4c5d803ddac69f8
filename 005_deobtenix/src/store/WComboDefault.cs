/*
 * Lets the user pick one combobox type from a sorted list and manage that type's default values:
 * add a new value, delete the selected one, or, for the sound type only, also store a chosen .wav
 * file alongside the value. The constructor fills the type list and selects the entry whose iInt
 * matches the given id. Every change is written through tdFunction, and cb_werte is then replaced
 * by the box that get_Combo_Defaults returns for the current iId. Picking another type in cb_combo
 * reassigns iId, so later add and delete calls act on that type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;

using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für WComboDefault.
	/// </summary>
	public class wComboDefault : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.Misc.UltraButton ultraButton5;
		private Infragistics.Win.Misc.UltraButton ultraButton21;
		private System.Windows.Forms.ComboBox cb_combo;

		/// <summary>
		/// Id of the combobox type being edited; -1 until the constructor sets it, and reassigned
		/// whenever cb_combo's selection changes.
		/// </summary>
		private int _iId = -1;
		public int iId
		{
			get { return _iId; }
			set { _iId = value; }
		}
		private System.Windows.Forms.ComboBox cb_werte;
		public System.Windows.Forms.TextBox tf_value;
		public System.Windows.Forms.TextBox tf_datei;
		private System.Windows.Forms.Label lb_datei;
		private Infragistics.Win.Misc.UltraButton bt_datei;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public wComboDefault(int __iId)
		{
			_iId = __iId;
			InitializeComponent();
			//Alles auf default setzen
			ArrayList al_combos=taObjekte.alComboboxenDefault;
			// Sort works in place on the list object taken from taObjekte, so its order is changed
			// there too.
			al_combos.Sort();
			cb_combo.Items.Clear();
			foreach (cDbClass cl_combo in al_combos)
			{
				cb_combo.Items.Add(cl_combo);
				// Setting SelectedIndex here raises cb_combo_SelectedIndexChanged, which is
				// already wired up, so the value list and the file row are set for this type
				// during construction.
				if (cl_combo.iInt==iId) cb_combo.SelectedIndex=cb_combo.Items.Count-1;
			}

			// If no entry matched the id, nothing was selected, so the value list is loaded here
			// for the id as passed in.
			cb_werte=tdFunction.get_Combo_Defaults(iId,cb_werte);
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
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.cb_combo = new System.Windows.Forms.ComboBox();
			this.label56 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cb_werte = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tf_value = new System.Windows.Forms.TextBox();
			this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton21 = new Infragistics.Win.Misc.UltraButton();
			this.tf_datei = new System.Windows.Forms.TextBox();
			this.lb_datei = new System.Windows.Forms.Label();
			this.bt_datei = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cb_combo
			// 
			this.cb_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_combo.ItemHeight = 13;
			this.cb_combo.Location = new System.Drawing.Point(72, 8);
			this.cb_combo.Name = "cb_combo";
			this.cb_combo.Size = new System.Drawing.Size(256, 21);
			this.cb_combo.TabIndex = 115;
			this.cb_combo.SelectedIndexChanged += new System.EventHandler(this.cb_combo_SelectedIndexChanged);
			// 
			// label56
			// 
			this.label56.BackColor = System.Drawing.Color.Transparent;
			this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label56.Location = new System.Drawing.Point(8, 8);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(64, 16);
			this.label56.TabIndex = 116;
			this.label56.Text = "Combobox";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 117;
			this.label1.Text = "Werte";
			// 
			// cb_werte
			// 
			this.cb_werte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_werte.ItemHeight = 13;
			this.cb_werte.Location = new System.Drawing.Point(72, 32);
			this.cb_werte.Name = "cb_werte";
			this.cb_werte.Size = new System.Drawing.Size(232, 21);
			this.cb_werte.TabIndex = 118;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 119;
			this.label2.Text = "neuer Wert";
			// 
			// tf_value
			// 
			this.tf_value.Location = new System.Drawing.Point(72, 56);
			this.tf_value.Name = "tf_value";
			this.tf_value.Size = new System.Drawing.Size(232, 20);
			this.tf_value.TabIndex = 145;
			this.tf_value.Text = "";
			// 
			// ultraButton5
			// 
			appearance1.Image = ((System.Drawing.Image)(resources.GetObject("appearance1.Image")));
			this.ultraButton5.Appearance = appearance1;
			this.ultraButton5.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton5.Location = new System.Drawing.Point(304, 56);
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
			this.ultraButton21.Location = new System.Drawing.Point(304, 32);
			this.ultraButton21.Name = "ultraButton21";
			this.ultraButton21.Size = new System.Drawing.Size(24, 24);
			this.ultraButton21.TabIndex = 147;
			this.ultraButton21.Click += new System.EventHandler(this.ultraButton21_Click);
			// 
			// tf_datei
			// 
			this.tf_datei.Location = new System.Drawing.Point(72, 80);
			this.tf_datei.Name = "tf_datei";
			this.tf_datei.ReadOnly = true;
			this.tf_datei.Size = new System.Drawing.Size(232, 20);
			this.tf_datei.TabIndex = 148;
			this.tf_datei.Text = "";
			// 
			// lb_datei
			// 
			this.lb_datei.BackColor = System.Drawing.Color.Transparent;
			this.lb_datei.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lb_datei.Location = new System.Drawing.Point(8, 80);
			this.lb_datei.Name = "lb_datei";
			this.lb_datei.Size = new System.Drawing.Size(64, 16);
			this.lb_datei.TabIndex = 149;
			this.lb_datei.Text = "Datei";
			// 
			// bt_datei
			// 
			appearance3.Image = ((System.Drawing.Image)(resources.GetObject("appearance3.Image")));
			this.bt_datei.Appearance = appearance3;
			this.bt_datei.BackColor = System.Drawing.Color.Transparent;
			this.bt_datei.Location = new System.Drawing.Point(304, 80);
			this.bt_datei.Name = "bt_datei";
			this.bt_datei.Size = new System.Drawing.Size(24, 24);
			this.bt_datei.TabIndex = 150;
			this.bt_datei.Click += new System.EventHandler(this.bt_datei_Click);
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(320, 80);
			this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBoxExpanded;
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(336, 118);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 151;
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_werte);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_datei);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_value);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_combo);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton21);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.bt_datei);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label56);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton5);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lb_datei);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 4);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(332, 112);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// wComboDefault
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(336, 118);
			this.Controls.Add(this.ultraExpandableGroupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wComboDefault";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Combobox Standardwerte";
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//Hinzufügen
		private void ultraButton5_Click(object sender, System.EventArgs e)
		{
			if (iId==(int)taObjekte.eComboBox.iSound)
			{
				// A sound entry is saved only when both a trimmed value and a file path exist.
				if ((tf_value.Text.Trim().Length>0)&&(tf_datei.Text.Length>0))
				{
					// The file is stored first because the value and its file description both use
					// the returned object's sObjekt key.
					cFile cl_file=tdFunction.Insert_File(tf_datei.Text.Trim());

					tdFunction.Insert_Value_in_DefaultCombo(iId,tf_value.Text.Trim(),cl_file.sObjekt);
					tdFunction.Insert_File_Desc(Convert.ToString((int)taObjekte.eComboBox.iSound),0,tf_value.Text.Trim(),cl_file.sExtension,cl_file.sSize,cl_file.sObjekt);
					cb_werte=tdFunction.get_Combo_Defaults(iId,cb_werte);
					
					tf_value.Text="";
					tf_datei.Text="";
				}
			}
			else
			{
				if (tf_value.Text.Trim().Length>0)
				{
					// Types other than sound store an empty string as the file key.
					tdFunction.Insert_Value_in_DefaultCombo(iId,tf_value.Text.Trim(),"");
					cb_werte=tdFunction.get_Combo_Defaults(iId,cb_werte);
					tf_value.Text="";
				}
			}
		}

		//Loeschen
		private void ultraButton21_Click(object sender, System.EventArgs e)
		{
			if (cb_werte.Text.Trim().Length>0)
			{
				// The cast assumes every item in cb_werte is a cDefault; its sFObjekt gives the
				// delete call the file key that belongs to the value.
				cDefault cl_default=(cDefault)cb_werte.SelectedItem;
				tdFunction.Delete_Value_in_DefaultCombo(iId,cb_werte.Text.Trim(),cl_default.sFObjekt);
				cb_werte=tdFunction.get_Combo_Defaults(iId,cb_werte);
				tf_value.Text="";
			}
		}

		private void cb_combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				cDbClass cl_combo=(cDbClass)cb_combo.SelectedItem;
				iId=cl_combo.iInt;
				cb_werte=tdFunction.get_Combo_Defaults(iId,cb_werte);

				if (iId==(int)taObjekte.eComboBox.iSound)
				{
					// The form is 152 high for the sound type and 130 otherwise, which shows or
					// hides the file row at y 80.
					this.Height=152;
					bt_datei.Visible=true;
					lb_datei.Visible=true;
					tf_datei.Visible=true;
				}
				else
				{
					this.Height=130;
					bt_datei.Visible=false;
					lb_datei.Visible=false;
					tf_datei.Visible=false;
				}
				cb_werte.Text="";
			}
			catch (Exception){}
		}

		/// <summary>
		/// Only a confirmed dialog writes the path; tf_datei is read-only, so this is its only
		/// input.
		/// </summary>
		private void bt_datei_Click(object sender, System.EventArgs e)
		{
			//OpenFileDialog
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "Sounddateien (*.wav)|*.wav" ;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				tf_datei.Text=openFileDialog1.FileName;
			}
		}

	}
}
