/*
 * Shows a stored email or composes a new message, reply or forward, and writes the result back
 * through tdFunction. A caller builds the form with a status, then calls New_Mail for a blank
 * message or Load_Email/Load_Quick to fill the subject, body, the three recipient lists, the
 * account combo and the attachment grid. Sort_Sendefeld keeps the recipient text boxes and the
 * alTO/alCC/alBCC lists in step, and it runs before each address pick and before sending. Toolbar
 * clicks turn the loaded message into a reply or forward. Senden stores the email, its attachment
 * descriptions and address rows, notifies oEmailClient and disposes the form.
 */
namespace de.obtenix.store
{
	using SourceGrid2.VisualModels;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.Misc;
	using de.obtenix.tools;
	using SourceGrid2.Cells;
	using SourceGrid2.Cells.Real;
	using Infragistics.Win;
	using de.obtenix.database;
	using System;
	using SourceGrid2;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;
	using System.Text;
	using System.Diagnostics;
	using System.IO;
	using SourceLibrary.Utility;
	using SourceLibrary.Windows.Forms;

	/// <summary>
	/// Window for one email; the attachment grid's row 0 is always a header, so attachment rows
	/// start at index 1 everywhere below.
	/// </summary>
	public class wEmail:Form
	{
		/// <summary>
		/// Raw HTML body of the loaded email, kept even when the plain text is shown, so the HTML
		/// view button can write it out.
		/// </summary>
		private string _sHTML = "";
		/// <summary>
		/// Mode that decides which toolbar buttons Load_Email enables and whether Senden reuses the
		/// current id: with 1 the loaded email is edited and sent, with 2 replying is disabled.
		/// </summary>
		private int _iStatus = 0;
		/// <summary>
		/// Recipient lists by role; the text boxes show their ToString output, and the role codes
		/// 0, 1, 2 used with get_Email_User and Insert_Email_User map to these three lists in this
		/// order.
		/// </summary>
		public cAdressCollection alTO = new cAdressCollection();
		public cAdressCollection alCC = new cAdressCollection();
		public cAdressCollection alBCC = new cAdressCollection();
		/// <summary>
		/// Id of the loaded or last stored email; the reply and forward handlers clear it, and
		/// Senden may replace it with a new id.
		/// </summary>
		private string _sObjekt = "";
		/// <summary>
		/// Its Init_PA is called after a successful send.
		/// </summary>
		public wEmailClient oEmailClient = new wEmailClient();
		/// <summary>
		/// Sender of the loaded email (role 3); only Load_Email sets it, and only when iStatus is
		/// not 1. The reply handler uses it for the quote header.
		/// </summary>
		private cEAdresse oSender;

		private System.Windows.Forms.Panel wMail_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMail_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMail_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMail_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wMail_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox2;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tf_titel;
		private System.Windows.Forms.RichTextBox rt_inhalt;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private System.Windows.Forms.TextBox tf_an;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox3;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.TextBox tf_cc;
		private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox4;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private System.Windows.Forms.TextBox tf_bcc;
		private Infragistics.Win.Misc.UltraExpandableGroupBox upg_attach;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		private Infragistics.Win.Misc.UltraButton ultraButton5;
		private SourceGrid2.Grid tb_attach;
		private Infragistics.Win.Misc.UltraButton ultraButton13;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ucMail;
		private Infragistics.Win.Misc.UltraButton ultraButton6;
		private System.ComponentModel.IContainer components;

		public string sObjekt
		{
			get
			{
				return _sObjekt;
			}
			set
			{
				_sObjekt=value;
			}
		}

		public int iStatus
		{
			get
			{
				return _iStatus;
			}
			set
			{
				_iStatus = value;
			}
		}

		#region Constructor

		/// <summary>
		/// iStatus is set before the controls exist. Init_Attach and Init_Own_Konto need tb_attach
		/// and the toolbar combo, so they must run after InitializeComponent.
		/// </summary>
		public wEmail(int __iStatus)
		{
			//
			// Required for designer support
			//
			iStatus = __iStatus;
			
			InitializeComponent();

			Init_Attach();

			Init_Own_Konto();
		}

		#endregion

		/// <summary>
		/// Prepares the toolbar for a fresh message: there is nothing to reply to or forward yet.
		/// </summary>
		public void New_Mail()
		{
			(ucMail.Toolbars[0].Tools["antworten"] as ToolBase).SharedProps.Enabled = false;
			(ucMail.Toolbars[0].Tools["weiterleiten"] as ToolBase).SharedProps.Enabled = false;
		}

