/*
 * Runs a mail window with three tabs: an inbox grid filtered by a folder tree, an outbox grid, and
 * a sent grid filtered by its own folder tree. Both folder trees are stored as binary blobs
 * through tdFunction, and every structural change or rename writes the whole tree back together
 * with its key counter. Grid rows keep their cEmail object in the Tag of column 0, and the delete,
 * double-click and drag handlers all read it from there. Dragging rows from a grid onto a tree
 * node moves those mails into that folder. Init_EC must run after construction to load the trees
 * and fill the grids.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace de.obtenix.store
{
   public class wEmailClient : Form
   {
      /// <summary>
      /// Inbox folder that was selected when a grid drag began; selecting folders during DragOver
      /// changes the selection, and the drop handler reselects this node to return to it.
      /// </summary>
      private Infragistics.Win.UltraWinTree.UltraTreeNode _PEaktivNode;
      /// <summary>
      /// Sent folder that was selected when a grid drag began, reselected after a drop for the same
      /// reason as the inbox one.
      /// </summary>
      private Infragistics.Win.UltraWinTree.UltraTreeNode _GEaktivNode;
      /// <summary>
      /// Set to trPEallg at the end of Init_EC and not read anywhere in this class.
      /// </summary>
      private Infragistics.Win.UltraWinTree.UltraTree trPEtemp;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
      private System.Windows.Forms.Panel wEmailClient_Fill_Panel;
      private Infragistics.Win.UltraWinTabControl.UltraTabControl ucMailClient;
      private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
      private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
      private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
      private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
      private System.Windows.Forms.Splitter splitter1;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox5;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
      public Infragistics.Win.UltraWinTree.UltraTree trPE;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
      private System.Windows.Forms.Splitter splitter3;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
      private System.Windows.Forms.Splitter splitter4;
      private SourceGrid2.Grid tb_PE;
      private SourceGrid2.Grid tb_GE;
      private System.Windows.Forms.RichTextBox rt_GE;
      private System.Windows.Forms.RichTextBox rt_PE;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
      private SourceGrid2.Grid tb_PA;
      public Infragistics.Win.UltraWinTree.UltraTree trGE;
      private System.Windows.Forms.ImageList imgMail;
      private System.Windows.Forms.Panel panel1;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox6;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
      private System.Windows.Forms.Splitter splitter5;
      private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox7;
      private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
      private Infragistics.Win.UltraWinTree.UltraTree trPEallg;
      private System.Windows.Forms.Splitter splitter2;
      private System.ComponentModel.IContainer components;
      private SourceGrid2.VisualModels.Common modelNormal = new SourceGrid2.VisualModels.Common();
      private SourceGrid2.VisualModels.Common modelDragging = new SourceGrid2.VisualModels.Common();
      /// <summary>
      /// Highest folder key handed out in the inbox tree; it is stored along with the tree so keys
      /// of new folders continue after those already saved.
      /// </summary>
      private int iCounterPE = 0;
      /// <summary>
      /// Highest folder key handed out in the sent tree, kept and saved the same way as the inbox
      /// counter.
      /// </summary>
      private int iCounterGE = 0;

      /// <summary>
      /// The designer wires only DoubleClick on the grids, so the MouseDown handlers that start
      /// drags and fill the preview are attached here on each grid's scrollable panel.
      /// </summary>
      public wEmailClient()
      {
         InitializeComponent();
         this.tb_PE.ScrollablePanel.MouseDown += new MouseEventHandler(this.PE_ScrollablePanel_MouseDown);
         this.tb_GE.ScrollablePanel.MouseDown += new MouseEventHandler(this.GE_ScrollablePanel_MouseDown);
      }

      /// <summary>
      /// Loads both stored folder trees, selects each tree's first root node and fills all three
      /// grids. Type 0 is the inbox tree and type 2 the sent tree, the same numbers get_Emails and
      /// Insert_Emails_Trees use. If the tdFunction calls throw, the tree that failed keeps its
      /// designer root keyed "0" and its counter stays 0. Errors from the grid setup are shown in a
      /// message box and are not rethrown.
      /// </summary>
      public void Init_EC()
      {
         bool bPELoaded = false;
         try
         {
            // An empty buffer leaves the designer root node in place, so the tree still has a node
            // keyed "0" to select below.
            de.obtenix.tools.cTree oTree = de.obtenix.database.tdFunction.get_Emails_Trees(0);
            if (oTree.bufTree.Length > 0)
            {
               this.Set_DokuTree(oTree.bufTree, this.trPE);
               // The counter is restored from the stored node count so PEneu does not reuse a key
               // already in the tree.
               this.iCounterPE = oTree.iTreeNodes;
            }
            // Set only after the inbox tree loaded, so a failure while loading the sent tree still
            // leaves the inbox folder commands enabled in the catch below.
            bPELoaded = true;
            oTree = de.obtenix.database.tdFunction.get_Emails_Trees(2);
            if (oTree.bufTree.Length > 0)
            {
               this.Set_DokuTree(oTree.bufTree, this.trGE);
               this.iCounterGE = oTree.iTreeNodes;
            }
         }
         catch (Exception)
         {
            // A tree that could not be loaded must not be saved over the stored one, so its
            // folder commands stay disabled.
            this.ultraToolbarsManager1.Tools["PEneu"].SharedProps.Enabled = bPELoaded;
            this.ultraToolbarsManager1.Tools["PElöschen"].SharedProps.Enabled = bPELoaded;
            this.ultraToolbarsManager1.Tools["GEneu"].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools["GElöschen"].SharedProps.Enabled = false;
         }

         try
         {
            // Selecting the root raises AfterSelect, which already reloads the grid; the explicit
            // Init calls that follow fill it a second time. An empty tree makes Nodes[0] throw,
            // and the remaining steps of this block are then skipped.
            trPE.Nodes[0].Selected = true;
            trGE.Nodes[0].Selected = true;
            this.Init_PE();
            this.Init_GE();
            this.Init_PA();
            this.trPEtemp = this.trPEallg;
         }
         catch (Exception display_error)
         {
            MessageBox.Show(display_error.ToString());
         }
      }

      protected override void Dispose(bool disposing)
      {
         base.Hide();
      }

      /// <summary>
      /// Designer layout for the three tab pages, the trees, the grids and the toolbar. The tool
      /// keys created here ("neue Email", "PEneu", "GElöschen" and so on) are the strings that
      /// ultraToolbarsManager1_ToolClick switches on, and the designer root nodes of trPE and trGE
      /// carry key "0", the folder that Init_PE and Init_GE fall back to.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
         Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
         Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
         Infragistics.Win.UltraWinTree.Override override2 = new Infragistics.Win.UltraWinTree.Override();
         Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode5 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
         Infragistics.Win.UltraWinTree.Override override3 = new Infragistics.Win.UltraWinTree.Override();
         Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MailClient");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Einstellungen");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Senden und Empfangen");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neue Email");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("löschen");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Einstellungen");
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wEmailClient));
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("neue Email");
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Senden und Empfangen");
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("löschen");
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PE");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PEneu", "");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PElöschen", "");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PEneu", "");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("PElöschen", "");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("GE");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("GEneu", "");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("GElöschen", "");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("GEneu", "");
         Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("GElöschen", "");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_allg");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_allgneu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_allglöschen");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_allgneu");
         Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("_allglöschen");
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.ultraExpandableGroupBox5 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tb_PE = new SourceGrid2.Grid();
         this.splitter2 = new System.Windows.Forms.Splitter();
         this.panel1 = new System.Windows.Forms.Panel();
         this.ultraExpandableGroupBox7 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel7 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.trPEallg = new Infragistics.Win.UltraWinTree.UltraTree();
         this.splitter5 = new System.Windows.Forms.Splitter();
         this.ultraExpandableGroupBox6 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel6 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.trPE = new Infragistics.Win.UltraWinTree.UltraTree();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.rt_PE = new System.Windows.Forms.RichTextBox();
         this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tb_PA = new SourceGrid2.Grid();
         this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.splitter3 = new System.Windows.Forms.Splitter();
         this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.tb_GE = new SourceGrid2.Grid();
         this.splitter4 = new System.Windows.Forms.Splitter();
         this.trGE = new Infragistics.Win.UltraWinTree.UltraTree();
         this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
         this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
         this.rt_GE = new System.Windows.Forms.RichTextBox();
         this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
         this.wEmailClient_Fill_Panel = new System.Windows.Forms.Panel();
         this.ucMailClient = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
         this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this.imgMail = new System.Windows.Forms.ImageList(this.components);
         this.ultraTabPageControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox5)).BeginInit();
         this.ultraExpandableGroupBox5.SuspendLayout();
         this.ultraExpandableGroupBoxPanel5.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox7)).BeginInit();
         this.ultraExpandableGroupBox7.SuspendLayout();
         this.ultraExpandableGroupBoxPanel7.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.trPEallg)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox6)).BeginInit();
         this.ultraExpandableGroupBox6.SuspendLayout();
         this.ultraExpandableGroupBoxPanel6.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.trPE)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
         this.ultraExpandableGroupBox1.SuspendLayout();
         this.ultraExpandableGroupBoxPanel1.SuspendLayout();
         this.ultraTabPageControl2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
         this.ultraExpandableGroupBox4.SuspendLayout();
         this.ultraExpandableGroupBoxPanel4.SuspendLayout();
         this.ultraTabPageControl3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
         this.ultraExpandableGroupBox3.SuspendLayout();
         this.ultraExpandableGroupBoxPanel3.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.trGE)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
         this.ultraExpandableGroupBox2.SuspendLayout();
         this.ultraExpandableGroupBoxPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
         this.wEmailClient_Fill_Panel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ucMailClient)).BeginInit();
         this.ucMailClient.SuspendLayout();
         this.SuspendLayout();
         // 
         // ultraTabPageControl1
         // 
         this.ultraTabPageControl1.Controls.Add(this.ultraExpandableGroupBox5);
         this.ultraTabPageControl1.Controls.Add(this.splitter1);
         this.ultraTabPageControl1.Controls.Add(this.ultraExpandableGroupBox1);
         this.ultraTabPageControl1.Location = new System.Drawing.Point(92, 1);
         this.ultraTabPageControl1.Name = "ultraTabPageControl1";
         this.ultraTabPageControl1.Size = new System.Drawing.Size(627, 473);
         // 
         // ultraExpandableGroupBox5
         // 
         this.ultraExpandableGroupBox5.Controls.Add(this.ultraExpandableGroupBoxPanel5);
         this.ultraExpandableGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBox5.ExpandedSize = new System.Drawing.Size(200, 185);
         this.ultraExpandableGroupBox5.Location = new System.Drawing.Point(0, 0);
         this.ultraExpandableGroupBox5.Name = "ultraExpandableGroupBox5";
         this.ultraExpandableGroupBox5.Size = new System.Drawing.Size(627, 293);
         this.ultraExpandableGroupBox5.SupportThemes = false;
         this.ultraExpandableGroupBox5.TabIndex = 2;
         this.ultraExpandableGroupBox5.Text = "Posteingang";
         this.ultraExpandableGroupBox5.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         // 
         // ultraExpandableGroupBoxPanel5
         // 
         this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tb_PE);
         this.ultraExpandableGroupBoxPanel5.Controls.Add(this.splitter2);
         this.ultraExpandableGroupBoxPanel5.Controls.Add(this.panel1);
         this.ultraExpandableGroupBoxPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel5.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
         this.ultraExpandableGroupBoxPanel5.Size = new System.Drawing.Size(623, 269);
         this.ultraExpandableGroupBoxPanel5.TabIndex = 0;
         // 
         // tb_PE
         // 
         this.tb_PE.AutoSizeMinHeight = 10;
         this.tb_PE.AutoSizeMinWidth = 10;
         this.tb_PE.AutoStretchColumnsToFitWidth = false;
         this.tb_PE.AutoStretchRowsToFitHeight = false;
         this.tb_PE.BackColor = System.Drawing.Color.Transparent;
         this.tb_PE.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
         this.tb_PE.CustomSort = false;
         this.tb_PE.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tb_PE.GridToolTipActive = true;
         this.tb_PE.Location = new System.Drawing.Point(172, 0);
         this.tb_PE.Name = "tb_PE";
         this.tb_PE.Size = new System.Drawing.Size(451, 269);
         this.tb_PE.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
         this.tb_PE.TabIndex = 2;
         this.tb_PE.DoubleClick += new System.EventHandler(this.tb_PE_DoubleClick);
         // 
         // splitter2
         // 
         this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
         this.splitter2.Location = new System.Drawing.Point(168, 0);
         this.splitter2.Name = "splitter2";
         this.splitter2.Size = new System.Drawing.Size(4, 269);
         this.splitter2.TabIndex = 4;
         this.splitter2.TabStop = false;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.ultraExpandableGroupBox7);
         this.panel1.Controls.Add(this.splitter5);
         this.panel1.Controls.Add(this.ultraExpandableGroupBox6);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
         this.panel1.Location = new System.Drawing.Point(0, 0);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(168, 269);
         this.panel1.TabIndex = 3;
         // 
         // ultraExpandableGroupBox7
         // 
         this.ultraExpandableGroupBox7.Controls.Add(this.ultraExpandableGroupBoxPanel7);
         this.ultraExpandableGroupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBox7.ExpandedSize = new System.Drawing.Size(168, 76);
         this.ultraExpandableGroupBox7.Location = new System.Drawing.Point(0, 268);
         this.ultraExpandableGroupBox7.Name = "ultraExpandableGroupBox7";
         this.ultraExpandableGroupBox7.Size = new System.Drawing.Size(168, 1);
         this.ultraExpandableGroupBox7.SupportThemes = false;
         this.ultraExpandableGroupBox7.TabIndex = 2;
         this.ultraExpandableGroupBox7.Text = "allgemein";
         this.ultraExpandableGroupBox7.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         this.ultraExpandableGroupBox7.Visible = false;
         // 
         // ultraExpandableGroupBoxPanel7
         // 
         this.ultraExpandableGroupBoxPanel7.Controls.Add(this.trPEallg);
         this.ultraExpandableGroupBoxPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel7.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
         this.ultraExpandableGroupBoxPanel7.Size = new System.Drawing.Size(164, 0);
         this.ultraExpandableGroupBoxPanel7.TabIndex = 0;
         // 
         // trPEallg
         // 
         this.ultraToolbarsManager1.SetContextMenuUltra(this.trPEallg, "_allg");
         this.trPEallg.Dock = System.Windows.Forms.DockStyle.Fill;
         this.trPEallg.HideSelection = false;
         this.trPEallg.Location = new System.Drawing.Point(0, 0);
         this.trPEallg.Name = "trPEallg";
         ultraTreeNode3.Text = "allgemein";
         this.trPEallg.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
                                                                                            ultraTreeNode3});
         override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
         this.trPEallg.Override = override1;
         this.trPEallg.Size = new System.Drawing.Size(164, 0);
         this.trPEallg.TabIndex = 0;
         this.trPEallg.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.trPEallg_AfterLabelEdit);
         // 
         // splitter5
         // 
         this.splitter5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
         this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
         this.splitter5.Location = new System.Drawing.Point(0, 264);
         this.splitter5.Name = "splitter5";
         this.splitter5.Size = new System.Drawing.Size(168, 4);
         this.splitter5.TabIndex = 1;
         this.splitter5.TabStop = false;
         // 
         // ultraExpandableGroupBox6
         // 
         this.ultraExpandableGroupBox6.Controls.Add(this.ultraExpandableGroupBoxPanel6);
         this.ultraExpandableGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
         this.ultraExpandableGroupBox6.ExpandedSize = new System.Drawing.Size(168, 160);
         this.ultraExpandableGroupBox6.Location = new System.Drawing.Point(0, 0);
         this.ultraExpandableGroupBox6.Name = "ultraExpandableGroupBox6";
         this.ultraExpandableGroupBox6.Size = new System.Drawing.Size(168, 264);
         this.ultraExpandableGroupBox6.SupportThemes = false;
         this.ultraExpandableGroupBox6.TabIndex = 0;
         this.ultraExpandableGroupBox6.Text = "privat";
         this.ultraExpandableGroupBox6.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         // 
         // ultraExpandableGroupBoxPanel6
         // 
         this.ultraExpandableGroupBoxPanel6.Controls.Add(this.trPE);
         this.ultraExpandableGroupBoxPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel6.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
         this.ultraExpandableGroupBoxPanel6.Size = new System.Drawing.Size(164, 240);
         this.ultraExpandableGroupBoxPanel6.TabIndex = 0;
         // 
         // trPE
         // 
         this.trPE.AllowDrop = true;
         this.ultraToolbarsManager1.SetContextMenuUltra(this.trPE, "PE");
         this.trPE.Dock = System.Windows.Forms.DockStyle.Fill;
         this.trPE.HideSelection = false;
         this.trPE.Location = new System.Drawing.Point(0, 0);
         this.trPE.Name = "trPE";
         ultraTreeNode4.Key = "0";
         ultraTreeNode4.Text = "Posteingang";
         this.trPE.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
                                                                                        ultraTreeNode4});
         override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
         this.trPE.Override = override2;
         this.trPE.Size = new System.Drawing.Size(164, 240);
         this.trPE.TabIndex = 0;
         this.trPE.DragOver += new System.Windows.Forms.DragEventHandler(this.trPE_DragOver);
         this.trPE.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trPE_AfterSelect);
         this.trPE.DragDrop += new System.Windows.Forms.DragEventHandler(this.trPE_DragDrop);
         this.trPE.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.trPE_AfterLabelEdit);
         // 
         // splitter1
         // 
         this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
         this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.splitter1.Location = new System.Drawing.Point(0, 293);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(627, 4);
         this.splitter1.TabIndex = 1;
         this.splitter1.TabStop = false;
         // 
         // ultraExpandableGroupBox1
         // 
         this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
         this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(312, 112);
         this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 297);
         this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
         this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(627, 176);
         this.ultraExpandableGroupBox1.SupportThemes = false;
         this.ultraExpandableGroupBox1.TabIndex = 0;
         this.ultraExpandableGroupBox1.Text = "aktive Mail";
         this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         // 
         // ultraExpandableGroupBoxPanel1
         // 
         this.ultraExpandableGroupBoxPanel1.Controls.Add(this.rt_PE);
         this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
         this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(623, 152);
         this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
         // 
         // rt_PE
         // 
         this.rt_PE.Dock = System.Windows.Forms.DockStyle.Fill;
         this.rt_PE.Location = new System.Drawing.Point(0, 0);
         this.rt_PE.Name = "rt_PE";
         this.rt_PE.Size = new System.Drawing.Size(623, 152);
         this.rt_PE.TabIndex = 0;
         this.rt_PE.Text = "";
         this.rt_PE.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rt_PE_LinkClicked);
         // 
         // ultraTabPageControl2
         // 
         this.ultraTabPageControl2.Controls.Add(this.ultraExpandableGroupBox4);
         this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabPageControl2.Name = "ultraTabPageControl2";
         this.ultraTabPageControl2.Size = new System.Drawing.Size(627, 473);
         // 
         // ultraExpandableGroupBox4
         // 
         this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel4);
         this.ultraExpandableGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(627, 601);
         this.ultraExpandableGroupBox4.Location = new System.Drawing.Point(0, 0);
         this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
         this.ultraExpandableGroupBox4.Size = new System.Drawing.Size(627, 473);
         this.ultraExpandableGroupBox4.SupportThemes = false;
         this.ultraExpandableGroupBox4.TabIndex = 0;
         this.ultraExpandableGroupBox4.Text = "Postausgang";
         this.ultraExpandableGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         // 
         // ultraExpandableGroupBoxPanel4
         // 
         this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tb_PA);
         this.ultraExpandableGroupBoxPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
         this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(623, 449);
         this.ultraExpandableGroupBoxPanel4.TabIndex = 0;
         // 
         // tb_PA
         // 
         this.tb_PA.AutoSizeMinHeight = 10;
         this.tb_PA.AutoSizeMinWidth = 10;
         this.tb_PA.AutoStretchColumnsToFitWidth = false;
         this.tb_PA.AutoStretchRowsToFitHeight = false;
         this.tb_PA.BackColor = System.Drawing.Color.Transparent;
         this.tb_PA.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
         this.tb_PA.CustomSort = false;
         this.tb_PA.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tb_PA.GridToolTipActive = true;
         this.tb_PA.Location = new System.Drawing.Point(0, 0);
         this.tb_PA.Name = "tb_PA";
         this.tb_PA.Size = new System.Drawing.Size(623, 449);
         this.tb_PA.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
         this.tb_PA.TabIndex = 0;
         this.tb_PA.DoubleClick += new System.EventHandler(this.tb_PA_DoubleClick);
         // 
         // ultraTabPageControl3
         // 
         this.ultraTabPageControl3.Controls.Add(this.splitter3);
         this.ultraTabPageControl3.Controls.Add(this.ultraExpandableGroupBox3);
         this.ultraTabPageControl3.Controls.Add(this.ultraExpandableGroupBox2);
         this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabPageControl3.Name = "ultraTabPageControl3";
         this.ultraTabPageControl3.Size = new System.Drawing.Size(627, 473);
         // 
         // splitter3
         // 
         this.splitter3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
         this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.splitter3.Location = new System.Drawing.Point(0, 293);
         this.splitter3.Name = "splitter3";
         this.splitter3.Size = new System.Drawing.Size(627, 4);
         this.splitter3.TabIndex = 2;
         this.splitter3.TabStop = false;
         // 
         // ultraExpandableGroupBox3
         // 
         this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
         this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(627, 321);
         this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 0);
         this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
         this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(627, 297);
         this.ultraExpandableGroupBox3.SupportThemes = false;
         this.ultraExpandableGroupBox3.TabIndex = 3;
         this.ultraExpandableGroupBox3.Text = "gesendet";
         this.ultraExpandableGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         // 
         // ultraExpandableGroupBoxPanel3
         // 
         this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tb_GE);
         this.ultraExpandableGroupBoxPanel3.Controls.Add(this.splitter4);
         this.ultraExpandableGroupBoxPanel3.Controls.Add(this.trGE);
         this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
         this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(623, 273);
         this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
         // 
         // tb_GE
         // 
         this.tb_GE.AutoSizeMinHeight = 10;
         this.tb_GE.AutoSizeMinWidth = 10;
         this.tb_GE.AutoStretchColumnsToFitWidth = false;
         this.tb_GE.AutoStretchRowsToFitHeight = false;
         this.tb_GE.BackColor = System.Drawing.Color.Transparent;
         this.tb_GE.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
         this.tb_GE.CustomSort = false;
         this.tb_GE.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tb_GE.GridToolTipActive = true;
         this.tb_GE.Location = new System.Drawing.Point(164, 0);
         this.tb_GE.Name = "tb_GE";
         this.tb_GE.Size = new System.Drawing.Size(459, 273);
         this.tb_GE.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
         this.tb_GE.TabIndex = 2;
         this.tb_GE.DoubleClick += new System.EventHandler(this.tb_GE_DoubleClick);
         // 
         // splitter4
         // 
         this.splitter4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
         this.splitter4.Location = new System.Drawing.Point(160, 0);
         this.splitter4.Name = "splitter4";
         this.splitter4.Size = new System.Drawing.Size(4, 273);
         this.splitter4.TabIndex = 1;
         this.splitter4.TabStop = false;
         // 
         // trGE
         // 
         this.trGE.AllowDrop = true;
         this.ultraToolbarsManager1.SetContextMenuUltra(this.trGE, "GE");
         this.trGE.Dock = System.Windows.Forms.DockStyle.Left;
         this.trGE.HideSelection = false;
         this.trGE.Location = new System.Drawing.Point(0, 0);
         this.trGE.Name = "trGE";
         ultraTreeNode5.Key = "0";
         ultraTreeNode5.Text = "gesendet";
         this.trGE.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
                                                                                        ultraTreeNode5});
         override3.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
         this.trGE.Override = override3;
         this.trGE.Size = new System.Drawing.Size(160, 273);
         this.trGE.TabIndex = 0;
         this.trGE.DragOver += new System.Windows.Forms.DragEventHandler(this.trGE_DragOver);
         this.trGE.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.trGE_AfterSelect);
         this.trGE.DragDrop += new System.Windows.Forms.DragEventHandler(this.trGE_DragDrop);
         this.trGE.AfterLabelEdit += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.trGE_AfterLabelEdit);
         // 
         // ultraExpandableGroupBox2
         // 
         this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
         this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(627, 176);
         this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 297);
         this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
         this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(627, 176);
         this.ultraExpandableGroupBox2.SupportThemes = false;
         this.ultraExpandableGroupBox2.TabIndex = 1;
         this.ultraExpandableGroupBox2.Text = "aktive Mail";
         this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
         // 
         // ultraExpandableGroupBoxPanel2
         // 
         this.ultraExpandableGroupBoxPanel2.Controls.Add(this.rt_GE);
         this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
         this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
         this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(623, 152);
         this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
         // 
         // rt_GE
         // 
         this.rt_GE.Dock = System.Windows.Forms.DockStyle.Fill;
         this.rt_GE.Location = new System.Drawing.Point(0, 0);
         this.rt_GE.Name = "rt_GE";
         this.rt_GE.Size = new System.Drawing.Size(623, 152);
         this.rt_GE.TabIndex = 0;
         this.rt_GE.Text = "";
         this.rt_GE.TextChanged += new System.EventHandler(this.rt_GE_TextChanged);
         this.rt_GE.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rt_GE_LinkClicked);
         // 
         // ultraToolbarsManager1
         // 
         this.ultraToolbarsManager1.DesignerFlags = 0;
         this.ultraToolbarsManager1.DockWithinContainer = this.wEmailClient_Fill_Panel;
         this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
         this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
         this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
         this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
         ultraToolbar1.DockedColumn = 0;
         ultraToolbar1.DockedRow = 0;
         ultraToolbar1.Text = "MailClient";
         buttonTool2.InstanceProps.IsFirstInGroup = true;
         buttonTool3.InstanceProps.IsFirstInGroup = true;
         buttonTool4.InstanceProps.IsFirstInGroup = true;
         ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                          buttonTool1,
                                                                                          buttonTool2,
                                                                                          buttonTool3,
                                                                                          buttonTool4});
         this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                                                                                                               ultraToolbar1});
         appearance3.Image = ((object)(resources.GetObject("appearance1.Image")));
         buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance3;
         buttonTool5.SharedProps.Caption = "Einstellungen";
         appearance1.Image = ((object)(resources.GetObject("appearance2.Image")));
         buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance1;
         buttonTool6.SharedProps.Caption = "neue Email";
         appearance2.Image = ((object)(resources.GetObject("appearance3.Image")));
         buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance2;
         buttonTool7.SharedProps.Caption = "Senden und Empfangen";
         appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
         buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance4;
         buttonTool8.SharedProps.Caption = "löschen";
         popupMenuTool1.SharedProps.Caption = "PE";
         popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                            stateButtonTool1,
                                                                                            stateButtonTool2});
         stateButtonTool3.SharedProps.Caption = "neu";
         stateButtonTool4.SharedProps.Caption = "löschen";
         popupMenuTool2.SharedProps.Caption = "GE";
         popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                            stateButtonTool5,
                                                                                            stateButtonTool6});
         stateButtonTool7.SharedProps.Caption = "neu";
         stateButtonTool8.SharedProps.Caption = "löschen";
         popupMenuTool3.SharedProps.Caption = "allg";
         popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                            popupMenuTool4,
                                                                                            popupMenuTool5});
         popupMenuTool6.SharedProps.Caption = "neu";
         popupMenuTool7.SharedProps.Caption = "löschen";
         this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                                                                                                       buttonTool5,
                                                                                                       buttonTool6,
                                                                                                       buttonTool7,
                                                                                                       buttonTool8,
                                                                                                       popupMenuTool1,
                                                                                                       stateButtonTool3,
                                                                                                       stateButtonTool4,
                                                                                                       popupMenuTool2,
                                                                                                       stateButtonTool7,
                                                                                                       stateButtonTool8,
                                                                                                       popupMenuTool3,
                                                                                                       popupMenuTool6,
                                                                                                       popupMenuTool7});
         this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
         // 
         // wEmailClient_Fill_Panel
         // 
         this.wEmailClient_Fill_Panel.Controls.Add(this.ucMailClient);
         this.wEmailClient_Fill_Panel.Controls.Add(this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left);
         this.wEmailClient_Fill_Panel.Controls.Add(this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right);
         this.wEmailClient_Fill_Panel.Controls.Add(this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top);
         this.wEmailClient_Fill_Panel.Controls.Add(this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom);
         this.wEmailClient_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
         this.wEmailClient_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.wEmailClient_Fill_Panel.Location = new System.Drawing.Point(0, 0);
         this.wEmailClient_Fill_Panel.Name = "wEmailClient_Fill_Panel";
         this.wEmailClient_Fill_Panel.Size = new System.Drawing.Size(720, 510);
         this.wEmailClient_Fill_Panel.TabIndex = 0;
         // 
         // ucMailClient
         // 
         this.ucMailClient.Controls.Add(this.ultraTabSharedControlsPage1);
         this.ucMailClient.Controls.Add(this.ultraTabPageControl1);
         this.ucMailClient.Controls.Add(this.ultraTabPageControl2);
         this.ucMailClient.Controls.Add(this.ultraTabPageControl3);
         this.ucMailClient.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ucMailClient.Location = new System.Drawing.Point(0, 35);
         this.ucMailClient.Name = "ucMailClient";
         appearance9.BackColor = System.Drawing.Color.White;
         appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(162)))));
         this.ucMailClient.SelectedTabAppearance = appearance9;
         this.ucMailClient.SharedControlsPage = this.ultraTabSharedControlsPage1;
         this.ucMailClient.Size = new System.Drawing.Size(720, 475);
         this.ucMailClient.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.OutlookGroup;
         this.ucMailClient.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
         this.ucMailClient.TabIndex = 0;
         this.ucMailClient.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowFixed;
         this.ucMailClient.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
         appearance5.Image = ((object)(resources.GetObject("appearance6.Image")));
         ultraTab1.Appearance = appearance5;
         ultraTab1.TabPage = this.ultraTabPageControl1;
         ultraTab1.Text = "Posteingang";
         appearance6.Image = ((object)(resources.GetObject("appearance7.Image")));
         ultraTab2.Appearance = appearance6;
         ultraTab2.TabPage = this.ultraTabPageControl2;
         ultraTab2.Text = "Postausgang";
         appearance7.Image = ((object)(resources.GetObject("appearance8.Image")));
         ultraTab3.Appearance = appearance7;
         ultraTab3.TabPage = this.ultraTabPageControl3;
         ultraTab3.Text = "gesendet";
         this.ucMailClient.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                                                                                               ultraTab1,
                                                                                               ultraTab2,
                                                                                               ultraTab3});
         this.ucMailClient.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
         this.ucMailClient.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
         // 
         // ultraTabSharedControlsPage1
         // 
         this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
         this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(627, 473);
         // 
         // _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left
         // 
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left";
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 475);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
         // 
         // _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right
         // 
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(720, 35);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right";
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 475);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
         // 
         // _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top
         // 
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top";
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(720, 35);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
         // 
         // _wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom
         // 
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 510);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom";
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(720, 0);
         this._wEmailClient_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
         // 
         // imgMail
         // 
         this.imgMail.ImageSize = new System.Drawing.Size(16, 16);
         this.imgMail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMail.ImageStream")));
         this.imgMail.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // wEmailClient
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(720, 510);
         this.Controls.Add(this.wEmailClient_Fill_Panel);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "wEmailClient";
         this.Text = "EmailClient";
         this.ultraTabPageControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox5)).EndInit();
         this.ultraExpandableGroupBox5.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox7)).EndInit();
         this.ultraExpandableGroupBox7.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.trPEallg)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox6)).EndInit();
         this.ultraExpandableGroupBox6.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.trPE)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
         this.ultraExpandableGroupBox1.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
         this.ultraTabPageControl2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
         this.ultraExpandableGroupBox4.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
         this.ultraTabPageControl3.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
         this.ultraExpandableGroupBox3.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.trGE)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
         this.ultraExpandableGroupBox2.ResumeLayout(false);
         this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
         this.wEmailClient_Fill_Panel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ucMailClient)).EndInit();
         this.ucMailClient.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      /// <summary>
      /// Rebuilds the inbox grid from scratch for the folder selected in trPE. The node key is
      /// parsed as an int and used as the folder id, so any non-numeric key throws and leaves the
      /// grid as far as it was built, because the outer catch swallows errors. The preview is
      /// cleared after each reload, since the row it showed may no longer exist.
      /// </summary>
      public void Init_PE()
      {
         try
         {
            string sKey = "0";
            try
            {
               // No selected node makes SelectedNodes[0] throw; the catch keeps the default "0",
               // the key of the root folder.
               sKey = this.trPE.SelectedNodes[0].Key;
            }
            catch (Exception)
            {
            }

            // Redim(0, 0) empties the grid so the header and rows can be rebuilt on each call
            // without duplicating them.
            tb_PE.Redim(0, 0);
            tb_PE.BorderStyle = BorderStyle.FixedSingle;

            // Column layout: 0 status icon, 1 date, 2 time, 3 sender, 4 subject. Only sender and
            // subject stretch to the remaining width.
            tb_PE.ColumnsCount = 5;
            tb_PE.FixedRows = 1;
            tb_PE.AutoStretchColumnsToFitWidth = true;

            // Fixed rows
            tb_PE.Rows.Insert(0);

            tb_PE.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

            // Header row
            tb_PE[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("");
            tb_PE[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_PE.Columns[0].Width = 20;
            tb_PE.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

            // Header row
            tb_PE[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Datum");
            tb_PE[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_PE.Columns[1].Width = 70;
            tb_PE.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

            // Header row
            tb_PE[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Zeit");
            tb_PE[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_PE.Columns[2].Width = 50;
            tb_PE.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.None;


            // Header row
            tb_PE[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("von");
            tb_PE.Columns[3].Width = 100;
            tb_PE.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
            tb_PE[0, 3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

            // Header row
            tb_PE[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("Überschrift");
            tb_PE.Columns[4].Width = 200;
            tb_PE.Columns[4].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
            tb_PE[0, 4].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

            // Type 0 selects inbox mails; the third argument limits them to the chosen folder.
            System.Collections.ArrayList alEmails = de.obtenix.database.tdFunction.get_Emails("", 0, Convert.ToInt32(sKey));
            foreach (de.obtenix.tools.cEmail oEmail in alEmails)
            {
               int iIndex = this.tb_PE.RowsCount;
               this.tb_PE.Rows.Insert(iIndex);
               SourceGrid2.VisualModels.MultiImages MultiImage = new SourceGrid2.VisualModels.MultiImages(false);
               // iStatus is used directly as an index into imgMail, so the icon shown follows the
               // stored status value.
               System.Drawing.Image bv = imgMail.Images[oEmail.iStatus];
               MultiImage.SubImages.Add(new SourceGrid2.PositionedImage(bv, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
               tb_PE[iIndex, 0] = new SourceGrid2.Cells.Real.Cell("");
               tb_PE[iIndex, 0].VisualModel = MultiImage;
               // Column 0's Tag holds the mail object; delete, open and drag handlers all cast it
               // back from here.
               tb_PE[iIndex, 0].Tag = oEmail;
               tb_PE[iIndex, 1] = new SourceGrid2.Cells.Real.Cell(de.obtenix.tools.taSmall.TransDate_to_TTPMMPJJJJ(oEmail.sSZeit));
               string s = "";
               // The length check guarantees at least 12 characters, so Substring(8, 4) fits; for
               // a 14-character value it passes the characters at offsets 8 to 11 to
               // TransTime_to_HHSMM, and shorter values leave the time cell empty.
               if (oEmail.sSZeit.Length > 11)
               {
                  s = de.obtenix.tools.taSmall.TransTime_to_HHSMM(oEmail.sSZeit.Substring(8, 4));
               }
               tb_PE[iIndex, 2] = new SourceGrid2.Cells.Real.Cell(s);
               tb_PE[iIndex, 3] = new SourceGrid2.Cells.Real.Cell(oEmail.sMailFrom);
               tb_PE[iIndex, 4] = new SourceGrid2.Cells.Real.Cell(oEmail.sTitel);
            }
         }
         catch (Exception)
         {
         }

         this.rt_PE.Text = "";
         this.tb_PE.AutoSize();
         // Setting sort to None and refreshing keeps the folders in the order they were inserted
         // or loaded rather than sorting them.
         this.trPE.Override.Sort = Infragistics.Win.UltraWinTree.SortType.None;
         this.trPE.RefreshSort();
      }

      /// <summary>
      /// Rebuilds the sent grid for the folder selected in trGE, in the same way as Init_PE, but
      /// with four columns and recipient lists instead of the sender. Failures are swallowed and
      /// the grid stays as far as it was built.
      /// </summary>
      public void Init_GE()
      {
         try
         {
            string sKey = "0";
            try
            {
               // Falls back to the root folder key "0" when no sent folder is selected.
               sKey = this.trGE.SelectedNodes[0].Key;
            }
            catch (Exception)
            {
            }
            tb_GE.Redim(0, 0);
            tb_GE.BorderStyle = BorderStyle.FixedSingle;

            tb_GE.ColumnsCount = 4;
            tb_GE.FixedRows = 1;
            tb_GE.AutoStretchColumnsToFitWidth = true;

            // Fixed rows
            tb_GE.Rows.Insert(0);
            tb_GE.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

            tb_GE[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Datum");
            tb_GE[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_GE.Columns[0].Width = 70;
            tb_GE.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

            tb_GE[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Zeit");
            tb_GE[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;
            tb_GE.Columns[1].Width = 50;
            tb_GE.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

            tb_GE[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("an");
            tb_GE.Columns[2].Width = 100;
            tb_GE.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
            tb_GE[0, 2].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

            tb_GE[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Überschrift");
            tb_GE.Columns[3].Width = 200;
            tb_GE.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
            tb_GE[0, 3].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

            // Type 2 selects sent mails in the chosen folder.
            System.Collections.ArrayList alEmails = de.obtenix.database.tdFunction.get_Emails("", 2, Convert.ToInt32(sKey));
            foreach (de.obtenix.tools.cEmail oEmail in alEmails)
            {
               int iIndex = this.tb_GE.RowsCount;
               this.tb_GE.Rows.Insert(iIndex);
               tb_GE[iIndex, 0] = new SourceGrid2.Cells.Real.Cell(de.obtenix.tools.taSmall.TransDate_to_TTPMMPJJJJ(oEmail.sSZeit));
               // The mail object sits in column 0's Tag here too, which is the date column in this
               // grid.
               tb_GE[iIndex, 0].Tag = oEmail;
               string s = "";
               if (oEmail.sSZeit.Length > 11)
               {
                  s = de.obtenix.tools.taSmall.TransTime_to_HHSMM(oEmail.sSZeit.Substring(8, 4));
               }
               tb_GE[iIndex, 1] = new SourceGrid2.Cells.Real.Cell(s);
               string sRecepients = "";
               // The recipient cell is built from three get_Email_User lookups with kinds 0, 1 and
               // 2, each turned into text by cAdressCollection.ToString and appended with no
               // separator added here.
               de.obtenix.tools.cAdressCollection oAdresseTo = new de.obtenix.tools.cAdressCollection();
               oAdresseTo.alAdresse = de.obtenix.database.tdFunction.get_Email_User(oEmail.sObjekt, 0);
               sRecepients = oAdresseTo.ToString();
               oAdresseTo.alAdresse = de.obtenix.database.tdFunction.get_Email_User(oEmail.sObjekt, 1);
               sRecepients += oAdresseTo.ToString();
               oAdresseTo.alAdresse = de.obtenix.database.tdFunction.get_Email_User(oEmail.sObjekt, 2);
               sRecepients += oAdresseTo.ToString();
               tb_GE[iIndex, 2] = new SourceGrid2.Cells.Real.Cell(sRecepients);
               tb_GE[iIndex, 3] = new SourceGrid2.Cells.Real.Cell(oEmail.sTitel);
            }
         }
         catch (Exception)
         {
         }
         this.tb_GE.AutoSize();
         this.trGE.Override.Sort = Infragistics.Win.UltraWinTree.SortType.None;
         this.trGE.RefreshSort();
      }

      /// <summary>
      /// Rebuilds the outbox grid with recipients and subject. The outbox has no folder tree, so
      /// folder 0 is always passed. Errors are swallowed like in the other Init methods.
      /// </summary>
      public void Init_PA()
      {
         try
         {
            tb_PA.Redim(0, 0);
            tb_PA.BorderStyle = BorderStyle.FixedSingle;

            tb_PA.ColumnsCount = 2;
            tb_PA.FixedRows = 1;
            tb_PA.AutoStretchColumnsToFitWidth = true;

            // Fixed rows
            tb_PA.Rows.Insert(0);
            tb_PA.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;

            tb_PA[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("an");
            tb_PA.Columns[0].Width = 100;
            tb_PA.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
            tb_PA[0, 0].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

            tb_PA[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Überschrift");
            tb_PA.Columns[1].Width = 200;
            tb_PA.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;
            tb_PA[0, 1].VisualModel = de.obtenix.tools.taDesign.tbHeadLine;

            // Type 1 selects outbox mails.
            System.Collections.ArrayList alEmails = de.obtenix.database.tdFunction.get_Emails("", 1, 0);
            foreach (de.obtenix.tools.cEmail oEmail in alEmails)
            {
               int iIndex = this.tb_PA.RowsCount;
               this.tb_PA.Rows.Insert(iIndex);
               string sRecepients = "";
               de.obtenix.tools.cAdressCollection oAdresseTo = new de.obtenix.tools.cAdressCollection();
               oAdresseTo.alAdresse = de.obtenix.database.tdFunction.get_Email_User(oEmail.sObjekt, 0);
               sRecepients = oAdresseTo.ToString();
               oAdresseTo.alAdresse = de.obtenix.database.tdFunction.get_Email_User(oEmail.sObjekt, 1);
               sRecepients += oAdresseTo.ToString();
               oAdresseTo.alAdresse = de.obtenix.database.tdFunction.get_Email_User(oEmail.sObjekt, 2);
               sRecepients += oAdresseTo.ToString();
               tb_PA[iIndex, 0] = new SourceGrid2.Cells.Real.Cell(sRecepients);
               tb_PA[iIndex, 0].Tag = oEmail;
               tb_PA[iIndex, 1] = new SourceGrid2.Cells.Real.Cell(oEmail.sTitel);
            }
            // Changing the form width by one pixel raises a resize, so the docked controls are
            // laid out again after the refill; each call narrows the form by one more pixel.
            this.Width -= 1;
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Dispatches toolbar and context-menu commands by tool key. Folder commands change the tree
      /// in memory and then rewrite the whole stored tree along with its counter. Deleting mails
      /// acts on the grid of the currently shown tab and reloads that grid afterwards.
      /// </summary>
      private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
      {
         string sKey = "";
         switch (e.Tool.Key)
         {
            case "neue Email":
               // The number passed to wEmail matches the grid kind used elsewhere: 1 is used here
               // and for outbox rows, 0 for inbox rows and 2 for sent rows.
               wEmail oEmail = new wEmail(1);
               oEmail.oEmailClient = this;
               oEmail.New_Mail();
               oEmail.Show();
               break;
            case "Einstellungen":
               wEmailEinstellungen oEmailEinstellungen = new wEmailEinstellungen();
               oEmailEinstellungen.ShowDialog();
               break;
            case "Senden und Empfangen":
               wEmailConnector oEmailConnector = new wEmailConnector();
               oEmailConnector.Show();
               // The three grids are reloaded only when Starting() returns true; the connector
               // window is disposed either way.
               if (oEmailConnector.Starting())
               {
                  this.Init_PE();
                  this.Init_PA();
                  this.Init_GE();
               }
               oEmailConnector.Dispose();
               break;
            case "löschen":
               // Tab indexes follow the order in the designer: 0 inbox, 1 outbox, 2 sent.
               if (ucMailClient.SelectedTab.Index == 0)
               {
                  try
                  {
                     SourceGrid2.RowInfo[] aiRows = tb_PE.Selection.SelectedRows;
                     // One selected row asks with the mail's subject, while several rows ask with
                     // their count; no selected row does nothing.
                     if (aiRows.Length == 1)
                     {
                        de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_PE[aiRows[0].Index, 0].Tag;
                        if (MessageBox.Show(this, "Soll die Mail: " + oEmail1.sTitel + " gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                           de.obtenix.database.tdFunction.Delete_Emails_Full(oEmail1.sObjekt);
                           this.Init_PE();
                        }
                     }
                     else if (aiRows.Length > 1)
                     {
                        if (MessageBox.Show(this, "Sollen die " + aiRows.Length.ToString() + " Mails gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                           // Rows are read by index before the grid is rebuilt, so all tags come
                           // from the same grid state; the reload happens once after the loop.
                           for (int i = 0; i < aiRows.Length; i++)
                           {
                              int iIndex = aiRows[i].Index;
                              de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_PE[iIndex, 0].Tag;
                              de.obtenix.database.tdFunction.Delete_Emails_Full(oEmail1.sObjekt);
                           }
                        }
                        // The inbox is reloaded after the multi-row question whether or not the
                        // user agreed.
                        this.Init_PE();
                     }
                  }
                  catch (Exception)
                  {
                  }
               }
               else if (ucMailClient.SelectedTab.Index == 1)
               {
                  try
                  {
                     // Only the first selected row is deleted in the outbox; with no selection the
                     // index access throws and the catch ends the command.
                     int iIndex = tb_PA.Selection.SelectedRows[0].Index;
                     de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_PA[iIndex, 0].Tag;
                     if (MessageBox.Show(this, "Soll die Mail: " + oEmail1.sTitel + " gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                     {
                        de.obtenix.database.tdFunction.Delete_Emails_Full(oEmail1.sObjekt);
                        this.Init_PA();
                     }
                  }
                  catch (Exception)
                  {
                  }
               }
               else if (ucMailClient.SelectedTab.Index == 2)
               {
                  try
                  {
                     // As in the outbox, only the first selected sent row is deleted.
                     int iIndex = tb_GE.Selection.SelectedRows[0].Index;
                     de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_GE[iIndex, 0].Tag;
                     if (MessageBox.Show(this, "Soll die Mail: " + oEmail1.sTitel + " gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                     {
                        de.obtenix.database.tdFunction.Delete_Emails_Full(oEmail1.sObjekt);
                        this.Init_GE();
                     }
                  }
                  catch (Exception)
                  {
                  }
               }
               // Both previews are cleared after any delete attempt, since the mail they showed
               // may be gone.
               this.rt_PE.Text = "";
               this.rt_GE.Text = "";
               break;
            case "PEneu":
               // The counter is incremented before use, so with a counter of 5 the new folder gets
               // key "6" and the saved counter becomes 6.
               this.iCounterPE ++;
               sKey = this.iCounterPE.ToString();
               // A new folder goes under the selected node if there is one, otherwise at the root
               // level; its label can be edited, and AfterLabelEdit saves the new name.
               if (this.trPE.SelectedNodes.Count > 0)
               {
                  UltraTreeNode oNode = new UltraTreeNode(sKey, "neu");
                  oNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                  this.trPE.SelectedNodes[0].Nodes.Add(oNode);
               }
               else
               {
                  UltraTreeNode oNode = new UltraTreeNode(sKey, "neu");
                  oNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                  this.trPE.Nodes.Add(oNode);
               }
               // The tree is saved at once with the counter so the new key survives a reload even
               // if the user never renames it.
               de.obtenix.database.tdFunction.Insert_Emails_Trees(0, this.get_DokuTree(this.trPE), iCounterPE);
               break;
            case "PElöschen":
               try
               {
                  if (MessageBox.Show(this, "Achtung, der von Ihnen gewählte Ordner wird mitsamt seiner Unterordner gelöscht. Sämtliche Emails in diesen Ordnern gehen verloren. Fortfahren?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                     // Removes the selected node and its children from the tree and rewrites the
                     // stored tree; no mail rows are deleted by this code. With no selection the
                     // index throws and the catch skips the save.
                     this.trPE.SelectedNodes[0].Remove();
                     de.obtenix.database.tdFunction.Insert_Emails_Trees(0, this.get_DokuTree(this.trPE), iCounterPE);
                  }
               }
               catch (Exception)
               {
               }
               break;
            case "GEneu":
               this.iCounterGE ++;
               // The sent tree uses its own counter, so keys in the two trees are numbered
               // separately.
               sKey = this.iCounterGE.ToString();
               if (this.trGE.SelectedNodes.Count > 0)
               {
                  UltraTreeNode oNode = new UltraTreeNode(sKey, "neu");
                  oNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                  this.trGE.SelectedNodes[0].Nodes.Add(oNode);
               }
               else
               {
                  UltraTreeNode oNode = new UltraTreeNode(sKey, "neu");
                  oNode.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                  this.trGE.Nodes.Add(oNode);
               }
               // Type 2 writes the sent tree, matching the type used when Init_EC loads it.
               de.obtenix.database.tdFunction.Insert_Emails_Trees(2, this.get_DokuTree(this.trGE), iCounterGE);
               break;
            case "GElöschen":
               try
               {
                  if (MessageBox.Show(this, "Achtung, der von Ihnen gewählte Ordner wird mitsamt seiner Unterordner gelöscht. Sämtliche Emails in diesen Ordnern gehen verloren. Fortfahren?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                     // Same as PElöschen, applied to the sent tree.
                     this.trGE.SelectedNodes[0].Remove();
                     de.obtenix.database.tdFunction.Insert_Emails_Trees(2, this.get_DokuTree(this.trGE), iCounterGE);
                  }
               }
               catch (Exception)
               {
               }
               break;
         }
      }

      /// <summary>
      /// Serializes a tree with SaveAsBinary into a memory stream and copies the bytes out. The
      /// stream is rewound first because writing leaves its position at the end. Set_DokuTree
      /// reverses this.
      /// </summary>
      private byte[] get_DokuTree(UltraTree trTree)
      {
         System.IO.MemoryStream oTreeMemory = new MemoryStream();
         trTree.SaveAsBinary(oTreeMemory);
         oTreeMemory.Seek(0, SeekOrigin.Begin);
         byte[] buf = new byte[oTreeMemory.Length];
         oTreeMemory.Read(buf, 0, Convert.ToInt32(oTreeMemory.Length));
         return (buf);
      }

      /// <summary>
      /// Replaces a tree's nodes with those serialized in buffer. Existing nodes are cleared first,
      /// and the stream is rewound after writing so LoadFromBinary reads from the start.
      /// </summary>
      private void Set_DokuTree(byte[] buffer, UltraTree trTree)
      {
         trTree.Nodes.Clear();
         System.IO.MemoryStream oTreeMemory = new MemoryStream(buffer.Length);
         oTreeMemory.Write(buffer, 0, Convert.ToInt32(buffer.Length));
         oTreeMemory.Seek(0, SeekOrigin.Begin);
         trTree.LoadFromBinary(oTreeMemory);
      }

      /// <summary>
      /// Saves the whole inbox tree after a rename; label editing is enabled only on folders
      /// created by PEneu.
      /// </summary>
      private void trPE_AfterLabelEdit(object sender, NodeEventArgs e)
      {
         de.obtenix.database.tdFunction.Insert_Emails_Trees(0, this.get_DokuTree(this.trPE), iCounterPE);
      }

      /// <summary>
      /// Each change of inbox folder reloads the grid for that folder; this also fires while
      /// DragOver selects nodes under the cursor.
      /// </summary>
      private void trPE_AfterSelect(object sender, SelectEventArgs e)
      {
         try
         {
            this.Init_PE();
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Accepts only drags that carry an ArrayList, which is what the grid MouseDown handlers
      /// start. The node under the cursor is selected so the user sees the target, and that
      /// selection reloads the sent grid through AfterSelect.
      /// </summary>
      private void trGE_DragOver(object sender, DragEventArgs e)
      {
         try
         {
            if (e.Data.GetDataPresent("System.Collections.ArrayList"))
            {
               // Drag coordinates arrive in screen space and are converted to tree coordinates
               // before the hit test.
               Point point = this.trGE.PointToClient(new Point(e.X, e.Y));
               UltraTreeNode pueNode = this.trGE.GetNodeFromPoint(point);
               if (pueNode != null)
               {
                  pueNode.Selected = true;
               }
               e.Effect = DragDropEffects.Copy;
            }
            else
            {
               e.Effect = DragDropEffects.None;
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Moves each dragged mail id into the folder under the drop point by calling
      /// Update_Email_Tree with the node key. The folder that was active when the drag started is
      /// selected again, and the grid is reloaded to show it. A drop outside any node moves
      /// nothing, but the grid is still reloaded.
      /// </summary>
      private void trGE_DragDrop(object sender, DragEventArgs e)
      {
         try
         {
            Point point = this.trGE.PointToClient(new Point(e.X, e.Y));
            UltraTreeNode pueNode = this.trGE.GetNodeFromPoint(point);
            if (pueNode != null)
            {
               System.Collections.ArrayList alLinks = (System.Collections.ArrayList)e.Data.GetData("System.Collections.ArrayList");
               foreach (String s in alLinks)
               {
                  de.obtenix.database.tdFunction.Update_Email_Tree(pueNode.Key, s);
               }
               // _GEaktivNode is set in GE_ScrollablePanel_MouseDown before the drag starts.
               this._GEaktivNode.Selected = true;
            }
         }
         catch (Exception)
         {
         }
         this.rt_GE.Text = "";
         this.Init_GE();
      }

      /// <summary>
      /// Inbox counterpart of trGE_DragDrop: dropped mail ids go to the folder under the cursor,
      /// and the view returns to the folder that was active when the drag began.
      /// </summary>
      private void trPE_DragDrop(object sender, DragEventArgs e)
      {
         try
         {
            Point point = this.trPE.PointToClient(new Point(e.X, e.Y));
            UltraTreeNode pueNode = this.trPE.GetNodeFromPoint(point);
            if (pueNode != null)
            {
               System.Collections.ArrayList alLinks = (System.Collections.ArrayList)e.Data.GetData("System.Collections.ArrayList");
               foreach (String s in alLinks)
               {
                  de.obtenix.database.tdFunction.Update_Email_Tree(pueNode.Key, s);
               }
               this._PEaktivNode.Selected = true;
            }
         }
         catch (Exception)
         {
         }
         this.rt_PE.Text = "";
         this.Init_PE();
      }

      /// <summary>
      /// Inbox counterpart of trGE_DragOver; hovering selects nodes and so reloads the inbox grid
      /// as the cursor moves.
      /// </summary>
      private void trPE_DragOver(object sender, DragEventArgs e)
      {
         try
         {
            if (e.Data.GetDataPresent("System.Collections.ArrayList"))
            {
               Point point = this.trPE.PointToClient(new Point(e.X, e.Y));
               UltraTreeNode pueNode = this.trPE.GetNodeFromPoint(point);
               if (pueNode != null)
               {
                  pueNode.Selected = true;
               }
               e.Effect = DragDropEffects.Copy;
            }
            else
            {
               e.Effect = DragDropEffects.None;
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Reloads the sent grid for the newly selected folder.
      /// </summary>
      private void trGE_AfterSelect(object sender, SelectEventArgs e)
      {
         try
         {
            this.Init_GE();
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Saves the whole sent tree after a folder rename.
      /// </summary>
      private void trGE_AfterLabelEdit(object sender, NodeEventArgs e)
      {
         de.obtenix.database.tdFunction.Insert_Emails_Trees(2, this.get_DokuTree(this.trGE), iCounterGE);
      }

      /// <summary>
      /// Opens the first selected inbox row in a wEmail window of kind 0; without a selection the
      /// index throws and nothing opens.
      /// </summary>
      private void tb_PE_DoubleClick(object sender, EventArgs e)
      {
         try
         {
            int iIndex = tb_PE.Selection.SelectedRows[0].Index;
            de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_PE[iIndex, 0].Tag;
            wEmail oEmail = new wEmail(0);
            oEmail.oEmailClient = this;
            oEmail.Load_Email(oEmail1);
            oEmail.Show();
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Opens the first selected outbox row in a wEmail window of kind 1, the same kind used for
      /// new mail.
      /// </summary>
      private void tb_PA_DoubleClick(object sender, EventArgs e)
      {
         try
         {
            int iIndex = tb_PA.Selection.SelectedRows[0].Index;
            de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_PA[iIndex, 0].Tag;
            wEmail oEmail = new wEmail(1);
            oEmail.oEmailClient = this;
            oEmail.Load_Email(oEmail1);
            oEmail.Show();
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Opens the first selected sent row in a wEmail window of kind 2.
      /// </summary>
      private void tb_GE_DoubleClick(object sender, EventArgs e)
      {
         try
         {
            int iIndex = tb_GE.Selection.SelectedRows[0].Index;
            de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)tb_GE[iIndex, 0].Tag;
            wEmail oEmail = new wEmail(2);
            oEmail.oEmailClient = this;
            oEmail.Load_Email(oEmail1);
            oEmail.Show();
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// On a single click in the sent grid, shows a mail in the preview and starts a drag of mail
      /// ids. If the clicked row is part of the selection, all selected rows are dragged and the
      /// first one is previewed; otherwise only the clicked row is used. Double clicks skip this,
      /// so the DoubleClick handler can open the mail.
      /// </summary>
      private void GE_ScrollablePanel_MouseDown(object sender, MouseEventArgs e)
      {
         try
         {
            // The active folder is remembered before the drag so the drop handler can return to
            // it.
            this._GEaktivNode = this.trGE.SelectedNodes[0];
            this.rt_GE.Text = "";
            if (e.Clicks == 1)
            {

               System.Collections.ArrayList alLinks = new System.Collections.ArrayList();
               SourceGrid2.Position oMousePosition = this.tb_GE.PositionAtPoint(new Point(e.X, e.Y));
               int iRow = -1;
               if (!oMousePosition.IsEmpty())
               {
                  // The hit-test row plus one is the row index compared with the selected rows
                  // below; with no hit iRow stays -1.
                  iRow = oMousePosition.Row + 1;
               }
               SourceGrid2.RowInfo[] aiRows = this.tb_GE.Selection.SelectedRows;
               bool bExist = false;
               for (int i = 0; i < aiRows.Length; i++)
               {
                  if (iRow == aiRows[i].Index)
                  {
                     bExist = true;
                     break;
                  }
               }
               if (bExist)
               {
                  for (int i = 0; i < aiRows.Length; i++)
                  {
                     alLinks.Add(((de.obtenix.tools.cEmail)this.tb_GE[aiRows[i].Index, 0].Tag).sObjekt);
                     if (i == 0)
                     {
                        int iIndex = aiRows[i].Index;
                        de.obtenix.tools.cEmail oEmail1 = (de.obtenix.tools.cEmail)this.tb_GE[iIndex, 0].Tag;
                        // Plain text is preferred for the preview, and the HTML field is shown
                        // only when the text is empty.
                        if (oEmail1.sInhalt.Length > 0)
                        {
                           this.rt_GE.Text = oEmail1.sInhalt;
                        }
                        else
                        {
                           this.rt_GE.Text = oEmail1.sHTML;
                        }
                     }
                  }
               }
               else
               {
                  alLinks.Add(((de.obtenix.tools.cEmail)this.tb_GE[iRow, 0].Tag).sObjekt);
                  de.obtenix.tools.cEmail oEmail = (de.obtenix.tools.cEmail)this.tb_GE[iRow, 0].Tag;
                  if (oEmail.sInhalt.Length > 0)
                  {
                     this.rt_GE.Text = oEmail.sInhalt;
                  }
                  else
                  {
                     this.rt_GE.Text = oEmail.sHTML;
                  }
               }
               if (alLinks.Count > 0)
               {
                  // DoDragDrop runs the drag until it is dropped or cancelled; the ids collected
                  // here are what the tree DragDrop handlers read.
                  this.tb_GE.ScrollablePanel.DoDragDrop(alLinks, DragDropEffects.Copy);
               }
            }
         }
         catch (Exception)
         {
         }
      }

      private static bool IsWebLink(string sLink)
      {
         if (sLink == null)
         {
            return false;
         }
         Uri oUri;
         if (Uri.TryCreate(sLink, UriKind.Absolute, out oUri))
         {
            return oUri.Scheme == Uri.UriSchemeHttp || oUri.Scheme == Uri.UriSchemeHttps || oUri.Scheme == Uri.UriSchemeMailto || oUri.Scheme == Uri.UriSchemeFtp;
         }
         return sLink.StartsWith("www.", StringComparison.OrdinalIgnoreCase);
      }

      /// <summary>
      /// A link in the inbox preview is opened only after the user confirms, and only if IsWebLink
      /// accepts its text. Declining leads to a second question, and a yes there opens a fixed
      /// information page instead.
      /// </summary>
      private void rt_PE_LinkClicked(object sender, LinkClickedEventArgs e)
      {
         if (MessageBox.Show(this, "Links können zur Umgehung Ihres Sicherheitssystems genutzt werden. Sind Sie sich sicher?", "Sicherheit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            if (IsWebLink(e.LinkText))
            {
               System.Diagnostics.Process.Start(e.LinkText);
            }
         }
         else
         {
            if (MessageBox.Show(this, "Ich möchte mehr über dieses Thema erfahren", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
               String s = "http://www.obtenix.example";
               System.Diagnostics.Process.Start(s);
            }
         }
      }

      /// <summary>
      /// Same confirmation flow as the inbox preview, for links in the sent preview.
      /// </summary>
      private void rt_GE_LinkClicked(object sender, LinkClickedEventArgs e)
      {
         if (MessageBox.Show(this, "Links können zur Umgehung Ihres Sicherheitssystems genutzt werden. Sind Sie sich sicher?", "Sicherheit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            if (IsWebLink(e.LinkText))
            {
               System.Diagnostics.Process.Start(e.LinkText);
            }
         }
         else
         {
            if (MessageBox.Show(this, "Ich möchte mehr über dieses Thema erfahren", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
               String s = "http://www.obtenix.example";
               System.Diagnostics.Process.Start(s);
            }
         }
      }

      private void trPEallg_AfterLabelEdit(object sender, NodeEventArgs e)
      {
      }

      private void rt_GE_TextChanged(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// Inbox counterpart of GE_ScrollablePanel_MouseDown that also changes status. Every mail
      /// dragged this way with status 0 is set to status 1 in storage and in the row object, and
      /// its icon is redrawn at once from imgMail.
      /// </summary>
      private void PE_ScrollablePanel_MouseDown(object sender, MouseEventArgs e)
      {
         try
         {
            if (e.Clicks == 1)
            {
               // Unlike the sent handler, the active folder is recorded only for single clicks.
               this._PEaktivNode = this.trPE.SelectedNodes[0];

               System.Collections.ArrayList alLinks = new System.Collections.ArrayList();
               SourceGrid2.Position oMousePosition = this.tb_PE.PositionAtPoint(new Point(e.X, e.Y));
               int iRow = -1;
               if (!oMousePosition.IsEmpty())
               {
                  iRow = oMousePosition.Row + 1;
               }
               de.obtenix.tools.cEmail oEmail;
               // The preview is filled from the clicked row before the selection check, so the
               // clicked mail is shown even when a multi-row selection is dragged.
               if (iRow > -1)
               {
                  oEmail = (de.obtenix.tools.cEmail)tb_PE[iRow, 0].Tag;
                  if (oEmail.sInhalt.Length > 0)
                  {
                     this.rt_PE.Text = oEmail.sInhalt;
                  }
                  else
                  {
                     this.rt_PE.Text = oEmail.sHTML;
                  }
               }

               SourceGrid2.RowInfo[] aiRows = this.tb_PE.Selection.SelectedRows;
               bool bExist = false;
               for (int i = 0; i < aiRows.Length; i++)
               {
                  if (iRow == aiRows[i].Index)
                  {
                     bExist = true;
                     break;
                  }
               }
               if (bExist)
               {
                  for (int i = 0; i < aiRows.Length; i++)
                  {
                     oEmail = (de.obtenix.tools.cEmail)this.tb_PE[aiRows[i].Index, 0].Tag;
                     // Rows that already have a nonzero status keep it; only status 0 is raised to
                     // 1 and written through Update_Email_Status.
                     if (oEmail.iStatus == 0)
                     {
                        oEmail.iStatus = 1;
                        de.obtenix.database.tdFunction.Update_Email_Status(oEmail.sObjekt, 1);
                        SourceGrid2.VisualModels.MultiImages MultiImage = new SourceGrid2.VisualModels.MultiImages(false);
                        System.Drawing.Image bv = imgMail.Images[oEmail.iStatus];
                        MultiImage.SubImages.Add(new SourceGrid2.PositionedImage(bv, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
                        // A new visual model is built because the one set in Init_PE still shows
                        // the old status image.
                        tb_PE[aiRows[i].Index, 0].VisualModel = MultiImage;
                     }
                     alLinks.Add(oEmail.sObjekt);
                  }
               }
               else
               {
                  // The clicked row is outside the selection, so only this row is updated and
                  // dragged.
                  oEmail = (de.obtenix.tools.cEmail)this.tb_PE[iRow, 0].Tag;
                  if (oEmail.iStatus == 0)
                  {
                     oEmail.iStatus = 1;
                     de.obtenix.database.tdFunction.Update_Email_Status(oEmail.sObjekt, 1);
                     SourceGrid2.VisualModels.MultiImages MultiImage = new SourceGrid2.VisualModels.MultiImages(false);
                     System.Drawing.Image bv = imgMail.Images[oEmail.iStatus];
                     MultiImage.SubImages.Add(new SourceGrid2.PositionedImage(bv, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
                     tb_PE[iRow, 0].VisualModel = MultiImage;
                  }
                  alLinks.Add(oEmail.sObjekt);
               }
               if (alLinks.Count > 0)
               {
                  this.tb_PE.ScrollablePanel.DoDragDrop(alLinks, DragDropEffects.Copy);
               }
            }
         }
         catch (Exception)
         {
         }
      }
   }
}
