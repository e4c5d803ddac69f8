/*
 * Button, grid and tree handlers of the wObjekt record form, moving values between picker dialogs
 * (wSelektion, wObjektShort, a nested wObjekt) and the form's grids and link buttons. A link is
 * kept as the record key in a control's Tag, with the display name in its Text, and grid rows
 * carry the key in the Tag of their first cell. The document part pairs the folder tree tr_doku
 * with the file grid tb_doku: selecting a folder rebuilds the grid through Init_DokuTable, and the
 * toolbar and drag-and-drop handlers change files and folders and then rebuild it.
 * _bTableReloaded, _aktivNode and bNodeChange are shared between the drag handlers, the tree
 * selection handler and the toolbar. Most handlers swallow every exception, so a failed step
 * leaves the form as it was and shows nothing.
 */
using de.obtenix.database;
using de.obtenix.store;
using de.obtenix.tools;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace de.obtenix.store
{
   public partial class wObjekt : Form
   {
      /// <summary>
      /// Removes only the first selected row of the email grid; with no selection, SelectedRows[0]
      /// throws and the empty catch turns the click into a no-op.
      /// </summary>
      private void ultraButton4_Click(object sender, EventArgs e)
      {
         try
         {
            int index = this.tb_pa_emails.Selection.SelectedRows[0].Index;
            this.tb_pa_emails.Rows.Remove(index);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Opens the linked company in a new non-modal wObjekt under the same MDI parent; the key
      /// comes from the button's Tag and the window type from get_ObjektTyp. An empty Tag means no
      /// link and does nothing.
      /// </summary>
      private void bt_pa_firma_Click(object sender, EventArgs e)
      {
         try
         {
            if (this.bt_pa_firma.Tag.ToString().Length > 0)
            {
               wObjekt wObjekt = new wObjekt(tdFunction.get_ObjektTyp(this.bt_pa_firma.Tag.ToString()), this.oMain);
               wObjekt.Load_Objekt(this.bt_pa_firma.Tag.ToString());
               wObjekt.MdiParent = this.MdiParent;
               wObjekt.Show();
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Unlinks the company by setting Tag and Text to empty strings rather than null, so the
      /// Tag.ToString().Length checks elsewhere keep working.
      /// </summary>
      private void ultraButton8_Click(object sender, EventArgs e)
      {
         this.bt_pa_firma.Tag = "";
         this.bt_pa_firma.Text = "";
      }

      /// <summary>
      /// Loads the portrait from a chosen file; a file that Image.FromFile cannot read throws into
      /// the empty catch and leaves the current picture in place.
      /// </summary>
      private void ultraButton1_Click(object sender, EventArgs e)
      {
         try
         {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
            {
               this.picPortrait.Image = Image.FromFile(openFileDialog.FileName);
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Clears the portrait only after the user answers Yes.
      /// </summary>
      private void ultraButton2_Click(object sender, EventArgs e)
      {
         if (MessageBox.Show(this, "Soll das Bild gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            this.picPortrait.Image = null;
         }
      }

      /// <summary>
      /// Unlinks the account holder, using empty strings so bt_kto_inhaber_Click and
      /// ultraButton9_Click still find a string Tag.
      /// </summary>
      private void ultraButton7_Click(object sender, EventArgs e)
      {
         this.bt_kto_inhaber.Tag = "";
         this.bt_kto_inhaber.Text = "";
      }

      /// <summary>
      /// Links a company chosen in the modal wSelektion dialog: the Tag gets its key and the Text
      /// gets the name looked up by get_ObjektName. An empty sObjekt leaves the current link
      /// untouched.
      /// </summary>
      private void ultraButton26_Click(object sender, EventArgs e)
      {
         wSelektion wSelektion = new wSelektion();
         wSelektion.ShowDialog();
         if (wSelektion.sObjekt.Length > 0)
         {
            this.bt_pa_firma.Text = tdFunction.get_ObjektName(wSelektion.sObjekt);
            this.bt_pa_firma.Tag = wSelektion.sObjekt;
         }
      }

      /// <summary>
      /// Opens the linked account holder in its own window, in the same way bt_pa_firma_Click opens
      /// the company.
      /// </summary>
      private void bt_kto_inhaber_Click(object sender, EventArgs e)
      {
         try
         {
            if (this.bt_kto_inhaber.Tag.ToString().Length > 0)
            {
               wObjekt wObjekt = new wObjekt(tdFunction.get_ObjektTyp(this.bt_kto_inhaber.Tag.ToString()), this.oMain);
               wObjekt.Load_Objekt(this.bt_kto_inhaber.Tag.ToString());
               wObjekt.MdiParent = this.MdiParent;
               wObjekt.Show();
            }
         }
         catch (Exception)
         {
         }
      }

      private void ultraButton29_Click(object sender, EventArgs e)
      {
         wSelektion wSelektion = new wSelektion();
         wSelektion.ShowDialog();
         if (wSelektion.sObjekt.Length > 0)
         {
            this.bt_kto_inhaber.Text = tdFunction.get_ObjektName(wSelektion.sObjekt);
            this.bt_kto_inhaber.Tag = wSelektion.sObjekt;
         }
      }

      /// <summary>
      /// Appends a bank row at index RowsCount, the end of the grid. Column 0 shows the account
      /// type and carries the holder key in its Tag. Columns 1 to 5 take the trimmed account,
      /// tf_blz, bank, bank place and holder name. No field is checked, so empty inputs still add a
      /// row.
      /// </summary>
      private void ultraButton9_Click(object sender, EventArgs e)
      {
         int rowsCount = this.tb_bank.RowsCount;
         this.tb_bank.Rows.Insert(rowsCount);
         this.tb_bank[rowsCount, 0] = new SourceGrid2.Cells.Real.Cell(this.cb_kto_typ.Text);
         this.tb_bank[rowsCount, 0].Tag = (string)this.bt_kto_inhaber.Tag;
         this.tb_bank[rowsCount, 1] = new SourceGrid2.Cells.Real.Cell(this.tf_kto.Text.Trim());
         this.tb_bank[rowsCount, 2] = new SourceGrid2.Cells.Real.Cell(this.tf_blz.Text.Trim());
         this.tb_bank[rowsCount, 3] = new SourceGrid2.Cells.Real.Cell(this.cb_bank.Text.Trim());
         this.tb_bank[rowsCount, 4] = new SourceGrid2.Cells.Real.Cell(this.cb_bank_ort.Text.Trim());
         this.tb_bank[rowsCount, 5] = new SourceGrid2.Cells.Real.Cell(this.bt_kto_inhaber.Text.Trim());
      }

      /// <summary>
      /// Removes the first selected bank row; with no selection the click does nothing.
      /// </summary>
      private void ultraButton10_Click(object sender, EventArgs e)
      {
         try
         {
            int index = this.tb_bank.Selection.SelectedRows[0].Index;
            this.tb_bank.Rows.Remove(index);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Refills the secondary family-status list through get_Combo_Defaults with argument 11 while
      /// it has fewer items than the primary list. Once the counts match, later selection changes
      /// skip the reload.
      /// </summary>
      private void cb_famstatus_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (this.cb_famstatus.Items.Count > this.cb_famstatus_sec.Items.Count)
         {
            this.cb_famstatus_sec = tdFunction.get_Combo_Defaults(11, this.cb_famstatus_sec);
         }
      }

      /// <summary>
      /// Builds the display name as "name, first name". For example, name "Muster" and first name
      /// "Erika" give "Muster, Erika", a first name alone gives "Erika", and a name alone gives
      /// "Muster". The first-name test uses the untrimmed length, so a first name of only spaces
      /// yields "Muster, ". The result also becomes the window title after "Personenakte: ".
      /// </summary>
      private void tf_pa_vorname_ValueChanged(object sender, EventArgs e)
      {
         string text = this.tf_pa_name.Text.Trim();
         if (this.tf_pa_vorname.Text.Length > 0)
         {
            if (text.Length > 0)
            {
               text = text + ", " + this.tf_pa_vorname.Text.Trim();
            }
            else
            {
               text = this.tf_pa_vorname.Text.Trim();
            }
         }
         this.tf_self.Text = text;
         this.Text = "Personenakte: " + text;
      }

      /// <summary>
      /// Creates a person in the short form. If the user answers that the person lives in the same
      /// household, this record's street, postcode, house number and place are copied in first. A
      /// non-empty sObjekt after the dialog links the new person to tf_perbez; otherwise an error
      /// message is shown.
      /// </summary>
      private void ultraButton11_Click(object sender, EventArgs e)
      {
         wObjektShort wObjektShort = new wObjektShort(this.oMain);
         if (MessageBox.Show(this, "Person im gleichen Haushalt lebend?", "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            wObjektShort.tf_pa_strasse.Text = this.tf_pa_strasse.Text;
            wObjektShort.tf_pa_plz.Text = this.tf_pa_plz.Text;
            wObjektShort.tf_pa_hsnr.Text = this.tf_pa_hsnr.Text;
            wObjektShort.cb_pa_ort.Text = this.cb_pa_ort.Text;
         }
         wObjektShort.ShowDialog();
         if (wObjektShort.sObjekt.Length > 0)
         {
            this.tf_perbez.Text = wObjektShort.sName;
            this.tf_perbez.Tag = wObjektShort.sObjekt;
            return;
         }
         MessageBox.Show(this, "Es trat ein Fehler auf", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      /// <summary>
      /// Links an existing record as the related person, with the key in the Tag and the looked-up
      /// name in the Text.
      /// </summary>
      private void ultraButton12_Click(object sender, EventArgs e)
      {
         wSelektion wSelektion = new wSelektion();
         wSelektion.ShowDialog();
         if (wSelektion.sObjekt.Length > 0)
         {
            this.tf_perbez.Text = tdFunction.get_ObjektName(wSelektion.sObjekt);
            this.tf_perbez.Tag = wSelektion.sObjekt;
         }
      }

      /// <summary>
      /// Clears the related-person link to empty strings, which ultraButton14_Click reads as "no
      /// person".
      /// </summary>
      private void ultraButton13_Click(object sender, EventArgs e)
      {
         this.tf_perbez.Text = "";
         this.tf_perbez.Tag = "";
      }

      /// <summary>
      /// Adds a family row only when both status lists have text and a person is linked. The single
      /// &amp; between the first two tests evaluates both sides, and all three conditions must
      /// hold.
      /// </summary>
      private void ultraButton14_Click(object sender, EventArgs e)
      {
         if (this.cb_famstatus.Text.Length > 0 & this.cb_famstatus_sec.Text.Length > 0 && this.tf_perbez.Tag.ToString().Length > 0)
         {
            string s = (string)this.tf_perbez.Tag;
            // The person's address is read from the full record loaded by get_Objekt, not from the
            // form. Column 3 joins street and house number with one space, so "Hauptstraße" and
            // "5" become "Hauptstraße 5".
            cObjekt cObjekt = tdFunction.get_Objekt(s);
            int rowsCount = this.tb_fam.RowsCount;
            this.tb_fam.Rows.Insert(rowsCount);
            this.tb_fam[rowsCount, 0] = new SourceGrid2.Cells.Real.Cell(this.cb_famstatus.Text);
            this.tb_fam[rowsCount, 0].Tag = cObjekt.sObjekt;
            this.tb_fam[rowsCount, 1] = new SourceGrid2.Cells.Real.Cell(cObjekt.get_Name());
            this.tb_fam[rowsCount, 2] = new SourceGrid2.Cells.Real.Cell(this.cb_famstatus_sec.Text.Trim());
            this.tb_fam[rowsCount, 3] = new SourceGrid2.Cells.Real.Cell(cObjekt.sStrasse + " " + cObjekt.sHsNr);
            this.tb_fam[rowsCount, 4] = new SourceGrid2.Cells.Real.Cell(cObjekt.sPlz);
            this.tb_fam[rowsCount, 5] = new SourceGrid2.Cells.Real.Cell(cObjekt.sOrt);
            // The link is cleared after the row is added, so the next relation starts with no
            // person selected.
            this.tf_perbez.Text = "";
            this.tf_perbez.Tag = "";
         }
      }

      /// <summary>
      /// Removes the first selected family row; with no selection the click does nothing.
      /// </summary>
      private void ultraButton30_Click(object sender, EventArgs e)
      {
         try
         {
            int index = this.tb_fam.Selection.SelectedRows[0].Index;
            this.tb_fam.Rows.Remove(index);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Any edit of the user name marks the login data as changed; ultraButton31_Click resets the
      /// flag.
      /// </summary>
      private void tf_benutzer_TextChanged(object sender, EventArgs e)
      {
         this._bAnmChange = true;
      }

      /// <summary>
      /// After confirmation, the change flag is cleared, the user entry for this record is deleted
      /// through Delete_Benutzer, and the user tab (index 2) is hidden and the checkbox unchecked.
      /// </summary>
      private void ultraButton31_Click(object sender, EventArgs e)
      {
         if (MessageBox.Show(this, "Soll der Benutzer gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            this._bAnmChange = false;
            tdFunction.Delete_Benutzer(this.sObjekt);
            this.uc_main.Tabs[2].Visible = false;
            this.chb_benutzer.Checked = false;
         }
      }

      /// <summary>
      /// Adds a contact-data row only when the trimmed text is non-empty; the type column may still
      /// be empty.
      /// </summary>
      private void ultraButton22_Click(object sender, EventArgs e)
      {
         if (this.tf_fa_vtext.Text.Trim().Length > 0)
         {
            int rowsCount = this.tb_fa_vdaten.RowsCount;
            this.tb_fa_vdaten.Rows.Insert(rowsCount);
            this.tb_fa_vdaten[rowsCount, 0] = new SourceGrid2.Cells.Real.Cell(this.cb_fa_vtyp.Text.Trim());
            this.tb_fa_vdaten[rowsCount, 1] = new SourceGrid2.Cells.Real.Cell(this.tf_fa_vtext.Text.Trim());
         }
      }

      /// <summary>
      /// Removes the first selected contact-data row; with no selection the click does nothing.
      /// </summary>
      private void ultraButton21_Click(object sender, EventArgs e)
      {
         try
         {
            int index = this.tb_fa_vdaten.Selection.SelectedRows[0].Index;
            this.tb_fa_vdaten.Rows.Remove(index);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Adds a chosen record as a contact person. The loop walks every row of every table returned
      /// by get_Objekt_AP and overwrites the department each time, so the last row wins and no rows
      /// leave it empty. Column 0 holds the department with the person key in its Tag, and column 1
      /// holds the name from the dialog.
      /// </summary>
      private void ultraButton27_Click(object sender, EventArgs e)
      {
         wSelektion wSelektion = new wSelektion();
         wSelektion.ShowDialog();
         if (wSelektion.sObjekt.Length > 0)
         {
            string sName = wSelektion.sObjektName;
            string empty = "";
            DataSet objekt_AP = tdFunction.get_Objekt_AP(wSelektion.sObjekt);
            int i = 0;
            while (i < objekt_AP.Tables.Count)
            {
               int j = 0;
               while (j < objekt_AP.Tables[i].Rows.Count)
               {
                  DataRow dataRow = objekt_AP.Tables[i].Rows[j];
                  empty = dataRow["sAbteilung"].ToString().Trim();
                  j++;
               }
               i++;
            }
            int rowsCount = this.tb_fa_ap.RowsCount;
            this.tb_fa_ap.Rows.Insert(rowsCount);
            this.tb_fa_ap[rowsCount, 0] = new SourceGrid2.Cells.Real.Cell(empty);
            this.tb_fa_ap[rowsCount, 0].Tag = wSelektion.sObjekt;
            this.tb_fa_ap[rowsCount, 1] = new SourceGrid2.Cells.Real.Cell(sName);
         }
      }

      /// <summary>
      /// Removes the selected contact person and collects its key in alAP. The Tag is read before
      /// Rows.Remove because afterwards the same index points at the next row or past the end.
      /// </summary>
      private void ultraButton25_Click(object sender, EventArgs e)
      {
         try
         {
            int index = this.tb_fa_ap.Selection.SelectedRows[0].Index;
            string s = (string)this.tb_fa_ap[index, 0].Tag;
            this.tb_fa_ap.Rows.Remove(index);
            this.alAP.Add(s);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Opens a new type-1 record form as a modal dialog with bShoudDispose set to false, and
      /// reads its sObjekt, department and name after it closes. A blank sObjekt adds no row.
      /// </summary>
      private void ultraButton28_Click(object sender, EventArgs e)
      {
         wObjekt wObjekt = new wObjekt(1, this.oMain);
         wObjekt.bShoudDispose = false;
         wObjekt.ShowDialog();
         if (wObjekt.sObjekt.Trim().Length > 0)
         {
            int rowsCount = this.tb_fa_ap.RowsCount;
            this.tb_fa_ap.Rows.Insert(rowsCount);
            this.tb_fa_ap[rowsCount, 0] = new SourceGrid2.Cells.Real.Cell(wObjekt.cb_pa_abteilung.Text.Trim());
            this.tb_fa_ap[rowsCount, 0].Tag = wObjekt.sObjekt;
            this.tb_fa_ap[rowsCount, 1] = new SourceGrid2.Cells.Real.Cell(wObjekt.sObjektName);
         }
      }

      /// <summary>
      /// Loads the company logo in the same way as the portrait; unreadable files leave the logo
      /// unchanged.
      /// </summary>
      private void ultraButton24_Click(object sender, EventArgs e)
      {
         try
         {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileName.Length > 0)
            {
               this.picLogo.Image = Image.FromFile(openFileDialog.FileName);
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Clears the logo only after the user answers Yes.
      /// </summary>
      private void ultraButton23_Click(object sender, EventArgs e)
      {
         if (MessageBox.Show(this, "Soll das Logo gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            this.picLogo.Image = null;
         }
      }

      /// <summary>
      /// Opens the double-clicked contact person and pre-links its company button to this record.
      /// If that link still points here after the dialog, the row's department and name are
      /// refreshed. If the user changed or cleared the company, the row is removed without adding
      /// the key to alAP.
      /// </summary>
      private void tb_fa_ap_DoubleClick(object sender, EventArgs e)
      {
         try
         {
            int index = this.tb_fa_ap.Selection.SelectedRows[0].Index;
            wObjekt wObjekt = new wObjekt(1, this.oMain);
            wObjekt.bShoudDispose = false;
            wObjekt.Load_Objekt((string)this.tb_fa_ap[index, 0].Tag);
            wObjekt.bt_pa_firma.Text = this.sObjektName;
            wObjekt.bt_pa_firma.Tag = this.sObjekt;
            wObjekt.ShowDialog();
            if ((string)wObjekt.bt_pa_firma.Tag == this.sObjekt)
            {
               this.tb_fa_ap[index, 0].Value = wObjekt.cb_pa_abteilung.Text;
               this.tb_fa_ap[index, 1].Value = wObjekt.sObjektName;
            }
            else
            {
               this.tb_fa_ap.Rows.Remove(index);
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Rebuilds the file grid for the selected folder key. Each call narrows the form by one
      /// pixel through base.Width--. With no selected node, SelectedNodes[0] throws and nothing
      /// changes.
      /// </summary>
      private void tr_doku_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
      {
         try
         {
            string key = this.tr_doku.SelectedNodes[0].Key;
            this.Init_DokuTable(key);
            base.Width--;
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Always resets tb_doku to one header row with five columns (icon, Name, Datum, Größe,
      /// Autor) at widths 30, 150, 70, 77 and 127. Only the Name and Autor columns are left to
      /// auto-size. File rows are loaded only while _bTableReloaded is true, so during a drag the
      /// grid keeps just its header.
      /// </summary>
      private void Init_DokuTable(string sIdTree)
      {
         this.tb_doku.Redim(0, 0);
         this.tb_doku.BorderStyle = BorderStyle.FixedSingle;
         this.tb_doku.AutoStretchColumnsToFitWidth = true;
         this.tb_doku.ColumnsCount = 5;
         this.tb_doku.FixedRows = 1;
         this.tb_doku.Rows.Insert(0);
         this.tb_doku.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
         this.tb_doku[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("");
         this.tb_doku[0, 0].VisualModel = taDesign.tbHeadLine;
         this.tb_doku.Columns[0].Width = 30;
         this.tb_doku.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
         this.tb_doku[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Name");
         this.tb_doku[0, 1].VisualModel = taDesign.tbHeadLine;
         this.tb_doku.Columns[1].Width = 150;
         this.tb_doku[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("Datum");
         this.tb_doku[0, 2].VisualModel = taDesign.tbHeadLine;
         this.tb_doku.Columns[2].Width = 70;
         this.tb_doku.Columns[2].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
         this.tb_doku[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("Größe");
         this.tb_doku[0, 3].VisualModel = taDesign.tbHeadLine;
         this.tb_doku.Columns[3].Width = 77;
         this.tb_doku.Columns[3].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
         this.tb_doku[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("Autor");
         this.tb_doku[0, 4].VisualModel = taDesign.tbHeadLine;
         this.tb_doku.Columns[4].Width = 127;
         if (this._bTableReloaded)
         {
            try
            {
               // Collects one cFile per row from every table returned by get_TreeFiles for this
               // record and folder. ArrayList.Sort orders them with cFile's own comparison, and if
               // that comparison fails the catch leaves the grid with only its header.
               ArrayList arrayList = new ArrayList();
               DataSet treeFiles = tdFunction.get_TreeFiles(this.sObjekt, sIdTree);
               int i = 0;
               while (i < treeFiles.Tables.Count)
               {
                  int j = 0;
                  while (j < treeFiles.Tables[i].Rows.Count)
                  {
                     DataRow dataRow = treeFiles.Tables[i].Rows[j];
                     cFile cFile = new cFile();
                     cFile.sName = dataRow["sName"].ToString().Trim();
                     cFile.sDatum = dataRow["sDatum"].ToString().Trim();
                     cFile.sAutor = dataRow["sAutor"].ToString().Trim();
                     cFile.sExtension = dataRow["sExtension"].ToString().Trim();
                     cFile.sSize = dataRow["sSize"].ToString().Trim();
                     // The author's display name is looked up separately for each file through
                     // get_ObjektName.
                     cFile.sAutorName = tdFunction.get_ObjektName(cFile.sAutor);
                     cFile.sObjekt = dataRow["sFObjekt"].ToString().Trim();
                     arrayList.Add(cFile);
                     j++;
                  }
                  i++;
               }
               arrayList.Sort();
               IEnumerator enumerator = arrayList.GetEnumerator();
               try
               {
                  while (enumerator.MoveNext())
                  {
                     cFile cFile2 = (cFile)enumerator.Current;
                     int rowsCount = this.tb_doku.RowsCount;
                     this.tb_doku.Rows.Insert(rowsCount);
                     this.tb_doku[rowsCount, 0] = new SourceGrid2.Cells.Real.Cell("");
                     SourceGrid2.VisualModels.MultiImages multiImages = new SourceGrid2.VisualModels.MultiImages(false);
                     Image image = null;
                     // The icon index comes from the file extension; a negative index means no
                     // known icon, and the cell gets a null image.
                     int image2 = wMain._iconFile.get_Image(cFile2.sExtension);
                     if (image2 > -1)
                     {
                        image = wMain._iconFile._imageLists[0].Images[image2];
                     }
                     multiImages.SubImages.Add(new SourceGrid2.PositionedImage(image, SourceLibrary.Drawing.ContentAlignment.MiddleCenter));
                     this.tb_doku[rowsCount, 0].VisualModel = multiImages;
                     // The cFile in the Tag of column 0 is what the export, delete and drag
                     // handlers read back to get the file key.
                     this.tb_doku[rowsCount, 0].Tag = cFile2;
                     this.tb_doku[rowsCount, 1] = new SourceGrid2.Cells.Real.Cell(cFile2.sName);
                     this.tb_doku[rowsCount, 2] = new SourceGrid2.Cells.Real.Cell(taSmall.TransDate_to_TTPMMPJJJJ(cFile2.sDatum));
                     this.tb_doku[rowsCount, 3] = new SourceGrid2.Cells.Real.Cell(cFile2.sSize);
                     this.tb_doku[rowsCount, 4] = new SourceGrid2.Cells.Real.Cell(cFile2.sAutorName);
                  }
               }
               finally
               {
                  IDisposable disposable = enumerator as IDisposable;
                  if (disposable != null)
                  {
                     disposable.Dispose();
                  }
               }
            }
            catch (Exception)
            {
            }
         }
      }

      /// <summary>
      /// Dispatches toolbar clicks by tool key; keys not listed here are ignored.
      /// </summary>
      private void ucDoku_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
      {
         switch (e.Tool.Key)
         {
            case "importieren":
            {
               // The folder key is parsed as an integer; with no selection or a non-numeric key,
               // iNode stays 0 and the file is filed under folder 0.
               int iNode = 0;
               try
               {
                  iNode = System.Convert.ToInt32(this.tr_doku.SelectedNodes[0].Key);
               }
               catch (Exception)
               {
               }
               wDatei wDatei = new wDatei();
               wDatei.ugb_nodes.Visible = false;
               wDatei.ShowDialog();
               // On save, Insert_File stores the chosen file and returns its extension, size and
               // key. Insert_File_Desc then links that key to this record, the folder and the
               // entered name, and the grid is rebuilt for that folder.
               if (wDatei != null && wDatei.bSave)
               {
                  cFile file = tdFunction.Insert_File(wDatei.tf_datei.Text.Trim());
                  tdFunction.Insert_File_Desc(this.sObjekt, iNode, wDatei.tf_name.Text.Trim(), file.sExtension, file.sSize, file.sObjekt);
                  this.Init_DokuTable(iNode.ToString());
               }
               break;
            }
            case "exportieren":
            {
               try
               {
                  // Exports only the first selected file; with no selection, indexing throws and
                  // nothing happens. The stored extension becomes the save dialog's default
                  // extension, and set_Buffer_in_File writes the content to the chosen path.
                  SourceGrid2.RowInfo[] selectedRows = this.tb_doku.Selection.SelectedRows;
                  cFile file = tdFunction.get_File_Desc(((cFile)this.tb_doku[selectedRows[0].Index, 0].Tag).sObjekt);
                  SaveFileDialog saveFileDialog = new SaveFileDialog();
                  saveFileDialog.DefaultExt = file.sExtension;
                  if (saveFileDialog.ShowDialog() == DialogResult.OK)
                  {
                     tdFunction.set_Buffer_in_File(file.sObjekt, saveFileDialog.FileName);
                  }
               }
               catch (Exception)
               {
               }
               break;
            }
            case "neu":
            {
               try
               {
                  // Folder keys come from the iIdTree counter: if it was 7, the new node gets key
                  // "8" and the editable label "neu". It is placed under the selected node, or at
                  // the root when none is selected. bNodeChange records that the tree differs from
                  // what is stored.
                  this.bNodeChange = true;
                  this.iIdTree++;
                  string text = this.iIdTree.ToString();
                  if (this.tr_doku.SelectedNodes.Count > 0)
                  {
                     Infragistics.Win.UltraWinTree.UltraTreeNode item = new Infragistics.Win.UltraWinTree.UltraTreeNode(text, "neu");
                     item.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                     this.tr_doku.SelectedNodes[0].Nodes.Add(item);
                  }
                  else
                  {
                     Infragistics.Win.UltraWinTree.UltraTreeNode value = new Infragistics.Win.UltraWinTree.UltraTreeNode(text, "neu");
                     value.Override.LabelEdit = Infragistics.Win.DefaultableBoolean.True;
                     this.tr_doku.Nodes.Add(value);
                  }
               }
               catch (Exception)
               {
               }
               break;
            }
            case "löschen":
            {
               try
               {
                  // The question names the file for one selected row and gives the count for
                  // several. With no selected row the text stays empty, and a Yes answer deletes
                  // nothing but still rebuilds the grid.
                  SourceGrid2.RowInfo[] selectedRows = this.tb_doku.Selection.SelectedRows;
                  string text = "";
                  if (selectedRows.Length == 1)
                  {
                     text = "Soll " + (string)this.tb_doku[selectedRows[0].Index, 1].Value + " gelöscht werden?";
                  }
                  else if (selectedRows.Length > 1)
                  {
                     text = "Sollen die " + selectedRows.Length.ToString() + " Elemente gelöscht werden?";
                  }
                  if (MessageBox.Show(this, text, "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                     // Each selected file is deleted by its key through Delete_File before the
                     // grid is rebuilt once for the selected folder.
                     for (int i = 0; i < selectedRows.Length; i++)
                     {
                        string sFile = ((cFile)this.tb_doku[selectedRows[i].Index, 0].Tag).sObjekt;
                        tdFunction.Delete_File(sFile);
                     }
                     this.Init_DokuTable(this.tr_doku.SelectedNodes[0].Key);
                  }
               }
               catch (Exception)
               {
               }
               break;
            }
            case "löschen_tb":
            {
               try
               {
                  // Removes the selected folder node from the tree only. bNodeChange is set first,
                  // so it stays true even when no node is selected and Remove throws.
                  this.bNodeChange = true;
                  this.tr_doku.SelectedNodes[0].Remove();
               }
               catch (Exception)
               {
               }
               break;
            }
         }
      }

      private void tb_doku_MouseDown(object sender, MouseEventArgs e)
      {
         if (e.Clicks == 1 && e.Button == MouseButtons.Left)
         {
            try
            {
               // The current folder is stored before the drag so DragDrop can return to it; with
               // no folder selected (a new record) the click does nothing.
               this._aktivNode = this.tr_doku.SelectedNodes[0];
               // The drag payload is the list of keys of all selected files. The drag starts only
               // when at least one exists, and its ArrayList type is what tr_doku_DragOver checks
               // by full type name.
               ArrayList arrayList = new ArrayList();
               SourceGrid2.RowInfo[] selectedRows = this.tb_doku.Selection.SelectedRows;
               for (int i = 0; i < selectedRows.Length; i++)
               {
                  arrayList.Add(((cFile)this.tb_doku[selectedRows[i].Index, 0].Tag).sObjekt);
               }
               if (arrayList.Count > 0)
               {
                  this.tb_doku.DoDragDrop(arrayList, DragDropEffects.Copy);
               }
            }
            catch (Exception)
            {
            }
         }
      }

      /// <summary>
      /// Accepts only ArrayList payloads and selects the node under the cursor while dragging.
      /// _bTableReloaded is cleared first, so the AfterSelect this causes resets the grid to its
      /// header instead of calling get_TreeFiles for every hovered node.
      /// </summary>
      private void tr_doku_DragOver(object sender, DragEventArgs e)
      {
         try
         {
            if (e.Data.GetDataPresent("System.Collections.ArrayList"))
            {
               Point pt = this.tr_doku.PointToClient(new Point(e.X, e.Y));
               Infragistics.Win.UltraWinTree.UltraTreeNode nodeFromPoint = this.tr_doku.GetNodeFromPoint(pt);
               if (nodeFromPoint != null)
               {
                  this._bTableReloaded = false;
                  nodeFromPoint.Selected = true;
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
      /// A drop outside any node is ignored. Otherwise each dragged file key is passed with the
      /// target node's key to Update_Tree for this record.
      /// </summary>
      private void tr_doku_DragDrop(object sender, DragEventArgs e)
      {
         try
         {
            Point pt = this.tr_doku.PointToClient(new Point(e.X, e.Y));
            Infragistics.Win.UltraWinTree.UltraTreeNode nodeFromPoint = this.tr_doku.GetNodeFromPoint(pt);
            if (nodeFromPoint != null)
            {
               ArrayList arrayList = (ArrayList)e.Data.GetData("System.Collections.ArrayList");
               foreach (string text in arrayList)
               {
                  tdFunction.Update_Tree(this.sObjekt, nodeFromPoint.Key, text);
               }
               // Loading is re-enabled before the folder stored at drag start is reselected, so
               // AfterSelect can reload that folder's files.
               this._bTableReloaded = true;
               this._aktivNode.Selected = true;
               // When folders were added or removed, the record is saved with Save_Direkt while
               // bShoudDispose and bHide are false. Afterwards both are set to true, whatever they
               // held before.
               if (this.bNodeChange)
               {
                  this.bShoudDispose = false;
                  this.bHide = false;
                  this.Save_Direkt();
                  this.bShoudDispose = true;
                  this.bHide = true;
               }
            }
         }
         catch (Exception)
         {
         }
      }
   }
}