		/// <summary>
		/// Fills the account combo with every account of type 1 or 2 and skips all other types.
		/// iCount counts only added items, so it equals the combo position. The last type-2 account
		/// found becomes the selection; for types [1,2,3,2] the items sit at 0, 1, 2 and iSelect
		/// ends at 2. If there is no type-2 account, nothing is selected.
		/// </summary>
		public void Init_Own_Konto()
		{
			(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Clear();

			ArrayList alKonten = tdFunction.get_Email_Konten();
			int iCount = 0;
			int iSelect=-1;
			foreach(cKonto oKonto in alKonten)
			{
				if (oKonto.iTyp == 1)
				{
					(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Add(oKonto);
					iCount++;
				}
				else if(oKonto.iTyp == 2)
				{
					(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Add(oKonto);
					iSelect = iCount;
					iCount++;
				}
			}
			if (iSelect > -1)
			{
				(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).SelectedIndex = iSelect;
			}
		}

		/// <summary>
		/// Same filtering as the parameterless overload, but selects the last listed account whose
		/// address equals sAdresse exactly (case-sensitive). If none matches, the combo keeps no
		/// selection.
		/// </summary>
		public void Init_Own_Konto(string sAdresse)
		{
			(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Clear();

			ArrayList alKonten = tdFunction.get_Email_Konten();
			int iCount = 0;
			int iSelect=-1;
			foreach (cKonto oKonto in alKonten)
			{
				if (oKonto.iTyp == 1)
				{
					(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Add(oKonto);
					if (oKonto.sAdresse == sAdresse)
					{
						iSelect = iCount;
					}
					iCount++;
				}
				else if (oKonto.iTyp == 2)
				{
					(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Add(oKonto);
					if (oKonto.sAdresse == sAdresse)
					{
						iSelect = iCount;
					}
					iCount++;
				}
			}
			if (iSelect > -1)
			{
				(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).SelectedIndex = iSelect;
			}
		}

		/// <summary>
		/// Loads the email with the given id and shows it, using the same path as Load_Email.
		/// </summary>
		public void Load_Quick(string __sObjekt)
		{
			Load_Email(tdFunction.get_Email_Lonely(__sObjekt));
		}

		/// <summary>
		/// Fills the whole form from a stored email; the toolbar state, body, recipients, sender
		/// combo and attachments depend on iStatus as set at construction.
		/// </summary>
		public void Load_Email(cEmail __oEmail)
		{
			sObjekt = __oEmail.sObjekt;
			
			(ucMail.Toolbars[0].Tools["antworten"] as ToolBase).SharedProps.Enabled = true;
			(ucMail.Toolbars[0].Tools["weiterleiten"] as ToolBase).SharedProps.Enabled = true;
			(ucMail.Toolbars[0].Tools["senden"] as ToolBase).SharedProps.Enabled = false;

			// Default state is read-only: reply and forward on, send off. Status 2 also blocks
			// replying, and status 1 reverses it into an editable, sendable message.
			if (iStatus == 2)
			{
				(ucMail.Toolbars[0].Tools["antworten"] as ToolBase).SharedProps.Enabled = false;
			}
			if (iStatus == 1)
			{
				(ucMail.Toolbars[0].Tools["antworten"] as ToolBase).SharedProps.Enabled = false;
				(ucMail.Toolbars[0].Tools["weiterleiten"] as ToolBase).SharedProps.Enabled = false;
				(ucMail.Toolbars[0].Tools["senden"] as ToolBase).SharedProps.Enabled = true;
			}

			// Plain text is preferred and HTML is the fallback for the visible body; if both are
			// blank, rt_inhalt keeps its previous text.
			if (__oEmail.sInhalt.Trim().Length > 0)
			{
				rt_inhalt.Text = __oEmail.sInhalt;
			}
			else if (__oEmail.sHTML.Trim().Length > 0)
			{
				rt_inhalt.Text = __oEmail.sHTML;
			}
			_sHTML = __oEmail.sHTML;
			tf_titel.Text = __oEmail.sTitel;

			// Role codes 0 to 3 give To, Cc, Bcc and From; the From list is only used for the
			// combo and oSender.
			alTO.alAdresse = tdFunction.get_Email_User(sObjekt, 0);
			alCC.alAdresse = tdFunction.get_Email_User(sObjekt, 1);
			alBCC.alAdresse = tdFunction.get_Email_User(sObjekt, 2);
			ArrayList alFrom = tdFunction.get_Email_User(sObjekt, 3);

			tf_an.Text = alTO.ToString();
			tf_cc.Text = alCC.ToString();
			tf_bcc.Text = alBCC.ToString();

			(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Clear();

			(ucMail.Toolbars[0].Tools["Konto"].SharedProps as ToolPropsBase).Width = 200;

			// In edit mode the combo is refilled with the user's own accounts and the one matching
			// the stored sender is selected. Otherwise the combo only shows the sender's name (if
			// any) and address as plain strings; the reply handler relies on that layout.
			if (iStatus == 1)
			{
				Init_Own_Konto((alFrom[0] as cEAdresse).sAdresse);
			}
			else
			{
				if (alFrom.Count > 0)
				{
					if ((alFrom[0] as cEAdresse).sName.Length > 0)
					{
						(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Add((alFrom[0] as cEAdresse).sName);
					}
					(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems.Add((alFrom[0] as cEAdresse).sAdresse);
					(ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).SelectedIndex = 0;
					oSender = (alFrom[0] as cEAdresse);
				}
			}
			
			// The grid is reset before the rows are added, so loading twice does not duplicate
			// attachments.
			ArrayList alFiles = tdFunction.get_File_Desc_Owner(sObjekt);

			Init_Attach();

			foreach (cFile oFile in alFiles)
			{
				int iCount = tb_attach.RowsCount;
				tb_attach.Rows.Insert(iCount);
				tb_attach[iCount, 0] = new Cell("");
				MultiImages oMultiImage = new MultiImages(false);
				Image iImage = null;
				// The icon is looked up by file extension; when no icon is found, iPos is negative
				// and the cell gets a null image.
				int iPos = wMain._iconFile.get_Image(oFile.sExtension);
				if (iPos > -1)
				{
					iImage = wMain._iconFile._imageLists[0].Images[iPos];
				}
				oMultiImage.SubImages.Add(new PositionedImage(iImage, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
				tb_attach[iCount, 0].VisualModel = oMultiImage;
				// The cFile in the Tag of column 0 is what the save, delete, open and send code
				// reads back.
				tb_attach[iCount, 0].Tag = oFile;
				tb_attach[iCount, 1] = new Cell(oFile.sSize);
				tb_attach[iCount, 2] = new Cell(oFile.sName);
			}
		}

		#region dispose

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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Email");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("senden");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("antworten");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("weiterleiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Signatur");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("drucken");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Konto");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("senden");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wEmail));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("antworten");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("weiterleiten");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Signatur");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("drucken");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Konto");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.ucMail = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.wMail_Fill_Panel = new System.Windows.Forms.Panel();
			this.ultraExpandableGroupBox2 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.rt_inhalt = new System.Windows.Forms.RichTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tf_titel = new System.Windows.Forms.TextBox();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.upg_attach = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tb_attach = new SourceGrid2.Grid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraButton13 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox4 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tf_bcc = new System.Windows.Forms.TextBox();
			this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox3 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tf_cc = new System.Windows.Forms.TextBox();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tf_an = new System.Windows.Forms.TextBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this._wMail_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMail_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMail_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._wMail_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ucMail)).BeginInit();
			this.wMail_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).BeginInit();
			this.ultraExpandableGroupBox2.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upg_attach)).BeginInit();
			this.upg_attach.SuspendLayout();
			this.ultraExpandableGroupBoxPanel5.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).BeginInit();
			this.ultraExpandableGroupBox4.SuspendLayout();
			this.ultraExpandableGroupBoxPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).BeginInit();
			this.ultraExpandableGroupBox3.SuspendLayout();
			this.ultraExpandableGroupBoxPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
			this.ultraExpandableGroupBox1.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucMail
			// 
			this.ucMail.DesignerFlags = 1;
			this.ucMail.DockWithinContainer = this;
			this.ucMail.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.ucMail.ShowFullMenusDelay = 500;
			this.ucMail.ShowQuickCustomizeButton = false;
			this.ucMail.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "Email";
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			comboBoxTool1.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            comboBoxTool1});
			this.ucMail.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			buttonTool6.SharedProps.AppearancesSmall.Appearance = appearance1;
			buttonTool6.SharedProps.Caption = "senden";
			buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance2;
			buttonTool7.SharedProps.Caption = "antworten";
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance3;
			buttonTool8.SharedProps.Caption = "weiterleiten";
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance4;
			buttonTool9.SharedProps.Caption = "Signatur";
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance5;
			buttonTool10.SharedProps.Caption = "drucken";
			buttonTool10.SharedProps.Visible = false;
			comboBoxTool2.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
			comboBoxTool2.SharedProps.Caption = "Konto";
			valueList1.DropDownListMinWidth = 0;
			comboBoxTool2.ValueList = valueList1;
			this.ucMail.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            comboBoxTool2});
			this.ucMail.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ucMail_ToolClick);
			// 
			// wMail_Fill_Panel
			// 
			this.wMail_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox2);
			this.wMail_Fill_Panel.Controls.Add(this.upg_attach);
			this.wMail_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox4);
			this.wMail_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox3);
			this.wMail_Fill_Panel.Controls.Add(this.ultraExpandableGroupBox1);
			this.wMail_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.wMail_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wMail_Fill_Panel.Location = new System.Drawing.Point(0, 60);
			this.wMail_Fill_Panel.Name = "wMail_Fill_Panel";
			this.wMail_Fill_Panel.Size = new System.Drawing.Size(736, 498);
			this.wMail_Fill_Panel.TabIndex = 0;
			// 
			// ultraExpandableGroupBox2
			// 
			this.ultraExpandableGroupBox2.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.ultraExpandableGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBox2.ExpandedSize = new System.Drawing.Size(672, 451);
			this.ultraExpandableGroupBox2.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Left;
			this.ultraExpandableGroupBox2.Location = new System.Drawing.Point(0, 128);
			this.ultraExpandableGroupBox2.Name = "ultraExpandableGroupBox2";
			this.ultraExpandableGroupBox2.Size = new System.Drawing.Size(736, 258);
			this.ultraExpandableGroupBox2.SupportThemes = false;
			this.ultraExpandableGroupBox2.TabIndex = 1;
			this.ultraExpandableGroupBox2.Text = "Inhalt";
			this.ultraExpandableGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.rt_inhalt);
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.panel1);
			this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(732, 234);
			this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
			// 
			// rt_inhalt
			// 
			this.rt_inhalt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rt_inhalt.Location = new System.Drawing.Point(0, 32);
			this.rt_inhalt.Name = "rt_inhalt";
			this.rt_inhalt.Size = new System.Drawing.Size(732, 202);
			this.rt_inhalt.TabIndex = 1;
			this.rt_inhalt.Text = "";
			this.rt_inhalt.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rt_inhalt_LinkClicked);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.tf_titel);
			this.panel1.Controls.Add(this.ultraButton6);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(732, 32);
			this.panel1.TabIndex = 0;
			// 
			// tf_titel
			// 
			this.tf_titel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tf_titel.Location = new System.Drawing.Point(32, 0);
			this.tf_titel.Multiline = true;
			this.tf_titel.Name = "tf_titel";
			this.tf_titel.Size = new System.Drawing.Size(524, 32);
			this.tf_titel.TabIndex = 1;
			this.tf_titel.Text = "";
			// 
			// ultraButton6
			// 
			this.ultraButton6.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton6.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraButton6.Location = new System.Drawing.Point(556, 0);
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Size = new System.Drawing.Size(176, 32);
			this.ultraButton6.TabIndex = 99;
			this.ultraButton6.Text = "HTML-Mails ansehen";
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Titel";
			// 
			// upg_attach
			// 
			this.upg_attach.Controls.Add(this.ultraExpandableGroupBoxPanel5);
			this.upg_attach.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.upg_attach.ExpandedSize = new System.Drawing.Size(736, 112);
			this.upg_attach.Location = new System.Drawing.Point(0, 386);
			this.upg_attach.Name = "upg_attach";
			this.upg_attach.Size = new System.Drawing.Size(736, 112);
			this.upg_attach.SupportThemes = false;
			this.upg_attach.TabIndex = 4;
			this.upg_attach.Text = "Anhang";
			this.upg_attach.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio;
			// 
			// ultraExpandableGroupBoxPanel5
			// 
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tb_attach);
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.panel2);
			this.ultraExpandableGroupBoxPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel5.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
			this.ultraExpandableGroupBoxPanel5.Size = new System.Drawing.Size(732, 88);
			this.ultraExpandableGroupBoxPanel5.TabIndex = 0;
			// 
			// tb_attach
			// 
			this.tb_attach.AutoSizeMinHeight = 10;
			this.tb_attach.AutoSizeMinWidth = 10;
			this.tb_attach.AutoStretchColumnsToFitWidth = false;
			this.tb_attach.AutoStretchRowsToFitHeight = false;
			this.tb_attach.BackColor = System.Drawing.Color.Transparent;
			this.tb_attach.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_attach.CustomSort = false;
			this.tb_attach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_attach.GridToolTipActive = true;
			this.tb_attach.Location = new System.Drawing.Point(24, 0);
			this.tb_attach.Name = "tb_attach";
			this.tb_attach.Size = new System.Drawing.Size(708, 88);
			this.tb_attach.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.tb_attach.TabIndex = 1;
			this.tb_attach.DoubleClick += new System.EventHandler(this.tb_attach_DoubleClick);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.ultraButton13);
			this.panel2.Controls.Add(this.ultraButton5);
			this.panel2.Controls.Add(this.ultraButton4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(24, 88);
			this.panel2.TabIndex = 0;
			// 
			// ultraButton13
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.ultraButton13.Appearance = appearance6;
			this.ultraButton13.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton13.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraButton13.Location = new System.Drawing.Point(0, 48);
			this.ultraButton13.Name = "ultraButton13";
			this.ultraButton13.Size = new System.Drawing.Size(24, 24);
			this.ultraButton13.TabIndex = 14;
			this.ultraButton13.Click += new System.EventHandler(this.ultraButton13_Click);
			// 
			// ultraButton5
			// 
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			this.ultraButton5.Appearance = appearance7;
			this.ultraButton5.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraButton5.Location = new System.Drawing.Point(0, 24);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(24, 24);
			this.ultraButton5.TabIndex = 2;
			this.ultraButton5.Click += new System.EventHandler(this.ultraButton5_Click);
			// 
			// ultraButton4
			// 
			appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
			this.ultraButton4.Appearance = appearance8;
			this.ultraButton4.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraButton4.Location = new System.Drawing.Point(0, 0);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(24, 24);
			this.ultraButton4.TabIndex = 1;
			this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
			// 
			// ultraExpandableGroupBox4
			// 
			this.ultraExpandableGroupBox4.Controls.Add(this.ultraExpandableGroupBoxPanel4);
			this.ultraExpandableGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox4.Expanded = false;
			this.ultraExpandableGroupBox4.ExpandedSize = new System.Drawing.Size(736, 80);
			this.ultraExpandableGroupBox4.Location = new System.Drawing.Point(0, 104);
			this.ultraExpandableGroupBox4.Name = "ultraExpandableGroupBox4";
			this.ultraExpandableGroupBox4.Size = new System.Drawing.Size(736, 24);
			this.ultraExpandableGroupBox4.SupportThemes = false;
			this.ultraExpandableGroupBox4.TabIndex = 3;
			this.ultraExpandableGroupBox4.Text = "verdeckt an:";
			this.ultraExpandableGroupBox4.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio;
			// 
			// ultraExpandableGroupBoxPanel4
			// 
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tf_bcc);
			this.ultraExpandableGroupBoxPanel4.Controls.Add(this.ultraButton3);
			this.ultraExpandableGroupBoxPanel4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
			this.ultraExpandableGroupBoxPanel4.Size = new System.Drawing.Size(736, 60);
			this.ultraExpandableGroupBoxPanel4.TabIndex = 0;
			this.ultraExpandableGroupBoxPanel4.Visible = false;
			// 
			// tf_bcc
			// 
			this.tf_bcc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tf_bcc.Location = new System.Drawing.Point(24, 0);
			this.tf_bcc.Multiline = true;
			this.tf_bcc.Name = "tf_bcc";
			this.tf_bcc.Size = new System.Drawing.Size(712, 60);
			this.tf_bcc.TabIndex = 101;
			this.tf_bcc.Text = "";
			// 
			// ultraButton3
			// 
			appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
			this.ultraButton3.Appearance = appearance9;
			this.ultraButton3.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton3.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraButton3.Location = new System.Drawing.Point(0, 0);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(24, 60);
			this.ultraButton3.TabIndex = 98;
			this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
			// 
			// ultraExpandableGroupBox3
			// 
			this.ultraExpandableGroupBox3.Controls.Add(this.ultraExpandableGroupBoxPanel3);
			this.ultraExpandableGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox3.Expanded = false;
			this.ultraExpandableGroupBox3.ExpandedSize = new System.Drawing.Size(736, 80);
			this.ultraExpandableGroupBox3.Location = new System.Drawing.Point(0, 80);
			this.ultraExpandableGroupBox3.Name = "ultraExpandableGroupBox3";
			this.ultraExpandableGroupBox3.Size = new System.Drawing.Size(736, 24);
			this.ultraExpandableGroupBox3.SupportThemes = false;
			this.ultraExpandableGroupBox3.TabIndex = 2;
			this.ultraExpandableGroupBox3.Text = "Kopie an:";
			this.ultraExpandableGroupBox3.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio;
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tf_cc);
			this.ultraExpandableGroupBoxPanel3.Controls.Add(this.ultraButton1);
			this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(687, 139);
			this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
			this.ultraExpandableGroupBoxPanel3.Visible = false;
			// 
			// tf_cc
			// 
			this.tf_cc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tf_cc.Location = new System.Drawing.Point(24, 0);
			this.tf_cc.Multiline = true;
			this.tf_cc.Name = "tf_cc";
			this.tf_cc.Size = new System.Drawing.Size(663, 139);
			this.tf_cc.TabIndex = 100;
			this.tf_cc.Text = "";
			// 
			// ultraButton1
			// 
			appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.ultraButton1.Appearance = appearance10;
			this.ultraButton1.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton1.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraButton1.Location = new System.Drawing.Point(0, 0);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(24, 139);
			this.ultraButton1.TabIndex = 98;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// ultraExpandableGroupBox1
			// 
			this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.ultraExpandableGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(672, 144);
			this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
			this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(736, 80);
			this.ultraExpandableGroupBox1.SupportThemes = false;
			this.ultraExpandableGroupBox1.TabIndex = 0;
			this.ultraExpandableGroupBox1.Text = "an:";
			this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.VisualStudio;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_an);
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraButton2);
			this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(732, 56);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			// 
			// tf_an
			// 
			this.tf_an.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tf_an.Location = new System.Drawing.Point(24, 0);
			this.tf_an.Multiline = true;
			this.tf_an.Name = "tf_an";
			this.tf_an.Size = new System.Drawing.Size(708, 56);
			this.tf_an.TabIndex = 99;
			this.tf_an.Text = "";
			// 
			// ultraButton2
			// 
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			this.ultraButton2.Appearance = appearance11;
			this.ultraButton2.BackColor = System.Drawing.Color.Transparent;
			this.ultraButton2.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraButton2.Location = new System.Drawing.Point(0, 0);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(24, 56);
			this.ultraButton2.TabIndex = 98;
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// _wMail_Toolbars_Dock_Area_Left
			// 
			this._wMail_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMail_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMail_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._wMail_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMail_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
			this._wMail_Toolbars_Dock_Area_Left.Name = "_wMail_Toolbars_Dock_Area_Left";
			this._wMail_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 498);
			this._wMail_Toolbars_Dock_Area_Left.ToolbarsManager = this.ucMail;
			// 
			// _wMail_Toolbars_Dock_Area_Right
			// 
			this._wMail_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMail_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMail_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._wMail_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMail_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(736, 60);
			this._wMail_Toolbars_Dock_Area_Right.Name = "_wMail_Toolbars_Dock_Area_Right";
			this._wMail_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 498);
			this._wMail_Toolbars_Dock_Area_Right.ToolbarsManager = this.ucMail;
			// 
			// _wMail_Toolbars_Dock_Area_Top
			// 
			this._wMail_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMail_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMail_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._wMail_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMail_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._wMail_Toolbars_Dock_Area_Top.Name = "_wMail_Toolbars_Dock_Area_Top";
			this._wMail_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(736, 60);
			this._wMail_Toolbars_Dock_Area_Top.ToolbarsManager = this.ucMail;
			// 
			// _wMail_Toolbars_Dock_Area_Bottom
			// 
			this._wMail_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._wMail_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._wMail_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._wMail_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._wMail_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 558);
			this._wMail_Toolbars_Dock_Area_Bottom.Name = "_wMail_Toolbars_Dock_Area_Bottom";
			this._wMail_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(736, 0);
			this._wMail_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ucMail;
			// 
			// wEmail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(736, 558);
			this.Controls.Add(this.wMail_Fill_Panel);
			this.Controls.Add(this._wMail_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._wMail_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._wMail_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._wMail_Toolbars_Dock_Area_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wEmail";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Email";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.ucMail)).EndInit();
			this.wMail_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox2)).EndInit();
			this.ultraExpandableGroupBox2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.upg_attach)).EndInit();
			this.upg_attach.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox4)).EndInit();
			this.ultraExpandableGroupBox4.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox3)).EndInit();
			this.ultraExpandableGroupBox3.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
			this.ultraExpandableGroupBox1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds the attachment grid from scratch: Redim(0,0) drops all rows, then one fixed
		/// header row is added with an icon column (30 px), a size column (80 px) and a name
		/// column. The first two keep fixed widths; the name column can stretch to the grid width.
		/// </summary>
		private void Init_Attach()
		{
			tb_attach.Redim(0, 0);
			tb_attach.BorderStyle = BorderStyle.FixedSingle;
			tb_attach.ColumnsCount = 3;
			tb_attach.FixedRows = 1;
			tb_attach.AutoStretchColumnsToFitWidth = true;
			tb_attach.Rows.Insert(0);
			tb_attach.Selection.SelectionMode = GridSelectionMode.Cell;
			tb_attach[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("");
			tb_attach[0, 0].VisualModel = taDesign.tbHeadLine;
			tb_attach.Columns[0].Width = 30;
			tb_attach.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_attach[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Größe");
			tb_attach[0, 1].VisualModel = taDesign.tbHeadLine;
			tb_attach.Columns[1].Width = 80;
			tb_attach.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			tb_attach[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
			tb_attach.Columns[2].Width = 150;
			tb_attach[0, 2].VisualModel = taDesign.tbHeadLine;
			tb_attach.AutoSize();
		}

		/// <summary>
		/// Handler for the "an:" picker. Typed edits are first folded into alTO so they are not
		/// lost when the text box is rewritten afterwards. Picking a contact whose email already
		/// exists (trimmed, case-insensitive) updates that entry's object id and name; otherwise
		/// the contact is appended. A contact without an email only shows a notice.
		/// </summary>
		private void ultraButton2_Click(object sender, EventArgs e)
		{
			Sort_Sendefeld(tf_an.Text, 0);

			wSelektion ow_Selektion = new wSelektion(true, 0);
			ow_Selektion.TopMost = true;
			ow_Selektion.ShowDialog();
			if (ow_Selektion.sObjekt.Length > 0)
			{
				if (ow_Selektion.sEmail.Trim().Length > 0)
				{
					bool bExist = false;

					foreach (cEAdresse oAdresse in alTO.alAdresse)
					{
						string sEmailSt = (oAdresse as cEAdresse).sAdresse.ToLower().Trim();
						string sEmailRe = ow_Selektion.sEmail.ToLower().Trim();

						if (sEmailSt.CompareTo(sEmailRe) == 0)
						{
							(oAdresse as cEAdresse).sObjekt = ow_Selektion.sObjekt;
							(oAdresse as cEAdresse).sName = tdFunction.get_ObjektName(ow_Selektion.sObjekt);
							bExist = true;
						}
					}
					if (!bExist)
					{
						alTO.alAdresse.Add(new cEAdresse(tdFunction.get_ObjektName(ow_Selektion.sObjekt), ow_Selektion.sEmail));
					}
					tf_an.Text = alTO.ToString();
				}
				else
				{
					MessageBox.Show(this, "keine Email vorhanden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		private void Sort_Sendefeld(string sText, int iFeld)
		{
			if (iFeld == 0)
			{
				string[] sEmail = sText.Split(';');
				ArrayList alNew = new ArrayList();

				//Löschmarkieren
				foreach (cEAdresse oAdresse in alTO.alAdresse)
				{
					oAdresse.bDelete = true;
					alNew.Add(oAdresse);
				}
				for (int i = 0; i < sEmail.Length; i++)
				{
					sEmail[i] = sEmail[i].Trim();
				}

				//neue Adressen hinzu
				for (int i = 0; i < sEmail.Length; i++)
				{
					bool bBool = false;
					foreach (cEAdresse oAdresse in alNew)
					{
						if (sEmail[i].ToLower() == oAdresse.sName.ToLower())
						{
							oAdresse.bDelete = false;
							bBool = true;
							break;
						}
						else if (sEmail[i].ToLower() == oAdresse.sAdresse.ToLower())
						{
							oAdresse.bDelete = false;
							bBool = true;
							break;
						}
					}
					if (!bBool)
					{
						alNew.Add(new cEAdresse(sEmail[i], sEmail[i]));
					}
				}

				//Entfernen aller Löschmarkierten
				alTO.alAdresse.Clear();
				foreach (cEAdresse oAdresse in alNew)
				{
					if (!oAdresse.bDelete & oAdresse.sAdresse.Trim().Length > 0)
					{
						alTO.alAdresse.Add(oAdresse);
					}
				}
				tf_an.Text = alTO.ToString();
			}
			else if (1 == iFeld)
			{
				string[] sEmail = sText.Split(';');
				ArrayList alNew = new ArrayList();

				//Löschmarkieren
				foreach (cEAdresse oAdresse in alCC.alAdresse)
				{
					oAdresse.bDelete = true;
					alNew.Add(oAdresse);
				}
				for (int i = 0; i < sEmail.Length; i++)
				{
					sEmail[i] = sEmail[i].Trim();
				}

				//neue Adressen hinzu
				for (int i = 0; i < sEmail.Length; i++)
				{
					bool bBool = false;
					foreach (cEAdresse oAdresse in alNew)
					{
						if (sEmail[i].Trim().ToLower() == oAdresse.sName.ToLower())
						{
							oAdresse.bDelete = false;
							bBool = true;
							break;
						}
						else if (sEmail[i].ToLower() == oAdresse.sAdresse.ToLower())
						{
							oAdresse.bDelete = false;
							bBool = true;
							break;
						}
					}
					if (!bBool)
					{
						alNew.Add(new cEAdresse(sEmail[i], sEmail[i]));
					}
				}

				//Entfernen aller Löschmarkierten
				alCC.alAdresse.Clear();
				foreach (cEAdresse oAdresse in alNew)
				{
					if (!oAdresse.bDelete & oAdresse.sAdresse.Trim().Length > 0)
					{
						alCC.alAdresse.Add(oAdresse);
					}
				}
				tf_cc.Text = alCC.ToString();
			}
			else if (2 == iFeld)
			{
				string[] sEmail = sText.Split(';');
				ArrayList alNew = new ArrayList();

				//Löschmarkieren
				foreach (cEAdresse oAdresse in alBCC.alAdresse)
				{
					oAdresse.bDelete = true;
					alNew.Add(oAdresse);
				}
				for (int i = 0; i < sEmail.Length; i++)
				{
					sEmail[i] = sEmail[i].Trim();
				}

				//neue Adressen hinzu
				for (int i = 0; i < sEmail.Length; i++)
				{
					bool bBool = false;
					foreach (cEAdresse oAdresse in alNew)
					{
						if (sEmail[i].ToLower() == oAdresse.sName.ToLower())
						{
							oAdresse.bDelete = false;
							bBool = true;
							break;
						}
						else if (sEmail[i].ToLower() == oAdresse.sAdresse.ToLower())
						{
							oAdresse.bDelete = false;
							bBool = true;
							break;
						}
					}
					if (!bBool)
					{
						alNew.Add(new cEAdresse(sEmail[i], sEmail[i]));
					}
				}

				//Entfernen aller Löschmarkierten
				alBCC.alAdresse.Clear();
				foreach (cEAdresse oAdresse in alNew)
				{
					if (!oAdresse.bDelete & oAdresse.sAdresse.Trim().Length > 0)
					{
						alBCC.alAdresse.Add(oAdresse);
					}
				}
				tf_bcc.Text = alBCC.ToString();
			}
		}

		/// <summary>
		/// Same flow as the "an:" picker, for the Cc list and text box.
		/// </summary>
		private void ultraButton1_Click(object sender, EventArgs e)
		{
			Sort_Sendefeld(tf_cc.Text, 1);

			wSelektion ow_Selektion = new wSelektion(true, 0);
			ow_Selektion.TopMost = true;
			ow_Selektion.ShowDialog();
			if (ow_Selektion.sObjekt.Length > 0)
			{
				if (ow_Selektion.sEmail.Trim().Length > 0)
				{
					bool bExist = false;

					foreach (cEAdresse oAdresse in alCC.alAdresse)
					{
						if ((oAdresse as cEAdresse).sAdresse.Trim().ToLower() == ow_Selektion.sEmail.Trim().ToLower())
						{
							(oAdresse as cEAdresse).sObjekt = ow_Selektion.sObjekt;
							(oAdresse as cEAdresse).sName = tdFunction.get_ObjektName(ow_Selektion.sObjekt);
							bExist = true;
						}
					}
					if (!bExist)
					{
						alCC.alAdresse.Add(new cEAdresse(tdFunction.get_ObjektName(ow_Selektion.sObjekt), ow_Selektion.sEmail));
					}
					tf_cc.Text = alCC.ToString();
				}
				else
				{
					MessageBox.Show(this, "keine Email vorhanden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Same flow as the "an:" picker, for the Bcc list and text box.
		/// </summary>
		private void ultraButton3_Click(object sender, EventArgs e)
		{
			Sort_Sendefeld(tf_bcc.Text, 2);

			wSelektion ow_Selektion = new wSelektion(true, 0);
			ow_Selektion.TopMost = true;
			ow_Selektion.ShowDialog();
			if (ow_Selektion.sObjekt.Length > 0)
			{
				if (ow_Selektion.sEmail.Trim().Length > 0)
				{
					bool bExist = false;

					foreach (cEAdresse oAdresse in alBCC.alAdresse)
					{
						if (oAdresse.sAdresse.Trim().ToLower() == ow_Selektion.sEmail.Trim().ToLower())
						{
							oAdresse.sObjekt = ow_Selektion.sObjekt;
							oAdresse.sName = tdFunction.get_ObjektName(ow_Selektion.sObjekt);
							bExist = true;
						}
					}
					if (!bExist)
					{
						alBCC.alAdresse.Add(new cEAdresse(tdFunction.get_ObjektName(ow_Selektion.sObjekt), ow_Selektion.sEmail));
					}
					tf_bcc.Text = alBCC.ToString();
				}
				else
				{
					MessageBox.Show(this, "keine Email vorhanden", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Adds an attachment: the chosen file is stored through Insert_File and its size is
		/// converted to display text. A description is recorded under the file's own id, and a grid
		/// row is appended the same way as in Load_Email. Senden later records the description
		/// again under the email's id.
		/// </summary>
		private void ultraButton4_Click(object sender, EventArgs e)
		{
			OpenFileDialog clsOpenFiles = new OpenFileDialog();
			if ((clsOpenFiles.ShowDialog() == DialogResult.OK))
			{
				cFile oFile = tdFunction.Insert_File(clsOpenFiles.FileName);
				oFile.sSize = taSmall.Convert_FileSize(oFile.sSize);
				tdFunction.Insert_File_Desc(oFile.sObjekt, 0, oFile.sName, oFile.sExtension, oFile.sSize, oFile.sObjekt);

				int iCount = tb_attach.RowsCount;
				tb_attach.Rows.Insert(iCount);
				tb_attach[iCount, 0] = new Cell("");
				MultiImages oMultiImage = new MultiImages(false);
				Image iImage = null;
				int iPos = wMain._iconFile.get_Image(oFile.sExtension);
				if (iPos > -1)
				{
					iImage = wMain._iconFile._imageLists[0].Images[iPos];
				}
				oMultiImage.SubImages.Add(new PositionedImage(iImage, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
				tb_attach[iCount, 0].VisualModel = oMultiImage;
				tb_attach[iCount, 0].Tag = oFile;
				tb_attach[iCount, 1] = new Cell(oFile.sSize);
				tb_attach[iCount, 2] = new Cell(oFile.sName);
			}
		}

		/// <summary>
		/// Saves the first selected attachment row to a user-chosen path. Any exception, such as
		/// when no row is selected or the header row's null Tag is used, is caught and ignored.
		/// </summary>
		private void ultraButton5_Click(object sender, EventArgs e)
		{
			try
			{
				int iCount = tb_attach.Selection.SelectedRows[0].Index;
				cFile oFile = (cFile)tb_attach[iCount, 0].Tag;
				SaveFileDialog clsSaveFile = new SaveFileDialog();
				clsSaveFile.DefaultExt = oFile.sExtension;
				if ((clsSaveFile.ShowDialog() == DialogResult.OK))
				{
					tdFunction.set_Buffer_in_File(oFile.sObjekt, clsSaveFile.FileName);
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Deletes the first selected attachment after a yes/no confirmation, both from storage and
		/// from the grid; exceptions are ignored as in the save handler.
		/// </summary>
		private void ultraButton13_Click(object sender, EventArgs e)
		{
			try
			{
				int iCount = tb_attach.Selection.SelectedRows[0].Index;
				cFile oFile = (cFile)tb_attach[iCount, 0].Tag;
				if ((System.Windows.Forms.MessageBox.Show(this, "Soll " + oFile.sName + " gelöscht werden?", "Löschen", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
				{
					tdFunction.Delete_File(oFile.sObjekt);
					tb_attach.Rows.Remove(iCount);
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void ucMail_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "senden":
					this.Senden();
					break;
				case "antworten":
				{
					// Reads the combo before Init_Own_Konto clears it. After Load_Email, a value
					// without '@' is the sender's name, and item 1 then holds the address, because
					// the name was added before the address.
					string eAdresse = (string) ((this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).Value);
					string sName = "";

					if (eAdresse.IndexOf("@") == -1)
					{
						sName = eAdresse;
						eAdresse = (this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems[1].ToString();
					}

					this.Init_Own_Konto();

					this.sObjekt = "";

					// Each body line is quoted with "> ", and a header naming oSender is prepended
					// when a sender was loaded. Example: lines "Hi" and "Tom" become "> Hi\n>
					// Tom\n".
					StringBuilder Inhalt = new StringBuilder();
					for (int iCount = 0; iCount < this.rt_inhalt.Lines.Length; iCount++)
					{
						Inhalt.Append("> "+ this.rt_inhalt.Lines[iCount] + "\n");
					}
					this.rt_inhalt.Text = Inhalt.ToString();
					if (oSender != null)
					{
						this.rt_inhalt.Text = "\n\nZitat von " + this.oSender.sName + "(" + this.oSender.sAdresse + ")" + "\n\n" + this.rt_inhalt.Text;
					}
					this.tf_titel.Text = "RE: " + this.tf_titel.Text;

					// A reply goes only to the original sender; Cc and Bcc are emptied, the send
					// button is enabled, and Init_Attach drops the loaded attachments.
					this.alTO.alAdresse.Clear();
					cEAdresse oAdresse = new cEAdresse(sName, eAdresse);
					this.alTO.alAdresse.Add(oAdresse);
					this.alBCC.alAdresse.Clear();
					this.alCC.alAdresse.Clear();

					this.tf_an.Text = this.alTO.ToString();
					this.tf_cc.Text = "";
					this.tf_bcc.Text = "";
					this.ucMail.Toolbars[0].Tools["antworten"].SharedProps.Enabled = false;
					this.ucMail.Toolbars[0].Tools["weiterleiten"].SharedProps.Enabled = false;
					this.ucMail.Toolbars[0].Tools["senden"].SharedProps.Enabled = true;

					this.Init_Attach();
					break;
				}
				case "weiterleiten":
				{
					// Same combo read as the reply case; the name and address are only used in the
					// forward header, not as a recipient.
					string eAdresse = (string) ((this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).Value);
					string sName = "";

					if (eAdresse.IndexOf("@") == -1)
					{
						sName = eAdresse;
						eAdresse = (this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).ValueList.ValueListItems[1].ToString();
					}

					this.Init_Own_Konto();

					this.sObjekt = "";

					StringBuilder Inhalt = new StringBuilder();
					for (int iCount = 0; iCount < this.rt_inhalt.Lines.Length; iCount++)
					{
						Inhalt.Append("> "+ this.rt_inhalt.Lines[iCount] + "\n");
					}
					this.rt_inhalt.Text = Inhalt.ToString();
					if (oSender != null)
					{
						this.rt_inhalt.Text = "\n\nWeiterleitung von " + sName + "(" + eAdresse + ")" + "\n\n" + this.rt_inhalt.Text;
					}
					else
					{
						this.rt_inhalt.Text = "\n\nWeiterleitung von " + sName + "(" + eAdresse + ")" + "\n\n" + this.rt_inhalt.Text;
					}
					this.tf_titel.Text = "WL: " + this.tf_titel.Text;

					// All recipients are cleared for the user to fill in. Unlike the reply case,
					// Init_Attach is not called, so the attachments stay in the grid and are sent
					// along.
					this.alTO.alAdresse.Clear();
					this.alBCC.alAdresse.Clear();
					this.alCC.alAdresse.Clear();

					this.tf_an.Text = "";
					this.tf_cc.Text = "";
					this.tf_bcc.Text = "";
					this.ucMail.Toolbars[0].Tools["antworten"].SharedProps.Enabled = false;
					this.ucMail.Toolbars[0].Tools["weiterleiten"].SharedProps.Enabled = false;
					this.ucMail.Toolbars[0].Tools["senden"].SharedProps.Enabled = true;
					break;
				}
				case "Signatur":
					// Replaces the selection with itself plus a newline and the user's stored
					// default text of kind 3, so the signature lands after the selection or at the
					// caret.
					this.rt_inhalt.SelectedText = this.rt_inhalt.SelectedText + "\n" + tdFunction.get_sDefault(wMain.oUser.sObjekt, 3);
					break;
				// No action; the designer also hides this button.
				case "drucken":
					break;
			}
		}

		/// <summary>
		/// The recipient boxes are parsed first so typed edits reach the lists. Sending needs at
		/// least one recipient in any role and a selected account.
		/// </summary>
		private void Senden()
		{
			Sort_Sendefeld(this.tf_an.Text, 0);
			Sort_Sendefeld(this.tf_cc.Text, 1);
			Sort_Sendefeld(this.tf_bcc.Text, 2);
			if (this.alTO.alAdresse.Count > 0 | this.alCC.alAdresse.Count > 0 | this.alBCC.alAdresse.Count > 0)
			{
				cKonto oKonto = (cKonto)(this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).Value;
				if (oKonto == null)
				{
					MessageBox.Show(this, "kein Konto ausgewählt", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// Number of attachments without the header row; two files give RowsCount 3 and
				// iCount 2.
				int iCount = this.tb_attach.RowsCount-1;
				// In edit mode the stored raw message is deleted, and its id is kept unless it is
				// shorter than 10 characters, in which case a new one is generated. Every other
				// mode always stores under a new id.
				if (this.iStatus == 1)
				{
					oKonto = (cKonto)(this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).Value;
					tdFunction.Delete_Emails_FullRaw(this.sObjekt);
					if (this.sObjekt.Length < 10)
					{
						this.sObjekt = tdFunction.get_New_Id("0000", 0);
					}
				}
				else
				{
					this.sObjekt = tdFunction.get_New_Id("0000", 0);
					oKonto = (cKonto)(this.ucMail.Toolbars[0].Tools["Konto"] as ComboBoxTool).Value;
				}
				// The email goes into the outbox folder, and each grid row from 1 on gets a
				// description under the email id. Address rows follow with roles 0 to 2, then the
				// account as role 3 sender. After that Init_PA is called and the form disposes
				// itself.
				tdFunction.Insert_Email(this.sObjekt, 0, 0, wMain.oUser.sObjekt, this.tf_titel.Text.Trim(), this.rt_inhalt.Text.Trim(), iCount, "", (int)taObjekte.EMailFach.iPostausgang, 0, oKonto.sName, oKonto.sAdresse);
				for (int i = 1; i < this.tb_attach.RowsCount; i++)
				{
					cFile oFile = (cFile)this.tb_attach[i, 0].Tag;
					tdFunction.Insert_File_Desc(this.sObjekt, 0, oFile.sName, oFile.sExtension, oFile.sSize, oFile.sObjekt);
				}

				foreach (cEAdresse oAdresse in this.alTO.alAdresse)
				{
					tdFunction.Insert_Email_User(this.sObjekt, 0, 0, oAdresse.sName, oAdresse.sAdresse, oAdresse.sObjekt);
				}
				foreach (cEAdresse oAdresse in this.alCC.alAdresse)
				{
					tdFunction.Insert_Email_User(this.sObjekt, 1, 0, oAdresse.sName, oAdresse.sAdresse, oAdresse.sObjekt);
				}
				foreach (cEAdresse oAdresse in this.alBCC.alAdresse)
				{
					tdFunction.Insert_Email_User(this.sObjekt, 2, 0, oAdresse.sName, oAdresse.sAdresse, oAdresse.sObjekt);
				}
				tdFunction.Insert_Email_User(this.sObjekt, 3, 0, oKonto.sSendeName, oKonto.sAdresse, tdFunction.get_Objekt_Email(oKonto.sAdresse));
				
				this.oEmailClient.Init_PA();
				
				this.Dispose();
			}
			else
			{
				MessageBox.Show(this, "kein Adressat vorhanden", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Opens the first selected attachment through Call_File; any failure is ignored.
		/// </summary>
		private void tb_attach_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				int iCount = tb_attach.Selection.SelectedRows[0].Index;
				string sObjekt = ((cFile) tb_attach[iCount, 0].Tag).sObjekt;
				tdFunction.Call_File(sObjekt);
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// TopMost is dropped so the external viewer can appear in front. The kept HTML is written
		/// to one fixed file in the temp folder, replaced on every click, and opened with the
		/// shell's default program; errors are shown in a dialog.
		/// </summary>
		private void ultraButton6_Click(object sender, EventArgs e)
		{
			try
			{
				this.TopMost = false;
				string Pfad = Path.Combine(Path.GetTempPath(), "tmpSourceGridExport.htm");
				FileStream fsOut = new FileStream(Pfad, FileMode.Create);
				StreamWriter strmOut = new StreamWriter(fsOut);
				strmOut.Write(this._sHTML);
				strmOut.Close();
				fsOut.Close();

				Shell.OpenFile(Pfad);
			}
			catch (System.Exception ex)
			{
				ErrorDialog.Show(this, ex, "HTML Export Error");
			}
		}

		private void rt_inhalt_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// A clicked link is only opened after the user confirms and IsOpenableLink accepts it.
			// Declining offers a second prompt that opens a fixed information page.
			if (MessageBox.Show(this, "Links können zur Umgehung Ihres Sicherheitssystems genutzt werden. Sind Sie sich sicher?", "Sicherheit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (IsOpenableLink(e.LinkText))
				{
					Process.Start(e.LinkText);
				}
			}
			else
			{
				if (MessageBox.Show(this, "Ich möchte mehr über dieses Thema erfahren", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
				{
					string sLink = "http://www.vendor.example";
					Process.Start(sLink);
				}
			}
		}

		private static bool IsOpenableLink(string sLink)
		{
			try
			{
				Uri oUri = new Uri(sLink);
				return !oUri.IsFile && !oUri.IsUnc;
			}
			catch (UriFormatException)
			{
				return false;
			}
		}
	}
}
