/*
 * Lays out the login, bank, person and chronology tab pages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace de.obtenix.store {
	public partial class wObjekt : System.Windows.Forms.Form {
		/// <summary>
		/// Top-docked boxes stack in reverse Add order, putting box 9 topmost.
		/// </summary>
		private void InitializeComponentPart4() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wObjekt));
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();

			this.ultraTabPageControl7.Controls.Add(this.ultraExpandableGroupBox17);
			this.ultraTabPageControl7.Controls.Add(this.ultraExpandableGroupBox11);
			this.ultraTabPageControl7.Controls.Add(this.ultraExpandableGroupBox10);
			this.ultraTabPageControl7.Controls.Add(this.ultraExpandableGroupBox9);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(595, 561);

			// tf_money_aktUrlaub
			this.tf_money_aktUrlaub.Text = "0";
			this.tf_money_aktUrlaub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			// ultraExpandableGroupBox17
			this.ultraExpandableGroupBox17.Controls.Add(this.ultraExpandableGroupBoxPanel17);
			this.ultraExpandableGroupBox17.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox17.ExpandedSize = new System.Drawing.Size(616, 88);
			this.ultraExpandableGroupBox17.Location = new System.Drawing.Point(0, 496);
			this.ultraExpandableGroupBox17.Name = "ultraExpandableGroupBox17";
			this.ultraExpandableGroupBox17.Size = new System.Drawing.Size(595, 88);
			this.ultraExpandableGroupBox17.SupportThemes = false;
			this.ultraExpandableGroupBox17.TabIndex = 3;
			this.ultraExpandableGroupBox17.Text = "Kalendereinstellungen";
			this.ultraExpandableGroupBox17.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel17
			this.ultraExpandableGroupBoxPanel17.Controls.Add(this.nm_kal_ende);
			this.ultraExpandableGroupBoxPanel17.Controls.Add(this.nm_kal_beginn);
			this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label31);
			this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label30);
			this.ultraExpandableGroupBoxPanel17.Controls.Add(this.cb_kal_abstaende);
			this.ultraExpandableGroupBoxPanel17.Controls.Add(this.label29);
			this.ultraExpandableGroupBoxPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel17.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel17.Name = "ultraExpandableGroupBoxPanel17";
			this.ultraExpandableGroupBoxPanel17.Size = new System.Drawing.Size(591, 64);
			this.ultraExpandableGroupBoxPanel17.TabIndex = 0;

			// nm_kal_ende
			this.nm_kal_ende.Location = new System.Drawing.Point(208, 24);
			this.nm_kal_ende.Maximum = new System.Decimal(new Int32[] {23,0,0,0});
			this.nm_kal_ende.Name = "nm_kal_ende";
			this.nm_kal_ende.Size = new System.Drawing.Size(48, 20);
			this.nm_kal_ende.TabIndex = 102;
			this.nm_kal_ende.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nm_kal_ende.Value = new System.Decimal(new Int32[] {23,0,0,0});
			this.nm_kal_ende.ValueChanged += new System.EventHandler(this.nm_kal_ende_ValueChanged);

			// nm_kal_beginn
			this.nm_kal_beginn.Location = new System.Drawing.Point(144, 24);
			this.nm_kal_beginn.Maximum = new System.Decimal(new Int32[] {23,0,0,0});
			this.nm_kal_beginn.Name = "nm_kal_beginn";
			this.nm_kal_beginn.Size = new System.Drawing.Size(48, 20);
			this.nm_kal_beginn.TabIndex = 101;
			this.nm_kal_beginn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nm_kal_beginn.ValueChanged += new System.EventHandler(this.nm_kal_beginn_ValueChanged);

			// label31
			this.label31.Location = new System.Drawing.Point(208, 8);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(48, 16);
			this.label31.TabIndex = 100;
			this.label31.Text = "Ende";

			// label30
			this.label30.Location = new System.Drawing.Point(144, 8);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(48, 16);
			this.label30.TabIndex = 99;
			this.label30.Text = "Beginn";

			// cb_kal_abstaende
			this.cb_kal_abstaende.Location = new System.Drawing.Point(8, 24);
			this.cb_kal_abstaende.Name = "cb_kal_abstaende";
			this.cb_kal_abstaende.Size = new System.Drawing.Size(128, 21);
			this.cb_kal_abstaende.TabIndex = 98;

			// label29
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label29.Location = new System.Drawing.Point(8, 8);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(96, 16);
			this.label29.TabIndex = 97;
			this.label29.Text = "Abstände";

			// ultraExpandableGroupBox11
			this.ultraExpandableGroupBox11.Controls.Add(this.ultraExpandableGroupBoxPanel11);
			this.ultraExpandableGroupBox11.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox11.ExpandedSize = new System.Drawing.Size(616, 168);
			this.ultraExpandableGroupBox11.Location = new System.Drawing.Point(0, 328);
			this.ultraExpandableGroupBox11.Name = "ultraExpandableGroupBox11";
			this.ultraExpandableGroupBox11.Size = new System.Drawing.Size(595, 168);
			this.ultraExpandableGroupBox11.SupportThemes = false;
			this.ultraExpandableGroupBox11.TabIndex = 2;
			this.ultraExpandableGroupBox11.Text = "Rechte";
			this.ultraExpandableGroupBox11.Visible = false;
			this.ultraExpandableGroupBox11.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel11
			this.ultraExpandableGroupBoxPanel11.Controls.Add(this.listView2);
			this.ultraExpandableGroupBoxPanel11.Controls.Add(this.panel5);
			this.ultraExpandableGroupBoxPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel11.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel11.Name = "ultraExpandableGroupBoxPanel11";
			this.ultraExpandableGroupBoxPanel11.Size = new System.Drawing.Size(591, 144);
			this.ultraExpandableGroupBoxPanel11.TabIndex = 0;

			// listView2
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView2.Location = new System.Drawing.Point(0, 40);
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(591, 104);
			this.listView2.TabIndex = 3;
			this.listView2.View = System.Windows.Forms.View.Details;

			// panel5
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.Controls.Add(this.ultraButton19);
			this.panel5.Controls.Add(this.ultraButton20);
			this.panel5.Controls.Add(this.cb_rechte);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(591, 40);
			this.panel5.TabIndex = 2;

			// ultraButton19
			appearance29.Image = resources.GetObject("appearance29.Image");
			this.ultraButton19.Appearance = appearance29;
			this.ultraButton19.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton19.Location = new System.Drawing.Point(648, 8);
			this.ultraButton19.Name = "ultraButton19";
			this.ultraButton19.Size = new System.Drawing.Size(24, 24);
			this.ultraButton19.TabIndex = 100;
			this.toolTip1.SetToolTip(this.ultraButton19, "löschen");

			// ultraButton20
			appearance30.Image = resources.GetObject("appearance30.Image");
			this.ultraButton20.Appearance = appearance30;
			this.ultraButton20.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton20.Location = new System.Drawing.Point(240, 8);
			this.ultraButton20.Name = "ultraButton20";
			this.ultraButton20.Size = new System.Drawing.Size(24, 24);
			this.ultraButton20.TabIndex = 99;
			this.toolTip1.SetToolTip(this.ultraButton20, "speichern");

			// cb_rechte
			this.cb_rechte.Location = new System.Drawing.Point(8, 8);
			this.cb_rechte.Name = "cb_rechte";
			this.cb_rechte.Size = new System.Drawing.Size(232, 21);
			this.cb_rechte.TabIndex = 0;

			// ultraExpandableGroupBox10
			this.ultraExpandableGroupBox10.Controls.Add(this.ultraExpandableGroupBoxPanel10);
			this.ultraExpandableGroupBox10.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox10.ExpandedSize = new System.Drawing.Size(616, 176);
			this.ultraExpandableGroupBox10.Location = new System.Drawing.Point(0, 152);
			this.ultraExpandableGroupBox10.Name = "ultraExpandableGroupBox10";
			this.ultraExpandableGroupBox10.Size = new System.Drawing.Size(595, 176);
			this.ultraExpandableGroupBox10.SupportThemes = false;
			this.ultraExpandableGroupBox10.TabIndex = 1;
			this.ultraExpandableGroupBox10.Text = "Gruppen";
			this.ultraExpandableGroupBox10.Visible = false;
			this.ultraExpandableGroupBox10.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel10
			this.ultraExpandableGroupBoxPanel10.Controls.Add(this.tb_gruppen);
			this.ultraExpandableGroupBoxPanel10.Controls.Add(this.panel4);
			this.ultraExpandableGroupBoxPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel10.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
			this.ultraExpandableGroupBoxPanel10.Size = new System.Drawing.Size(591, 152);
			this.ultraExpandableGroupBoxPanel10.TabIndex = 0;

			// tb_gruppen
			this.tb_gruppen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_gruppen.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.tb_gruppen.Location = new System.Drawing.Point(0, 40);
			this.tb_gruppen.Name = "tb_gruppen";
			this.tb_gruppen.Size = new System.Drawing.Size(591, 112);
			this.tb_gruppen.TabIndex = 2;
			this.tb_gruppen.View = System.Windows.Forms.View.Details;

			// panel4
			this.panel4.BackColor = System.Drawing.Color.Transparent;
			this.panel4.Controls.Add(this.ultraButton18);
			this.panel4.Controls.Add(this.ultraButton17);
			this.panel4.Controls.Add(this.cb_gruppen);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(591, 40);
			this.panel4.TabIndex = 1;

			// ultraButton18
			appearance31.Image = resources.GetObject("appearance31.Image");
			this.ultraButton18.Appearance = appearance31;
			this.ultraButton18.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton18.Location = new System.Drawing.Point(648, 8);
			this.ultraButton18.Name = "ultraButton18";
			this.ultraButton18.Size = new System.Drawing.Size(24, 24);
			this.ultraButton18.TabIndex = 100;
			this.toolTip1.SetToolTip(this.ultraButton18, "löschen");

			// ultraButton17
			appearance32.Image = resources.GetObject("appearance32.Image");
			this.ultraButton17.Appearance = appearance32;
			this.ultraButton17.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton17.Location = new System.Drawing.Point(240, 8);
			this.ultraButton17.Name = "ultraButton17";
			this.ultraButton17.Size = new System.Drawing.Size(24, 24);
			this.ultraButton17.TabIndex = 99;
			this.toolTip1.SetToolTip(this.ultraButton17, "speichern");

			// cb_gruppen
			this.cb_gruppen.Location = new System.Drawing.Point(8, 8);
			this.cb_gruppen.Name = "cb_gruppen";
			this.cb_gruppen.Size = new System.Drawing.Size(232, 21);
			this.cb_gruppen.TabIndex = 0;

			// ultraExpandableGroupBox9
			this.ultraExpandableGroupBox9.BackColor = System.Drawing.Color.Transparent;
			this.ultraExpandableGroupBox9.Controls.Add(this.ultraExpandableGroupBoxPanel9);
			this.ultraExpandableGroupBox9.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox9.ExpandedSize = new System.Drawing.Size(616, 152);
			this.ultraExpandableGroupBox9.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox9.Name = "ultraExpandableGroupBox9";
			this.ultraExpandableGroupBox9.Size = new System.Drawing.Size(595, 152);
			this.ultraExpandableGroupBox9.SupportThemes = false;
			this.ultraExpandableGroupBox9.TabIndex = 0;
			this.ultraExpandableGroupBox9.Text = "Anmeldedaten";
			this.ultraExpandableGroupBox9.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel9
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.ultraButton31);
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.label5);
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.tf_kw2);
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.tf_kw);
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.label3);
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.label4);
			this.ultraExpandableGroupBoxPanel9.Controls.Add(this.tf_benutzer);
			this.ultraExpandableGroupBoxPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel9.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
			this.ultraExpandableGroupBoxPanel9.Size = new System.Drawing.Size(591, 128);
			this.ultraExpandableGroupBoxPanel9.TabIndex = 0;

			// ultraButton31
			appearance33.Image = resources.GetObject("appearance33.Image");
			this.ultraButton31.Appearance = appearance33;
			this.ultraButton31.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton31.Location = new System.Drawing.Point(208, 24);
			this.ultraButton31.Name = "ultraButton31";
			this.ultraButton31.Size = new System.Drawing.Size(24, 24);
			this.ultraButton31.TabIndex = 140;
			this.toolTip1.SetToolTip(this.ultraButton31, "löschen");
			this.ultraButton31.Click += new System.EventHandler(this.ultraButton31_Click);

			// label5
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(8, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 99;
			this.label5.Text = "Kennwortbestätigung";

			// tf_kw2
			this.tf_kw2.Location = new System.Drawing.Point(8, 104);
			this.tf_kw2.Name = "tf_kw2";
			this.tf_kw2.Size = new System.Drawing.Size(192, 20);
			this.tf_kw2.TabIndex = 98;
			this.tf_kw2.Text = "";

			// tf_kw
			this.tf_kw.Location = new System.Drawing.Point(8, 64);
			this.tf_kw.Name = "tf_kw";
			this.tf_kw.Size = new System.Drawing.Size(192, 20);
			this.tf_kw.TabIndex = 97;
			this.tf_kw.Text = "";
			this.tf_kw.TextChanged += new System.EventHandler(this.tf_benutzer_TextChanged);

			// label3
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 16);
			this.label3.TabIndex = 96;
			this.label3.Text = "Benutzername";

			// label4
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(8, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 95;
			this.label4.Text = "Kennwort";

			// tf_benutzer
			this.tf_benutzer.Location = new System.Drawing.Point(8, 24);
			this.tf_benutzer.Name = "tf_benutzer";
			this.tf_benutzer.Size = new System.Drawing.Size(192, 20);
			this.tf_benutzer.TabIndex = 94;
			this.tf_benutzer.Text = "";
			this.tf_benutzer.TextChanged += new System.EventHandler(this.tf_benutzer_TextChanged);

			// ##########################################################################################################################
			// 2. Seite ... Bank
			this.ultraTabPageControl2.Controls.Add(this.ultraExpandableGroupBox4);
			this.ultraTabPageControl2.Controls.Add(this.ultraExpandableGroupBox3);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(595, 561);

			// ultraExpandableGroupBox4
			this.ultraExpandableGroupBox4.BackColor = System.Drawing.Color.Transparent;
			this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel4);
			this.ultraExpandableGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(627, 361);
			this.ultraExpandableGroupBox4.Location = new System.Drawing.Point(0, 240);
			this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
			this.ultraExpandableGroupBox4.Size = new System.Drawing.Size(595, 321);
			this.ultraExpandableGroupBox4.SupportThemes = false;
			this.ultraExpandableGroupBox4.TabIndex = 141;
			this.ultraExpandableGroupBox4.Text = "Rechnungen";
			this.ultraExpandableGroupBox4.Visible = false;
			this.ultraExpandableGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel4
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tb_rg);
			this.ultraExpandableGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
			this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(591, 297);
			this.ultraExpandableGroupBoxPanel4.TabIndex = 0;

			// tb_rg
			this.tb_rg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader40, this.columnHeader41, this.columnHeader45, this.columnHeader46, this.columnHeader47, this.columnHeader48});
			this.tb_rg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_rg.FullRowSelect = true;
			this.tb_rg.GridLines = true;
			this.tb_rg.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.tb_rg.Location = new System.Drawing.Point(0, 0);
			this.tb_rg.Name = "tb_rg";
			this.tb_rg.Size = new System.Drawing.Size(591, 297);
			this.tb_rg.TabIndex = 2;
			this.tb_rg.View = System.Windows.Forms.View.Details;

			// columnHeader40
			this.columnHeader40.Text = "RG-Nummer";
			this.columnHeader40.Width = 90;

			// columnHeader41
			this.columnHeader41.Text = "Datum";
			this.columnHeader41.Width = 80;

			// columnHeader45
			this.columnHeader45.Text = "1.Position";
			this.columnHeader45.Width = 160;

			// columnHeader46
			this.columnHeader46.Text = "Netto";
			this.columnHeader46.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader46.Width = 80;

			// columnHeader47
			this.columnHeader47.Text = "MwSt";
			this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader47.Width = 80;

			// columnHeader48
			this.columnHeader48.Text = "Brutto";
			this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader48.Width = 80;

			// ultraExpandableGroupBox3
			this.ultraExpandableGroupBox3.BackColor = System.Drawing.Color.Transparent;
			this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(627, 240);
			this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
			this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(595, 240);
			this.ultraExpandableGroupBox3.SupportThemes = false;
			this.ultraExpandableGroupBox3.TabIndex = 140;
			this.ultraExpandableGroupBox3.Text = "Bank";
			this.ultraExpandableGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel3
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.panel3);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.panel2);
			this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(591, 216);
			this.ultraExpandableGroupBoxPanel3.TabIndex = 0;

			// panel3
			this.panel3.Controls.Add(this.tb_bank);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 128);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(591, 88);
			this.panel3.TabIndex = 141;

			// tb_bank
			this.tb_bank.AutoSizeMinHeight = 10;
			this.tb_bank.AutoSizeMinWidth = 10;
			this.tb_bank.AutoStretchColumnsToFitWidth = false;
			this.tb_bank.AutoStretchRowsToFitHeight = false;
			this.tb_bank.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_bank.CustomSort = false;
			this.tb_bank.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_bank.GridToolTipActive = true;
			this.tb_bank.Location = new System.Drawing.Point(0, 0);
			this.tb_bank.Name = "tb_bank";
			this.tb_bank.Size = new System.Drawing.Size(591, 88);
			this.tb_bank.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_bank.TabIndex = 0;

			// panel2
			this.panel2.Controls.Add(this.ultraButton29);
			this.panel2.Controls.Add(this.cb_bank);
			this.panel2.Controls.Add(this.cb_kto_typ);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.ultraButton7);
			this.panel2.Controls.Add(this.bt_kto_inhaber);
			this.panel2.Controls.Add(this.ultraButton9);
			this.panel2.Controls.Add(this.cb_bank_ort);
			this.panel2.Controls.Add(this.tf_blz);
			this.panel2.Controls.Add(this.label36);
			this.panel2.Controls.Add(this.label35);
			this.panel2.Controls.Add(this.label34);
			this.panel2.Controls.Add(this.label33);
			this.panel2.Controls.Add(this.label32);
			this.panel2.Controls.Add(this.tf_kto);
			this.panel2.Controls.Add(this.ultraButton10);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(591, 128);
			this.panel2.TabIndex = 140;

			// ultraButton29
			appearance34.Image = resources.GetObject("appearance34.Image");
			this.ultraButton29.Appearance = appearance34;
			this.ultraButton29.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton29.Location = new System.Drawing.Point(192, 64);
			this.ultraButton29.Name = "ultraButton29";
			this.ultraButton29.Size = new System.Drawing.Size(24, 24);
			this.ultraButton29.TabIndex = 145;
			this.toolTip1.SetToolTip(this.ultraButton29, "Seleketionssuche");
			this.ultraButton29.Click += new System.EventHandler(this.ultraButton29_Click);

			// cb_bank
			this.cb_bank.ItemHeight = 13;
			this.cb_bank.Location = new System.Drawing.Point(336, 24);
			this.cb_bank.Name = "cb_bank";
			this.cb_bank.Size = new System.Drawing.Size(160, 21);
			this.cb_bank.TabIndex = 52;
			this.cb_bank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_bank_KeyDown);

			// cb_kto_typ
			this.cb_kto_typ.ItemHeight = 13;
			this.cb_kto_typ.Location = new System.Drawing.Point(248, 64);
			this.cb_kto_typ.Name = "cb_kto_typ";
			this.cb_kto_typ.Size = new System.Drawing.Size(72, 21);
			this.cb_kto_typ.TabIndex = 54;
			this.cb_kto_typ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_kto_typ_KeyDown);

			// label2
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(248, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 16);
			this.label2.TabIndex = 135;
			this.label2.Text = "Type";

			// ultraButton7
			appearance35.Image = resources.GetObject("appearance35.Image");
			this.ultraButton7.Appearance = appearance35;
			this.ultraButton7.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton7.Location = new System.Drawing.Point(216, 64);
			this.ultraButton7.Name = "ultraButton7";
			this.ultraButton7.Size = new System.Drawing.Size(24, 24);
			this.ultraButton7.TabIndex = 134;
			this.toolTip1.SetToolTip(this.ultraButton7, "entfernen");
			this.ultraButton7.Click += new System.EventHandler(this.ultraButton7_Click);

			// bt_kto_inhaber
			this.bt_kto_inhaber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bt_kto_inhaber.Location = new System.Drawing.Point(8, 64);
			this.bt_kto_inhaber.Name = "bt_kto_inhaber";
			this.bt_kto_inhaber.Size = new System.Drawing.Size(184, 21);
			this.bt_kto_inhaber.TabIndex = 53;
			this.bt_kto_inhaber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_kto_inhaber.Click += new System.EventHandler(this.bt_kto_inhaber_Click);

			// ultraButton9
			appearance36.Image = resources.GetObject("appearance36.Image");
			this.ultraButton9.Appearance = appearance36;
			this.ultraButton9.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton9.Location = new System.Drawing.Point(496, 64);
			this.ultraButton9.Name = "ultraButton9";
			this.ultraButton9.Size = new System.Drawing.Size(24, 24);
			this.ultraButton9.TabIndex = 138;
			this.toolTip1.SetToolTip(this.ultraButton9, "speichern");
			this.ultraButton9.Click += new System.EventHandler(this.ultraButton9_Click);

			// cb_bank_ort
			this.cb_bank_ort.ItemHeight = 13;
			this.cb_bank_ort.Location = new System.Drawing.Point(336, 64);
			this.cb_bank_ort.Name = "cb_bank_ort";
			this.cb_bank_ort.Size = new System.Drawing.Size(160, 21);
			this.cb_bank_ort.TabIndex = 55;
			this.cb_bank_ort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_bank_ort_KeyDown);

			// tf_blz
			this.tf_blz.Location = new System.Drawing.Point(160, 24);
			this.tf_blz.Name = "tf_blz";
			this.tf_blz.Size = new System.Drawing.Size(160, 20);
			this.tf_blz.TabIndex = 51;
			this.tf_blz.Text = "";

			// label36
			this.label36.BackColor = System.Drawing.Color.Transparent;
			this.label36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label36.Location = new System.Drawing.Point(160, 8);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(112, 16);
			this.label36.TabIndex = 32;
			this.label36.Text = "Bankleitzahl";

			// label35
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label35.Location = new System.Drawing.Point(336, 8);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(112, 16);
			this.label35.TabIndex = 31;
			this.label35.Text = "Bank";

			// label34
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label34.Location = new System.Drawing.Point(336, 48);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(112, 16);
			this.label34.TabIndex = 30;
			this.label34.Text = "Ort";

			// label33
			this.label33.BackColor = System.Drawing.Color.Transparent;
			this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label33.Location = new System.Drawing.Point(8, 48);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(112, 16);
			this.label33.TabIndex = 29;
			this.label33.Text = "Kontoinhaber";

			// label32
			this.label32.BackColor = System.Drawing.Color.Transparent;
			this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label32.Location = new System.Drawing.Point(8, 8);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(112, 16);
			this.label32.TabIndex = 28;
			this.label32.Text = "Kontonummer";

			// tf_kto
			this.tf_kto.Location = new System.Drawing.Point(8, 24);
			this.tf_kto.Name = "tf_kto";
			this.tf_kto.Size = new System.Drawing.Size(136, 20);
			this.tf_kto.TabIndex = 50;
			this.tf_kto.Text = "";

			// ultraButton10
			appearance37.Image = resources.GetObject("appearance37.Image");
			this.ultraButton10.Appearance = appearance37;
			this.ultraButton10.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton10.Location = new System.Drawing.Point(8, 96);
			this.ultraButton10.Name = "ultraButton10";
			this.ultraButton10.Size = new System.Drawing.Size(24, 24);
			this.ultraButton10.TabIndex = 139;
			this.toolTip1.SetToolTip(this.ultraButton10, "löschen");
			this.ultraButton10.Click += new System.EventHandler(this.ultraButton10_Click);

			// ##########################################################################################################################
			// 3. Seite ... Personen
			this.ultraTabPageControl3.Controls.Add(this.tb_fam);
			this.ultraTabPageControl3.Controls.Add(this.ultraExpandableGroupBox6);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(595, 561);

			// tb_fam
			this.tb_fam.AutoSizeMinHeight = 10;
			this.tb_fam.AutoSizeMinWidth = 10;
			this.tb_fam.AutoStretchColumnsToFitWidth = false;
			this.tb_fam.AutoStretchRowsToFitHeight = false;
			this.tb_fam.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_fam.CustomSort = false;
			this.tb_fam.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_fam.GridToolTipActive = true;
			this.tb_fam.Location = new System.Drawing.Point(0, 112);
			this.tb_fam.Name = "tb_fam";
			this.tb_fam.Size = new System.Drawing.Size(595, 449);
			this.tb_fam.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_fam.TabIndex = 1;
			this.tb_fam.DoubleClick += new System.EventHandler(this.tb_fam_DoubleClick);

			// ultraExpandableGroupBox6
			this.ultraExpandableGroupBox6.BackColor = System.Drawing.Color.Transparent;
			this.ultraExpandableGroupBox6.Controls.Add(this.ultraExpandableGroupBoxPanel6);
			this.ultraExpandableGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox6.ExpandedSize = new System.Drawing.Size(627, 112);
			this.ultraExpandableGroupBox6.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox6.Name = "ultraExpandableGroupBox6";
			this.ultraExpandableGroupBox6.Size = new System.Drawing.Size(595, 112);
			this.ultraExpandableGroupBox6.SupportThemes = false;
			this.ultraExpandableGroupBox6.TabIndex = 0;
			this.ultraExpandableGroupBox6.Text = "Zuordnung";
			this.ultraExpandableGroupBox6.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel6
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraButton30);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraButton14);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.cb_famstatus_sec);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.cb_famstatus);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tf_perbez);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tf_self);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraButton13);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraButton12);
			this.ultraExpandableGroupBoxPanel6.Controls.Add(this.ultraButton11);
			this.ultraExpandableGroupBoxPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel6.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
			this.ultraExpandableGroupBoxPanel6.Size = new System.Drawing.Size(591, 88);
			this.ultraExpandableGroupBoxPanel6.TabIndex = 0;

			// ultraButton30
			appearance38.Image = resources.GetObject("appearance38.Image");
			this.ultraButton30.Appearance = appearance38;
			this.ultraButton30.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton30.Location = new System.Drawing.Point(8, 62);
			this.ultraButton30.Name = "ultraButton30";
			this.ultraButton30.Size = new System.Drawing.Size(24, 24);
			this.ultraButton30.TabIndex = 143;
			this.toolTip1.SetToolTip(this.ultraButton30, "entfernen");
			this.ultraButton30.Click += new System.EventHandler(this.ultraButton30_Click);

			// ultraButton14
			appearance39.Image = resources.GetObject("appearance39.Image");
			this.ultraButton14.Appearance = appearance39;
			this.ultraButton14.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton14.Location = new System.Drawing.Point(416, 30);
			this.ultraButton14.Name = "ultraButton14";
			this.ultraButton14.Size = new System.Drawing.Size(24, 24);
			this.ultraButton14.TabIndex = 142;
			this.toolTip1.SetToolTip(this.ultraButton14, "speichern");
			this.ultraButton14.Click += new System.EventHandler(this.ultraButton14_Click);

			// cb_famstatus_sec
			this.cb_famstatus_sec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_famstatus_sec.ItemHeight = 13;
			this.cb_famstatus_sec.Location = new System.Drawing.Point(288, 32);
			this.cb_famstatus_sec.Name = "cb_famstatus_sec";
			this.cb_famstatus_sec.Size = new System.Drawing.Size(125, 21);
			this.cb_famstatus_sec.TabIndex = 141;
			this.cb_famstatus_sec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_famstatus_KeyDown);

			// cb_famstatus
			this.cb_famstatus.ItemHeight = 13;
			this.cb_famstatus.Location = new System.Drawing.Point(288, 8);
			this.cb_famstatus.Name = "cb_famstatus";
			this.cb_famstatus.Size = new System.Drawing.Size(125, 21);
			this.cb_famstatus.TabIndex = 140;
			this.cb_famstatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_famstatus_KeyDown);
			this.cb_famstatus.SelectedIndexChanged += new System.EventHandler(this.cb_famstatus_SelectedIndexChanged);

			// tf_perbez
			this.tf_perbez.Location = new System.Drawing.Point(112, 32);
			this.tf_perbez.Name = "tf_perbez";
			this.tf_perbez.ReadOnly = true;
			this.tf_perbez.Size = new System.Drawing.Size(168, 20);
			this.tf_perbez.TabIndex = 139;
			this.tf_perbez.Text = "";

			// tf_self
			this.tf_self.Location = new System.Drawing.Point(112, 8);
			this.tf_self.Name = "tf_self";
			this.tf_self.ReadOnly = true;
			this.tf_self.Size = new System.Drawing.Size(168, 20);
			this.tf_self.TabIndex = 138;
			this.tf_self.Text = "";

			// ultraButton13
			appearance40.Image = resources.GetObject("appearance40.Image");
			this.ultraButton13.Appearance = appearance40;
			this.ultraButton13.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton13.Location = new System.Drawing.Point(72, 30);
			this.ultraButton13.Name = "ultraButton13";
			this.ultraButton13.Size = new System.Drawing.Size(24, 24);
			this.ultraButton13.TabIndex = 137;
			this.toolTip1.SetToolTip(this.ultraButton13, "entfernen");
			this.ultraButton13.Click += new System.EventHandler(this.ultraButton13_Click);

			// ultraButton12
			appearance41.Image = resources.GetObject("appearance41.Image");
			this.ultraButton12.Appearance = appearance41;
			this.ultraButton12.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton12.Location = new System.Drawing.Point(40, 30);
			this.ultraButton12.Name = "ultraButton12";
			this.ultraButton12.Size = new System.Drawing.Size(24, 24);
			this.ultraButton12.TabIndex = 136;
			this.toolTip1.SetToolTip(this.ultraButton12, "Seleketionssuche");
			this.ultraButton12.Click += new System.EventHandler(this.ultraButton12_Click);

			// ultraButton11
			appearance42.Image = resources.GetObject("appearance42.Image");
			this.ultraButton11.Appearance = appearance42;
			this.ultraButton11.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton11.Location = new System.Drawing.Point(8, 30);
			this.ultraButton11.Name = "ultraButton11";
			this.ultraButton11.Size = new System.Drawing.Size(24, 24);
			this.ultraButton11.TabIndex = 135;
			this.toolTip1.SetToolTip(this.ultraButton11, "neue Personenakte");
			this.ultraButton11.Click += new System.EventHandler(this.ultraButton11_Click);

			// ##########################################################################################################################
			// 4. Seite ... Chronlogie
			this.ultraTabPageControl4.Controls.Add(this.tb_hist);
			this.ultraTabPageControl4.Controls.Add(this.ultraExpandableGroupBox7);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(595, 561);

			// tb_hist
			this.tb_hist.AutoSizeMinHeight = 10;
			this.tb_hist.AutoSizeMinWidth = 10;
			this.tb_hist.AutoStretchColumnsToFitWidth = false;
			this.tb_hist.AutoStretchRowsToFitHeight = false;
			this.tb_hist.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_hist.CustomSort = false;
			this.tb_hist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_hist.GridToolTipActive = true;
			this.tb_hist.Location = new System.Drawing.Point(0, 72);
			this.tb_hist.Name = "tb_hist";
			this.tb_hist.Size = new System.Drawing.Size(595, 489);
			this.tb_hist.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_hist.TabIndex = 1;
			this.tb_hist.DoubleClick += new System.EventHandler(this.tb_hist_DoubleClick);

			// ultraExpandableGroupBox7
			this.ultraExpandableGroupBox7.Controls.Add(this.ultraExpandableGroupBoxPanel7);
			this.ultraExpandableGroupBox7.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox7.ExpandedSize = new System.Drawing.Size(627, 72);
			this.ultraExpandableGroupBox7.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox7.Name = "ultraExpandableGroupBox7";
			this.ultraExpandableGroupBox7.Size = new System.Drawing.Size(595, 72);
			this.ultraExpandableGroupBox7.SupportThemes = false;
			this.ultraExpandableGroupBox7.TabIndex = 0;
			this.ultraExpandableGroupBox7.Text = "Chronlogie";
			this.ultraExpandableGroupBox7.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;

			// ultraExpandableGroupBoxPanel7
			this.ultraExpandableGroupBoxPanel7.Controls.Add(this.ultraLabel8);
			this.ultraExpandableGroupBoxPanel7.Controls.Add(this.cb_history);
			this.ultraExpandableGroupBoxPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel7.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
			this.ultraExpandableGroupBoxPanel7.Size = new System.Drawing.Size(591, 48);
			this.ultraExpandableGroupBoxPanel7.TabIndex = 0;

			// ultraLabel8
			this.ultraLabel8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(72, 16);
			this.ultraLabel8.TabIndex = 142;
			this.ultraLabel8.Text = "Anzeigen";

			// cb_history
			this.cb_history.ItemHeight = 13;
			this.cb_history.Items.AddRange(new object[] {
															"alles",
															"Emails",
															"Termine",
															"Texte",
															"Wiedervorlagen"});
			this.cb_history.Location = new System.Drawing.Point(8, 24);
			this.cb_history.Name = "cb_history";
			this.cb_history.Size = new System.Drawing.Size(168, 21);
			this.cb_history.TabIndex = 141;
			this.cb_history.SelectedIndexChanged += new System.EventHandler(this.cb_history_SelectedIndexChanged);

			// ultraTabPageControl5
			this.ultraTabPageControl5.Controls.Add(this.ultraExpandableGroupBox8);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(595, 561);
		}
	}
}
