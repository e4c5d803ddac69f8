/*
 * Positions, sizes, labels, tab order, button images and event handlers are set for the vacation,
 * salary, e-mail, connection-data and master-data controls.
 */
namespace de.obtenix.store {
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    using SourceGrid2;
    using SourceGrid2.Cells;

    using Infragistics.Win.UltraWinTabControl;

    public partial class wObjekt : System.Windows.Forms.Form {
        /// <summary>
        /// The controls and toolTip1 must already exist, since every statement dereferences them;
        /// button images are loaded from the form's resources by appearance key.
        /// </summary>
        private void InitializeComponentPart2() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wObjekt));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();



            this.cb_urlaub_bist.Leave += new System.EventHandler(this.cb_urlaub_bist_Leave);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(296, 8);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(48, 16);
            this.label49.TabIndex = 156;
            this.label49.Text = "Anteil";
            // 
            // cb_urlaub_vont
            // 
            this.cb_urlaub_vont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_urlaub_vont.Items.AddRange(new object[] {
                                                                "voll",
                                                                "halb"});
            this.cb_urlaub_vont.Location = new System.Drawing.Point(112, 24);
            this.cb_urlaub_vont.Name = "cb_urlaub_vont";
            this.cb_urlaub_vont.Size = new System.Drawing.Size(72, 21);
            this.cb_urlaub_vont.TabIndex = 201;
            this.cb_urlaub_vont.Leave += new System.EventHandler(this.cb_urlaub_vont_Leave);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(112, 8);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(48, 16);
            this.label48.TabIndex = 154;
            this.label48.Text = "Anteil";
            // 
            // tf_urlaub_bis
            // 
            this.tf_urlaub_bis.Location = new System.Drawing.Point(192, 24);
            this.tf_urlaub_bis.Name = "tf_urlaub_bis";
            this.tf_urlaub_bis.Size = new System.Drawing.Size(80, 20);
            this.tf_urlaub_bis.TabIndex = 202;
            this.tf_urlaub_bis.Text = "";
            this.tf_urlaub_bis.Leave += new System.EventHandler(this.tf_urlaub_bis_Leave);
            // 
            // ultraButton40
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.ultraButton40.Appearance = appearance6;
            this.ultraButton40.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton40.Location = new System.Drawing.Point(272, 24);
            this.ultraButton40.Name = "ultraButton40";
            this.ultraButton40.Size = new System.Drawing.Size(21, 21);
            this.ultraButton40.TabIndex = 153;
            this.ultraButton40.Click += new System.EventHandler(this.ultraButton40_Click);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(192, 8);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(88, 16);
            this.label47.TabIndex = 151;
            this.label47.Text = "bis";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 8);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(88, 16);
            this.label46.TabIndex = 150;
            this.label46.Text = "von";
            // 
            // tf_urlaub_von
            // 
            this.tf_urlaub_von.Location = new System.Drawing.Point(8, 24);
            this.tf_urlaub_von.Name = "tf_urlaub_von";
            this.tf_urlaub_von.Size = new System.Drawing.Size(80, 20);
            this.tf_urlaub_von.TabIndex = 200;
            this.tf_urlaub_von.Text = "";
            this.tf_urlaub_von.Leave += new System.EventHandler(this.tf_urlaub_von_Leave);
            // 
            // ultraButton39
            // 
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.ultraButton39.Appearance = appearance7;
            this.ultraButton39.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton39.Location = new System.Drawing.Point(88, 24);
            this.ultraButton39.Name = "ultraButton39";
            this.ultraButton39.Size = new System.Drawing.Size(21, 21);
            this.ultraButton39.TabIndex = 149;
            this.ultraButton39.Click += new System.EventHandler(this.ultraButton39_Click);
            this.ultraTabPageControl11.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                this.ugb_money});
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(591, 455);
            // 
            // ugb_money
            // 
            this.ugb_money.BackColor = System.Drawing.Color.Transparent;
            this.ugb_money.Controls.Add(this.ultraExpandableGroupBoxPanel20);
            this.ugb_money.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugb_money.ExpandedSize = new System.Drawing.Size(751, 112);
            this.ugb_money.Location = new System.Drawing.Point(0, 0);
            this.ugb_money.Name = "ugb_money";
            this.ugb_money.Size = new System.Drawing.Size(591, 112);
            this.ugb_money.SupportThemes = false;
            this.ugb_money.TabIndex = 2;
            this.ugb_money.Text = "Übersicht";
            this.ugb_money.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel20
            // 
            this.ultraExpandableGroupBoxPanel20.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                          this.nm_money_sim,
                                                                                                          this.nm_money_siw,
                                                                                                          this.nm_money_atw,
                                                                                                          this.label43,
                                                                                                          this.label41,
                                                                                                          this.label40,
                                                                                                          this.rb_sjg,
                                                                                                          this.rb_sfim,
                                                                                                          this.nm_money_urlaub,
                                                                                                          this.label39,
                                                                                                          this.tf_money_gehalt,
                                                                                                          this.label37});
            this.ultraExpandableGroupBoxPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel20.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel20.Name = "ultraExpandableGroupBoxPanel20";
            this.ultraExpandableGroupBoxPanel20.Size = new System.Drawing.Size(587, 88);
            this.ultraExpandableGroupBoxPanel20.TabIndex = 0;
            // 
            // nm_money_sim
            // 
            this.nm_money_sim.DecimalPlaces = 2;
            this.nm_money_sim.Location = new System.Drawing.Point(192, 24);
            this.nm_money_sim.Maximum = new System.Decimal(new int[] {
                                                                         1000,
                                                                         0,
                                                                         0,
                                                                         0});
            this.nm_money_sim.Name = "nm_money_sim";
            this.nm_money_sim.Size = new System.Drawing.Size(64, 20);
            this.nm_money_sim.TabIndex = 160;
            this.nm_money_sim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nm_money_siw
            // 
            this.nm_money_siw.DecimalPlaces = 2;
            this.nm_money_siw.Location = new System.Drawing.Point(192, 64);
            this.nm_money_siw.Maximum = new System.Decimal(new int[] {
                                                                         1000,
                                                                         0,
                                                                         0,
                                                                         0});
            this.nm_money_siw.Name = "nm_money_siw";
            this.nm_money_siw.Size = new System.Drawing.Size(64, 20);
            this.nm_money_siw.TabIndex = 159;
            this.nm_money_siw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nm_money_siw.ValueChanged += new System.EventHandler(this.nm_money_siw_ValueChanged);
            this.nm_money_siw.Leave += new System.EventHandler(this.nm_money_siw_Leave);
            // 
            // nm_money_atw
            // 
            this.nm_money_atw.Location = new System.Drawing.Point(296, 24);
            this.nm_money_atw.Maximum = new System.Decimal(new int[] {
                                                                         7,
                                                                         0,
                                                                         0,
                                                                         0});
            this.nm_money_atw.Name = "nm_money_atw";
            this.nm_money_atw.Size = new System.Drawing.Size(48, 20);
            this.nm_money_atw.TabIndex = 158;
            this.nm_money_atw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(296, 8);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(104, 16);
            this.label43.TabIndex = 157;
            this.label43.Text = "Arbeitstage Woche";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(192, 48);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(104, 16);
            this.label41.TabIndex = 155;
            this.label41.Text = "Stunden in Woche";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(192, 8);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(96, 16);
            this.label40.TabIndex = 154;
            this.label40.Text = "Stunden im Monat";
            // 
            // rb_sjg
            // 
            this.rb_sjg.Location = new System.Drawing.Point(8, 64);
            this.rb_sjg.Name = "rb_sjg";
            this.rb_sjg.Size = new System.Drawing.Size(144, 16);
            this.rb_sjg.TabIndex = 152;
            this.rb_sjg.Text = "Stunden Jahresgehalt";
            // 
            // rb_sfim
            // 
            this.rb_sfim.Location = new System.Drawing.Point(8, 48);
            this.rb_sfim.Name = "rb_sfim";
            this.rb_sfim.Size = new System.Drawing.Size(144, 16);
            this.rb_sfim.TabIndex = 151;
            this.rb_sfim.Text = "Stunden Fix im Monat";
            this.rb_sfim.CheckedChanged += new System.EventHandler(this.rb_sfim_CheckedChanged);
            // 
            // nm_money_urlaub
            // 
            this.nm_money_urlaub.Location = new System.Drawing.Point(128, 24);
            this.nm_money_urlaub.Name = "nm_money_urlaub";
            this.nm_money_urlaub.Size = new System.Drawing.Size(48, 20);
            this.nm_money_urlaub.TabIndex = 150;
            this.nm_money_urlaub.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(128, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 16);
            this.label39.TabIndex = 148;
            this.label39.Text = "Urlaub";
            // 
            // tf_money_gehalt
            // 
            this.tf_money_gehalt.Location = new System.Drawing.Point(8, 24);
            this.tf_money_gehalt.Name = "tf_money_gehalt";
            this.tf_money_gehalt.Size = new System.Drawing.Size(104, 20);
            this.tf_money_gehalt.TabIndex = 147;
            this.tf_money_gehalt.Text = "";
            this.tf_money_gehalt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tf_money_gehalt.Leave += new System.EventHandler(this.tf_money_gehalt_Leave);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(88, 16);
            this.label37.TabIndex = 0;
            this.label37.Text = "Gehalt im Monat";


            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                               this.panel1,
                                                                                               this.ultraExpandableGroupBox5});
            this.ultraTabPageControl1.Location = new System.Drawing.Point(92, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(595, 561);
            // 
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.Transparent;

            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.ultraExpandableGroupBox1,
                                                                                 this.ultraExpandableGroupBox2});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 408);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(595, 153);
            this.panel1.TabIndex = 134;
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraExpandableGroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                   this.ultraExpandableGroupBoxPanel1});
            this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(312, 193);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(304, 0);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(291, 153);
            this.ultraExpandableGroupBox1.SupportThemes = false;
            this.ultraExpandableGroupBox1.TabIndex = 95;
            this.ultraExpandableGroupBox1.Text = "Emailadressen";
            this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                        this.tb_pa_emails,
                                                                                                        this.panel9});
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(287, 129);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // tb_pa_emails
            // 
            this.tb_pa_emails.AutoSizeMinHeight = 10;
            this.tb_pa_emails.AutoSizeMinWidth = 10;
            this.tb_pa_emails.AutoStretchColumnsToFitWidth = false;
            this.tb_pa_emails.AutoStretchRowsToFitHeight = false;
            this.tb_pa_emails.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_pa_emails.CustomSort = false;
            this.tb_pa_emails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_pa_emails.GridToolTipActive = true;
            this.tb_pa_emails.Location = new System.Drawing.Point(0, 64);
            this.tb_pa_emails.Name = "tb_pa_emails";
            this.tb_pa_emails.Size = new System.Drawing.Size(287, 65);
            this.tb_pa_emails.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_pa_emails.TabIndex = 101;
            // 
            // panel9
            // 
            this.panel9.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                this.tf_pa_email,
                                                                                this.ultraButton4,
                                                                                this.ultraButton3});
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(287, 64);
            this.panel9.TabIndex = 100;
            // 
            // tf_pa_email
            // 
            this.tf_pa_email.Location = new System.Drawing.Point(0, 8);
            this.tf_pa_email.Name = "tf_pa_email";
            this.tf_pa_email.Size = new System.Drawing.Size(248, 20);
            this.tf_pa_email.TabIndex = 29;
            this.tf_pa_email.Text = "";
            // 
            // ultraButton4
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.ultraButton4.Appearance = appearance8;
            this.ultraButton4.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton4.Location = new System.Drawing.Point(8, 32);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(24, 24);
            this.ultraButton4.TabIndex = 99;
            this.toolTip1.SetToolTip(this.ultraButton4, "löschen");
            this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
            // 
            // ultraButton3
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.ultraButton3.Appearance = appearance9;
            this.ultraButton3.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton3.Location = new System.Drawing.Point(248, 8);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(24, 24);
            this.ultraButton3.TabIndex = 30;
            this.toolTip1.SetToolTip(this.ultraButton3, "speichern");
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // ultraExpandableGroupBox2
            // 
            this.ultraExpandableGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.ultraExpandableGroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                   this.ultraExpandableGroupBoxPanel2});
            this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(304, 193);
            this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
            this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(304, 153);
            this.ultraExpandableGroupBox2.SupportThemes = false;
            this.ultraExpandableGroupBox2.TabIndex = 120;
            this.ultraExpandableGroupBox2.Text = "Verbindungsdaten";
            this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                        this.tb_pa_vdaten,
                                                                                                        this.panel8});
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(300, 129);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // tb_pa_vdaten
            // 
            this.tb_pa_vdaten.AutoSizeMinHeight = 10;
            this.tb_pa_vdaten.AutoSizeMinWidth = 10;
            this.tb_pa_vdaten.AutoStretchColumnsToFitWidth = false;
            this.tb_pa_vdaten.AutoStretchRowsToFitHeight = false;
            this.tb_pa_vdaten.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.tb_pa_vdaten.CustomSort = false;
            this.tb_pa_vdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_pa_vdaten.GridToolTipActive = true;
            this.tb_pa_vdaten.Location = new System.Drawing.Point(0, 64);
            this.tb_pa_vdaten.Name = "tb_pa_vdaten";
            this.tb_pa_vdaten.Size = new System.Drawing.Size(300, 65);
            this.tb_pa_vdaten.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_pa_vdaten.TabIndex = 125;
            // 
            // panel8
            // 
            this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.ultraButton6,
                                                                                 this.cb_pa_vtyp,
                                                                                 this.tf_pa_vtext,
                                                                                 this.ultraButton5});
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(300, 64);
            this.panel8.TabIndex = 124;
            // 
            // ultraButton6
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.ultraButton6.Appearance = appearance10;
            this.ultraButton6.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton6.Location = new System.Drawing.Point(8, 32);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Size = new System.Drawing.Size(24, 24);
            this.ultraButton6.TabIndex = 123;
            this.toolTip1.SetToolTip(this.ultraButton6, "löschen");
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // cb_pa_vtyp
            // 
            this.cb_pa_vtyp.ItemHeight = 13;
            this.cb_pa_vtyp.Location = new System.Drawing.Point(8, 8);
            this.cb_pa_vtyp.Name = "cb_pa_vtyp";
            this.cb_pa_vtyp.Size = new System.Drawing.Size(96, 21);
            this.cb_pa_vtyp.TabIndex = 26;
            this.cb_pa_vtyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_vtyp_KeyDown);
            // 
            // tf_pa_vtext
            // 
            this.tf_pa_vtext.Location = new System.Drawing.Point(112, 8);
            this.tf_pa_vtext.Name = "tf_pa_vtext";
            this.tf_pa_vtext.Size = new System.Drawing.Size(152, 20);
            this.tf_pa_vtext.TabIndex = 27;
            this.tf_pa_vtext.Text = "";
            // 
            // ultraButton5
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.ultraButton5.Appearance = appearance11;
            this.ultraButton5.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton5.Location = new System.Drawing.Point(264, 8);
            this.ultraButton5.Name = "ultraButton5";
            this.ultraButton5.Size = new System.Drawing.Size(24, 24);
            this.ultraButton5.TabIndex = 28;
            this.toolTip1.SetToolTip(this.ultraButton5, "speichern");
            this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
            // 
            // ultraExpandableGroupBox5
            // 
            this.ultraExpandableGroupBox5.BackColor = System.Drawing.Color.Transparent;
            this.ultraExpandableGroupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                   this.ultraExpandableGroupBoxPanel5});
            this.ultraExpandableGroupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraExpandableGroupBox5.ExpandedSize = new System.Drawing.Size(616, 408);
            this.ultraExpandableGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.ultraExpandableGroupBox5.Name = "ultraExpandableGroupBox5";
            this.ultraExpandableGroupBox5.Size = new System.Drawing.Size(595, 408);
            this.ultraExpandableGroupBox5.SupportThemes = false;
            this.ultraExpandableGroupBox5.TabIndex = 133;
            this.ultraExpandableGroupBox5.Text = "Stammdaten";
            this.ultraExpandableGroupBox5.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            this.ultraExpandableGroupBoxPanel5.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                        this.ultraExpandableGroupBoxPanel5_Fill_Panel});
            this.ultraExpandableGroupBoxPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel5.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.ultraExpandableGroupBoxPanel5.Size = new System.Drawing.Size(591, 384);
            this.ultraExpandableGroupBoxPanel5.TabIndex = 0;

            //
            // ultraExpandableGroupBoxPanel5_Fill_Panel
            // 
            this.ultraExpandableGroupBoxPanel5_Fill_Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                                 this.ultraButton34,
                                                                                                                 this.dt_pa_sonstiges,
                                                                                                                 this.ultraButton33,
                                                                                                                 this.dt_pa_jahrestag,
                                                                                                                 this.ultraButton32,
                                                                                                                 this.dt_pa_geb,
                                                                                                                 this.dt_pa_kuma,
                                                                                                                 this.ultraButton16,
                                                                                                                 this.ultraButton26,
                                                                                                                 this.cb_pa_status,
                                                                                                                 this.cb_pa_titel,
                                                                                                                 this.tf_pa_hsnr,
                                                                                                                 this.label28,
                                                                                                                 this.nm_pa_kids,
                                                                                                                 this.cb_pa_geschlecht,
                                                                                                                 this.cb_pa_abteilung,
                                                                                                                 this.label24,
                                                                                                                 this.label38,
                                                                                                                 this.tf_pa_sonstiges,
                                                                                                                 this.label42,
                                                                                                                 this.ultraButton2,
                                                                                                                 this.chb_benutzer,
                                                                                                                 this.ultraLabel7,
                                                                                                                 this.cb_pa_nation,
                                                                                                                 this.label56,
                                                                                                                 this.label55,
                                                                                                                 this.cb_pa_famstand,
                                                                                                                 this.cb_pa_land,
                                                                                                                 this.label52,
                                                                                                                 this.chb_mitarbeiter,
                                                                                                                 this.label27,
                                                                                                                 this.ultraLabel6,
                                                                                                                 this.ultraLabel5,
                                                                                                                 this.ultraLabel4,
                                                                                                                 this.picPortrait,
                                                                                                                 this.ultraLabel3,
                                                                                                                 this.tf_pa_webadresse,
                                                                                                                 this.label26,
                                                                                                                 this.tf_pa_vorname,
                                                                                                                 this.ultraButton1,
                                                                                                                 this.ultraLabel2,
                                                                                                                 this.label17,
                                                                                                                 this.tf_pa_name,
                                                                                                                 this.label19,
                                                                                                                 this.ultraLabel1,
                                                                                                                 this.label18,
                                                                                                                 this.bt_pa_firma,
                                                                                                                 this.label54,
                                                                                                                 this.label1,
                                                                                                                 this.ultraButton8,
                                                                                                                 this.label15,
                                                                                                                 this.tf_pa_KMNr,
                                                                                                                 this.label16,
                                                                                                                 this.cb_pa_ort,
                                                                                                                 this.tf_pa_plz,
                                                                                                                 this.cb_pa_beruf,
                                                                                                                 this.tf_pa_strasse});
            ultraExpandableGroupBoxPanel5_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            ultraExpandableGroupBoxPanel5_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExpandableGroupBoxPanel5_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            ultraExpandableGroupBoxPanel5_Fill_Panel.Name = "ultraExpandableGroupBoxPanel5_Fill_Panel";
            ultraExpandableGroupBoxPanel5_Fill_Panel.Size = new System.Drawing.Size(591, 384);
            ultraExpandableGroupBoxPanel5_Fill_Panel.TabIndex = 0;


            //
            // ultraButton34
            //  
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.ultraButton34.Appearance = appearance12;
            this.ultraButton34.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton34.Location = new System.Drawing.Point(392, 200);
            this.ultraButton34.Name = "ultraButton34";
            this.ultraButton34.Size = new System.Drawing.Size(21, 21);
            this.ultraButton34.TabIndex = 152;
            this.ultraButton34.Click += new System.EventHandler(this.ultraButton34_Click);
            // 
            // dt_pa_sonstiges
            // 
            this.dt_pa_sonstiges.Location = new System.Drawing.Point(312, 200);
            this.dt_pa_sonstiges.Name = "dt_pa_sonstiges";
            this.dt_pa_sonstiges.Size = new System.Drawing.Size(80, 20);
            this.dt_pa_sonstiges.TabIndex = 19;
            this.dt_pa_sonstiges.Text = "";
            this.dt_pa_sonstiges.Leave += new System.EventHandler(this.dt_pa_sonstiges_Leave);
            // 
            // ultraButton33
            // 
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.ultraButton33.Appearance = appearance13;
            this.ultraButton33.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton33.Location = new System.Drawing.Point(560, 160);
            this.ultraButton33.Name = "ultraButton33";
            this.ultraButton33.Size = new System.Drawing.Size(21, 21);
            this.ultraButton33.TabIndex = 150;
            this.ultraButton33.Click += new System.EventHandler(this.ultraButton33_Click);
            // 
            // dt_pa_jahrestag
            // 
            this.dt_pa_jahrestag.Location = new System.Drawing.Point(480, 160);
            this.dt_pa_jahrestag.Name = "dt_pa_jahrestag";
            this.dt_pa_jahrestag.Size = new System.Drawing.Size(80, 20);
            this.dt_pa_jahrestag.TabIndex = 18;
            this.dt_pa_jahrestag.Text = "";
            this.dt_pa_jahrestag.Leave += new System.EventHandler(this.dt_pa_jahrestag_Leave);
            // 
            // ultraButton32
            // 
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.ultraButton32.Appearance = appearance14;
            this.ultraButton32.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton32.Location = new System.Drawing.Point(392, 24);
            this.ultraButton32.Name = "ultraButton32";
            this.ultraButton32.Size = new System.Drawing.Size(21, 21);
            this.ultraButton32.TabIndex = 148;
            this.ultraButton32.Click += new System.EventHandler(this.ultraButton32_Click);
            // 
            // dt_pa_geb
            // 
            this.dt_pa_geb.Location = new System.Drawing.Point(312, 24);
            this.dt_pa_geb.Name = "dt_pa_geb";
            this.dt_pa_geb.Size = new System.Drawing.Size(80, 20);
            this.dt_pa_geb.TabIndex = 2;
            this.dt_pa_geb.Text = "";
            this.dt_pa_geb.Leave += new System.EventHandler(this.dt_pa_geb_Leave);
            // 
            // dt_pa_kuma
            // 
            this.dt_pa_kuma.Location = new System.Drawing.Point(152, 112);
            this.dt_pa_kuma.Name = "dt_pa_kuma";
            this.dt_pa_kuma.Size = new System.Drawing.Size(80, 20);
            this.dt_pa_kuma.TabIndex = 8;
            this.dt_pa_kuma.Text = "";
            this.dt_pa_kuma.Leave += new System.EventHandler(this.dt_pa_kuma_Leave);
            // 
            // ultraButton16
            // 
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            this.ultraButton16.Appearance = appearance15;
            this.ultraButton16.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton16.Location = new System.Drawing.Point(232, 112);
            this.ultraButton16.Name = "ultraButton16";
            this.ultraButton16.Size = new System.Drawing.Size(21, 21);
            this.ultraButton16.TabIndex = 145;
            this.ultraButton16.Click += new System.EventHandler(this.ultraButton16_Click);
            // 
            // ultraButton26
            // 
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            this.ultraButton26.Appearance = appearance16;
            this.ultraButton26.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton26.Location = new System.Drawing.Point(536, 320);
            this.ultraButton26.Name = "ultraButton26";
            this.ultraButton26.Size = new System.Drawing.Size(24, 24);
            this.ultraButton26.TabIndex = 144;
            this.toolTip1.SetToolTip(this.ultraButton26, "Seleketionssuche");
            this.ultraButton26.Click += new System.EventHandler(this.ultraButton26_Click);
            // 
            // cb_pa_status
            // 
            this.cb_pa_status.ItemHeight = 13;
            this.cb_pa_status.Location = new System.Drawing.Point(424, 24);
            this.cb_pa_status.Name = "cb_pa_status";
            this.cb_pa_status.Size = new System.Drawing.Size(152, 21);
            this.cb_pa_status.TabIndex = 3;
            this.cb_pa_status.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_status_KeyDown);
            // 
            // cb_pa_titel
            // 
            this.cb_pa_titel.ItemHeight = 13;
            this.cb_pa_titel.Location = new System.Drawing.Point(152, 64);
            this.cb_pa_titel.Name = "cb_pa_titel";
            this.cb_pa_titel.Size = new System.Drawing.Size(136, 21);
            this.cb_pa_titel.TabIndex = 5;
            this.cb_pa_titel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_titel_KeyDown);
            // 
            // tf_pa_hsnr
            // 
            this.tf_pa_hsnr.Location = new System.Drawing.Point(240, 200);
            this.tf_pa_hsnr.Name = "tf_pa_hsnr";
            this.tf_pa_hsnr.Size = new System.Drawing.Size(48, 20);
            this.tf_pa_hsnr.TabIndex = 11;
            this.tf_pa_hsnr.Text = "";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(240, 184);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 16);
            this.label28.TabIndex = 143;
            this.label28.Text = "HsNr";
            // 
            // nm_pa_kids
            // 
            this.nm_pa_kids.Location = new System.Drawing.Point(432, 160);
            this.nm_pa_kids.Maximum = new System.Decimal(new int[] {
                                                                       50,
                                                                       0,
                                                                       0,
                                                                       0});
            this.nm_pa_kids.Name = "nm_pa_kids";
            this.nm_pa_kids.Size = new System.Drawing.Size(40, 20);
            this.nm_pa_kids.TabIndex = 17;
            this.nm_pa_kids.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cb_pa_geschlecht
            // 
            this.cb_pa_geschlecht.ItemHeight = 13;
            this.cb_pa_geschlecht.Items.AddRange(new object[] {
                                                                  "weiblich",
                                                                  "männlich"});
            this.cb_pa_geschlecht.Location = new System.Drawing.Point(8, 64);
            this.cb_pa_geschlecht.Name = "cb_pa_geschlecht";
            this.cb_pa_geschlecht.Size = new System.Drawing.Size(136, 21);
            this.cb_pa_geschlecht.TabIndex = 4;
            // 
            // cb_pa_abteilung
            // 
            this.cb_pa_abteilung.ItemHeight = 13;
            this.cb_pa_abteilung.Location = new System.Drawing.Point(312, 360);
            this.cb_pa_abteilung.Name = "cb_pa_abteilung";
            this.cb_pa_abteilung.Size = new System.Drawing.Size(272, 21);
            this.cb_pa_abteilung.TabIndex = 25;
            this.cb_pa_abteilung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_abteilung_KeyDown);
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(312, 344);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 16);
            this.label24.TabIndex = 139;
            this.label24.Text = "Abteilung";
            // 
            // label38
            // 
            this.label38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label38.Location = new System.Drawing.Point(480, 144);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 16);
            this.label38.TabIndex = 133;
            this.label38.Text = "Jahrestag";
            // 
            // tf_pa_sonstiges
            // 
            this.tf_pa_sonstiges.Location = new System.Drawing.Point(424, 200);
            this.tf_pa_sonstiges.Name = "tf_pa_sonstiges";
            this.tf_pa_sonstiges.Size = new System.Drawing.Size(160, 20);
            this.tf_pa_sonstiges.TabIndex = 20;
            this.tf_pa_sonstiges.Text = "";
            // 
            // label42
            // 
            this.label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label42.Location = new System.Drawing.Point(312, 184);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(88, 16);
            this.label42.TabIndex = 134;
            this.label42.Text = "Sonstige Daten";
            // 
            // ultraButton2
            // 
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            this.ultraButton2.Appearance = appearance17;
            this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
            this.ultraButton2.Location = new System.Drawing.Point(416, 96);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(24, 24);
            this.ultraButton2.TabIndex = 97;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // chb_benutzer
            // 
            this.chb_benutzer.BackColor = System.Drawing.Color.Transparent;
            this.chb_benutzer.Location = new System.Drawing.Point(8, 120);
            this.chb_benutzer.Name = "chb_benutzer";
            this.chb_benutzer.TabIndex = 7;
            this.chb_benutzer.Text = "Systembenutzer";
            this.chb_benutzer.CheckedChanged += new System.EventHandler(this.chb_benutzer_CheckedChanged);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Location = new System.Drawing.Point(152, 48);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel7.TabIndex = 18;
            this.ultraLabel7.Text = "Titel";
            // 
            // cb_pa_nation
            //
            this.cb_pa_nation.ItemHeight = 13;
            this.cb_pa_nation.Location = new System.Drawing.Point(312, 240);

            this.cb_pa_nation.Name = "cb_pa_nation";
            this.cb_pa_nation.Size = new System.Drawing.Size(272, 21);
            this.cb_pa_nation.TabIndex = 21;
            this.cb_pa_nation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_nation_KeyDown);
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(312, 224);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(64, 16);
            this.label56.TabIndex = 114;
            this.label56.Text = "Nationalität";
            // 
            // label55
            // 
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label55.Location = new System.Drawing.Point(432, 144);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(48, 16);
            this.label55.TabIndex = 113;
            this.label55.Text = "Kind/er";
            // 
            // cb_pa_famstand
            // 
            this.cb_pa_famstand.ItemHeight = 13;
            this.cb_pa_famstand.Location = new System.Drawing.Point(312, 160);
            this.cb_pa_famstand.Name = "cb_pa_famstand";
            this.cb_pa_famstand.Size = new System.Drawing.Size(112, 21);
            this.cb_pa_famstand.TabIndex = 16;
            this.cb_pa_famstand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_famstand_KeyDown);
            // 
            // cb_pa_land
            // 
            this.cb_pa_land.ItemHeight = 13;
            this.cb_pa_land.Location = new System.Drawing.Point(8, 320);
            this.cb_pa_land.Name = "cb_pa_land";
            this.cb_pa_land.Size = new System.Drawing.Size(280, 21);
            this.cb_pa_land.TabIndex = 14;
            this.cb_pa_land.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_pa_land_KeyDown);
            // 
            // label52
            // 
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label52.Location = new System.Drawing.Point(152, 96);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(120, 16);
            this.label52.TabIndex = 110;
            this.label52.Text = "Kunde/Mitarbeiter seit";
            // 
            // chb_mitarbeiter
            // 
            this.chb_mitarbeiter.BackColor = System.Drawing.Color.Transparent;

            this.chb_mitarbeiter.Location = new System.Drawing.Point(8, 96);
            this.chb_mitarbeiter.Name = "chb_mitarbeiter";
            this.chb_mitarbeiter.TabIndex = 6;
            this.chb_mitarbeiter.Text = "Mitarbeiter";
            this.chb_mitarbeiter.CheckedChanged += new System.EventHandler(this.chb_mitarbeiter_CheckedChanged);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(312, 264);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 16);
            this.label27.TabIndex = 127;
            this.label27.Text = "Beruf / Status";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Location = new System.Drawing.Point(312, 48);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel6.TabIndex = 13;
            this.ultraLabel6.Text = "Portrait";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Location = new System.Drawing.Point(424, 8);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel5.TabIndex = 11;
            this.ultraLabel5.Text = "Status";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 48);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(72, 16);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Geschlecht";
            // 
            // picPortrait
            //
            picPortrait.BorderShadowColor = System.Drawing.Color.Empty;
            this.picPortrait.Location = new System.Drawing.Point(312, 64);
            this.picPortrait.Name = "picPortrait";
            this.picPortrait.Size = new System.Drawing.Size(96, 72);
            this.picPortrait.TabIndex = 6;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point(312, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(72, 16);
        }
    }
}
