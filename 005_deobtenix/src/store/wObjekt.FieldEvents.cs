/*
 * Event handlers for the wObjekt form. Double-clicks on the grids open related windows: linked
 * objects, documents and history entries. Date fields are normalized when focus leaves them, and
 * each has a button that opens a modal wMonat picker, whose tf_back is set to the field it should
 * fill. The time-tracking and vacation tabs compute durations, write or delete rows through
 * tdFunction, and then reload their grids. When sObjekt is shorter than 10 characters, the insert
 * handlers call Save_Direkt first, with bShoudDispose and bHide set to false for that call and
 * then set back to true. Many handlers catch and discard every exception, so a failure such as
 * having no selected row does nothing.
 */
using System;
using System.Windows.Forms;
using SourceGrid2;
using de.obtenix.tools;
using de.obtenix.database;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

namespace de.obtenix.store
{
    public partial class wObjekt : Form
    {
        /// <summary>
        /// Opens another wObjekt, constructed with 1, for the entry whose key is in the Tag of
        /// column 0 of the first selected row. Its bt_pa_firma button then shows this form's
        /// sObjektName and carries this form's sObjekt in its Tag.
        /// </summary>
        private void tb_fam_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                wObjekt oObjekt = new wObjekt(1, this.oMain);
                oObjekt.Load_Objekt((string)this.tb_fam[this.tb_fam.Selection.SelectedRows[0].Index, 0].Tag);
                oObjekt.bt_pa_firma.Text = this.sObjektName;
                oObjekt.bt_pa_firma.Tag = this.sObjekt;
                // The new window gets the same MDI container as this form.
                oObjekt.MdiParent = this.MdiParent;
                oObjekt.Show();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Column 0's Tag holds a cFile. Files whose sExtension is exactly ".doc" go to taWord, and
        /// every other file goes to tdFunction.Call_File. Because the comparison is exact and
        /// case-sensitive, ".DOC" or ".docx" take the Call_File path.
        /// </summary>
        private void tb_doku_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int index = tb_doku.Selection.SelectedRows[0].Index;
                cFile oFile = (cFile)tb_doku[index, 0].Tag;
                if (oFile.sExtension == ".doc")
                {
                    new taWord(oFile.sObjekt, this);
                }
                else
                {
                    tdFunction.Call_File(oFile.sObjekt);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }
        private void uc_main_KeyDown(object sender, KeyEventArgs e)
        {
            // Help opens only when the first tab is active. Comparing KeyData for equality means
            // combinations such as Shift+F1 do not match.
            if (Keys.F1 == e.KeyData && this.uc_main.SelectedTab.Index == 0)
            {
                wHilfe oHilfe = new wHilfe(0);
                oHilfe.MdiParent = this.MdiParent;
                oHilfe.Show();
            }
        }
        /// <summary>
        /// Keeps beginning at or before end. Raising the beginning above the end pulls the end up
        /// to it. That assignment fires nm_kal_ende_ValueChanged, which returns at once because its
        /// condition now holds, so the two handlers do not loop.
        /// </summary>
        private void nm_kal_beginn_ValueChanged(object sender, EventArgs e)
        {
            if (nm_kal_beginn.Value <= nm_kal_ende.Value)
                return;
            nm_kal_ende.Value = nm_kal_beginn.Value;
        }
        /// <summary>
        /// Mirror of the beginning handler: lowering the end below the beginning pulls the
        /// beginning down to it.
        /// </summary>
        private void nm_kal_ende_ValueChanged(object sender, EventArgs e)
        {
            if (nm_kal_ende.Value >= nm_kal_beginn.Value)
                return;
            nm_kal_beginn.Value = nm_kal_ende.Value;
        }
        /// <summary>
        /// Modal month picker for dt_pa_kuma. The picker receives the target control through
        /// tf_back rather than returning a value.
        /// </summary>
        private void ultraButton16_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_pa_kuma;
            oMonat.ShowDialog();
        }
        private void dt_pa_kuma_Leave(object sender, EventArgs e)
        {
            dt_pa_kuma.Text = getLeaveDate(dt_pa_kuma.Text);
        }
        /// <summary>
        /// Parses the text with taTimes.NormalizeDate and formats it as the current culture's short
        /// date. Any exception returns an empty string, so unreadable input clears the field.
        /// </summary>
        private string getLeaveDate(string sDate)
        {
            try
            {
                return taTimes.NormalizeDate(sDate).ToShortDateString();
            }
            catch (Exception)
            {
                return "";
            }
        }
        private void dt_pa_geb_Leave(object sender, EventArgs e)
        {
            dt_pa_geb.Text = getLeaveDate(dt_pa_geb.Text);
        }
        private void ultraButton32_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_pa_geb;
            oMonat.ShowDialog();
        }
        private void dt_pa_jahrestag_Leave(object sender, EventArgs e)
        {
            dt_pa_jahrestag.Text = getLeaveDate(dt_pa_jahrestag.Text);
        }
        private void ultraButton33_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_pa_jahrestag;
            oMonat.ShowDialog();
        }
        private void dt_pa_sonstiges_Leave(object sender, EventArgs e)
        {
            dt_pa_sonstiges.Text = getLeaveDate(dt_pa_sonstiges.Text);
        }
        private void ultraButton34_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_pa_sonstiges;
            oMonat.ShowDialog();
        }
        private void dt_fa_gr_Leave(object sender, EventArgs e)
        {
            dt_fa_gr.Text = getLeaveDate(dt_fa_gr.Text);
        }
        private void ultraButton35_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_fa_gr;
            oMonat.ShowDialog();
        }
        private void dt_fa_seit_Leave(object sender, EventArgs e)
        {
            dt_fa_seit.Text = getLeaveDate(dt_fa_seit.Text);
        }
        private void ultraButton36_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_fa_seit;
            oMonat.ShowDialog();
        }
        /// <summary>
        /// Reloads the history grid for the newly chosen entry. Errors are ignored.
        /// </summary>
        private void cb_history_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Load_History();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Column 0's Tag holds a cHistory, and its iTyp selects the window to open. Type 3 opens
        /// wTermin, 7 opens wWiedervorlage, 5 and 6 open wEmail in mode 0 and mode 1, and 8 opens
        /// wText. Each receives oHistory.sObjekt as its key. Any other iTyp does nothing.
        /// </summary>
        private void tb_hist_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int index = tb_hist.Selection.SelectedRows[0].Index;
                cHistory oHistory = (cHistory)tb_hist[index, 0].Tag;
                switch (oHistory.iTyp)
                {
                    case 3:
                        // This inner try lets a failure while loading the appointment end the
                        // switch without reaching the outer catch. The break inside the try leaves
                        // the switch on success.
                        try
                        {
                            wTermin oTermin = new wTermin();
                            oTermin.oMain = this.oMain;
                            oTermin.MdiParent = this.MdiParent;
                            oTermin.Load_Termin(oHistory.sObjekt);
                            oTermin.Show();
                            break;
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    case 7:
                        try
                        {
                            wWiedervorlage oWiedervorlage = new wWiedervorlage();
                            oWiedervorlage.oMain = this.oMain;
                            oWiedervorlage.MdiParent = this.MdiParent;
                            oWiedervorlage.Load_WV(oHistory.sObjekt);
                            oWiedervorlage.Show();
                            break;
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    case 6:
                        wEmail oEmailMode1 = new wEmail(1);
                        oEmailMode1.oEmailClient = wMain.oEmailC;
                        oEmailMode1.MdiParent = this.MdiParent;
                        oEmailMode1.Load_Quick(oHistory.sObjekt);
                        oEmailMode1.Show();
                        break;
                    case 5:
                        wEmail oEmailMode0 = new wEmail(0);
                        oEmailMode0.oEmailClient = wMain.oEmailC;
                        oEmailMode0.MdiParent = this.MdiParent;
                        oEmailMode0.Load_Quick(oHistory.sObjekt);
                        oEmailMode0.Show();
                        break;
                    case 8:
                        wText oText = new wText();
                        oText.MdiParent = this.MdiParent;
                        oText.sOObjekt = this.sObjekt;
                        oText.Load_Text(oHistory.sObjekt);
                        oText.Show();
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        private void tr_doku_AfterLabelEdit(object sender, NodeEventArgs e)
        {
            // Only records that a tree label was edited. This handler does nothing else.
            bNodeChange = true;
        }
        private void ultraButton15_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = dt_zeit;
            oMonat.ShowDialog();
        }
        private void dt_zeit_Leave(object sender, EventArgs e)
        {
            this.dt_zeit.Text = this.getLeaveDate(this.dt_zeit.Text);
            this.Set_TagesStunden();
        }
        private void ultraButton37_Click(object sender, EventArgs e)
        {
            // Accepts the entry only when the date text is 10 characters long and both time texts
            // are 5 characters long. The non-short-circuit & evaluates all three checks, which
            // here are plain Length reads.
            if (this.dt_zeit.Text.Length == 10 & this.tf_zeit_von.Text.Length == 5 & this.tf_zeit_bis.Text.Length == 5)
            {
                if (this.sObjekt.Length < 10)
                {
                    this.bShoudDispose = false;
                    this.bHide = false;
                    this.Save_Direkt();
                    this.bShoudDispose = true;
                    this.bHide = true;
                }
                // Recomputes the net duration, which also refreshes tf_zeit_gesamt. Pause and
                // duration are each written as two taSmall.AddZero(…, 2) pieces, hours then
                // minutes, concatenated. The date and times are converted with
                // TransDate_to_JJJJMMTT and TransTime_to_HHMM.
                TimeSpan tsDauer = this.Set_TagesStunden();
                tdFunction.Insert_ZeitErfassung(this.sObjekt, taSmall.TransDate_to_JJJJMMTT(this.dt_zeit.Text), taSmall.TransTime_to_HHMM(this.tf_zeit_von.Text), taSmall.TransTime_to_HHMM(this.tf_zeit_bis.Text), taSmall.AddZero(this.nm_zeit_pause.Value.ToString(), 2) + taSmall.AddZero(this.nm_zeit_pausemin.Value.ToString(), 2), taSmall.AddZero(tsDauer.Hours.ToString(), 2) + taSmall.AddZero(tsDauer.Minutes.ToString(), 2));
                // After the insert, the month total for that date is updated using nm_money_sim.
                // The month list and the days of that month are then reloaded.
                tdFunction.Update_ZeitMonat(sObjekt, taSmall.TransDate_to_JJJJMMTT(this.dt_zeit.Text), this.nm_money_sim.Value.ToString());
                this.Load_StundeMonat();
                this.Init_MonatTage(taSmall.TransDate_to_JJJJMMTT(this.dt_zeit.Text));
                // Only the times and pause are cleared. dt_zeit keeps its value, so further
                // entries default to the same day.
                this.tf_zeit_bis.Text = "";
                this.tf_zeit_von.Text = "";
                this.nm_zeit_pause.Value = 0.0M;
                this.nm_zeit_pausemin.Value = 0.0M;
            }
            else
            {
                MessageBox.Show(this, "Daten nicht korrekt. Bitte prüfen Sie Ihre Eingabe", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Builds two DateTimes from the day plus the start time and the end time, subtracts them,
        /// and then subtracts the pause given as whole hours and minutes. Example: 08:00 to 16:30
        /// with a pause of 0 h 45 min gives 8:30 − 0:45 = 7:45, shown as "7 Std 45 Min". A pause
        /// longer than the worked span is clamped to zero. When the length checks fail, the display
        /// shows "0" and a zero span is returned.
        /// </summary>
        private TimeSpan Set_TagesStunden()
        {
            if (this.dt_zeit.Text.Length == 10 & this.tf_zeit_von.Text.Length == 5 & this.tf_zeit_bis.Text.Length == 5)
            {
                DateTime dateTime1 = taTimes.get_DateTime(taSmall.TransDate_to_JJJJMMTT(this.dt_zeit.Text) + taSmall.TransTime_to_HHMM(this.tf_zeit_von.Text));
                DateTime dateTime2 = taTimes.get_DateTime(taSmall.TransDate_to_JJJJMMTT(this.dt_zeit.Text) + taSmall.TransTime_to_HHMM(this.tf_zeit_bis.Text));
                TimeSpan timeSpan1 = dateTime2.Subtract(dateTime1);
                TimeSpan timeSpan2 = timeSpan1.Subtract(new TimeSpan(Convert.ToInt32(this.nm_zeit_pause.Value), Convert.ToInt32(this.nm_zeit_pausemin.Value), 0));
                if (timeSpan2 < TimeSpan.Zero)
                    timeSpan2 = TimeSpan.Zero;
                this.tf_zeit_gesamt.Text = timeSpan2.Hours.ToString() + " Std " + timeSpan2.Minutes.ToString() + " Min";
                return timeSpan2;
            }
            this.tf_zeit_gesamt.Text = "0";
            return new TimeSpan(0, 0, 0);
        }
        private void tf_zeit_von_Leave(object sender, EventArgs e)
        {
            // Normalizes the typed time with taSmall.Check_Time, then refreshes the displayed
            // total.
            this.tf_zeit_von.Text = taSmall.Check_Time(this.tf_zeit_von.Text.Trim());
            this.Set_TagesStunden();
        }
        private void tf_zeit_bis_Leave(object sender, EventArgs e)
        {
            this.tf_zeit_bis.Text = taSmall.Check_Time(this.tf_zeit_bis.Text.Trim());
            // Compares the times as HHMM integers, for example "0930" → 930 against "1000" → 1000.
            // An end time earlier than the start is replaced by the start time, which gives a zero
            // duration.
            if (Convert.ToInt32(taSmall.TransTime_to_HHMM(this.tf_zeit_bis.Text)) < Convert.ToInt32(taSmall.TransTime_to_HHMM(this.tf_zeit_von.Text)))
                this.tf_zeit_bis.Text = this.tf_zeit_von.Text;
            this.Set_TagesStunden();
        }
        private void nm_zeit_pause_Leave(object sender, EventArgs e)
        {
            this.Set_TagesStunden();
        }
        private void nm_zeit_pausemin_Leave(object sender, EventArgs e)
        {
            this.Set_TagesStunden();
        }
        private void tb_zeit_monat_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0's Tag of the clicked month row holds the date key that Init_MonatTage
                // uses to list that month's days.
                int index = this.tb_zeit_monat.Selection.SelectedRows[0].Index;
                string tag = (string)this.tb_zeit_monat[index, 0].Tag;
                this.Init_MonatTage(tag);
            }
            catch (Exception)
            {
            }
        }
        private void ultraButton38_Click(object sender, EventArgs e)
        {
            string sDate = "";
            try
            {
                // The selected day row identifies the entry to delete by its date in column 0, its
                // start in column 2 and its end in column 3. Deleting it then triggers a
                // recomputed month total and reloaded grids.
                int index = this.tb_zeit_tage.Selection.SelectedRows[0].Index;
                sDate = (string)this.tb_zeit_tage[index, 0].Value;
                string sTimeVon = (string)this.tb_zeit_tage[index, 2].Value;
                string sTimeBis = (string)this.tb_zeit_tage[index, 3].Value;
                tdFunction.Delete_ZeitErfassung(this.sObjekt, taSmall.TransDate_to_JJJJMMTT(sDate), taSmall.TransTime_to_HHMM(sTimeVon), taSmall.TransTime_to_HHMM(sTimeBis));
                tdFunction.Update_ZeitMonat(this.sObjekt, taSmall.TransDate_to_JJJJMMTT(sDate), this.nm_money_sim.Value.ToString());
                this.Init_MonatTage(taSmall.TransDate_to_JJJJMMTT(sDate));
                this.Load_StundeMonat();
            }
            catch (Exception)
            {
            }
        }
        private void rb_sfim_CheckedChanged(object sender, EventArgs e)
        {
            this.Berechne_StandardStunden();
        }
        /// <summary>
        /// With rb_sfim checked, the monthly hours field is editable and the weekly field is
        /// disabled. Otherwise the monthly value is derived as weekly × 53 / 12. For example, 40 ×
        /// 53 / 12 = 176.666… is formatted to two decimals and parsed back as 176.67. Formatting
        /// and parsing both use the current culture, so the separators match.
        /// </summary>
        private void Berechne_StandardStunden()
        {
            if (this.rb_sfim.Checked)
            {
                this.nm_money_siw.Enabled = false;
                this.nm_money_sim.Enabled = true;
            }
            else
            {
                this.nm_money_sim.Enabled = false;
                this.nm_money_siw.Enabled = true;
                string str = Convert.ToDecimal(this.nm_money_siw.Value * 53M / 12M).ToString("####0.00");
                this.nm_money_sim.Value = Convert.ToDecimal(str);
            }
        }
        private void nm_money_siw_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the weekly hours recomputes the derived monthly value.
            this.Berechne_StandardStunden();
        }
        private void tf_money_gehalt_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only the text before the first space is parsed, so a value already shown with
                // its " €" suffix can be reformatted. Under a German culture, "2500" becomes
                // "2.500,00 €". Any parse failure writes the fixed text "0,00 €".
                string[] strArray = this.tf_money_gehalt.Text.Split(' ');
                this.tf_money_gehalt.Text = Convert.ToDecimal(strArray[0]).ToString("#,##0.00 €");
            }
            catch (Exception)
            {
                this.tf_money_gehalt.Text = "0,00 €";
            }
        }
        private void nm_money_siw_Leave(object sender, EventArgs e)
        {
            this.Berechne_StandardStunden();
        }
        private void ultraButton39_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = this.tf_urlaub_von;
            oMonat.ShowDialog();
        }
        private void ultraButton40_Click(object sender, EventArgs e)
        {
            wMonat oMonat = new wMonat();
            oMonat.tf_back = this.tf_urlaub_bis;
            oMonat.ShowDialog();
        }
        private void tf_urlaub_von_Leave(object sender, EventArgs e)
        {
            this.tf_urlaub_von.Text = this.getLeaveDate(this.tf_urlaub_von.Text);
            // Each change to either date or either combo box recalculates the day count
            // immediately.
            this.get_Urlaubstage();
        }
        private void tf_urlaub_bis_Leave(object sender, EventArgs e)
        {
            this.tf_urlaub_bis.Text = this.getLeaveDate(this.tf_urlaub_bis.Text);
            this.get_Urlaubstage();
        }
        /// <summary>
        /// Passes both date texts, the selected indices of cb_urlaub_vont and cb_urlaub_bist, and
        /// nm_money_atw as an integer to taTimes.get_Urlaubstage. The result is written into
        /// nm_urlaub_tage and returned. If the calculation throws, the field is set to 0 and 0 is
        /// returned.
        /// </summary>
        private decimal get_Urlaubstage()
        {
            decimal num = 0.0M;
            try
            {
                num = taTimes.get_Urlaubstage(this.tf_urlaub_von.Text, this.tf_urlaub_bis.Text, this.cb_urlaub_vont.SelectedIndex, this.cb_urlaub_bist.SelectedIndex, Convert.ToInt32(this.nm_money_atw.Value));
                this.nm_urlaub_tage.Value = num;
            }
            catch (Exception)
            {
                this.nm_urlaub_tage.Value = 0.0M;
            }
            return num;
        }
        private void ultraButton41_Click(object sender, EventArgs e)
        {
            try
            {
                // The day count is recalculated here rather than read from nm_urlaub_tage, so it
                // matches the current fields.
                decimal urlaubstage = this.get_Urlaubstage();
                if (this.sObjekt.Length < 10)
                {
                    this.bShoudDispose = false;
                    this.bHide = false;
                    this.Save_Direkt();
                    this.bShoudDispose = true;
                    this.bHide = true;
                }
                // Dates are stored as JJJJMMTT. The reason goes in both as text and as the
                // iBerechnung of the selected cUrlaub. If no reason item is selected, the cast
                // yields null and the access throws; the catch then skips the insert and leaves
                // the fields as they were.
                tdFunction.Insert_Objekt_Urlaub(this.sObjekt, taSmall.TransDate_to_JJJJMMTT(this.tf_urlaub_von.Text.Trim()), taSmall.TransDate_to_JJJJMMTT(this.tf_urlaub_bis.Text.Trim()), this.cb_urlaub_vont.SelectedIndex, this.cb_urlaub_bist.SelectedIndex, this.cb_urlaub_grund.Text, urlaubstage.ToString(), ((cUrlaub)this.cb_urlaub_grund.SelectedItem).iBerechnung);
                // Clearing and reloading happen only after a successful insert.
                this.tf_urlaub_bis.Text = "";
                this.tf_urlaub_von.Text = "";
                this.nm_urlaub_tage.Value = 0.0M;
                this.Load_Urlaub();
            }
            catch (Exception)
            {
            }
        }
        private void cb_urlaub_grund_KeyDown(object sender, KeyEventArgs e)
        {
            // Only an exact F2 keypress opens the editor.
            if (Keys.F2 != e.KeyData)
                return;
            wComboUrlaub oComboUrlaub = new wComboUrlaub();
            oComboUrlaub.ShowDialog();
            // After the modal wComboUrlaub editor closes, the combo box is refilled by
            // tdFunction.get_DefaultsUrlaub. The field is reassigned to the control it returns.
            this.cb_urlaub_grund = tdFunction.get_DefaultsUrlaub(this.cb_urlaub_grund, taObjekte.eObjektTyp.iUrlaub.ToString());
        }
        private void cb_urlaub_vont_Leave(object sender, EventArgs e)
        {
            this.get_Urlaubstage();
        }
        private void cb_urlaub_bist_Leave(object sender, EventArgs e)
        {
            this.get_Urlaubstage();
        }
        private void ultraButton42_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected vacation row is identified by its from date in column 0 and its to
                // date in column 1, converted to JJJJMMTT. The row is deleted together with
                // sObjekt, then the list is reloaded.
                int index = this.tb_urlaub.Selection.SelectedRows[0].Index;
                string sVon = taSmall.TransDate_to_JJJJMMTT((string)this.tb_urlaub[index, 0].Value);
                string sBis = taSmall.TransDate_to_JJJJMMTT((string)this.tb_urlaub[index, 1].Value);
                tdFunction.Delete_Objekt_Urlaub(this.sObjekt, sVon, sBis);
                this.Load_Urlaub();
            }
            catch (Exception)
            {
            }
        }
    }
}
