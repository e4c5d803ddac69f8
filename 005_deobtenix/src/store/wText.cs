/*
 * A form that shows the stored versions of one text object and saves an edit as a new version.
 * Load_Text fills alText and lists each entry's timestamp in cbHist, and selecting an entry shows
 * its text and last editor. The toolbar's "speichern" button runs Save_Text, which writes a text
 * record and a new text block under sObjekt and then disposes the form. Only Save_Text reads
 * sOObjekt, so the caller sets it.
 */
namespace de.obtenix.store
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using Infragistics.Win.UltraWinTree;
	using de.obtenix.database;
	using de.obtenix.tools;
	using Word;
	
	public class wText : System.Windows.Forms.Form
	{
        /// <summary>
        /// Entries from the last Load_Text, in the order get_TextBlock returned them; cbHist index
        /// n shows alText[n].
        /// </summary>
        private System.Collections.ArrayList alText = new ArrayList();

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel wText_Fill_Panel;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ugbTime;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ugbText;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;				
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;        
        private System.Windows.Forms.ComboBox cbHist;
        private System.Windows.Forms.RichTextBox rtText;
        private System.Windows.Forms.TextBox tf_user;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wText_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wText_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wText_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _wText_Fill_Panel_Toolbars_Dock_Area_Bottom;        
		private System.ComponentModel.IContainer components;
		
        private string _sOObjekt = "";
        public string sOObjekt
        {
            get
            {
                return _sOObjekt;
            }
            set
            {
                _sOObjekt = value;
            }
        }
        private string _sObjekt = "";
        public string sObjekt
        {
            get
            {
                return _sObjekt;
            }
            set
            {
                _sObjekt = value;
            }
        }

        public wText()
		{			
			InitializeComponent();			
		}
		
		/// <summary>
		/// Clean up any resources being used.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Text");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("speichern");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wText));
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.wText_Fill_Panel = new System.Windows.Forms.Panel();
            this.ugbText = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.rtText = new System.Windows.Forms.RichTextBox();
            this.ugbTime = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.cbHist = new System.Windows.Forms.ComboBox();
            this.tf_user = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.wText_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbText)).BeginInit();
            this.ugbText.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbTime)).BeginInit();
            this.ugbTime.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.wText_Fill_Panel;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "Text";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            buttonTool1.SharedProps.AppearancesSmall.Appearance = appearance1;
            buttonTool1.SharedProps.Caption = "speichern";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // wText_Fill_Panel
            // 
            this.wText_Fill_Panel.Controls.Add(this.ugbText);
            this.wText_Fill_Panel.Controls.Add(this.ugbTime);
            this.wText_Fill_Panel.Controls.Add(this._wText_Fill_Panel_Toolbars_Dock_Area_Left);
            this.wText_Fill_Panel.Controls.Add(this._wText_Fill_Panel_Toolbars_Dock_Area_Right);
            this.wText_Fill_Panel.Controls.Add(this._wText_Fill_Panel_Toolbars_Dock_Area_Top);
            this.wText_Fill_Panel.Controls.Add(this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.wText_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.wText_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wText_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.wText_Fill_Panel.Name = "wText_Fill_Panel";
            this.wText_Fill_Panel.Size = new System.Drawing.Size(584, 406);
            this.wText_Fill_Panel.TabIndex = 0;
            // 
            // ugbText
            // 
            this.ugbText.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.ugbText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbText.ExpandedSize = new System.Drawing.Size(552, 56);
            this.ugbText.Location = new System.Drawing.Point(0, 140);
            this.ugbText.Name = "ugbText";
            this.ugbText.Size = new System.Drawing.Size(584, 266);
            this.ugbText.SupportThemes = false;
            this.ugbText.TabIndex = 1;
            this.ugbText.Text = "Text";
            this.ugbText.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.rtText);
            this.ultraExpandableGroupBoxPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(580, 242);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            // 
            // rtText
            // 
            this.rtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtText.Location = new System.Drawing.Point(0, 0);
            this.rtText.Name = "rtText";
            this.rtText.Size = new System.Drawing.Size(580, 242);
            this.rtText.TabIndex = 0;
            this.rtText.Text = "";
            // 
            // ugbTime
            // 
            this.ugbTime.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ugbTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugbTime.ExpandedSize = new System.Drawing.Size(552, 24);
            this.ugbTime.Location = new System.Drawing.Point(0, 60);
            this.ugbTime.Name = "ugbTime";
            this.ugbTime.Size = new System.Drawing.Size(584, 80);
            this.ugbTime.SupportThemes = false;
            this.ugbTime.TabIndex = 0;
            this.ugbTime.Text = "Einstellungen";
            this.ugbTime.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.cbHist);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tf_user);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.label1);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(2, 22);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(580, 56);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // cbHist
            // 
            this.cbHist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHist.Location = new System.Drawing.Point(8, 24);
            this.cbHist.Name = "cbHist";
            this.cbHist.Size = new System.Drawing.Size(176, 21);
            this.cbHist.TabIndex = 153;
            this.cbHist.SelectedIndexChanged += new System.EventHandler(this.cbHist_SelectedIndexChanged);
            // 
            // tf_user
            // 
            this.tf_user.Location = new System.Drawing.Point(192, 24);
            this.tf_user.MaxLength = 5;
            this.tf_user.Name = "tf_user";
            this.tf_user.ReadOnly = true;
            this.tf_user.Size = new System.Drawing.Size(152, 20);
            this.tf_user.TabIndex = 152;
            this.tf_user.Text = "";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(192, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 151;
            this.label3.Text = "letzte Bearbeitung";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 148;
            this.label1.Text = "Datum";
            // 
            // _wText_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 60);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_wText_Fill_Panel_Toolbars_Dock_Area_Left";
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 346);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _wText_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(584, 60);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_wText_Fill_Panel_Toolbars_Dock_Area_Right";
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 346);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _wText_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_wText_Fill_Panel_Toolbars_Dock_Area_Top";
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(584, 60);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _wText_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 406);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_wText_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(584, 0);
            this._wText_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // wText
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(584, 406);
            this.Controls.Add(this.wText_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "wText";
            this.ShowInTaskbar = false;
            this.Text = "Text";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.wText_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbText)).EndInit();
            this.ugbText.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbTime)).EndInit();
            this.ugbTime.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "speichern":
                    Save_Text();
                    break;
            }
        }

        private void Save_Text()
        {
            int nuObjekt = 0;
            
            // An empty or blank id means a new text, so get_New_ID issues one for the text object
            // type.
            if (this.sObjekt.Trim().Length == 0) 
            {
                this.sObjekt = wMain.oDbC.get_New_ID("0000", (int)taObjekte.eObjektTyp.iText);
            }
            
            tdFunction.Delete_Objekt_Text(this.sObjekt);

            // With nothing loaded the new block gets number 10; otherwise the first entry's
            // iUObjekt plus one, e.g. 12 gives 13. Only alText[0] is read, so the new number
            // exceeds all others only if the first entry holds the highest.
            if (this.alText.Count == 0)
            {
                nuObjekt = 10;
            }
            else
            {
                cText tmpText = (cText)alText[0];
                nuObjekt = tmpText.iUObjekt + 1;
            }
            
            cText oText = new cText();
            oText.sText = this.rtText.Text;

            // The record stores oText.ToString() with the current time as JJJJMMTTHHMMSS, while
            // the block below stores the raw rich text box text.
            tdFunction.Insert_Objekt_Text(this.sOObjekt, this.sObjekt, taSmall.TransDate_to_JJJJMMTTHHMMSS(DateTime.Now), oText.ToString());
            tdFunction.Insert_TextBlock(this.sObjekt, this.rtText.Text, nuObjekt);

            // Disposing ends the form after every save, so it cannot be saved twice.
            this.Dispose();
        }        

        public void Load_Text(string __sObjekt)
        {            
            // Remembering the id makes a later save write under the same object.
            this.sObjekt = __sObjekt;

            alText = tdFunction.get_TextBlock(this.sObjekt);
            // Clearing before refilling keeps combo indices aligned with alText positions.
            this.cbHist.Items.Clear();

            foreach (cText oCText in alText)
            {
                this.cbHist.Items.Add(oCText.dtTime.ToShortDateString() + " " + oCText.dtTime.ToShortTimeString());
            }
            if (this.cbHist.Items.Count > 0)
            {
                // Setting the index raises cbHist_SelectedIndexChanged, which fills the editor and
                // user fields from the first entry.
                this.cbHist.SelectedIndex = 0;
            }
        }

        private void cbHist_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any failure, such as an index of -1 or an entry that is not a cText, is swallowed
            // and leaves the fields as they were, or only tf_user updated.
            try
            {
                int nIndex = this.cbHist.SelectedIndex;
                cText oCText = (cText)alText[nIndex];
                this.tf_user.Text = tdFunction.get_ObjektName(oCText.sAObjekt);
                this.rtText.Text = oCText.sText;
            }
            catch (Exception)
            {
            }
        }
    }
}
