/*
 * Shows parsed email messages in a grid, one row per entry of alMails, so the user can tick rows
 * in two checkbox columns. The caller fills alMails, calls Init, then shows the form. Init builds
 * a header row and one data row for each mail. Four small buttons tick or clear every data row in
 * the first or last column through Make_Choose. The bottom button sets cancel to false and ends
 * the dialog with OK, so cancel stays true if the window is closed any other way.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;

using MineLin.Mail.Message.Parse;

using CheckBox = SourceGrid2.Cells.Real.CheckBox;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;
using Cell = SourceGrid2.Cells.Real.Cell;

namespace de.obtenix.store
{
	public class wEmailVorschau : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		public SourceGrid2.Grid tb_vorschau;
		private System.Windows.Forms.Label lb_fach;
		public System.Windows.Forms.Label tf_fach;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private Infragistics.Win.Misc.UltraButton ultraButton3;
		private Infragistics.Win.Misc.UltraButton ultraButton4;
		private Infragistics.Win.Misc.UltraButton ultraButton5;
		private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Filled by the caller before Init; each entry is cast to EmailMessage, and entry i lands
		/// in grid row i + 1.
		/// </summary>
		public System.Collections.ArrayList alMails = new System.Collections.ArrayList();
        /// <summary>
        /// Only the bottom button sets this to false, so closing the window by any other route
        /// reads as cancelled.
        /// </summary>
        public bool cancel = true;

		public wEmailVorschau() {
			InitializeComponent();
		}

		public void Init() {
			// Clears rows and columns left from an earlier Init before the header row is built
			// again.
			tb_vorschau.Redim(0, 0);

			tb_vorschau.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			tb_vorschau.ColumnsCount = 7;
			tb_vorschau.FixedRows = 1;
			tb_vorschau.Rows.Insert(0);
			// Overrides the designer's false, so the stretchable columns 1 and 2 take up any extra
			// width.
			tb_vorschau.AutoStretchColumnsToFitWidth = true;
			tb_vorschau.Selection.SelectionMode = GridSelectionMode.Row;

			// Überschriften

			this.tb_vorschau[0,0] = new ColumnHeader(
					"H",
					de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[0].Width = 20;
			this.tb_vorschau.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

			this.tb_vorschau[0,1] = new ColumnHeader(
					"von",
					de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[1].Width = 170;
			this.tb_vorschau.Columns[1].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;

			this.tb_vorschau[0,2] = new ColumnHeader(
				"Überschrift",
				de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[2].Width = 200;
			this.tb_vorschau.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.EnableStretch;

			this.tb_vorschau[0,3] = new ColumnHeader(
					"Größe",
					de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[3].Width = 45;
			this.tb_vorschau.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

			this.tb_vorschau[0,4] = new ColumnHeader(
					"von",
					de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[4].Width = 110;
			this.tb_vorschau.Columns[4].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

			this.tb_vorschau[0,5] = new ColumnHeader(
					"",
					de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[5].Width = 17;
			this.tb_vorschau.Columns[5].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

			this.tb_vorschau[0,6] = new ColumnHeader(
					"L",
					de.obtenix.tools.taDesign.tbHeadLine, null);
			this.tb_vorschau.Columns[6].Width = 20;
			this.tb_vorschau.Columns[6].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

			int row = 0;
			for (int i = 0; i < alMails.Count; i++) {
				// A bad entry (not an EmailMessage, no From address, empty imageList1) is reported
				// in a message box and its row stays empty. The loop then goes on with the next
				// mail.
				try {
					row = i + 1;
					tb_vorschau.Rows.Insert(row);
					MineLin.Mail.Message.Parse.EmailMessage m = (MineLin.Mail.Message.Parse.EmailMessage) alMails[i];
					
					// Falls back to the address when the display name is blank; for example, a
					// Name of "  " shows the Email instead.
					string sender = m.From[0].Name;
					if (sender.Trim().Length == 0)
						sender = m.From[0].Email;

					tb_vorschau[row, 0] = new CheckBox(false);
					tb_vorschau[row, 1] = new Cell(sender);
					tb_vorschau[row, 2] = new Cell(m.Subject);
					tb_vorschau[row, 3] = new Cell("n.b.");
					// Column 3 shows a placeholder text while the mail's Date is kept in the
					// cell's Tag.
					tb_vorschau[row, 3].Tag = m.Date;

					string date = "";
					// If formatting the date throws, the column shows an empty string instead.
					try {
						date = m.Date.Date.ToShortDateString() + " " + m.Date.Date.ToShortTimeString();
					}catch(Exception) {}
					tb_vorschau[row, 4] = new Cell(date);

					tb_vorschau[row, 5] = new Cell(
						"");
					MultiImages images = new MultiImages(false);
					// Column 5 shows the first image of imageList1, centred, through a MultiImages
					// visual model on an empty cell.
					System.Drawing.Image image = imageList1.Images[0];
					images.SubImages.Add(new PositionedImage(image, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
					((ICellVirtual) tb_vorschau[row, 5]).VisualModel = images;

					tb_vorschau[row, 6] = new CheckBox(false);
					// The tag holds the grid row number; for example, the third mail gets Tag 3.
					tb_vorschau[row, 6].Tag = row;
				}catch(Exception e) {
					MessageBox.Show(e.ToString());
				}
			}
		}

		#region Vom Designer generierter Code
       
		/// <summary>
		/// components owns imageList1, so disposing it also releases the image list.
		/// </summary>
		protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a top bar with a -/+ pair on the left for column 0 and a +/- pair on the right
        /// for column 6, plus a bottom bar with the fetch button. The grid is listed first among
        /// the form's controls, so it fills the space the docked panels leave.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(wEmailVorschau));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lb_fach = new System.Windows.Forms.Label();
			this.ultraButton4 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.tf_fach = new System.Windows.Forms.Label();
			this.tb_vorschau = new SourceGrid2.Grid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraButton5 = new Infragistics.Win.Misc.UltraButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lb_fach,
																				 this.ultraButton4,
																				 this.ultraButton3,
																				 this.ultraButton2,
																				 this.ultraButton1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(608, 24);
			this.panel1.TabIndex = 1;
			// 
			// lb_fach
			// 
			this.lb_fach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_fach.Location = new System.Drawing.Point(64, 0);
			this.lb_fach.Name = "lb_fach";
			this.lb_fach.Size = new System.Drawing.Size(480, 24);
			this.lb_fach.TabIndex = 6;
			this.lb_fach.Text = "Mailfach:";
			this.lb_fach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraButton4
			// 
			this.ultraButton4.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraButton4.Location = new System.Drawing.Point(544, 0);
			this.ultraButton4.Name = "ultraButton4";
			this.ultraButton4.Size = new System.Drawing.Size(32, 24);
			this.ultraButton4.TabIndex = 10;
			this.ultraButton4.Text = "-";
			this.ultraButton4.Click += new System.EventHandler(this.buttonWithStyle4_Click);
			// 
			// ultraButton3
			// 
			this.ultraButton3.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraButton3.Location = new System.Drawing.Point(576, 0);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(32, 24);
			this.ultraButton3.TabIndex = 9;
			this.ultraButton3.Text = "+";
			this.ultraButton3.Click += new System.EventHandler(this.buttonWithStyle3_Click);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraButton2.Location = new System.Drawing.Point(32, 0);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(32, 24);
			this.ultraButton2.TabIndex = 8;
			this.ultraButton2.Text = "+";
			this.ultraButton2.Click += new System.EventHandler(this.buttonWithStyle2_Click);
			// 
			// ultraButton1
			// 
			this.ultraButton1.Dock = System.Windows.Forms.DockStyle.Left;
			this.ultraButton1.Location = new System.Drawing.Point(0, 0);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(32, 24);
			this.ultraButton1.TabIndex = 7;
			this.ultraButton1.Text = "-";
			this.ultraButton1.Click += new System.EventHandler(this.buttonWithStyle1_Click);
			// 
			// tf_fach
			// 
			this.tf_fach.Location = new System.Drawing.Point(0, 0);
			this.tf_fach.Name = "tf_fach";
			this.tf_fach.TabIndex = 0;
			// 
			// tb_vorschau
			// 
			this.tb_vorschau.AutoSizeMinHeight = 10;
			this.tb_vorschau.AutoSizeMinWidth = 10;
			this.tb_vorschau.AutoStretchColumnsToFitWidth = false;
			this.tb_vorschau.AutoStretchRowsToFitHeight = false;
			this.tb_vorschau.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.tb_vorschau.CustomSort = false;
			this.tb_vorschau.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_vorschau.GridToolTipActive = true;
			this.tb_vorschau.Location = new System.Drawing.Point(0, 24);
			this.tb_vorschau.Name = "tb_vorschau";
			this.tb_vorschau.SpecialKeys = ((SourceGrid2.GridSpecialKeys) (((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_V) 
				| SourceGrid2.GridSpecialKeys.Ctrl_X) 
				| SourceGrid2.GridSpecialKeys.Delete) 
				| SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift)));
			this.tb_vorschau.Size = new System.Drawing.Size(608, 270);
			this.tb_vorschau.TabIndex = 2;
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.ultraButton5});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 294);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(608, 32);
			this.panel2.TabIndex = 3;
			// 
			// ultraButton5
			// 
			this.ultraButton5.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraButton5.Location = new System.Drawing.Point(496, 0);
			this.ultraButton5.Name = "ultraButton5";
			this.ultraButton5.Size = new System.Drawing.Size(112, 32);
			this.ultraButton5.TabIndex = 9;
			this.ultraButton5.Text = "Emails holen";
			this.ultraButton5.Click += new System.EventHandler(this.buttonWithStyle5_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// wEmailVorschau
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(608, 326);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tb_vorschau,
																		  this.panel2,
																		  this.panel1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "wEmailVorschau";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vorschau";
			this.TopMost = true;
			this.Resize += new System.EventHandler(this.wEmailVorschau_Resize);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonWithStyle1_Click(object sender, System.EventArgs e)
		{
			Make_Choose(0, false);
		}

		private void buttonWithStyle2_Click(object sender, System.EventArgs e)
		{
			Make_Choose(0, true);
		}

		/// <summary>
		/// Sets cell col in every data row, starting at 1 to skip the header; for example,
		/// Make_Choose(6, true) ticks every box in the last column.
		/// </summary>
		private void Make_Choose(int col, bool selected) {
			for (int i = 1; i < tb_vorschau.RowsCount; i++) {
				tb_vorschau[i, col].Value = selected;
			}
		}

		private void buttonWithStyle4_Click(object sender, System.EventArgs e)
		{
			Make_Choose(6, false);
		}

		private void buttonWithStyle3_Click(object sender, System.EventArgs e)
		{
			Make_Choose(6, true);
		}

		private void buttonWithStyle5_Click(object sender, System.EventArgs e)
		{
			cancel = false;
			// Ends ShowDialog and leaves the form undisposed, so the caller can still read
			// tb_vorschau and cancel (Hide would leave the other windows disabled under Mono).
			DialogResult = DialogResult.OK;
		}

		private void wEmailVorschau_Resize(object sender, System.EventArgs e)
		{
			// Recomputes the grid's sizes each time the form is resized.
			tb_vorschau.AutoSize();
		}
	}
}
