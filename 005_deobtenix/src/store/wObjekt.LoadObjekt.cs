/*
 * Backs an object edit form, where type 1 is a person and type 2 a company. It saves the object,
 * handles toolbar actions and loads the vacation and working-time grids. sObjekt and iObjektTyp
 * hold the current object. The toolbar handlers set bShoudDispose and bHide to false before
 * calling Save_Direkt, so the form stays open after saving, and set them back to true afterwards.
 * Load_Objekt loads the type-specific data, then the shared sections, and loads hours, salary and
 * vacation only when the employee checkbox is ticked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells;
using de.obtenix.tools;
using de.obtenix.database;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Cell = SourceGrid2.Cells.Real.Cell;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;

namespace de.obtenix.store {
  public partial class wObjekt : Form {
    /// <summary>
    /// For a person whose user checkbox is ticked and whose login data changed, the login is
    /// checked first: the name must not be empty, Check_Benutzer must return false, and the
    /// password must equal its confirmation. Each failure shows a message and returns false before
    /// anything is saved. A company is saved without any check. Other type values save nothing, but
    /// bNodeChange is still reset.
    /// </summary>
    public bool Save_Direkt() {
      Boolean bErg = true, bPW = false;
      if(iObjektTyp==1) {
        if(chb_benutzer.Checked && _bAnmChange) {
          if(tf_benutzer.Text.Trim().Length>0) {
            if(!tdFunction.Check_Benutzer(sObjekt,tf_benutzer.Text.Trim())) {
              if(tf_kw.Text.Trim()==tf_kw2.Text.Trim()) {
                bPW = true;
              } else {
                bErg=false;
                MessageBox.Show(this, "Kennwort und Vergleich nicht übereinstimmend", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            } else {
              bErg=false;
              MessageBox.Show(this, "Benutzer vergeben", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          } else {
            bErg=false;
            MessageBox.Show(this, "Benutzer nicht eingetragen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
        if (bErg) {
          // ------- Wertliste schreiben -------
          Save_Person();
          // bPW is true only when the login was checked in this call, so the user entry is
          // rewritten only then. The old entry is deleted before the new name and password are
          // inserted.
          if(bPW) {
            tdFunction.Delete_Benutzer(sObjekt);
            tdFunction.Insert_Benutzer(sObjekt,tf_benutzer.Text.Trim(),tf_kw.Text.Trim());
          }
          // After a successful save, the two flags decide whether the form is disposed, closed
          // (when modal) or hidden. With both flags false, as the toolbar handlers set them, the
          // form stays open.
          if(bShoudDispose) {
            Dispose();
          } else if(bHide && Modal) Close(); // Hide would leave the other windows disabled on Mono
          else if(bHide) Hide();
        }
      } else if(iObjektTyp==2) {
        Save_Firma();
        if(bShoudDispose) {
          Dispose();
        }
      }
      // This runs even when the login check failed.
      bNodeChange=false;
      return bErg;    
    }

    #region "Tool und Blatt"
    /// <summary>
    /// The employee tab (index 2) is shown exactly while the checkbox is ticked.
    /// </summary>
    private void chb_mitarbeiter_CheckedChanged(object sender, EventArgs e) {
      if(chb_mitarbeiter.Checked) {
        uc_main.Tabs[2].Visible = true;
      } else {
        uc_main.Tabs[2].Visible = false;
      }
    }

    /// <summary>
    /// The user tab (index 3) follows the user checkbox in the same way.
    /// </summary>
    private void chb_benutzer_CheckedChanged(object sender, EventArgs e) {
      if(chb_benutzer.Checked) {
        uc_main.Tabs[3].Visible = true;
      } else {
        uc_main.Tabs[3].Visible = false;
      }
    }

    /// <summary>
    /// Runs the toolbar action chosen by the tool's key. bLoad stays true when no save is needed,
    /// so the follow-up window opens directly.
    /// </summary>
    private void ucTM_ToolClick(object sender, ToolClickEventArgs e) {
      Boolean bLoad = true;
      switch(e.Tool.Key) {
        case "_AVG":  // Aufgaben
          // When sObjekt is shorter than 14 characters, the object is saved first with the form
          // kept open. The task window opens only if that save succeeds.
          if(sObjekt.Length<14) {
            bShoudDispose = false;
            bHide=false;
            bLoad = Save_Direkt();
          }
          if(bLoad){
            wText oText = new wText();
            oText.MdiParent = this.MdiParent;
            oText.sOObjekt = sObjekt;
            oText.Show();
          }
          break;
        case "speichern": // Save
          this.Save_Direkt();
          break;
        // Same save-first rule. The appointment gets the object as a row, named from tf_self for a
        // person or looked up by key otherwise, and is shown modally.
        case "Termin":  // Termin
          if(sObjekt.Length<14) {
            bShoudDispose = false;
            bHide=false;
            bLoad = Save_Direkt();
          }
          if(bLoad) {
            wTermin oTermin = new wTermin();
            oTermin.New_Termin();
            cObjekt oObjekt = new cObjekt();
            oObjekt.sObjekt = sObjekt;
            oObjekt.iObjektTyp = iObjektTyp;
            if(iObjektTyp==1) {
              oObjekt.sName = tf_self.Text;
            } else {
              oObjekt.sName = tdFunction.get_ObjektName(sObjekt);
            }
            oTermin.Add_Row(oObjekt,false, 0, "");
            oTermin.oMain = oMain;
            oTermin.ShowDialog();
          }
          // The flags are restored whether or not the dialog opened, so a later plain save closes
          // the form again.
          bHide=true;       
          bShoudDispose = true;
          break;
        // Works like the appointment case. After the modal dialog closes, the main window's
        // follow-up list and report list are reloaded.
        case "Wiedervorlage":  // Wiedervorlage
          if(sObjekt.Length<14) {
            bShoudDispose = false;
            bHide=false;
            bLoad = Save_Direkt();
          }
          if(bLoad) {
            wWiedervorlage oWV = new wWiedervorlage();
            oWV.New_Termin();
            cObjekt oObjekt = new cObjekt();
            oObjekt.sObjekt = sObjekt;
            oObjekt.iObjektTyp = iObjektTyp;
            if (iObjektTyp == 1) {
              oObjekt.sName = tf_self.Text;
            } else {
              oObjekt.sName = tdFunction.get_ObjektName(sObjekt);
            }
            oWV.Add_Row(oObjekt,false, 0);
            oWV.oMain = oMain;
            oWV.ShowDialog();
            oMain.Load_WV();
            oMain.Load_Berichte();
          }
          bHide=true;       
          bShoudDispose = true;
          break;
        // After the form dialog closes, the document table is rebuilt for the selected tree node's
        // key. With no selection, indexing throws and the caught exception leaves the key "0".
        case "Formular": // Formular
          wFormularBox oFormularBox = new wFormularBox(sObjekt);
          oFormularBox.ShowDialog();
          string sID = "0";
          
          try {
            sID = tr_doku.SelectedNodes[0].Key;
          } catch(Exception) {
          }
          Init_DokuTable(sID);
          this.Width = this.Width - 1;
          break;
        case "Email": // Eine Email schicken
          break;
      }
    }
    #endregion

    #region "Load / Save"
    /// <summary>
    /// sObjekt must be set before the loaders run, because all of them read it. The person or
    /// company loader is chosen by iObjektTyp. Bank, relations and history load for every type.
    /// </summary>
    public void Load_Objekt(string __sObjekt) {
      sObjekt=__sObjekt;
      if(1==iObjektTyp) {
        Load_Person();
      } else if (2==iObjektTyp) {
        Load_Firma();
      }
      Load_Bank();
      Load_Beziehungen();
      Load_History();
      if(chb_mitarbeiter.Checked) {
        Load_StundeMonat();
        Load_Gehalt();
        Load_Urlaub();
      }
    }
    /// <summary>
    /// Redim(0, 0) clears the grid before the single header row and four columns are rebuilt, so
    /// repeated loads do not add to old rows.
    /// </summary>
    private void Init_Urlaub() {
      tb_urlaub.Redim(0, 0);
      tb_urlaub.BorderStyle = BorderStyle.FixedSingle;
      tb_urlaub.ColumnsCount = 4;
      tb_urlaub.FixedRows = 1;
      tb_urlaub.AutoStretchColumnsToFitWidth = true;
      tb_urlaub.Rows.Insert(0);
      tb_urlaub.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
      tb_urlaub[0, 0] = new ColumnHeader("von");
      tb_urlaub[0, 0].VisualModel = taDesign.tbHeadLine;
      tb_urlaub.Columns[0].Width = 100;

      tb_urlaub[0, 1] = new ColumnHeader("bis");
      tb_urlaub[0, 1].VisualModel = taDesign.tbHeadLine;
      tb_urlaub.Columns[1].Width = 100;

      tb_urlaub[0, 2] = new ColumnHeader("Grund");
      tb_urlaub[0, 2].VisualModel = taDesign.tbHeadLine;
      tb_urlaub.Columns[2].Width = 100;

      tb_urlaub[0, 3] = new ColumnHeader("Tage");
      tb_urlaub[0, 3].VisualModel = taDesign.tbHeadLine;
      tb_urlaub.Columns[3].Width = 80;
      tb_urlaub.AutoSize();
    }
    /// <summary>
    /// Adds one row per vacation entry from the database. Only entries with iBerechnung 1 count
    /// toward days used. The remaining days are a value from the nm_money_urlaub Tag string minus
    /// days used. If the value get_Piece returns is 30 and the counted entries are 5 and 2.5, the
    /// field shows "22.5".
    /// </summary>
    private void Load_Urlaub() {
      Init_Urlaub();
      Decimal dGes = 0;
      ArrayList liU = tdFunction.get_Objekt_Urlaub(sObjekt);
      foreach(cUrlaub oU in liU){
        int iR= tb_urlaub.RowsCount;
        tb_urlaub.Rows.Insert(iR);
        tb_urlaub[iR, 0] = new Cell(taSmall.TransDate_to_TTPMMPJJJJ(oU.dtVon));
        tb_urlaub[iR, 1] = new Cell(taSmall.TransDate_to_TTPMMPJJJJ(oU.dtBis));
        tb_urlaub[iR, 2] = new Cell(oU.sText);
        // "#0.0" always shows one decimal and at least one integer digit, so half a day becomes
        // "0.5".
        tb_urlaub[iR, 3] = new Cell(oU.decTage.ToString("#0.0"));
        tb_urlaub[iR, 3].VisualModel = taDesign.tbRowLineRight;
        if(oU.iBerechnung==1)dGes+=oU.decTage;
      }
      // The Tag is cast directly to string, so a non-string Tag makes this cast throw.
      string sWert = (string)nm_money_urlaub.Tag;
      dGes = taSmall.get_Piece(sWert,'#',':',1) - dGes;
      tf_money_aktUrlaub.Text = dGes.ToString("#0.0");
    }
    #endregion

    #region "Monat"
    /// <summary>
    /// Rebuilds the day grid for one month, sDatum, and fills it in one pass. Header and column
    /// setup must come before the rows, since rows are appended at RowsCount.
    /// </summary>
    private void Init_MonatTage(string sDatum) {
      tb_zeit_tage.Redim(0, 0);
      tb_zeit_tage.BorderStyle = BorderStyle.FixedSingle;
      tb_zeit_tage.ColumnsCount = 6;
      tb_zeit_tage.FixedRows = 1;
      tb_zeit_tage.AutoStretchColumnsToFitWidth = true;
      tb_zeit_tage.Rows.Insert(0);
      tb_zeit_tage.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
      tb_zeit_tage[0, 0] = new ColumnHeader("Datum");
      tb_zeit_tage[0, 0].VisualModel = taDesign.tbHeadLine;
      tb_zeit_tage.Columns[0].Width = 100;
      tb_zeit_tage.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;

      tb_zeit_tage[0, 1] = new ColumnHeader("Wochentag");
      tb_zeit_tage[0, 1].VisualModel = taDesign.tbHeadLine;
      tb_zeit_tage.Columns[1].Width = 140;

      tb_zeit_tage[0, 2] = new ColumnHeader("von");
      tb_zeit_tage[0, 2].VisualModel = taDesign.tbHeadLine;
      tb_zeit_tage.Columns[2].Width = 80;

      tb_zeit_tage[0, 3] = new ColumnHeader("bis");
      tb_zeit_tage[0, 3].VisualModel = taDesign.tbHeadLine;
      tb_zeit_tage.Columns[3].Width = 80;

      tb_zeit_tage[0, 4] = new ColumnHeader("Pause");
      tb_zeit_tage[0, 4].VisualModel = taDesign.tbHeadLine;
      tb_zeit_tage.Columns[4].Width = 80;

      tb_zeit_tage[0, 5] = new ColumnHeader("Arbeitszeit");
      tb_zeit_tage[0, 5].VisualModel = taDesign.tbHeadLine;
      tb_zeit_tage.Columns[5].Width = 80;
      ArrayList liTag = tdFunction.get_Objekt_ZeitMonat(sObjekt,sDatum);
      // ArrayList.Sort orders the days through cStdTag's own comparison.
      liTag.Sort();
      foreach(cStdTag oTag in liTag) {
        int iR= tb_zeit_tage.RowsCount;
        tb_zeit_tage.Rows.Insert(iR);
        tb_zeit_tage[iR, 0] = new Cell(oTag.dtDatum.ToShortDateString());
        tb_zeit_tage[iR, 1] = new Cell(taTimes.getTagesBezeichnung(oTag.dtDatum));
        tb_zeit_tage[iR, 2] = new Cell(taSmall.TransTime_to_HHSMM(oTag.sVon));
        tb_zeit_tage[iR, 3] = new Cell(taSmall.TransTime_to_HHSMM(oTag.sBis));
        tb_zeit_tage[iR, 4] = new Cell(taSmall.TransTime_to_HHSMM(oTag.sPause));
        tb_zeit_tage[iR, 4].VisualModel = taDesign.tbRowLineRight;
        tb_zeit_tage[iR, 5] = new Cell(taSmall.TransTime_to_HHSMM(oTag.sGZeit));
        tb_zeit_tage[iR, 5].VisualModel = taDesign.tbRowLineRight;
      }
      tb_zeit_tage.AutoSize();
    }
    /// <summary>
    /// Builds only the header row. Load_StundeMonat adds the data rows.
    /// </summary>
    private void Init_Monat() {
      tb_zeit_monat.Redim(0, 0);
      tb_zeit_monat.BorderStyle = BorderStyle.FixedSingle;
      tb_zeit_monat.ColumnsCount = 5;
      tb_zeit_monat.FixedRows = 1;
      tb_zeit_monat.AutoStretchColumnsToFitWidth = true;
      tb_zeit_monat.Rows.Insert(0);
      tb_zeit_monat.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
      tb_zeit_monat[0, 0] = new ColumnHeader("Jahr");
      tb_zeit_monat[0, 0].VisualModel = taDesign.tbHeadLine;
      tb_zeit_monat.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
      tb_zeit_monat.Columns[0].Width = 50;

      tb_zeit_monat[0, 1] = new ColumnHeader("Monat");
      tb_zeit_monat[0, 1].VisualModel = taDesign.tbHeadLine;
      tb_zeit_monat.Columns[1].Width = 80;

      tb_zeit_monat[0, 2] = new ColumnHeader("Soll");
      tb_zeit_monat[0, 2].VisualModel = taDesign.tbHeadLine;
      tb_zeit_monat.Columns[2].Width = 50;

      tb_zeit_monat[0, 3] = new ColumnHeader("Ist");
      tb_zeit_monat[0, 3].VisualModel = taDesign.tbHeadLine;
      tb_zeit_monat.Columns[3].Width = 50;

      tb_zeit_monat[0, 4] = new ColumnHeader("Diff");
      tb_zeit_monat[0, 4].VisualModel = taDesign.tbHeadLine;
      tb_zeit_monat.Columns[4].Width = 50;
    }
    /// <summary>
    /// Shows one row per month with target, actual and difference. It sums the differences of
    /// months before the current one into a balance shown in tf_money_aktStd.
    /// </summary>
    private void Load_StundeMonat() {
      Init_Monat();
      TimeSpan tsDiff = new TimeSpan();
      bool bZw = false;
      ArrayList liM = tdFunction.get_Objekt_Monate(sObjekt);
      liM.Sort();
      foreach(cStdMonat oM in liM) {
        bZw = false;
        int iR= tb_zeit_monat.RowsCount;
        tb_zeit_monat.Rows.Insert(iR);
        // sDatum is read as four year digits followed by two month digits. The Tag holds the first
        // six characters plus "00", so the day part is zero.
        tb_zeit_monat[iR, 0] = new Cell(oM.sDatum.Substring(0, 4));
        tb_zeit_monat[iR, 0].VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
        tb_zeit_monat[iR, 0].Tag= oM.sDatum.Substring(0, 6)+"00";
        tb_zeit_monat[iR, 1] = new Cell(taTimes.get_Month(Convert.ToInt32(oM.sDatum.Substring(4, 2))));
        tb_zeit_monat[iR, 2] = new Cell(oM.sVorgabeStdMin);
        tb_zeit_monat[iR, 3] = new Cell(taSmall.TransTime_to_nHSMM(oM.sZeit));
        tb_zeit_monat[iR, 3].VisualModel = taDesign.tbRowLineRight;
        try {
          // Both values are parsed as hours:minutes, and t3 is actual minus target. Target
          // "160:00" and actual "150:30" give minus 9 h 30 min. The row then shows "- 9:30".
          TimeSpan t1 = new TimeSpan(Convert.ToInt32(oM.sVorgabeStdMin.Split(':')[0]), Convert.ToInt32(oM.sVorgabeStdMin.Split(':')[1]), 0);
          TimeSpan t2 = new TimeSpan(Convert.ToInt32(oM.sZeitStdMin.Split(':')[0]), Convert.ToInt32(oM.sZeitStdMin.Split(':')[1]), 0);
          TimeSpan t3 = t2.Subtract(t1);
          // Both sides are six-digit year-month numbers, so only earlier months add to the balance
          // and the current month is left out.
          if (Convert.ToInt32(oM.sDatum.Substring(0, 6)) < Convert.ToInt32(taSmall.TransDate_to_JJJJMMTT(DateTime.Now.ToShortDateString()).Substring(0, 6))) {
            tsDiff = tsDiff.Add(t3);
          }
          Double d1 = t3.TotalMinutes;
          if (d1 < 0) {
            d1 = d1 * -1;
            bZw = true;
          }
          // With d1 at 570 minutes, the result is m1 = 30 and h1 = 9. Convert.ToInt32 rounds
          // fractional minutes rather than truncating them.
          Int32 m1 = Convert.ToInt32(d1) % 60;
          Int32 h1 = Convert.ToInt32(d1) / 60;
          string s1 = h1.ToString() + ":" + taSmall.AddZero(m1.ToString(),2);
          if (bZw) {
            s1 = "- " + s1;
          }
          tb_zeit_monat[iR, 4] = new Cell(s1);
          if (d1 > 0) {
            tb_zeit_monat[iR, 4].VisualModel = taDesign.tbRowLineRightColor(Color.Red);
          } else if (d1 < 0) {
            tb_zeit_monat[iR, 4].VisualModel = taDesign.tbRowLineRightColor(Color.Green);
          } else {
            tb_zeit_monat[iR, 4].VisualModel = taDesign.tbRowLineRightColor(Color.Black);
          }
        } catch {
          tb_zeit_monat[iR, 4] = new Cell("");
        }
      }
      // C# integer / and % truncate toward zero, so a balance of -90 minutes gives hi = -1 and mi
      // = -30, shown as "-1 Std -30 Min". The background is salmon for a negative balance, white
      // for zero and green for a positive one.
      Int32 mi = Convert.ToInt32(tsDiff.TotalMinutes)%60;
      Int32 hi = Convert.ToInt32(tsDiff.TotalMinutes) / 60;
      if(tsDiff.TotalMinutes<0) {
        tf_money_aktStd.Text=hi.ToString()+" Std "+mi.ToString()+" Min";
        tf_money_aktStd.BackColor=Color.LightSalmon;
      } else if(tsDiff.TotalMinutes==0) {
        tf_money_aktStd.Text = hi.ToString() + " Std " + mi.ToString() + " Min";
        tf_money_aktStd.BackColor = Color.White;
      } else {
        tf_money_aktStd.Text = hi.ToString() + " Std " + mi.ToString() + " Min";
        tf_money_aktStd.BackColor = Color.LightGreen;
      }
      tb_zeit_monat.AutoSize();
    }
    #endregion
  }
}
