/*
 * Lists the files of a chosen folder in a grid, lets the user give each row an owner object, a
 * target directory and a text, and imports the ticked rows through tdFunction. The "Ordner
 * auswählen" toolbar button rebuilds the grid via Init_Table, the context menu sets or clears
 * owners, double-clicking opens a file or picks a directory, and "Import starten" runs
 * Importieren, which calls Import_Datei per row. All per-row data lives in grid cell Tags: column
 * 0 holds the full path, column 1 the owner key, column 2 the tree id, and column 4 the import
 * result. The log and progress bar in the collapsible "Protokoll" box report each step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace de.obtenix.store
{
	/// <summary>
	/// Window for bulk document import; it keeps no data outside the grid besides the reused owner
	/// selection dialog.
	/// </summary>
	public class wMassImport : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel woMassImport_Fill_Panel;
		/// <summary>
		/// Row 0 is the fixed header; data rows start at 1, which is why every loop over rows stops
		/// before index 0.
		/// </summary>
		private SourceGrid2.Grid tb_doku;
		private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraExpandableGroupBox gbo_protokoll;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.RichTextBox rt_protokoll;
        /// <summary>
        /// Counts successful imports, not attempted ones, so it may stop short of its maximum when
        /// rows fail.
        /// </summary>
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pb_protokolle;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMassImport_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMassImport_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMassImport_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMassImport_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _woMassImport_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _woMassImport_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _woMassImport_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// One selection dialog is reused for every owner assignment; its sObjekt is reset before
        /// each use.
        /// </summary>
        private wSelektion oSel = new wSelektion();
        private SourceGrid2.VisualModels.Common vmProperty = new SourceGrid2.VisualModels.Common(false);

		public wMassImport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("puMI");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("zuordnen", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("entfernen", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("zuordnen", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("entfernen", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Dokumentenimport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ordner auswählen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import starten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ordner auswählen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wMassImport));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import starten");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.woMassImport_Fill_Panel = new System.Windows.Forms.Panel();
            this.tb_doku = new SourceGrid2.Grid();
            this.gbo_protokoll = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.rt_protokoll = new System.Windows.Forms.RichTextBox();
            this.pb_protokolle = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._wMassImport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wMassImport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wMassImport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wMassImport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.woMassImport_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbo_protokoll)).BeginInit();
            this.gbo_protokoll.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // woMassImport_Fill_Panel
            // 
            this.woMassImport_Fill_Panel.Controls.Add(this.tb_doku);
            this.woMassImport_Fill_Panel.Controls.Add(this.gbo_protokoll);
            this.woMassImport_Fill_Panel.Controls.Add(this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left);
            this.woMassImport_Fill_Panel.Controls.Add(this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right);
            this.woMassImport_Fill_Panel.Controls.Add(this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top);
            this.woMassImport_Fill_Panel.Controls.Add(this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.woMassImport_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.woMassImport_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.woMassImport_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.woMassImport_Fill_Panel.Name = "woMassImport_Fill_Panel";
            this.woMassImport_Fill_Panel.Size = new System.Drawing.Size(648, 414);
            this.woMassImport_Fill_Panel.TabIndex = 0;
            // 
            // tb_doku
            // 
            this.tb_doku.AutoSizeMinHeight = 10;
            this.tb_doku.AutoSizeMinWidth = 10;
            this.tb_doku.AutoStretchColumnsToFitWidth = false;
            this.tb_doku.AutoStretchRowsToFitHeight = false;
            this.tb_doku.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.ultraToolbarsManager2.SetContextMenuUltra(this.tb_doku, "puMI");
            this.tb_doku.CustomSort = false;
            this.tb_doku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_doku.GridToolTipActive = true;
            this.tb_doku.Location = new System.Drawing.Point(0, 60);
            this.tb_doku.Name = "tb_doku";
            this.tb_doku.Size = new System.Drawing.Size(648, 330);
            this.tb_doku.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.tb_doku.TabIndex = 0;
            this.tb_doku.DoubleClick += new System.EventHandler(this.tb_doku_Click);
            // 
            // gbo_protokoll
            // 
            this.gbo_protokoll.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.gbo_protokoll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbo_protokoll.Expanded = false;
            this.gbo_protokoll.ExpandedSize = new System.Drawing.Size(648, 168);
            this.gbo_protokoll.Location = new System.Drawing.Point(0, 390);
            this.gbo_protokoll.Name = "gbo_protokoll";
            this.gbo_protokoll.Size = new System.Drawing.Size(648, 24);
            this.gbo_protokoll.SupportThemes = false;
            this.gbo_protokoll.TabIndex = 1;
            this.gbo_protokoll.Text = "Protokoll";
            this.gbo_protokoll.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.rt_protokoll);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.pb_protokolle);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(832, 150);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // rt_protokoll
            // 
            this.rt_protokoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_protokoll.Location = new System.Drawing.Point(0, 23);
            this.rt_protokoll.Name = "rt_protokoll";
            this.rt_protokoll.Size = new System.Drawing.Size(832, 127);
            this.rt_protokoll.TabIndex = 0;
            this.rt_protokoll.Text = "";
            // 
            // pb_protokolle
            // 
            this.pb_protokolle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pb_protokolle.Location = new System.Drawing.Point(0, 0);
            this.pb_protokolle.Name = "pb_protokolle";
            this.pb_protokolle.Size = new System.Drawing.Size(832, 23);
            this.pb_protokolle.TabIndex = 1;
            this.pb_protokolle.Text = "[Formatted]";
            // 
            // ultraToolbarsManager2
            // 
            this.ultraToolbarsManager2.DesignerFlags = 1;
            this.ultraToolbarsManager2.DockWithinContainer = this;
            this.ultraToolbarsManager2.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedProps.Caption = "puMI";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2});
            stateButtonTool3.SharedProps.Caption = "zuordnen";
            stateButtonTool4.SharedProps.Caption = "entfernen";
            this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            stateButtonTool3,
            stateButtonTool4});
            this.ultraToolbarsManager2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
            // 
            // _wMassImport_Toolbars_Dock_Area_Left
            // 
            this._wMassImport_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._wMassImport_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._wMassImport_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._wMassImport_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wMassImport_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._wMassImport_Toolbars_Dock_Area_Left.Name = "_wMassImport_Toolbars_Dock_Area_Left";
            this._wMassImport_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 414);
            this._wMassImport_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _wMassImport_Toolbars_Dock_Area_Right
            // 
            this._wMassImport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._wMassImport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._wMassImport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._wMassImport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wMassImport_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(648, 0);
            this._wMassImport_Toolbars_Dock_Area_Right.Name = "_wMassImport_Toolbars_Dock_Area_Right";
            this._wMassImport_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 414);
            this._wMassImport_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _wMassImport_Toolbars_Dock_Area_Top
            // 
            this._wMassImport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._wMassImport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._wMassImport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._wMassImport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wMassImport_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._wMassImport_Toolbars_Dock_Area_Top.Name = "_wMassImport_Toolbars_Dock_Area_Top";
            this._wMassImport_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(648, 0);
            this._wMassImport_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _wMassImport_Toolbars_Dock_Area_Bottom
            // 
            this._wMassImport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._wMassImport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._wMassImport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._wMassImport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wMassImport_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 414);
            this._wMassImport_Toolbars_Dock_Area_Bottom.Name = "_wMassImport_Toolbars_Dock_Area_Bottom";
            this._wMassImport_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(648, 0);
            this._wMassImport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.woMassImport_Fill_Panel;
            this.ultraToolbarsManager1.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "Dokumentenimport";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool1});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool6.SharedProps.Caption = "Ordner auswählen";
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool4.SharedProps.Caption = "Import starten";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick_1);
            // 
            // _woMassImport_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_woMassImport_Fill_Panel_Toolbars_Dock_Area_Left";
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 354);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _woMassImport_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(648, 60);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_woMassImport_Fill_Panel_Toolbars_Dock_Area_Right";
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 354);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _woMassImport_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_woMassImport_Fill_Panel_Toolbars_Dock_Area_Top";
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(648, 60);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 414);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(648, 0);
            this._woMassImport_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // wMassImport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(648, 414);
            this.Controls.Add(this.woMassImport_Fill_Panel);
            this.Controls.Add(this._wMassImport_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._wMassImport_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._wMassImport_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._wMassImport_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wMassImport";
            this.Text = "Dokumentenimport";
            this.woMassImport_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbo_protokoll)).EndInit();
            this.gbo_protokoll.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Discards the current grid and fills one row per file in dir; bFill decides whether the
		/// text column starts with the file name.
		/// </summary>
		private void Init_Table(string dir, bool bFill)
		{
			SourceGrid2.VisualModels.Common appm = new SourceGrid2.VisualModels.Common();
			appm.BackColor = Color.RoyalBlue;

			//Clear all the grid to start from scratch
			tb_doku.Redim(0,0);


			//Set Header
			tb_doku.BorderStyle = BorderStyle.FixedSingle;
			
			tb_doku.ColumnsCount = 7;
			// One fixed row keeps the headers in row 0 while data rows scroll beneath it.
			tb_doku.FixedRows = 1;
			tb_doku.Rows.Insert(0);
			tb_doku.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

			tb_doku.AutoStretchColumnsToFitWidth = true;

			tb_doku[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("Datei");
			tb_doku[0,0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
			tb_doku.Columns[0].Width = 130;
			tb_doku.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.Default;

            tb_doku[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Besitzer");
            tb_doku[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_doku.Columns[1].Width = 120;
            tb_doku.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.Default;

            tb_doku[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Verzeichnis");
            tb_doku[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_doku.Columns[2].Width = 120;

            tb_doku[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Text");
            tb_doku[0, 3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_doku.Columns[3].Width = 140;

            tb_doku[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("Freigabe");
            tb_doku[0, 4].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_doku.Columns[4].Width = 60;
            tb_doku.Columns[4].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

            // Dateien holen
            string[] list = System.IO.Directory.GetFiles(dir);

            // Row counter; row c holds list[c-1], since row 0 is the header.
            Int32 c = 0;
            for (int i = 0; i < list.Length; i++)
            {
                c = c + 1;
                string d = list[i];
                tb_doku.Rows.Insert(c);
                // Cuts off dir and the following separator, e.g. dir "C:\in" (5 chars) and d
                // "C:\in\a.pdf" (11 chars) give Substring(6, 5) = "a.pdf".
                string sFile = d.Substring(dir.Length + 1, d.Length - dir.Length - 1);

                tb_doku[c, 0] = new SourceGrid2.Cells.Real.Cell(sFile);
                // The full path in the Tag is what import, opening and deletion use; the cell text
                // is only for display.
                tb_doku[c, 0].Tag = d;

                tb_doku[c, 1] = new SourceGrid2.Cells.Real.Cell("");
                // An empty owner key fails Importieren's length check, so a row is skipped until
                // an owner is assigned.
                tb_doku[c, 1].Tag = "";

                tb_doku[c, 2] = new SourceGrid2.Cells.Real.Cell("Dateien");
                // Tree id 0 passes Importieren's "> -1" check, so a row imports with id 0 unless a
                // directory is chosen by double-click.
                tb_doku[c, 2].Tag = 0;

                if (bFill)
                {
                    // Drops the extension: "bericht.pdf" becomes "bericht".
                    tb_doku[c, 3] = new SourceGrid2.Cells.Real.Cell(System.IO.Path.GetFileNameWithoutExtension(sFile));
                }
                else
                {
                    tb_doku[c, 3] = new SourceGrid2.Cells.Real.Cell("");                    
                }
                // Each text cell gets its own string data model that opens for editing on typing,
                // a single click or focus, so the description can be changed in place.
                SourceGrid2.DataModels.IDataModel str = SourceGrid2.Utility.CreateDataModel(typeof(string));
                str.EditableMode = SourceGrid2.EditableMode.KeyDown | SourceGrid2.EditableMode.SingleClick | SourceGrid2.EditableMode.FocusEnter;
                str.EnableEdit = true;
                tb_doku[c, 3].DataModel = str;
                
                // Rows start unticked; only ticked rows are counted, imported, deleted or removed.
                tb_doku[c, 4] = new SourceGrid2.Cells.Real.CheckBox(false);
                
            }
			// Spaltenbreite auto
            tb_doku.AutoSize();
		}

        /// <summary>
        /// Runs two independent confirmations, import and then deletion, and afterwards removes the
        /// rows that imported successfully.
        /// </summary>
        private void Importieren()
        {
            if (MessageBox.Show(this, "Sollen die Dokumente importiert werden?", "Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int i, j, k, l;
                // Replaces any earlier log with a timestamp header, so each run starts a fresh
                // log.
                rt_protokoll.Text = "Protokoll vom " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "\n\n";
                
                int iZahl = 0;
                // First pass only counts ticked rows to size the progress bar; a row whose value
                // cannot be read as bool is skipped.
                for (i = 1; i < tb_doku.RowsCount; i++)
                {
                    try
                    {
                        if ((bool)tb_doku[i, 4].Value)
                        {
                            iZahl = iZahl + 1;
                        }
                    }
                    catch (Exception) { }
                }
                pb_protokolle.Maximum = iZahl;
                pb_protokolle.Value = 0;


                // j counts successful imports and drives the progress bar value.
                j = 0;
                for (k = 1; k < tb_doku.RowsCount; k++)
                {
                    if ((bool)tb_doku[k, 4].Value)
                    {
                        try
                        {
                            // Reads the row's Tags: full path, owner key, tree id, and the edited
                            // text from the cell value.
                            string sFile = (string)tb_doku[k, 0].Tag;
                            string strObjekt = (string)tb_doku[k, 1].Tag;
                            int iTreeId = (int)tb_doku[k, 2].Tag;
                            string sText = (string)tb_doku[k, 3].Value;
                            // A row is imported only if its owner key is longer than 13 characters
                            // and its tree id is not negative; otherwise its column-4 Tag is set
                            // to false.
                            if (strObjekt.Length > 13)
                            {
                                if (iTreeId > -1)
                                {
                                    if (Import_Datei(sFile, strObjekt, iTreeId, sText))
                                    {
                                        j = j + 1;
                                        pb_protokolle.Value = j;
                                        // Tag true marks success; the deletion and removal loops
                                        // below act only on rows carrying this flag.
                                        tb_doku[k, 4].Tag = true;
                                    }
                                    else
                                    {
                                        tb_doku[k, 4].Tag = false;
                                    }
                                }
                                else
                                {
                                    tb_doku[k, 4].Tag = false;
                                }
                            }
                            else
                            {
                                tb_doku[k, 4].Tag = false;
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception, such as a Tag of an unexpected type or an error
                            // inside Import_Datei, marks the row as failed and the loop continues.
                            tb_doku[k, 4].Tag = false;
                        }
                    }
                }
                rt_protokoll.Text = rt_protokoll.Text + "=====================================\n";
            }


            // This question is asked even when the import was declined; rows then qualify only if
            // a previous run left a true Tag.
            if (MessageBox.Show(this, "Sollen die erfolgreichimportierten Dateien aus dem Verzeichnis gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int i;
                rt_protokoll.Text = rt_protokoll.Text + "Löschungen:\n";

                // Walks from the last row back to row 1; row 0 is the header.
                for (i = tb_doku.RowsCount - 1; i > 0; i--)
                {
                    // The "is bool" test skips ticked rows that were never attempted, whose Tag is
                    // still null.
                    if ((bool)tb_doku[i, 4].Value && tb_doku[i, 4].Tag is bool && (bool)tb_doku[i, 4].Tag)
                    {
                        string sFile = (string)tb_doku[i, 0].Tag;
                        try
                        {
                            System.IO.FileInfo fileDelete = new System.IO.FileInfo(sFile);
                            fileDelete.Delete();
                            rt_protokoll.Text = rt_protokoll.Text + "Datei: " + sFile + " gelöscht\n";
                            tb_doku[i, 0].Tag = "1";
                        }
                        catch (Exception)
                        {
                            // A failed delete is only logged; the row still counts as imported and
                            // is removed below.
                            rt_protokoll.Text = rt_protokoll.Text + "Datei: " + sFile + " nicht gelöscht\n";
                        }

                    }
                }
                rt_protokoll.Text = rt_protokoll.Text + "=====================================\n";
            }
            // Removes successfully imported rows from the bottom up, so removing a row never
            // shifts the rows still to be checked; this runs whether or not files were deleted.
            for (int i = tb_doku.RowsCount - 1; i > 0; i--)
            {
                if ((bool)tb_doku[i, 4].Value && tb_doku[i, 4].Tag is bool && (bool)tb_doku[i, 4].Tag)
                {
                    tb_doku.Rows.Remove(i);
                }
            }


        }

        /// <summary>
        /// Stores the file, attaches its description, and returns true only if the stored size
        /// equals the file's length on disk.
        /// </summary>
        private bool Import_Datei(string sFile, string strObjekt, int iTreeId, string sText)
        {
            bool bSpeicher = false;
            // Filesystem
            

            de.obtenix.tools.cFile cf = de.obtenix.database.tdFunction.Insert_File(sFile);
            // A 16-character object id from Insert_File is taken as proof that the file was
            // stored; any other length logs "keine ID" and returns false.
            if (cf.sObjekt.Length == 16)
            {
                de.obtenix.database.tdFunction.Insert_File_Desc(strObjekt, iTreeId, sText, cf.sExtension, cf.sSize, cf.sObjekt);
                rt_protokoll.SelectionColor = Color.Blue;
                // No newline yet; the result of the size check finishes this log line.
                rt_protokoll.Text = rt_protokoll.Text + sText + " --> " + cf.sObjekt + "ok";

                System.IO.FileInfo fi1 = new System.IO.FileInfo(sFile);
                
                // Compares the stored size with FileInfo.Length; on mismatch the stored file is
                // deleted again and false is returned.
                if (de.obtenix.database.tdFunction.get_File_Size(cf.sObjekt) == fi1.Length)
                {
                    rt_protokoll.Text = rt_protokoll.Text + " --> check ok\n";
                    bSpeicher = true;
                }
                else
                {
                    rt_protokoll.SelectionColor = Color.Red;
                    rt_protokoll.Text = rt_protokoll.Text + " --> check fehlerhaft\n";
                    de.obtenix.database.tdFunction.Delete_File(cf.sObjekt);
                }

            }
            else
            {
                rt_protokoll.SelectionColor = Color.Red;
                rt_protokoll.Text = rt_protokoll.Text + sText + " -->  keine ID\n";
            }
 
            return bSpeicher;
        }

        /// <summary>
        /// Wired to DoubleClick: column 0 opens the file, column 2 picks a directory for the row,
        /// and other columns do nothing.
        /// </summary>
        private void tb_doku_Click(object sender, EventArgs e)
        {
            try
            {
                // MouseCell is the cell under the pointer; if there is none, the outer catch ends
                // the handler silently.
                int c = ((SourceGrid2.Grid)sender).MouseCell.Column;
                int r = ((SourceGrid2.Grid)sender).MouseCell.Row;

                if (c == 0)
                {
                    string sFile = (string)tb_doku[r, 0].Tag;
                    // Process.Start with a file path opens it with the program registered for its
                    // extension.
                    System.Diagnostics.Process.Start(sFile);
                }

                if (c == 2)
                {
                    try
                    {
                        // The row's owner key is passed to the directory dialog, which may be
                        // empty when no owner is set.
                        string sKey = (tb_doku[r, 1].Tag).ToString();
                        wVerzeichnis o = new wVerzeichnis(sKey);
                        o.ShowDialog();
                        // A negative iKey means no directory was chosen, and the row keeps its
                        // previous value and id.
                        if (o.iKey > -1)
                        {
                            tb_doku[r, 2].Value = o.sFullPath;
                            tb_doku[r, 2].Tag = o.iKey;
                        }
                        o.Dispose();
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Handles the grid's context menu, which assigns or clears the owner of all selected rows
        /// when the first selected column is the owner column (index 1).
        /// </summary>
        private void ultraToolbarsManager2_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "zuordnen":
                    {
                        try
                        {
                            if (tb_doku.Selection.SelectedColumns[0].Index == 1)
                            {
                                // Clearing sObjekt first means a dialog closed without a choice
                                // leaves length 0, so no rows change.
                                oSel.sObjekt = "";
                                oSel.ShowDialog();
                                try
                                {
                                    if (oSel.sObjekt.Length > 0)
                                    {
                                        for (int i = 0; i < tb_doku.Selection.SelectedRows.Length; i++)
                                        {
                                            int r = tb_doku.Selection.SelectedRows[i].Index;
                                            // The visible name goes into Value and the key into
                                            // Tag; Importieren reads only the Tag.
                                            tb_doku[r, 1].Value = oSel.sObjektName;
                                            tb_doku[r, 1].Tag = oSel.sObjekt;
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                        catch (Exception) { }
                        break;
                    }
                case "entfernen":
                    // Clearing sets the key to "", which fails the length check, so these rows are
                    // skipped on import.
                    if (tb_doku.Selection.SelectedColumns.Length > 0 && tb_doku.Selection.SelectedColumns[0].Index == 1)
                    {
                        for (int i = 0; i < tb_doku.Selection.SelectedRows.Length; i++)
                        {
                            int r = tb_doku.Selection.SelectedRows[i].Index;
                            tb_doku[r, 1].Value = "";
                            tb_doku[r, 1].Tag = "";
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the top toolbar: choosing a folder rebuilds the grid, and starting the import
        /// opens the log box first.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick_1(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Ordner auswählen":
                    {
                        FolderBrowserDialog fb = new FolderBrowserDialog();
                        fb.ShowDialog();
                        // The dialog result is not checked; an empty SelectedPath is taken to mean
                        // no folder was chosen.
                        if (fb.SelectedPath.Length > 0)
                        {
                            bool bFill = false;
                            if (MessageBox.Show(this, "Soll der Dateiname als Text übernommen werden?", "Textübernahme", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                bFill = true;
                            }
                            Init_Table(fb.SelectedPath, bFill);
                        }
                        break;
                    }
                case "Import starten":
                    {
                        // Expanding the box before the import makes the progress bar and log
                        // visible while rows are processed.
                        gbo_protokoll.Expanded = true;
                        this.Importieren();
                        break;
                    }
            }
        }
	}
}
