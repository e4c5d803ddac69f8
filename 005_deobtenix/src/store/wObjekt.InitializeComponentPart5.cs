/*
 * Finishes building the person-record form: a files pane with a tree beside a grid, an eight-tab
 * main control, two toolbar managers with their tools and dock areas, and then ends initialization
 * and layout of the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using pn = MineLin.Mail;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using System.Data.SqlTypes;
using iAnywhere.Data;
using System.CodeDom;
using System.CodeDom.Compiler;

namespace de.obtenix.store
{
	/// <summary>
	/// Zusammenfassung für w_objekt.
	/// </summary>
	public partial class wObjekt : System.Windows.Forms.Form
	{
		/// <summary>
		/// The grid and tree get their context menus by the keys "Tabelle" and "Tree". Those keys
		/// match the popup menus that are added to ucDoku further down.
		/// </summary>
		private void InitializeComponentPart5() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wObjekt));
			Infragistics.Win.UltraWinTree.Override treeNodeOverride1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode16 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.Override treeOverride1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Personenakte");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Termin");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Wiedervorlage");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Formular");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Email");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_AVG");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Termin");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Wiedervorlage");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aufgabe");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Formular");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Email");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("_AVG");
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("importieren", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("exportieren", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("neu", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("löschen", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tabelle");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool27 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("importieren", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool28 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("exportieren", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool29 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("bearbeiten", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool30 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("löschen", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("löschen_tb", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("bearbeiten", "");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tree");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("neu", "");
			Infragistics.Win.UltraWinToolbars.StateButtonTool ButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("löschen_tb", "");
			/* Supporting Designer */
			ultraExpandableGroupBox8.Controls.Add(ultraExpandableGroupBoxPanel8);
			ultraExpandableGroupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraExpandableGroupBox8.ExpandedSize = new System.Drawing.Size(627, 545);
			ultraExpandableGroupBox8.Location = new System.Drawing.Point(0, 0);
			ultraExpandableGroupBox8.Name = "ultraExpandableGroupBox8";
			ultraExpandableGroupBox8.Size = new System.Drawing.Size(595, 561);
			ultraExpandableGroupBox8.SupportThemes = false;
			ultraExpandableGroupBox8.TabIndex = 1;
			ultraExpandableGroupBox8.Text = "Dateien";
			ultraExpandableGroupBox8.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Panel;
			ultraExpandableGroupBoxPanel8.Controls.Add(tb_doku);
			ultraExpandableGroupBoxPanel8.Controls.Add(splitter1);
			ultraExpandableGroupBoxPanel8.Controls.Add(tr_doku);
			ultraExpandableGroupBoxPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraExpandableGroupBoxPanel8.Location = new System.Drawing.Point(2, 22);
			ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
			ultraExpandableGroupBoxPanel8.Size = new System.Drawing.Size(591, 537);
			ultraExpandableGroupBoxPanel8.TabIndex = 0;
			tb_doku.AutoSizeMinHeight = 10;
			tb_doku.AutoSizeMinWidth = 10;
			tb_doku.AutoStretchColumnsToFitWidth = true;
			tb_doku.AutoStretchRowsToFitHeight = false;
			tb_doku.BackColor = System.Drawing.Color.White;
			tb_doku.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.ucDoku.SetContextMenuUltra(this.tb_doku,"Tabelle");
			tb_doku.CustomSort = false;
			tb_doku.Dock = System.Windows.Forms.DockStyle.Fill;
			tb_doku.GridToolTipActive = true;
			tb_doku.Location = new System.Drawing.Point(124, 0);
			tb_doku.Name = "tb_doku";
			tb_doku.Size = new System.Drawing.Size(467, 537);
			tb_doku.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			tb_doku.TabIndex = 2;
			tb_doku.DoubleClick += new System.EventHandler(this.tb_doku_DoubleClick);
			tb_doku.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tb_doku_MouseDown);
			splitter1.BackColor = System.Drawing.Color.White;
			splitter1.Location = new System.Drawing.Point(120, 0);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(4, 537);
			splitter1.TabIndex = 1;
			splitter1.TabStop = false;
			tr_doku.AllowDrop = true;
			this.ucDoku.SetContextMenuUltra(this.tr_doku,"Tree");
			tr_doku.Dock = System.Windows.Forms.DockStyle.Left;
			tr_doku.ExpansionIndicatorColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			tr_doku.FullRowSelect = true;
			tr_doku.HideSelection = false;
			tr_doku.Location = new System.Drawing.Point(0, 0);
			tr_doku.Name = "tr_doku";
			treeNodeOverride1.LabelEdit = DefaultableBoolean.True;
			tr_doku.NodeLevelOverrides.Add(treeNodeOverride1);
			ultraTreeNode16.Key = "0";
			ultraTreeNode16.Text = "Dateien";
			tr_doku.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
																						ultraTreeNode16});
			treeOverride1.AllowAutoDragExpand = Infragistics.Win.UltraWinTree.AllowAutoDragExpand.ExpandOnDragHover;
			treeOverride1.AllowCopy = DefaultableBoolean.True;
			treeOverride1.AllowCut = DefaultableBoolean.True;
			treeOverride1.AllowDelete = DefaultableBoolean.True;
			treeOverride1.AllowPaste = DefaultableBoolean.True;
			treeOverride1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
			tr_doku.Override = treeOverride1;
			tr_doku.PathSeparator = ",";
			tr_doku.Size = new System.Drawing.Size(120, 537);
			tr_doku.TabIndex = 0;
			tr_doku.DragOver += new System.Windows.Forms.DragEventHandler(this.tr_doku_DragOver);
			tr_doku.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tr_doku_AfterSelect);
			tr_doku.DragDrop += new System.Windows.Forms.DragEventHandler(this.tr_doku_DragDrop);
			tr_doku.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tr_doku_AfterLabelEdit);
			img16.ImageSize = new System.Drawing.Size(24, 24);
			img16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img16.ImageStream")));
			img16.TransparentColor = System.Drawing.Color.Transparent;
			w_Objekt_Fill_Panel.Controls.Add(w_Objekt_Fill_Panel_Fill_Panel);
			w_Objekt_Fill_Panel.Controls.Add(this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left);
			w_Objekt_Fill_Panel.Controls.Add(this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right);
			w_Objekt_Fill_Panel.Controls.Add(this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top);
			w_Objekt_Fill_Panel.Controls.Add(this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom);
			w_Objekt_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			w_Objekt_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			w_Objekt_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			w_Objekt_Fill_Panel.Name = "w_Objekt_Fill_Panel";
			w_Objekt_Fill_Panel.Size = new System.Drawing.Size(688, 598);
			w_Objekt_Fill_Panel.TabIndex = 0;
			w_Objekt_Fill_Panel_Fill_Panel.Controls.Add(uc_main);
			w_Objekt_Fill_Panel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			w_Objekt_Fill_Panel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			w_Objekt_Fill_Panel_Fill_Panel.Location = new System.Drawing.Point(0, 35);
			w_Objekt_Fill_Panel_Fill_Panel.Name = "w_Objekt_Fill_Panel_Fill_Panel";
			w_Objekt_Fill_Panel_Fill_Panel.Size = new System.Drawing.Size(688, 563);
			w_Objekt_Fill_Panel_Fill_Panel.TabIndex = 0;
			uc_main.BackColor = System.Drawing.Color.Transparent;
			uc_main.Controls.Add(this.ultraTabSharedControlsPage1);
			uc_main.Controls.Add(this.ultraTabPageControl1);
			uc_main.Controls.Add(this.ultraTabPageControl2);
			uc_main.Controls.Add(this.ultraTabPageControl3);
			uc_main.Controls.Add(this.ultraTabPageControl4);
			uc_main.Controls.Add(this.ultraTabPageControl5);
			uc_main.Controls.Add(this.ultraTabPageControl6);
			uc_main.Controls.Add(this.ultraTabPageControl7);
			uc_main.Controls.Add(this.ultraTabPageControl8);
			uc_main.Dock = System.Windows.Forms.DockStyle.Fill;
			uc_main.Location = new System.Drawing.Point(0, 0);
			uc_main.Name = "uc_main";
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(218)), ((System.Byte)(162)));
			uc_main.SelectedTabAppearance = appearance1;
			uc_main.SharedControlsPage = this.ultraTabSharedControlsPage1;
			uc_main.Size = new System.Drawing.Size(688, 563);
			uc_main.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsXPTaskbarGroup;
			uc_main.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			uc_main.TabIndex = 0;
			uc_main.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabs;
			uc_main.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Stammblatt";
			ultraTab2.TabPage = this.ultraTabPageControl8;
			ultraTab2.Text = "Unternehmung";
			ultraTab4.TabPage = this.ultraTabPageControl6;
			ultraTab4.Text = "Mitarbeiter";
			ultraTab4.Visible = false;
			ultraTab3.TabPage = this.ultraTabPageControl7;
			ultraTab3.Text = "Systembenutzer";
			ultraTab5.AllowMoving = DefaultableBoolean.False;
			ultraTab5.TabPage = this.ultraTabPageControl2;
			ultraTab5.Text = "Bank";
			ultraTab7.TabPage = this.ultraTabPageControl3;
			ultraTab7.Text = "Beziehungen";
			ultraTab6.TabPage = this.ultraTabPageControl4;
			ultraTab6.Text = "Chronologie";
			ultraTab8.TabPage = this.ultraTabPageControl5;
			ultraTab8.Text = "Dateien";
			uc_main.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																						ultraTab1,
																						ultraTab2,
																						ultraTab4,
																						ultraTab3,
																						ultraTab5,
																						ultraTab7,
																						ultraTab6,
																						ultraTab8});
			uc_main.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
			uc_main.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
			uc_main.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uc_main_KeyDown);
			ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			ultraTabSharedControlsPage1.Size = new System.Drawing.Size(595, 561);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left";
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 563);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ucTM;
			this.ucTM.DesignerFlags = 1;
			this.ucTM.DockWithinContainer = this.w_Objekt_Fill_Panel;
			this.ucTM.ImageListSmall = this.img16;
			this.ucTM.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ucTM.ShowFullMenusDelay = 500;
			this.ucTM.ShowQuickCustomizeButton = false;
			this.ucTM.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			ButtonTool22.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "Personenakte";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  ButtonTool21,
																							  ButtonTool22,
																							  ButtonTool23,
																							  ButtonTool24,
																							  ButtonTool25,
																							  ButtonTool26});
			this.ucTM.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																								 ultraToolbar1});
			appearance44.Image = ((object)(resources.GetObject("appearance44.Image")));
			ButtonTool1.SharedProps.AppearancesSmall.Appearance = appearance44;
			ButtonTool1.SharedProps.Caption = "speichern";
			appearance45.Image = ((object)(resources.GetObject("appearance45.Image")));
			ButtonTool2.SharedProps.AppearancesSmall.Appearance = appearance45;
			ButtonTool2.SharedProps.Caption = "Termin";
			appearance46.Image = ((object)(resources.GetObject("appearance46.Image")));
			ButtonTool3.SharedProps.AppearancesSmall.Appearance = appearance46;
			ButtonTool3.SharedProps.Caption = "Wiedervorlage";
			appearance47.Image = ((object)(resources.GetObject("appearance47.Image")));
			ButtonTool4.SharedProps.AppearancesSmall.Appearance = appearance47;
			ButtonTool4.SharedProps.Caption = "Aufgabe";
			appearance48.Image = ((object)(resources.GetObject("appearance48.Image")));
			ButtonTool5.SharedProps.AppearancesSmall.Appearance = appearance48;
			ButtonTool5.SharedProps.Caption = "Formular";
			appearance49.Image = ((object)(resources.GetObject("appearance49.Image")));
			ButtonTool6.SharedProps.AppearancesSmall.Appearance = appearance49;
			ButtonTool6.SharedProps.Caption = "Email";
			ButtonTool6.SharedProps.Visible = false;
			PopupMenuTool5.SharedProps.Caption = "neu";
			appearance50.Image = ((object)(resources.GetObject("appearance50.Image")));
			ButtonTool7.SharedProps.AppearancesSmall.Appearance = appearance50;
			ButtonTool7.SharedProps.Caption = "Arbeitsvorgang";
			this.ucTM.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																						  ButtonTool1,
																						  ButtonTool2,
																						  ButtonTool3,
																						  ButtonTool4,
																						  ButtonTool5,
																						  ButtonTool6,
																						  PopupMenuTool5,
																						  ButtonTool7});
			this.ucTM.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ucTM_ToolClick);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(688, 35);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right";
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 563);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ucTM;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top";
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(688, 35);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ucTM;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 598);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom";
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(688, 0);
			this._w_Objekt_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ucTM;
			this.ucDoku.AlwaysShowFullMenus = true;
			this.ucDoku.DesignerFlags = 1;
			this.ucDoku.DockWithinContainer = this;
			this.ucDoku.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.Slide;
			this.ucDoku.ShowFullMenusDelay = 500;
			this.ucDoku.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ButtonTool13.SharedProps.Caption = "importieren";
			ButtonTool14.SharedProps.Caption = "exportieren";
			ButtonTool15.SharedProps.Caption = "neu";
			ButtonTool16.SharedProps.Caption = "löschen";
			PopupMenuTool10.SharedProps.Caption = "Tabelle";
			PopupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																								ButtonTool27,
																								ButtonTool28,
																								ButtonTool29,
																								ButtonTool30});
			ButtonTool17.SharedProps.Caption = "löschen";
			ButtonTool18.SharedProps.Caption = "bearbeiten";
			PopupMenuTool12.SharedProps.Caption = "Tree";
			PopupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																								ButtonTool19,
																								ButtonTool20});
			this.ucDoku.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							ButtonTool13,
																							ButtonTool14,
																							ButtonTool15,
																							ButtonTool16,
																							PopupMenuTool10,
																							ButtonTool17,
																							ButtonTool18,
																							PopupMenuTool12});
			this.ucDoku.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ucDoku_ToolClick);
			this._wObjekt_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjekt_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjekt_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wObjekt_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjekt_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._wObjekt_Toolbars_Dock_Area_Left.Name = "_wObjekt_Toolbars_Dock_Area_Left";
			this._wObjekt_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 598);
			this._wObjekt_Toolbars_Dock_Area_Left.ToolbarsManager = this.ucDoku;
			this._wObjekt_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjekt_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjekt_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wObjekt_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjekt_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(688, 0);
			this._wObjekt_Toolbars_Dock_Area_Right.Name = "_wObjekt_Toolbars_Dock_Area_Right";
			this._wObjekt_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 598);
			this._wObjekt_Toolbars_Dock_Area_Right.ToolbarsManager = this.ucDoku;
			this._wObjekt_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjekt_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjekt_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wObjekt_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjekt_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wObjekt_Toolbars_Dock_Area_Top.Name = "_wObjekt_Toolbars_Dock_Area_Top";
			this._wObjekt_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(688, 0);
			this._wObjekt_Toolbars_Dock_Area_Top.ToolbarsManager = this.ucDoku;
			this._wObjekt_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wObjekt_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._wObjekt_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wObjekt_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wObjekt_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 598);
			this._wObjekt_Toolbars_Dock_Area_Bottom.Name = "_wObjekt_Toolbars_Dock_Area_Bottom";
			this._wObjekt_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(688, 0);
			this._wObjekt_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ucDoku;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(688, 598);
			this.Controls.Add(this.w_Objekt_Fill_Panel);
			this.Controls.Add(this._wObjekt_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._wObjekt_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._wObjekt_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._wObjekt_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wObjekt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Personenakte";
			this.ultraTabPageControl9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox12)).EndInit();
			this.ultraExpandableGroupBox12.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugb_tage)).EndInit();
			this.ugb_tage.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox18)).EndInit();
			this.ultraExpandableGroupBox18.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel18.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nm_zeit_pausemin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_zeit_pause)).EndInit();
			this.ultraTabPageControl10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox13)).EndInit();
			this.ultraExpandableGroupBox13.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel13.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nm_urlaub_tage)).EndInit();
			this.ultraTabPageControl11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugb_money)).EndInit();
			this.ugb_money.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nm_money_sim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_money_siw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_money_atw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_money_urlaub)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox5)).EndInit();
			this.ultraExpandableGroupBox5.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel5_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nm_pa_kids)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tf_pa_vorname)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tf_pa_name)).EndInit();
			this.ultraTabPageControl8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox16)).EndInit();
			this.ultraExpandableGroupBox16.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel16.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox15)).EndInit();
			this.ultraExpandableGroupBox15.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel15.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox14)).EndInit();
			this.ultraExpandableGroupBox14.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel14.ResumeLayout(false);
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugb_ma_header)).EndInit();
			this.ugb_ma_header.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel21.ResumeLayout(false);
			this.ultraTabPageControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox17)).EndInit();
			this.ultraExpandableGroupBox17.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel17.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nm_kal_ende)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nm_kal_beginn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox11)).EndInit();
			this.ultraExpandableGroupBox11.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel11.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox10)).EndInit();
			this.ultraExpandableGroupBox10.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox9)).EndInit();
			this.ultraExpandableGroupBox9.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel9.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
			this.ultraExpandableGroupBox4.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
			this.ultraExpandableGroupBox3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox6)).EndInit();
			this.ultraExpandableGroupBox6.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox7)).EndInit();
			this.ultraExpandableGroupBox7.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox8)).EndInit();
			this.ultraExpandableGroupBox8.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tr_doku)).EndInit();
			this.w_Objekt_Fill_Panel.ResumeLayout(false);
			this.w_Objekt_Fill_Panel_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uc_main)).EndInit();
			this.uc_main.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucTM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucDoku)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
