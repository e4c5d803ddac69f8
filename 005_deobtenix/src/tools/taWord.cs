/*
 * Connects the application to Microsoft Word through the taWordLib wrapper held in WLApp.
 * Documents are opened or created, and when Word is about to save one, a handler asks the user
 * whether the file should also be filed in the database. The constructor opens a stored document
 * and, on save, writes it back with Update_File. StartNewWord starts Word with a blank document,
 * and Init_Dokument opens a form copy on an existing WLApp; both offer to file a copy under a
 * record through the wDatei dialog. Print fills a template's placeholders, pictures and tables
 * from the record named by sObjekt. The owner forms oMain, oObjekt and oFormularBox must be set by
 * the caller.
 */
using System;
using System.Collections;
using System.IO;  
using System.Windows.Forms;
using Word;

namespace de.obtenix.tools
{
	public class taWord
	{
        /// <summary>
        /// Created by Init_WordApplication. Every method that talks to Word goes through it, so it
        /// must exist before Init_Dokument, set_Visbile or Print are called.
        /// </summary>
        public taWordLib WLApp;
        /// <summary>
        /// Key of the stored document or form template: it is used to build sFile and is passed to
        /// Update_File.
        /// </summary>
        private string _sFObjekt = "";
        /// <summary>
        /// Key of the record that a document is filed under, and whose data Print reads.
        /// </summary>
        private string _sObjekt = "";
        /// <summary>
        /// Local path of the opened document, built from sFObjekt with a ".doc" extension.
        /// </summary>
        private string _sFile = "";      
        public string sFObjekt
        {
            get { return _sFObjekt; }
            set{_sFObjekt = value;}
        }
        public string sObjekt
        {
            get { return _sObjekt; }
            set{_sObjekt = value;}
        }
        public string sFile
        {
            get { return _sFile; }
            set{_sFile = value;}
        }

        public de.obtenix.store.wMain oMain;
        public de.obtenix.store.wObjekt oObjekt;
        public de.obtenix.store.wFormularBox oFormularBox;

		public taWord()
		{
		}
        /// <summary>
        /// Öffnet das gespeicherte Dokument sFObjekt in Word; beim Speichern wird es in der
        /// Datenbank aktualisiert.
        /// </summary>
        public taWord(string sFObjekt, de.obtenix.store.wObjekt oObjekt)
        {
            this.sFObjekt = sFObjekt;
            this.oObjekt = oObjekt;
            // The path is derived from sFObjekt before Word starts, and the save handler later
            // copies from this same path.
            this.sFile = database.tdFunction.get_FileName(sFObjekt, ".doc");
            this.Init_WordApplication();
            this.WLApp.OpenFile(this.sFile);
            ((Word.Application)this.WLApp.wapp).DocumentBeforeSave += new ApplicationEvents4_DocumentBeforeSaveEventHandler(this.taWord_DocumentBeforeSave_Open);
        }
        /// <summary>
        /// Öffnet eine Kopie der Formularvorlage; beim Speichern kann sie bei der Akte sObjekt
        /// hinterlegt werden.
        /// </summary>
        public void Init_Dokument(cFile oFile)
        {
            // WLApp is not created here, so Init_WordApplication must have run first. The save
            // handler files under this.sObjekt, which the caller sets separately.
            this.sFObjekt = oFile.sObjekt;
            this.sFile = database.tdFunction.get_FileName(oFile.sObjekt, ".doc");
            this.WLApp.OpenFile(this.sFile);
            ((Word.Application)this.WLApp.wapp).DocumentBeforeSave += new ApplicationEvents4_DocumentBeforeSaveEventHandler(this.taWord_DocumentBeforeSave2);
        }
        /// <summary>
        /// Startet Word mit einem neuen Dokument; beim Speichern kann es einem Kunden zugeordnet
        /// werden.
        /// </summary>
        public void StartNewWord()
        {
            this.Init_WordApplication();
            this.WLApp.NewDoc();
            ((Word.Application)this.WLApp.wapp).DocumentBeforeSave += new ApplicationEvents4_DocumentBeforeSaveEventHandler(this.taWord_DocumentBeforeSave);
        }

