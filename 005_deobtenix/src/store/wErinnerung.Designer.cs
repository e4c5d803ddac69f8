namespace de.obtenix.store
{
	using System;
	using Infragistics.Win.UltraWinToolbars;
	using System.Windows.Forms;

	
	public class wErinnerung : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cb_typ;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tf_titel;
		private System.Windows.Forms.ComboBox cb_zeit_von;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo udVon;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nm_erinn_zahl;
		private System.Windows.Forms.ComboBox cb_erinn_wert;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel wErinnerung_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wErinnerung_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wErinnerung_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wErinnerung_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wErinnerung_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;

		private System.ComponentModel.IContainer components = null;

		//Konstruktor 
		
		
		private int _iTyp = -1;
		private string _sObjekt = "";

		public wErinnerung(int __iTyp, string __sObjekt, string __sTitel, string __sVDatum, string __sVZeit, string __sErinn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_iTyp = __iTyp;
			_sObjekt = __sObjekt;

			cb_typ.SelectedIndex = __iTyp-3;
			tf_titel.Text = __sTitel;

			cb_zeit_von = de.obtenix.tools.taSmall.get_TimeSteps(cb_zeit_von);
			cb_erinn_wert = de.obtenix.tools.taObjekte.get_ComboTimeTyp(cb_erinn_wert);


			cb_zeit_von.Text = __sVZeit;
			udVon.Text = __sVDatum;
			udVon.Refresh();


			string sValue = __sErinn;
			string[] sValues = sValue.Split('#');
			if (sValues.Length > 1)
			{
				nm_erinn_zahl.Value = Convert.ToDecimal(sValues[0]);
				cb_erinn_wert.SelectedIndex = Convert.ToInt32(sValues[1]);
			}
		}

		//Clean up any resources being used.
		
		protected override void Dispose(bool disposing)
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
		
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wErinnerung));
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Erinnerung");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.label1 = new System.Windows.Forms.Label();
			this.cb_typ = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tf_titel = new System.Windows.Forms.TextBox();
			this.cb_zeit_von = new System.Windows.Forms.ComboBox();
			this.udVon = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.nm_erinn_zahl = new System.Windows.Forms.NumericUpDown();
			this.cb_erinn_wert = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wErinnerung_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this._wErinnerung_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wErinnerung_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wErinnerung_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wErinnerung_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.udVon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_erinn_zahl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.wErinnerung_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Typ";
			// 
			// cb_typ
			// 
			this.cb_typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_typ.Enabled = false;
			this.cb_typ.Items.AddRange(new object[] {
														"Termin",
														"Aufgabe",
														"Aktivität"});
			this.cb_typ.Location = new System.Drawing.Point(8, 24);
			this.cb_typ.Name = "cb_typ";
			this.cb_typ.Size = new System.Drawing.Size(184, 21);
			this.cb_typ.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Titel";
			// 
			// tf_titel
			// 
			this.tf_titel.Location = new System.Drawing.Point(8, 64);
			this.tf_titel.Name = "tf_titel";
			this.tf_titel.ReadOnly = true;
			this.tf_titel.Size = new System.Drawing.Size(296, 20);
			this.tf_titel.TabIndex = 3;
			this.tf_titel.Text = "";
			// 
			// cb_zeit_von
			// 
			this.cb_zeit_von.Enabled = false;
			this.cb_zeit_von.Location = new System.Drawing.Point(96, 104);
			this.cb_zeit_von.Name = "cb_zeit_von";
			this.cb_zeit_von.Size = new System.Drawing.Size(64, 21);
			this.cb_zeit_von.TabIndex = 6;
			// 
			// udVon
			// 
			this.udVon.BackColor = System.Drawing.SystemColors.Window;
			this.udVon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			dateButton1.Caption = "heute";
			this.udVon.DateButtons.Add(dateButton1);
			this.udVon.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.FirstLetter;
			this.udVon.FlatMode = true;
			this.udVon.Location = new System.Drawing.Point(8, 104);
			this.udVon.MonthHeaderCaptionStyle = Infragistics.Win.UltraWinSchedule.MonthHeaderCaptionStyle.Normal;
			this.udVon.Name = "udVon";
			this.udVon.NonAutoSizeHeight = 24;
			this.udVon.ReadOnly = true;
			this.udVon.Size = new System.Drawing.Size(80, 21);
			this.udVon.SpinButtonIncrement = Infragistics.Win.UltraWinSchedule.SpinIncrementUnit.Days;
			this.udVon.TabIndex = 4;
			this.udVon.Value = new System.DateTime(2005, 7, 12, 0, 0, 0, 0);
			this.udVon.WeekNumbersVisible = true;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(8, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "von";
			// 
			// nm_erinn_zahl
			// 
			this.nm_erinn_zahl.Location = new System.Drawing.Point(8, 144);
			this.nm_erinn_zahl.Name = "nm_erinn_zahl";
			this.nm_erinn_zahl.Size = new System.Drawing.Size(56, 20);
			this.nm_erinn_zahl.TabIndex = 40;
			this.nm_erinn_zahl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cb_erinn_wert
			// 
			this.cb_erinn_wert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_erinn_wert.Location = new System.Drawing.Point(72, 144);
			this.cb_erinn_wert.Name = "cb_erinn_wert";
			this.cb_erinn_wert.Size = new System.Drawing.Size(160, 21);
			this.cb_erinn_wert.TabIndex = 41;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(8, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 42;
			this.label4.Text = "Erinnerung vorher";
			// 
			// ultraButton2
			// 
			appearance12.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.ultraButton2.Appearance = appearance12;
			this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton2.Location = new System.Drawing.Point(8, 176);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(88, 24);
			this.ultraButton2.TabIndex = 44;
			this.ultraButton2.Text = "Details";
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "Erinnerung";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonTool2});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												 ultraToolbar1});
			appearance13.Image = ((object)(resources.GetObject("appearance2.Image")));
			buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance13;
			buttonTool1.SharedProps.Caption = "speichern";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										  buttonTool1});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// wErinnerung_Fill_Panel
			// 
			this.wErinnerung_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox1);
			this.wErinnerung_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wErinnerung_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wErinnerung_Fill_Panel.Location = new System.Drawing.Point(0, 60);
			this.wErinnerung_Fill_Panel.Name = "wErinnerung_Fill_Panel";
			this.wErinnerung_Fill_Panel.Size = new System.Drawing.Size(318, 192);
			this.wErinnerung_Fill_Panel.TabIndex = 0;
			// 
			// ultraExpandableGroupBox1
			// 
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			this.ultraExpandableGroupBox1.Appearance = appearance10;
			this.ultraExpandableGroupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(318, 233);
			this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.ClickableCross;
			this.ultraExpandableGroupBox1.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraExpandableGroupBox1.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(318, 192);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 45;
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_titel);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label4);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton2);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.nm_erinn_zahl);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_typ);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_zeit_von);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.udVon);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label3);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cb_erinn_wert);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 4);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(314, 186);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// _wErinnerung_Toolbars_Dock_Area_Left
			// 
			this._wErinnerung_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wErinnerung_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wErinnerung_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wErinnerung_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wErinnerung_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
			this._wErinnerung_Toolbars_Dock_Area_Left.Name = "_wErinnerung_Toolbars_Dock_Area_Left";
			this._wErinnerung_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 192);
			this._wErinnerung_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wErinnerung_Toolbars_Dock_Area_Right
			// 
			this._wErinnerung_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wErinnerung_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wErinnerung_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wErinnerung_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wErinnerung_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(318, 60);
			this._wErinnerung_Toolbars_Dock_Area_Right.Name = "_wErinnerung_Toolbars_Dock_Area_Right";
			this._wErinnerung_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 192);
			this._wErinnerung_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wErinnerung_Toolbars_Dock_Area_Top
			// 
			this._wErinnerung_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wErinnerung_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wErinnerung_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wErinnerung_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wErinnerung_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wErinnerung_Toolbars_Dock_Area_Top.Name = "_wErinnerung_Toolbars_Dock_Area_Top";
			this._wErinnerung_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(318, 60);
			this._wErinnerung_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wErinnerung_Toolbars_Dock_Area_Bottom
			// 
			this._wErinnerung_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wErinnerung_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wErinnerung_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wErinnerung_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wErinnerung_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 252);
			this._wErinnerung_Toolbars_Dock_Area_Bottom.Name = "_wErinnerung_Toolbars_Dock_Area_Bottom";
			this._wErinnerung_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(318, 0);
			this._wErinnerung_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// wErinnerung
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(318, 252);
			this.Controls.Add(this.wErinnerung_Fill_Panel);
			this.Controls.Add(this._wErinnerung_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._wErinnerung_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._wErinnerung_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._wErinnerung_Toolbars_Dock_Area_Bottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wErinnerung";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Erinnerung";
			((System.ComponentModel.ISupportInitialize)(this.udVon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_erinn_zahl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.wErinnerung_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "speichern":
					if (_iTyp==3)
					{
						if (Save_Termin())
							this.Dispose();
					}
					break;
		
			}
		}


		//Speichern des Termines 
	
		private bool Save_Termin()
		{

			//Vom Datum berechnen wir nun die Erinnerungszeit

			string sVon = de.obtenix.tools.taSmall.TransDate_to_JJJJMMTT(((DateTime)udVon.Value).ToShortDateString()) + de.obtenix.tools.taSmall.TransTime_to_HHMM(cb_zeit_von.Text);

			int iAbzug = 0;

			if (cb_erinn_wert.SelectedItem != null)
			{
				de.obtenix.tools.cTimeStep cT = (de.obtenix.tools.cTimeStep)cb_erinn_wert.SelectedItem;

				iAbzug = cT.iValue * (int)nm_erinn_zahl.Value*-1;

			}		

			
			//wir rechnen die Erinnerung
			string sErinn = de.obtenix.tools.taTimes.AddTime(sVon, 0, 0, 0, 0, iAbzug);



			//wir schauen das wir noch in der Vergangenheit sind
			if (sErinn.Trim().Length > 0)
			{
				if (Convert.ToInt64(sVon)<Convert.ToInt64(sErinn))
				{
					MessageBox.Show("Erinnerung liegt nach Beginn");
					return false;
				}

				if (Convert.ToInt64(sErinn) < Convert.ToInt64(de.obtenix.tools.taSmall.AktDateTime12))
				{
					MessageBox.Show("Zeit nicht mehr erreichbar");
					return false;

				}

			}

				

			int iWert = -1;
			if (cb_erinn_wert.SelectedIndex >-1)
				iWert = cb_erinn_wert.SelectedIndex;


			de.obtenix.database.tdFunction.Upate_Termin_Erinn(_sObjekt, sErinn, nm_erinn_zahl.Value.ToString() + "#" + iWert.ToString());

			return true;
		}



	}
}
