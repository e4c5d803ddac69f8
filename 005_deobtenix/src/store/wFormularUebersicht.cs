/*
 * Shows the forms returned by database.tdFunction.get_Formulare in a five-column grid, and lets
 * the user create, delete, open or edit them. The constructor builds the controls and then fills
 * the grid. Each data row keeps its cFile record in the Tag of column 1. The toolbar handler and
 * the double-click handler find the selected row's index and read the record back from that Tag.
 * Deleting reloads the grid by calling Init_Formulare again.
 */
namespace de.obtenix.store
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinSchedule;
	using SourceGrid2;
	using SourceGrid2.Cells.Real;
	using SourceGrid2.Cells;
	using SourceGrid2.Selection;
	using de.obtenix.tools;

	/// <summary>
	/// Zusammenfassung für wFormularUebersicht.
	/// </summary>
	public class wFormularUebersicht : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.Panel wFormularUebersicht_Fill_Panel;
		private System.Windows.Forms.Panel wFormularUebersicht_Fill_Panel_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom;
		private SourceGrid2.Grid tb_formulare;
		
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// Konstruktoren ******************************************************************

		public wFormularUebersicht()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			// This must come after InitializeComponent, because tb_formulare is only created
			// there.
			Init_Formulare();
		}
		/// <summary>
		/// The toolbar manager was constructed with the components container, so disposing that
		/// container when disposing is true also disposes the manager.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// This is public and reruns on every reload. Redim(0,0) first drops all rows and columns,
		/// so repeated calls rebuild the grid instead of appending to it.
		/// </summary>
		public void Init_Formulare()
		{
			tb_formulare.Redim(0,0);
			tb_formulare.BorderStyle= System.Windows.Forms.BorderStyle.FixedSingle;
			tb_formulare.ColumnsCount = 5;
			// Row 0 becomes the fixed header row that the cells below fill in.
			tb_formulare.FixedRows = 1;
			// This overrides the false set in InitializeComponent. Only columns 1, 2 and 4 use
			// EnableStretch, and column 0 stays at 30 with AutoSizeMode None.
			tb_formulare.AutoStretchColumnsToFitWidth = true;
			tb_formulare.Rows.Insert(0);
			// Whole-row selection is what lets the handlers read SelectedRows[0].Index as a grid
			// row number.
			tb_formulare.Selection.SelectionMode = GridSelectionMode.Row;
			// Headline Columns ---------------------------------------------------------------------------------
			tb_formulare[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("");
			tb_formulare[0,0].VisualModel = taDesign.tbHeadLine;
			tb_formulare.Columns[0].Width=30;
			tb_formulare.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_formulare[0,1] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
			tb_formulare[0,1].VisualModel = taDesign.tbHeadLine;
			tb_formulare.Columns[1].Width=150;
			tb_formulare.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
			tb_formulare[0,2] = new SourceGrid2.Cells.Real.ColumnHeader("Autor");
			tb_formulare[0,2].VisualModel = taDesign.tbHeadLine;
			tb_formulare.Columns[2].Width = 100;
			tb_formulare.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
			tb_formulare[0,3] = new SourceGrid2.Cells.Real.ColumnHeader("Erstellt");
			tb_formulare[0,3].VisualModel = taDesign.tbHeadLine;
			tb_formulare.Columns[3].Width = 90;
			tb_formulare[0,4] = new SourceGrid2.Cells.Real.ColumnHeader("Beschreibung");
			tb_formulare[0,4].VisualModel = taDesign.tbHeadLine;
			tb_formulare.Columns[4].Width=200;
			tb_formulare.Columns[4].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
			// Daten holen -----------------------------------------------------
			ArrayList al = database.tdFunction.get_Formulare();
			// An empty list leaves only the header row. An element that is not a cFile makes the
			// foreach cast throw.
			foreach (cFile oF in al)
			{
				// neue Bearbeitungszeile einfügen -----------------------------------
				int offset = tb_formulare.RowsCount;
				// The new row's index equals the count before the insert. With only the header
				// present, the first record goes to row 1 and the next to row 2.
				tb_formulare.Rows.Insert(offset);
				// und mit Daten Verknüpfen
				tb_formulare[offset, 0] = new Cell("");
				tb_formulare[offset, 1] = new Cell(oF.sName);
				// The handlers cast this Tag back to cFile, so column 1 must keep holding the
				// record.
				tb_formulare[offset, 1].Tag = oF;
				tb_formulare[offset, 2] = new Cell(oF.sAutorName);
				tb_formulare[offset, 3] = new Cell(tools.taSmall.TransDate_to_TTPMMPJJJJ(oF.sDatum));
				tb_formulare[offset, 4] = new Cell(oF.sBeschreibung);
			}
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Formularübersicht");
			Infragistics.Win.UltraWinToolbars.ButtonTool _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_ButtonTool_0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neues Formular");
			Infragistics.Win.UltraWinToolbars.ButtonTool _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_ButtonTool_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("löschen");
			Infragistics.Win.UltraWinToolbars.ButtonTool neuesFormularToolStripButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neues Formular");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wFormularUebersicht));
			Infragistics.Win.UltraWinToolbars.ButtonTool löschenToolStripButton1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("löschen");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_PopupMenuTool_2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Dokument");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_StateButtonTool_3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_FIMSWO", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_StateButtonTool_34 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("_FIMSWO", "");
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wFormularUebersicht_Fill_Panel = new System.Windows.Forms.Panel();
			this.wFormularUebersicht_Fill_Panel_Fill_Panel = new System.Windows.Forms.Panel();
			this.tb_formulare = new SourceGrid2.Grid();
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.wFormularUebersicht_Fill_Panel.SuspendLayout();
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 0;
			this.ultraToolbarsManager1.DockWithinContainer = this.wFormularUebersicht_Fill_Panel;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(32, 32);
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar.DockedColumn = 0;
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar.DockedRow = 0;
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar.Text = "Formularübersicht";
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																													  _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_ButtonTool_0,
																													  _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_ButtonTool_1});
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												  _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			neuesFormularToolStripButton1.SharedProps.AppearancesSmall.Appearance = appearance1;
			neuesFormularToolStripButton1.SharedProps.Caption = "neues Formular";
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			löschenToolStripButton1.SharedProps.AppearancesSmall.Appearance = appearance2;
			löschenToolStripButton1.SharedProps.Caption = "löschen";
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_PopupMenuTool_2.SharedProps.Caption = "Dokument";
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_PopupMenuTool_2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																														 _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_StateButtonTool_3});
			_wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_StateButtonTool_34.SharedProps.Caption = "Formular in MSWord öffnen";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										   neuesFormularToolStripButton1,
																										   löschenToolStripButton1,
																										   _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_PopupMenuTool_2,
																										   _wFormularUebersicht_Toolbars_Dock_Area_Top_Toolbar_Tools_StateButtonTool_34});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// wFormularUebersicht_Fill_Panel
			// 
			this.wFormularUebersicht_Fill_Panel.Controls.Add(this.wFormularUebersicht_Fill_Panel_Fill_Panel);
			this.wFormularUebersicht_Fill_Panel.Controls.Add(this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left);
			this.wFormularUebersicht_Fill_Panel.Controls.Add(this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right);
			this.wFormularUebersicht_Fill_Panel.Controls.Add(this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top);
			this.wFormularUebersicht_Fill_Panel.Controls.Add(this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom);
			this.wFormularUebersicht_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wFormularUebersicht_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wFormularUebersicht_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.wFormularUebersicht_Fill_Panel.Name = "wFormularUebersicht_Fill_Panel";
			this.wFormularUebersicht_Fill_Panel.Size = new System.Drawing.Size(664, 238);
			this.wFormularUebersicht_Fill_Panel.TabIndex = 0;
			// 
			// wFormularUebersicht_Fill_Panel_Fill_Panel
			// 
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.Controls.Add(this.tb_formulare);
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 43);
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.Name = "wFormularUebersicht_Fill_Panel_Fill_Panel";
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(664, 195);
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.TabIndex = 0;
			// 
			// tb_formulare
			// 
			this.tb_formulare.AutoSizeMinHeight = 10;
			this.tb_formulare.AutoSizeMinWidth = 10;
			this.tb_formulare.AutoStretchColumnsToFitWidth = false;
			this.tb_formulare.AutoStretchRowsToFitHeight = false;
			this.tb_formulare.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.ultraToolbarsManager1.SetContextMenuUltra(this.tb_formulare, "Dokument");
			this.tb_formulare.CustomSort = false;
			this.tb_formulare.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_formulare.GridToolTipActive = true;
			this.tb_formulare.Location = new System.Drawing.Point(0, 0);
			this.tb_formulare.Name = "tb_formulare";
			this.tb_formulare.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_formulare.Size = new System.Drawing.Size(664, 195);
			this.tb_formulare.TabIndex = 0;
			this.tb_formulare.DoubleClick += new System.EventHandler(this.tb_formulare_DoubleClick);
			// 
			// _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left
			// 
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left";
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 195);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right
			// 
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(664, 43);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right";
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 195);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top
			// 
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top";
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(664, 43);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom
			// 
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 238);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(664, 0);
			this._wFormularUebersicht_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// wFormularUebersicht
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(664, 238);
			this.Controls.Add(this.wFormularUebersicht_Fill_Panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wFormularUebersicht";
			this.Text = "Formularübersicht";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.wFormularUebersicht_Fill_Panel.ResumeLayout(false);
			this.wFormularUebersicht_Fill_Panel_Fill_Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		// *************************************************************************************

		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// The cases match the keys passed to the ButtonTool and StateButtonTool constructors
			// in InitializeComponent. "_FIMSWO" sits in the "Dokument" popup, which is also the
			// grid's context menu.
			switch (e.Tool.Key)
			{
				case "neues Formular":
					// The new window gets this form and the same MDI parent. No record is loaded
					// into it.
					wFormularwesen oWE = new wFormularwesen(this);
					oWE.MdiParent = this.MdiParent;
					oWE.Show();
					break;

				case "löschen":
					try
					{
						// With no row selected, indexing throws and the catch ends the action
						// with an error message. The header row has no Tag, so its cast gives null and
						// the name lookup throws.
						int pos = tb_formulare.Selection.SelectedRows[0].Index;
						cFile oFile = (cFile)(tb_formulare[pos,1].Tag);
						if (MessageBox.Show(this,
							"Soll das Formular " + oFile.sName + " gelöscht werden?",
							"Löschen",MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
						{
							// All three deletions use the same sObjekt key. If one throws, the
							// later ones are skipped and the catch reports it and rebuilds the list.
							database.tdFunction.Delete_Formular(oFile.sObjekt);
							database.tdFunction.Delete_Formular_Felder(oFile.sObjekt);
							database.tdFunction.Delete_File(oFile.sObjekt);
							this.Init_Formulare();
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(this, ex.Message, "Löschen", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Reloading after a failure makes the grid show whatever the deletions
						// that ran have left.
						this.Init_Formulare();
					}
					break;

				case "_FIMSWO":
					try
					{
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						int pos = tb_formulare.Selection.SelectedRows[0].Index;
						cFile oFile = (cFile)(tb_formulare[pos,1].Tag);
						string sName = oFile.sObjekt;
						// The comparison is exact and case-sensitive, so ".DOC" takes the
						// Call_File branch.
						if (oFile.sExtension == ".doc")
						{
							taWord oWord = new taWord(sName, null);
						}
						else
						{
							database.tdFunction.Call_File(sName);
						}
					}
					catch(Exception){}
					finally
					{
						// The finally block resets the cursor on both success and failure.
						this.Cursor = System.Windows.Forms.Cursors.Default;
					}
					break;
			}
		}

		/// <summary>
		/// Opens the selected record for editing by filling the name and loading its fields before
		/// the window is shown. A double-click with no row selected, or on the header row with its
		/// null Tag, throws and is silently ignored.
		/// </summary>
		private void tb_formulare_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int pos = tb_formulare.Selection.SelectedRows[0].Index;
				cFile oFile = (cFile)(tb_formulare[pos,1].Tag);

				wFormularwesen oWE = new wFormularwesen(this);
				oWE.tf_name.Text = oFile.sName;
				oWE.Load_TextFelder(oFile.sObjekt, oFile.sExtension);
				oWE.MdiParent = this.MdiParent;
				oWE.Show();
			}
			catch(Exception){}
		}
	}
}