        private void taWord_DocumentBeforeSave2(Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            // Word is minimized while the questions and dialogs are shown, and set back to normal
            // at the end. SaveAsUI and Cancel are left unchanged, so Word goes on with its own
            // save afterwards.
            Doc.Application.WindowState=WdWindowState.wdWindowStateMinimize;
            try
            {
                if (MessageBox.Show(oMain, "Soll das Dokument beim Kunden hinterlegt werden?", "MS Word", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    obtenix.store.wDatei oDatei = new obtenix.store.wDatei();
                    oDatei.TopMost = true;
                    oDatei.StartPosition = FormStartPosition.CenterParent;
                    //Prepare File				
                    Object oMissing = System.Reflection.Missing.Value;
                    Object oFNameTemp = System.IO.Path.GetTempFileName() + ".doc";

                    // The document is written to a temporary path, and the copy made from it below
                    // is the file the dialog offers for import. SaveAs also makes that temporary
                    // path the document's file inside Word.
                    Doc.SaveAs(ref oFNameTemp, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    System.IO.FileInfo fInfo = new System.IO.FileInfo((string)oFNameTemp);
                    Object oFNameTemp2 = System.IO.Path.GetTempFileName() + ".doc";
                    fInfo.CopyTo((string)oFNameTemp2, true);

                    //Prepare Objekt
                    byte[] aTN = database.tdFunction.get_Objekt_TreeNode(this.sObjekt);
                    oDatei.Text = database.tdFunction.get_ObjektName(this.sObjekt);
                    //Collection Einlesen
                    System.IO.MemoryStream oStream = new System.IO.MemoryStream(aTN.Length);
                    oStream.Write(aTN, 0, System.Convert.ToInt32(aTN.Length));
                    // Write leaves the stream position at the end, so it is rewound before
                    // LoadFromBinary reads from it.
                    oStream.Seek(0, System.IO.SeekOrigin.Begin);
                    oDatei.trNodes.LoadFromBinary(oStream);
                    //Fill into
                    oDatei.tf_datei.Text = (string)oFNameTemp2;
                    oDatei.ShowDialog();

                    // Afterwork
                    // Speichern, wenn gewünscht
                    if (oDatei != null)
                        if (oDatei.bSave)
                        {
                            //Ordner suchen
                            int iFO = 0;
                            // Folder 0 is used when no node is selected or the key is not numeric,
                            // because the exception is swallowed.
                            try { iFO = System.Convert.ToInt32(oDatei.trNodes.SelectedNodes[0].Key); }
                            catch (System.Exception exc) { }

                            //Datei in DB einfügen
                            cFile oFile = database.tdFunction.Insert_File(oDatei.tf_datei.Text.Trim());
                            //Datei in File einfügen
                            database.tdFunction.Insert_File_Desc(this.sObjekt, iFO, oDatei.tf_name.Text.Trim(), oFile.sExtension, oFile.sSize, oFile.sObjekt);
                        }
                    oDatei.Dispose();
                }

                // This runs whether or not the document was filed. Close ends the modal box as
                // Hide does on .NET; a box only hidden leaves the other windows disabled on Mono.
                this.oFormularBox.Close();

            }
            catch (System.Exception exc)
            {
                // Any exception in the block above, whether from Word, the dialog or the database
                // calls, is shown here, and the window state is still restored below.
                MessageBox.Show(oMain, exc.Message, "MS Word", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Doc.Application.WindowState=WdWindowState.wdWindowStateNormal;            
        }

        private void taWord_DocumentBeforeSave(Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            Doc.Application.WindowState=WdWindowState.wdWindowStateMinimize;

            // This path is for new documents: the user first picks a customer, and an empty
            // sObjekt from the selection dialog means nothing was chosen, so nothing is filed.
            if (MessageBox.Show(oMain, "Soll das Dokument einem Kunden zugeordnet werden?", "MS Word", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //Kunden Selektionieren
                obtenix.store.wSelektion oSelektion = new obtenix.store.wSelektion();
                oSelektion.TopMost = true;
                oSelektion.StartPosition = FormStartPosition.CenterParent;
                oSelektion.ShowDialog();
                if (oSelektion.sObjekt.Length > 0)
                {
                    obtenix.store.wDatei oDatei = new obtenix.store.wDatei();
                    oDatei.TopMost = true;
                    oDatei.StartPosition = FormStartPosition.CenterParent;
                    //Prepare File				
                    Object oMissing = System.Reflection.Missing.Value;
                    Object oFNameTemp = System.IO.Path.GetTempFileName() + ".doc";

                    // Same preparation as in taWord_DocumentBeforeSave2: save to a temporary file,
                    // copy it, and load the chosen customer's folder tree into the wDatei dialog.
                    Doc.SaveAs(ref oFNameTemp, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    System.IO.FileInfo fInfo = new System.IO.FileInfo((string)oFNameTemp);
                    Object oFNameTemp2 = System.IO.Path.GetTempFileName() + ".doc";
                    fInfo.CopyTo((string)oFNameTemp2, true);

                    //Prepare Objekt
                    byte[] aTN = database.tdFunction.get_Objekt_TreeNode(oSelektion.sObjekt);
                    oDatei.Text = database.tdFunction.get_ObjektName(oSelektion.sObjekt);
                    oSelektion.Dispose();
                    //Collection Einlesen
                    System.IO.MemoryStream oStream = new System.IO.MemoryStream(aTN.Length);
                    oStream.Write(aTN, 0, System.Convert.ToInt32(aTN.Length));
                    oStream.Seek(0, System.IO.SeekOrigin.Begin);
                    oDatei.trNodes.LoadFromBinary(oStream);
                    //Fill into
                    oDatei.tf_datei.Text = (string)oFNameTemp2;
                    oDatei.ShowDialog();

                    // Afterwork
                    // Speichern, wenn gewünscht
                    if (oDatei != null)
                        if (oDatei.bSave)
                        {
                            //Ordner suchen
                            int iFO = 0;
                            // Folder 0 is used when no node is selected or the key is not numeric.
                            try { iFO = System.Convert.ToInt32(oDatei.trNodes.SelectedNodes[0].Key); }
                            catch (System.Exception exc) { }

                            //Datei in DB einfügen
                            cFile oFile = database.tdFunction.Insert_File(oDatei.tf_datei.Text.Trim());
                            //Datei in File einfügen
                            database.tdFunction.Insert_File_Desc(oSelektion.sObjekt, iFO, oDatei.tf_name.Text.Trim(), oFile.sExtension, oFile.sSize, oFile.sObjekt);
                        }
                    oDatei.Dispose();
                }
                oSelektion.Dispose();               
            }
            Doc.Application.WindowState=WdWindowState.wdWindowStateNormal;
        }
        private void taWord_DocumentBeforeSave_Open(Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            Doc.Application.WindowState=WdWindowState.wdWindowStateMinimize;
            // Yes saves the document first, so the file at sFile holds the current content before
            // it is copied and written to the database under sFObjekt. No leaves Word to save as
            // usual.
            if (MessageBox.Show(oObjekt, "Soll das Dokument aktualisiert werden?", "MS Word", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Doc.Save();
                //Temp File erzeugen
                System.IO.FileInfo fInfo = new System.IO.FileInfo(this.sFile);
                //Prepare File				
                Object oFNameTemp = System.IO.Path.GetTempFileName() + ".doc";
                // Update_File receives the copy rather than sFile itself.
                fInfo.CopyTo((string)oFNameTemp, true);
                //File in DB sichern
                database.tdFunction.Update_File((string)oFNameTemp, this.sFObjekt);
            }
            Doc.Application.WindowState=WdWindowState.wdWindowStateNormal;            
        }

		public void Init_WordApplication ()
		{
			this.WLApp = new taWordLib();
		}
		public void set_Visbile(bool bVisible)
		{
			// Passes the visibility flag straight to the wrapper, so WLApp must already exist.
			this.WLApp.SetVisible(bVisible);
		}
        //Formular bearbeiten
        public void Print(string sObjekt, string sFObjekt)
        {
            // Field definitions come from sFObjekt, while every value is read for the instance's
            // sObjekt field.
            System.Collections.ArrayList oFs = database.tdFunction.get_Formular_Felder(sFObjekt);
            // Spalten je Tabelle (iPos = Nummer der Tabelle im Dokument)
            SortedList slTabellen = new SortedList();
            foreach (cFormular oF in oFs)
            {
                // Fields in group "T" are collected per table number iPos. Because the SortedList
                // keeps keys in order, the tables are filled in ascending iPos after all single
                // fields are done.
                if (oF.sGruppe == "T")
                {
                    if (!slTabellen.ContainsKey(oF.iPos))
                        slTabellen.Add(oF.iPos, new ArrayList());
                    ((ArrayList)slTabellen[oF.iPos]).Add(oF);
                    continue;
                }
                // get_Objekt_Portrait_Logo gives an empty buffer where the record has no picture
                if (oF.sGruppe == "B" && database.tdFunction.get_SpaltenWertString(this.sObjekt, oF.sDBTabelle, "sObjekt").Length > 0)
                {
                    byte[] aBild = database.tdFunction.get_Objekt_Portrait_Logo(this.sObjekt);
                    // The image bytes are written to a temporary .jpg file, because the wrapper
                    // takes a file path rather than bytes.
                    string sBild = Path.GetTempFileName() + ".jpg";
                    File.WriteAllBytes(sBild, aBild);
                    this.WLApp.SetParameterPicture(oF.sVariable, sBild);
                    continue;
                }
                this.WLApp.SetParameterText(oF.sVariable, this.getFormularWert(oF));
            }
            foreach (int iTabelle in slTabellen.Keys)
                this.Print_Tabelle(iTabelle, (ArrayList)slTabellen[iTabelle]);
        }
        /// <summary>
        /// The marker row takes the record's first row, each further row is added below it.
        /// </summary>
        private void Print_Tabelle(int iTabelle, ArrayList alSpalten)
        {
            // Selects the table by its number in the document before any rows or cells are
            // written.
            this.WLApp.SetTable(iTabelle);
            Hashtable htZeilen = new Hashtable();
            int iZeilen = 1;
            foreach (cFormular oF in alSpalten)
            {
                if (!htZeilen.ContainsKey(oF.sDBTabelle))
                    htZeilen.Add(oF.sDBTabelle, this.get_Zeilen(oF.sDBTabelle));
                // Each database table is queried once and cached by name. The row count is the
                // largest of all the columns' row counts, and at least 1, so the marker row is
                // filled even when there is no data.
                iZeilen = Math.Max(iZeilen, ((System.Data.DataRowCollection)htZeilen[oF.sDBTabelle]).Count);
            }
            for (int i = 0; i < iZeilen; i++)
            {
                if (i > 0)
                    this.WLApp.AddRow();
                foreach (cFormular oF in alSpalten)
                {
                    System.Data.DataRowCollection drc = (System.Data.DataRowCollection)htZeilen[oF.sDBTabelle];
                    // Columns whose source has fewer rows get empty cells. For example, with 3
                    // bank rows and 1 e-mail row, 3 table rows are written and the e-mail column
                    // is filled only in the first.
                    this.WLApp.SetCol(oF.sVariable, i < drc.Count ? drc[i][oF.sDBSpalte].ToString().Trim() : "");
                }
            }
        }
        private System.Data.DataRowCollection get_Zeilen(string sTabelle)
        {
            // Only st_objekt_verbindung and st_email are matched by name; any other table name
            // reads the bank rows.
            switch (sTabelle)
            {
                case "st_objekt_verbindung":
                    return database.tdFunction.get_Objekt_Verbindung(this.sObjekt).Tables[0].Rows;
                case "st_email":
                    return database.tdFunction.get_Email(this.sObjekt).Tables[0].Rows;
                default:
                    return database.tdFunction.get_Objekt_Banken(this.sObjekt).Tables[0].Rows;
            }
        }
        private string getFormularWert(cFormular oF)
        {
            // "S" reads a text column and "I" an integer column converted to text, "D" is resolved
            // by taFormular, and any other group yields an empty string.
            switch (oF.sGruppe)
            {
                case "S":
                    return database.tdFunction.get_SpaltenWertString(this.sObjekt, oF.sDBTabelle, oF.sDBSpalte);
                case "I":
                    return database.tdFunction.get_SpaltenWertInt(this.sObjekt, oF.sDBTabelle, oF.sDBSpalte).ToString();
                case "D":
                    return taFormular.getGruppe_A_Wert(this.sObjekt, oF.sDBSpalte);
            }
            return "";
        }
 	}
}
